// Generated from this screen's call sites: these names are called bare and no file declared them.
// Their text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

public sealed partial class CurrencyRatesScreen
{
    private static string Accent => "[CurrencyRatesScreen.Accent]";
    private static string Canvas => "[CurrencyRatesScreen.Canvas]";
    private static string Chip => "[CurrencyRatesScreen.Chip]";
    private static string ChipOn => "[CurrencyRatesScreen.ChipOn]";
    private static string Divider => "[CurrencyRatesScreen.Divider]";
    private static string Good => "[CurrencyRatesScreen.Good]";
    private static string Hairline => "[CurrencyRatesScreen.Hairline]";
    private static string IconApplied => "[CurrencyRatesScreen.IconApplied]";
    private static string IconApply => "[CurrencyRatesScreen.IconApply]";
    private static string Ink => "[CurrencyRatesScreen.Ink]";
    private static string Muted => "[CurrencyRatesScreen.Muted]";
    private static string NameCurrencyApply => "[CurrencyRatesScreen.NameCurrencyApply]";
    private static string NameCurrencyItem => "[CurrencyRatesScreen.NameCurrencyItem]";
    private static string NameCurrencyRate => "[CurrencyRatesScreen.NameCurrencyRate]";
    private static string NameCurrencyRateInput => "[CurrencyRatesScreen.NameCurrencyRateInput]";
    private static string Paper => "[CurrencyRatesScreen.Paper]";
    private static string PermCurrencyApply => "[CurrencyRatesScreen.PermCurrencyApply]";
    private static string Surface => "[CurrencyRatesScreen.Surface]";
    private static string Warn => "[CurrencyRatesScreen.Warn]";
}
