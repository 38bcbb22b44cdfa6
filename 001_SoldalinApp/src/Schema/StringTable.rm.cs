// Generated from the call sites (the generator is kept outside the repository). The text of these
// values is not in the repository: each returns a marker naming it.
#pragma warning disable CS8981 // lower-case type name, as called

namespace Schema
{
	internal partial class StringTable
	{
		/// <summary>Called as <c>Schema.StringTable.rm.*</c> from the migrations.</summary>
		internal static class rm
		{
			public static string g => "[Schema.StringTable.rm.g]";
			public static string q => "[Schema.StringTable.rm.q]";
			public static string r => "[Schema.StringTable.rm.r]";
			public static string v0 => "[Schema.StringTable.rm.v0]";
			public static string w => "[Schema.StringTable.rm.w]";
		}
	}
}
