using Soldalin.App.Company;

namespace Soldalin.Desktop;

/// <summary>
/// رابط التنقّل في الشريط الجانبي.
/// </summary>
public sealed record NavLink(
	string Group,
	string Title,
	Func<Screen> Open,
	string? Permission = null,
	string? Module = null,
	bool LocalOnly = false,
	string[]? Guilds = null);

/// <summary>
/// أسماء النقابات وأيقوناتها في الواجهة.
/// </summary>
public static class Guilds
{
	/// <summary>القالب الحالي للمنشأة.</summary>
	public static IndustryTemplate Current => Industries.Find(S.Info.Industry);

	/// <summary>أيقونة الرابط.</summary>
	public static string Icon(string key) => key switch
	{
		"power" => "\uE945",
		"chill" => "\uE832",
		"wire" => "\uE83D",
		"wood" => "\uE969",
		"treat" => "\uE87C",
		"qa" => "\uEC89",
		"sea" => "\uE819",
		"steel" => "\uEBCE",
		_ => "\uE80F",
	};

	/// <summary>هل يظهر هذا الرابط في قالب هذا القطاع؟</summary>
	public static bool Shows(NavLink link)
	{
		// Read the template once so both checks below use the same industry, even if the current
		// one changes meanwhile.
		var t = Current;
		// A null Guilds list means the link is shown for every industry; a non-null one limits it
		// to the listed keys, so an empty array hides it everywhere.
		if (link.Guilds is not null && !link.Guilds.Contains(t.Key)) return false;
		// A template with no hidden groups hides nothing.
		return !(t.HiddenGroups ?? []).Contains(link.Group);
	}
}
