// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

/// <summary>
/// Hints, icons, keys and field names here are all get-only properties over "[O.Name]" literals.
/// Related pairs such as DeleteKey and DeleteLabel are therefore always different strings.
/// </summary>
internal static class O
{
    public static string Active => "[O.Active]";
    /// <summary>
    /// ActiveFieldName and IdFieldName are plain text, not compiler-checked member names. Used as
    /// keys, they match only entries spelled exactly "[O.ActiveFieldName]" or "[O.IdFieldName]".
    /// </summary>
    public static string ActiveFieldName => "[O.ActiveFieldName]";
    /// <summary>
    /// ActiveFieldValue and FalseFieldValue are strings, not bools. bool.Parse throws a
    /// FormatException on either, because neither is "True" or "False".
    /// </summary>
    public static string ActiveFieldValue => "[O.ActiveFieldValue]";
    public static string ActiveStatusText => "[O.ActiveStatusText]";
    public static string Any => "[O.Any]";
    public static string AnySuffix => "[O.AnySuffix]";
    public static string CheckHint => "[O.CheckHint]";
    public static string CheckKey => "[O.CheckKey]";
    public static string CountSep => "[O.CountSep]";
    public static string CtrlMod => "[O.CtrlMod]";
    public static string Deactive => "[O.Deactive]";
    public static string DeactiveStatusText => "[O.DeactiveStatusText]";
    public static string DeleteFailedTitle => "[O.DeleteFailedTitle]";
    public static string DeleteIcon => "[O.DeleteIcon]";
    public static string DeleteKey => "[O.DeleteKey]";
    public static string DeleteLabel => "[O.DeleteLabel]";
    /// <summary>
    /// DeleteOneAsk and DeleteManyAsk are fixed strings with no count inside, so any row count must
    /// be joined on by the caller.
    /// </summary>
    public static string DeleteManyAsk => "[O.DeleteManyAsk]";
    public static string DeleteOneAsk => "[O.DeleteOneAsk]";
    public static string EditIcon => "[O.EditIcon]";
    public static string EditLabel => "[O.EditLabel]";
    public static string FailSep => "[O.FailSep]";
    public static string FalseFieldValue => "[O.FalseFieldValue]";
    public static string IdFieldName => "[O.IdFieldName]";
    public static string ImagePathField => "[O.ImagePathField]";
    public static string InactiveSuffix => "[O.InactiveSuffix]";
    public static string IntrinsicKeyPrefix => "[O.IntrinsicKeyPrefix]";
    public static string KeyPrefix => "[O.KeyPrefix]";
    public static string KeySep => "[O.KeySep]";
    /// <summary>
    /// LineSep, KeySep, LookupSep and MultiValueSep each span several characters. Splitting on one
    /// of them uses the whole literal, for example "[O.MultiValueSep]", as the delimiter.
    /// </summary>
    public static string LineSep => "[O.LineSep]";
    public static string LookupCaptionSuffix => "[O.LookupCaptionSuffix]";
    public static string LookupSep => "[O.LookupSep]";
    public static string MoveHint => "[O.MoveHint]";
    public static string MoveKey => "[O.MoveKey]";
    public static string MultiValueSep => "[O.MultiValueSep]";
    public static string NewHint => "[O.NewHint]";
    public static string NewIcon => "[O.NewIcon]";
    public static string NewKey => "[O.NewKey]";
    public static string QuoteOpen => "[O.QuoteOpen]";
    public static string RowsSuffix => "[O.RowsSuffix]";
    public static string SearchAll => "[O.SearchAll]";
    /// <summary>
    /// SearchAll and SearchOr are distinct literals. A chosen mode compared with either is compared
    /// against its full bracketed text.
    /// </summary>
    public static string SearchOr => "[O.SearchOr]";
    public static string TotalSep => "[O.TotalSep]";
}
