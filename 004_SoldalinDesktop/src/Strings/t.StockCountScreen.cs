// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.App.Inventory;

/// <summary>
/// Every property in this class returns a bracketed marker that spells its own full path, so text
/// on screen shows which member a caller read. A path such as
/// t.screen.demo_stock_count.demo_stock_count.count_10 is resolved through the nested classes and
/// inherited types below.
/// </summary>
internal static class t
{
    public static class screen
    {
        /// <summary>
        /// This class lets a nested class carry its outer class's name. C# forbids a type from
        /// declaring a member with the same name as itself, but an inherited nested type is exempt.
        /// The strings therefore sit here, and the sealed demo_stock_count below inherits them.
        /// </summary>
        public class demo_stock_countMembers
        {
            /// <summary>
            /// The constructor is protected, so only a derived class such as the sealed
            /// demo_stock_count can run it, and code outside that chain cannot create an instance.
            /// </summary>
            protected demo_stock_countMembers() { }
            /// <summary>
            /// This class is reached as t.screen.demo_stock_count.demo_stock_count through the
            /// derived class below. Because it is public, naming it through demo_stock_countMembers
            /// reaches the same members.
            /// </summary>
            public static class demo_stock_count
            {
                /// <summary>
                /// Each property computes nothing and returns a fixed marker, so repeated reads
                /// give equal text. The numbered members are not contiguous: count_14, count_16 and
                /// count_19 to count_27 are absent.
                /// </summary>
                public static string count_10 => "[t.screen.demo_stock_count.demo_stock_count.count_10]";
                public static string count_11 => "[t.screen.demo_stock_count.demo_stock_count.count_11]";
                public static string count_12 => "[t.screen.demo_stock_count.demo_stock_count.count_12]";
                public static string count_13 => "[t.screen.demo_stock_count.demo_stock_count.count_13]";
                public static string count_15 => "[t.screen.demo_stock_count.demo_stock_count.count_15]";
                public static string count_17 => "[t.screen.demo_stock_count.demo_stock_count.count_17]";
                public static string count_18 => "[t.screen.demo_stock_count.demo_stock_count.count_18]";
                public static string count_28 => "[t.screen.demo_stock_count.demo_stock_count.count_28]";
                public static string count_29 => "[t.screen.demo_stock_count.demo_stock_count.count_29]";
                public static string count_30 => "[t.screen.demo_stock_count.demo_stock_count.count_30]";
                public static string count_31 => "[t.screen.demo_stock_count.demo_stock_count.count_31]";
                public static string count_32 => "[t.screen.demo_stock_count.demo_stock_count.count_32]";
                public static string count_33 => "[t.screen.demo_stock_count.demo_stock_count.count_33]";
                public static string count_34 => "[t.screen.demo_stock_count.demo_stock_count.count_34]";
                public static string count_35 => "[t.screen.demo_stock_count.demo_stock_count.count_35]";
                public static string count_36 => "[t.screen.demo_stock_count.demo_stock_count.count_36]";
                public static string count_37 => "[t.screen.demo_stock_count.demo_stock_count.count_37]";
                public static string count_5 => "[t.screen.demo_stock_count.demo_stock_count.count_5]";
                public static string count_6 => "[t.screen.demo_stock_count.demo_stock_count.count_6]";
                public static string count_7 => "[t.screen.demo_stock_count.demo_stock_count.count_7]";
                public static string count_8 => "[t.screen.demo_stock_count.demo_stock_count.count_8]";
                public static string count_9 => "[t.screen.demo_stock_count.demo_stock_count.count_9]";
                /// <summary>
                /// The three-letter members follow the count_ members and, like them, return only
                /// their own path marker.
                /// </summary>
                public static string maq => "[t.screen.demo_stock_count.demo_stock_count.maq]";
                public static string mer => "[t.screen.demo_stock_count.demo_stock_count.mer]";
                public static string mew => "[t.screen.demo_stock_count.demo_stock_count.mew]";
                public static string mms => "[t.screen.demo_stock_count.demo_stock_count.mms]";
                public static string mor => "[t.screen.demo_stock_count.demo_stock_count.mor]";
                public static string nay => "[t.screen.demo_stock_count.demo_stock_count.nay]";
                public static string njm => "[t.screen.demo_stock_count.demo_stock_count.njm]";
                public static string nke => "[t.screen.demo_stock_count.demo_stock_count.nke]";
                public static string nyo => "[t.screen.demo_stock_count.demo_stock_count.nyo]";
                public static string nyt => "[t.screen.demo_stock_count.demo_stock_count.nyt]";
                public static string oad => "[t.screen.demo_stock_count.demo_stock_count.oad]";
                public static string qmo => "[t.screen.demo_stock_count.demo_stock_count.qmo]";
                public static string qsk => "[t.screen.demo_stock_count.demo_stock_count.qsk]";
                public static string quw => "[t.screen.demo_stock_count.demo_stock_count.quw]";
                public static string qvr => "[t.screen.demo_stock_count.demo_stock_count.qvr]";
                public static string res => "[t.screen.demo_stock_count.demo_stock_count.res]";
                public static string ret => "[t.screen.demo_stock_count.demo_stock_count.ret]";
                public static string reu => "[t.screen.demo_stock_count.demo_stock_count.reu]";
                public static string rev => "[t.screen.demo_stock_count.demo_stock_count.rev]";
                public static string spy => "[t.screen.demo_stock_count.demo_stock_count.spy]";
            }
        }
        /// <summary>
        /// This class declares no strings of its own. It is sealed and derives from
        /// demo_stock_countMembers only to inherit the nested class, so every string reaches
        /// callers through that base.
        /// </summary>
        public sealed class demo_stock_count : demo_stock_countMembers
        {
            /// <summary>
            /// The constructor is private, so no instance can exist, and the type serves only as a
            /// name in member-access paths.
            /// </summary>
            private demo_stock_count() { }
        }
    }
    /// <summary>
    /// The theme strings use the same pattern as the screen strings: they sit in mainMembers.main
    /// and are read as t.theme.ui.main.main followed by a member name.
    /// </summary>
    public static class theme
    {
        public static class ui
        {
            public class mainMembers
            {
                /// <summary>
                /// The constructor is protected for the same reason as in demo_stock_countMembers:
                /// only the sealed main can derive from this class.
                /// </summary>
                protected mainMembers() { }
                /// <summary>
                /// Like the screen strings, these members have gaps in their numbers: count_2 to
                /// count_6 are present, then count_20, count_21 and count_25.
                /// </summary>
                public static class main
                {
                    public static string count_2 => "[t.theme.ui.main.main.count_2]";
                    public static string count_20 => "[t.theme.ui.main.main.count_20]";
                    public static string count_21 => "[t.theme.ui.main.main.count_21]";
                    public static string count_25 => "[t.theme.ui.main.main.count_25]";
                    public static string count_3 => "[t.theme.ui.main.main.count_3]";
                    public static string count_4 => "[t.theme.ui.main.main.count_4]";
                    public static string count_5 => "[t.theme.ui.main.main.count_5]";
                    public static string count_6 => "[t.theme.ui.main.main.count_6]";
                    public static string mcx => "[t.theme.ui.main.main.mcx]";
                    public static string mil => "[t.theme.ui.main.main.mil]";
                    public static string nmc => "[t.theme.ui.main.main.nmc]";
                    public static string tcy => "[t.theme.ui.main.main.tcy]";
                }
            }
            /// <summary>
            /// This class exists so that t.theme.ui.main.main resolves through the inherited nested
            /// class, since main cannot declare a member named main.
            /// </summary>
            public sealed class main : mainMembers
            {
                /// <summary>
                /// The constructor is private, so the type only ever appears as a name in a path.
                /// </summary>
                private main() { }
            }
        }
    }
}
