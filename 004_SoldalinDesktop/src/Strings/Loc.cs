// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

/// <summary>
/// Values sit in nested static classes and are reached by their full path, such as
/// Loc.Core.Doc.Cost. That path, wrapped in brackets, is also the text returned:
/// "[Loc.Core.Doc.Cost]".
/// </summary>
internal static class Loc
{
    public static class Core
    {
        public static class Catalogue
        {
            public static string Item => "[Loc.Core.Catalogue.Item]";
            public static string Price => "[Loc.Core.Catalogue.Price]";
        }
        public static class Doc
        {
            public static string Cost => "[Loc.Core.Doc.Cost]";
            public static string Quantity => "[Loc.Core.Doc.Quantity]";
            public static string Waste => "[Loc.Core.Doc.Waste]";
        }
        public static class Nav
        {
            public static string PartsShort => "[Loc.Core.Nav.PartsShort]";
        }
        /// <summary>
        /// Member names that also appear in other holders still give different text, because the
        /// path is part of it. Loc.Core.Parts.AddLine gives "[Loc.Core.Parts.AddLine]", while
        /// Phrase.AddLine gives "[Phrase.AddLine]".
        /// </summary>
        public static class Parts
        {
            public static string AddLine => "[Loc.Core.Parts.AddLine]";
            public static string AutoIssue => "[Loc.Core.Parts.AutoIssue]";
            public static string EditList => "[Loc.Core.Parts.EditList]";
            public static string FinishedGood => "[Loc.Core.Parts.FinishedGood]";
            public static string Intro => "[Loc.Core.Parts.Intro]";
            public static string IssueOnSale => "[Loc.Core.Parts.IssueOnSale]";
            public static string NewList => "[Loc.Core.Parts.NewList]";
            public static string NoIssue => "[Loc.Core.Parts.NoIssue]";
            public static string Pick => "[Loc.Core.Parts.Pick]";
        }
        /// <summary>
        /// Blank, Space, Dash and Separator return bracketed text, not an empty string, a space or
        /// a dash. Their length is the literal's length; for example, Space is
        /// "[Loc.Core.Ui.Space]", 19 characters.
        /// </summary>
        public static class Ui
        {
            public static string Blank => "[Loc.Core.Ui.Blank]";
            public static string CloseParen => "[Loc.Core.Ui.CloseParen]";
            public static string Dash => "[Loc.Core.Ui.Dash]";
            public static string Decrement => "[Loc.Core.Ui.Decrement]";
            public static string Increment => "[Loc.Core.Ui.Increment]";
            public static string Minus => "[Loc.Core.Ui.Minus]";
            public static string Plus => "[Loc.Core.Ui.Plus]";
            public static string Save => "[Loc.Core.Ui.Save]";
            public static string Separator => "[Loc.Core.Ui.Separator]";
            public static string Space => "[Loc.Core.Ui.Space]";
            public static string Warning => "[Loc.Core.Ui.Warning]";
        }
    }
    /// <summary>
    /// Get never reads key, so every call returns "[Loc.Get]" for any key, null included. Get("x")
    /// and Get("y") therefore compare equal.
    /// </summary>
    public static string Get(string key) => "[Loc.Get]";
    /// <summary>
    /// L also ignores key and returns "[Loc.L]". That differs from Get's result, so Loc.Get(k) and
    /// Loc.L(k) are never equal for the same k.
    /// </summary>
    public static string L(string key) => "[Loc.L]";
}
