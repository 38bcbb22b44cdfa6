// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

/// <summary>
/// Returns marker strings from a tree of nested static classes, where each marker spells the
/// member's full path inside square brackets. So F.K.Color.Amber yields "[F.K.Color.Amber]" and
/// F.K.Madhyavarti.Risk.Ok yields "[F.K.Madhyavarti.Risk.Ok]". The top-level lowercase properties
/// follow the same rule with the short path, as F.at giving "[F.at]". Only L takes an argument, and
/// it returns the same marker for every key.
/// </summary>
internal static class F
{
    public static string at => "[F.at]";
    public static string bc => "[F.bc]";
    public static string bv => "[F.bv]";
    public static string by => "[F.by]";
    public static string cd => "[F.cd]";
    public static string ce => "[F.ce]";
    public static string cg => "[F.cg]";
    public static string cw => "[F.cw]";
    /// <summary>
    /// K holds only nested classes and has no members of its own, so every value under it is
    /// reached through a sub-class such as Color or Madhyavarti.
    /// </summary>
    public static class K
    {
        public static class Calendar
        {
            public static class Bar
            {
                public static string NumberAuMetaIllustrativeCapture => "[F.K.Calendar.Bar.NumberAuMetaIllustrativeCapture]";
            }
        }
        public static class Color
        {
            public static string Amber => "[F.K.Color.Amber]";
            public static string AmberBg => "[F.K.Color.AmberBg]";
            public static string BgSoft => "[F.K.Color.BgSoft]";
            public static string Brand2 => "[F.K.Color.Brand2]";
            public static string G200 => "[F.K.Color.G200]";
            public static string G400 => "[F.K.Color.G400]";
            public static string Gold => "[F.K.Color.Gold]";
            public static string GoldBg => "[F.K.Color.GoldBg]";
            public static string Green2 => "[F.K.Color.Green2]";
            public static string Ink => "[F.K.Color.Ink]";
            public static string Primary => "[F.K.Color.Primary]";
            public static string RedBg => "[F.K.Color.RedBg]";
            public static string SlateBody => "[F.K.Color.SlateBody]";
            public static string Yellow => "[F.K.Color.Yellow]";
        }
        public static class Madhyavarti
        {
            public static string FilterChipUid => "[F.K.Madhyavarti.FilterChipUid]";
            public static string NoExpiry => "[F.K.Madhyavarti.NoExpiry]";
            /// <summary>
            /// Each Risk member returns its own marker, so Critical, Critical7Dot and
            /// Critical7Label are distinct strings and can be compared for equality without
            /// colliding.
            /// </summary>
            public static class Risk
            {
                public static string All => "[F.K.Madhyavarti.Risk.All]";
                public static string AllLabel => "[F.K.Madhyavarti.Risk.AllLabel]";
                public static string Critical => "[F.K.Madhyavarti.Risk.Critical]";
                public static string Critical7Dot => "[F.K.Madhyavarti.Risk.Critical7Dot]";
                public static string Critical7Label => "[F.K.Madhyavarti.Risk.Critical7Label]";
                public static string Expired => "[F.K.Madhyavarti.Risk.Expired]";
                public static string ExpiredDot => "[F.K.Madhyavarti.Risk.ExpiredDot]";
                public static string ExpiredLabel => "[F.K.Madhyavarti.Risk.ExpiredLabel]";
                public static string Ok => "[F.K.Madhyavarti.Risk.Ok]";
                public static string OkLabel => "[F.K.Madhyavarti.Risk.OkLabel]";
                public static string Warn => "[F.K.Madhyavarti.Risk.Warn]";
                public static string Warn30Dot => "[F.K.Madhyavarti.Risk.Warn30Dot]";
                public static string Warn30Label => "[F.K.Madhyavarti.Risk.Warn30Label]";
            }
            public static string RowUid => "[F.K.Madhyavarti.RowUid]";
            public static string Title => "[F.K.Madhyavarti.Title]";
        }
        public static class Text
        {
            public static class Placeholders
            {
                /// <summary>
                /// Despite the member's name, the returned marker holds no percent sign or
                /// placeholder, so formatting it with string.Format leaves it unchanged.
                /// </summary>
                public static string PercentSignValueRepetitionNotation => "[F.K.Text.Placeholders.PercentSignValueRepetitionNotation]";
            }
        }
    }
    /// <summary>
    /// The key parameter is never read, so L("x"), L("y"), an empty key and a null key all return
    /// "[F.L]". Lookups through L therefore cannot tell entries apart.
    /// </summary>
    public static string L(string key) => "[F.L]";
}
