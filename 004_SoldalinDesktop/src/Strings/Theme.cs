// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

/// <summary>
/// Has top-level members and one nested class, AppTheme, and the nesting is written into the text.
/// Theme.Accent reads "[Theme.Accent]" while Theme.AppTheme.Accent reads "[Theme.AppTheme.Accent]",
/// so a lookup keyed on these strings keeps them apart.
/// </summary>
internal static class Theme
{
    public static string Accent => "[Theme.Accent]";
    /// <summary>
    /// Repeats five outer names: Accent, Danger, Divider, Surface and Warning. Inside AppTheme a
    /// bare one of those names resolves to the nested member first, so code added here must qualify
    /// the outer one as Theme.Accent to reach it.
    /// </summary>
    public static class AppTheme
    {
        public static string Accent => "[Theme.AppTheme.Accent]";
        public static string BorderStrong => "[Theme.AppTheme.BorderStrong]";
        public static string Danger => "[Theme.AppTheme.Danger]";
        public static string DangerTint => "[Theme.AppTheme.DangerTint]";
        public static string Dark => "[Theme.AppTheme.Dark]";
        public static string DarkBorder => "[Theme.AppTheme.DarkBorder]";
        public static string Divider => "[Theme.AppTheme.Divider]";
        public static string Highlight => "[Theme.AppTheme.Highlight]";
        public static string Info => "[Theme.AppTheme.Info]";
        public static string Link => "[Theme.AppTheme.Link]";
        public static string Success => "[Theme.AppTheme.Success]";
        public static string SuccessTint => "[Theme.AppTheme.SuccessTint]";
        public static string Surface => "[Theme.AppTheme.Surface]";
        public static string TextFaint => "[Theme.AppTheme.TextFaint]";
        public static string TextMuted => "[Theme.AppTheme.TextMuted]";
        public static string Warning => "[Theme.AppTheme.Warning]";
        /// <summary>
        /// WarningTint reads "[Theme.AppTheme.WarningTint]", which is not the same text as the
        /// outer Warning or Warn.
        /// </summary>
        public static string WarningTint => "[Theme.AppTheme.WarningTint]";
    }
    /// <summary>
    /// Bad and BadSoft, like Danger and DangerSoft further down, are separate members with separate
    /// results. None is built from another.
    /// </summary>
    public static string Bad => "[Theme.Bad]";
    public static string BadSoft => "[Theme.BadSoft]";
    public static string Base => "[Theme.Base]";
    public static string Border => "[Theme.Border]";
    public static string BorderSoft => "[Theme.BorderSoft]";
    public static string Card => "[Theme.Card]";
    public static string Control => "[Theme.Control]";
    public static string CustomerDisplay => "[Theme.CustomerDisplay]";
    public static string Danger => "[Theme.Danger]";
    public static string DangerSoft => "[Theme.DangerSoft]";
    /// <summary>
    /// Reads "[Theme.Dash]". Push.Dash reads "[Push.Dash]", because the holder name is part of the
    /// text.
    /// </summary>
    public static string Dash => "[Theme.Dash]";
    public static string Dim => "[Theme.Dim]";
    public static string Divider => "[Theme.Divider]";
    public static string Faint => "[Theme.Faint]";
    public static string FieldFrame => "[Theme.FieldFrame]";
    public static string Good => "[Theme.Good]";
    public static string Ink => "[Theme.Ink]";
    public static string InkMuted => "[Theme.InkMuted]";
    public static string Line => "[Theme.Line]";
    public static string Mint => "[Theme.Mint]";
    public static string MintSoft => "[Theme.MintSoft]";
    public static string Muted => "[Theme.Muted]";
    public static string Normal => "[Theme.Normal]";
    public static string OnPrimary => "[Theme.OnPrimary]";
    public static string Positive => "[Theme.Positive]";
    public static string Primary => "[Theme.Primary]";
    public static string Raised => "[Theme.Raised]";
    public static string RowLine => "[Theme.RowLine]";
    public static string RuleStrong => "[Theme.RuleStrong]";
    public static string Shadow => "[Theme.Shadow]";
    public static string Subtle => "[Theme.Subtle]";
    public static string Surface => "[Theme.Surface]";
    public static string SurfaceSunk => "[Theme.SurfaceSunk]";
    public static string TableHead => "[Theme.TableHead]";
    /// <summary>
    /// A property named like the Text class in the same namespace. Inside Theme a bare Text means
    /// this property, so code here that needs the class must write it with its namespace.
    /// </summary>
    public static string Text => "[Theme.Text]";
    public static string Tinted => "[Theme.Tinted]";
    public static string Title => "[Theme.Title]";
    /// <summary>
    /// Warn and Warning are two members and give "[Theme.Warn]" and "[Theme.Warning]". Choosing one
    /// over the other changes the result.
    /// </summary>
    public static string Warn => "[Theme.Warn]";
    /// <summary>
    /// Last member. Its text matches neither AppTheme.Warning nor Warn above.
    /// </summary>
    public static string Warning => "[Theme.Warning]";
}
