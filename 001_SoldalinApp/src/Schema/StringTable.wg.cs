// Generated from the call sites (the generator is kept outside the repository). The text of these
// values is not in the repository: each returns a marker naming it.
#pragma warning disable CS8981 // lower-case type name, as called

namespace Schema
{
	internal partial class StringTable
	{
		/// <summary>Called as <c>Schema.StringTable.wg.*</c> from the migrations.</summary>
		internal static class wg
		{
			public static string asc => "[Schema.StringTable.wg.asc]";
			public static string ask => "[Schema.StringTable.wg.ask]";
		}
	}
}
