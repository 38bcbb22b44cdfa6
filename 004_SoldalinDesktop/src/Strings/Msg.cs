// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

/// <summary>
/// M is the one method here. Every other member is a get-only property over a "[Msg.Name]" literal,
/// so each read yields the same string.
/// </summary>
internal static class Msg
{
    public static string Blank => "[Msg.Blank]";
    public static string ColChange => "[Msg.ColChange]";
    public static string ColCurrentPrice => "[Msg.ColCurrentPrice]";
    public static string ColForeignPrice => "[Msg.ColForeignPrice]";
    public static string ColItem => "[Msg.ColItem]";
    public static string ColNewPrice => "[Msg.ColNewPrice]";
    public static string CurrencyApplied => "[Msg.CurrencyApplied]";
    public static string CurrencyAppliedButton => "[Msg.CurrencyAppliedButton]";
    /// <summary>
    /// CurrencyAppliedPrefix and CurrencyAppliedSuffix carry no surrounding spaces. Prefix + "3" +
    /// suffix yields "[Msg.CurrencyAppliedPrefix]3[Msg.CurrencyAppliedSuffix]".
    /// </summary>
    public static string CurrencyAppliedPrefix => "[Msg.CurrencyAppliedPrefix]";
    public static string CurrencyAppliedSuffix => "[Msg.CurrencyAppliedSuffix]";
    public static string CurrencyApplyTo => "[Msg.CurrencyApplyTo]";
    public static string CurrencyBase => "[Msg.CurrencyBase]";
    public static string CurrencyDatedAt => "[Msg.CurrencyDatedAt]";
    public static string CurrencyItemsOf => "[Msg.CurrencyItemsOf]";
    public static string CurrencyLastSet => "[Msg.CurrencyLastSet]";
    public static string CurrencyListEmpty => "[Msg.CurrencyListEmpty]";
    public static string CurrencyNeverSet => "[Msg.CurrencyNeverSet]";
    public static string CurrencyNoBaseYet => "[Msg.CurrencyNoBaseYet]";
    public static string CurrencyNoForeignPrice => "[Msg.CurrencyNoForeignPrice]";
    public static string CurrencyNoItems => "[Msg.CurrencyNoItems]";
    public static string CurrencyNone => "[Msg.CurrencyNone]";
    public static string CurrencyRateFor => "[Msg.CurrencyRateFor]";
    public static string CurrencyRatesTitle => "[Msg.CurrencyRatesTitle]";
    public static string CurrencyReady => "[Msg.CurrencyReady]";
    public static string CurrencyRounding => "[Msg.CurrencyRounding]";
    public static string CurrencySelectAll => "[Msg.CurrencySelectAll]";
    public static string CurrencySelectedSuffix => "[Msg.CurrencySelectedSuffix]";
    public static string CurrencyUpToDate => "[Msg.CurrencyUpToDate]";
    public static string DecrementAmount => "[Msg.DecrementAmount]";
    /// <summary>
    /// EnDash, Separator and SeparatorDot are multi-character bracketed strings. For example,
    /// string.Join(Separator, new[] { "a", "b" }) gives "a[Msg.Separator]b".
    /// </summary>
    public static string EnDash => "[Msg.EnDash]";
    /// <summary>
    /// FormatClock contains no brace placeholder. As a result, string.Format(FormatClock, x)
    /// returns the literal unchanged and x does not appear in it.
    /// </summary>
    public static string FormatClock => "[Msg.FormatClock]";
    public static string HeadCurrencyRates => "[Msg.HeadCurrencyRates]";
    public static string IncrementAmount => "[Msg.IncrementAmount]";
    /// <summary>
    /// M never reads key, so any key, null included, gives "[Msg.M]". It is not a lookup over the
    /// properties here: M("Today") differs from Today's "[Msg.Today]".
    /// </summary>
    public static string M(string key) => "[Msg.M]";
    public static string Minus => "[Msg.Minus]";
    public static string Of => "[Msg.Of]";
    public static string Plus => "[Msg.Plus]";
    /// <summary>
    /// RoundThousand, RoundHundredThousand and RoundMillion carry no numeric value. They can only
    /// be told apart by comparing their whole text, which differs in each.
    /// </summary>
    public static string RoundHundredThousand => "[Msg.RoundHundredThousand]";
    public static string RoundMillion => "[Msg.RoundMillion]";
    public static string RoundThousand => "[Msg.RoundThousand]";
    public static string Separator => "[Msg.Separator]";
    public static string SeparatorDot => "[Msg.SeparatorDot]";
    /// <summary>
    /// Today and Yesterday are fixed literals and are not computed from the clock, so they return
    /// the same text on every day.
    /// </summary>
    public static string Today => "[Msg.Today]";
    public static string Unchanged => "[Msg.Unchanged]";
    public static string Yesterday => "[Msg.Yesterday]";
}
