// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop.Properties;

/// <summary>
/// A static class in the Properties namespace, so callers reach it through that namespace rather
/// than Soldalin.Desktop. Some of its member names also appear on other holders. The class name is
/// part of every result, so Resources.All reads "[Resources.All]" while S.All reads "[S.All]", and
/// code that compares the two strings sees them as different.
/// </summary>
internal static class Resources
{
    /// <summary>
    /// Each member is an expression-bodied getter over a string literal, with no setter and no
    /// field behind it. Every read returns the same text, nothing in the class holds state, and
    /// callers cannot assign a value.
    /// </summary>
    public static string AddServerUrl => "[Resources.AddServerUrl]";
    /// <summary>
    /// Members run in ordinal name order, from AddServerUrl down to Waiting. A new member placed by
    /// that order keeps the list searchable by eye.
    /// </summary>
    public static string All => "[Resources.All]";
    public static string Automatic => "[Resources.Automatic]";
    public static string BadKey => "[Resources.BadKey]";
    public static string BarcodeMetric => "[Resources.BarcodeMetric]";
    public static string Base => "[Resources.Base]";
    public static string Cancelled => "[Resources.Cancelled]";
    public static string CloseP => "[Resources.CloseP]";
    public static string Copied => "[Resources.Copied]";
    public static string Copy => "[Resources.Copy]";
    public static string CopyBody => "[Resources.CopyBody]";
    public static string CopyKey => "[Resources.CopyKey]";
    public static string Created => "[Resources.Created]";
    public static string DangerBtn => "[Resources.DangerBtn]";
    public static string Default => "[Resources.Default]";
    public static string DismissConfirm => "[Resources.DismissConfirm]";
    public static string FilterByStatus => "[Resources.FilterByStatus]";
    public static string KeyExists => "[Resources.KeyExists]";
    public static string KeyTitle => "[Resources.KeyTitle]";
    public static string MobileP => "[Resources.MobileP]";
    public static string NameMetric => "[Resources.NameMetric]";
    public static string NewKeyDone => "[Resources.NewKeyDone]";
    public static string NewKeyHelp => "[Resources.NewKeyHelp]";
    public static string NewKeyNote => "[Resources.NewKeyNote]";
    public static string NewKeyPending => "[Resources.NewKeyPending]";
    public static string NewKeyRegister => "[Resources.NewKeyRegister]";
    public static string NoAccount => "[Resources.NoAccount]";
    public static string NotActive => "[Resources.NotActive]";
    public static string NotEntered => "[Resources.NotEntered]";
    public static string NotLinked => "[Resources.NotLinked]";
    public static string OnlineStore => "[Resources.OnlineStore]";
    /// <summary>
    /// Open, OpenAdmin and OpenSite share a prefix but still give three separate results, because
    /// the whole member name is copied into the text, for example "[Resources.OpenAdmin]".
    /// </summary>
    public static string Open => "[Resources.Open]";
    public static string OpenAdmin => "[Resources.OpenAdmin]";
    public static string OpenSite => "[Resources.OpenSite]";
    public static string Paid => "[Resources.Paid]";
    public static string PrimaryBtn => "[Resources.PrimaryBtn]";
    public static string Refresh => "[Resources.Refresh]";
    public static string Register => "[Resources.Register]";
    public static string Rejected => "[Resources.Rejected]";
    public static string RetryOrder => "[Resources.RetryOrder]";
    public static string RetryOrderHelp => "[Resources.RetryOrderHelp]";
    public static string SelectOrder => "[Resources.SelectOrder]";
    public static string ServerUrlMissing => "[Resources.ServerUrlMissing]";
    public static string StoreSettings => "[Resources.StoreSettings]";
    public static string UnlinkItemsNote => "[Resources.UnlinkItemsNote]";
    public static string Unpaid => "[Resources.Unpaid]";
    /// <summary>
    /// The last member follows the same pattern. Its text is built only from the class and member
    /// names, so renaming the member without changing the literal would make the two disagree.
    /// </summary>
    public static string Waiting => "[Resources.Waiting]";
}
