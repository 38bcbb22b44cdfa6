// Generated from the call sites in DistributionHandlers (the generator is kept outside the repository).
// The text of these labels is not in the repository: each member returns a marker naming it.
#pragma warning disable CS8981 // lower-case type names, as called

namespace Soldalin.App.Verticals;

internal static class Labels
{
	/// <summary>Called as <c>Labels.Dispatch.*</c>; members that are called with <c>.aawy()</c> are classes.</summary>
	internal static class Dispatch
	{
		public static class fngwgctknt
		{
			public static string aawy() => "[Labels.Dispatch.fngwgctknt.aawy]";
		}
		public static string hwvkbhqigyk => "[Labels.Dispatch.hwvkbhqigyk]";
		public static class sfxjsngofkm
		{
			public static string aawy() => "[Labels.Dispatch.sfxjsngofkm.aawy]";
		}
		public static class tsdgifzoaaq
		{
			public static string aawy() => "[Labels.Dispatch.tsdgifzoaaq.aawy]";
		}
		public static class vewshttb
		{
			public static string aawy() => "[Labels.Dispatch.vewshttb.aawy]";
		}
	}
}
