/*
 * Provides helpers for list screens: formatting filter values as invariant strings, and wiring a
 * from/to date pair into a sheet's filter bar so that either change triggers a recount.
 */
using System.Windows;
using System.Windows.Controls;

namespace Soldalin.Desktop;

internal static class ListScreensExtensions
{
    /// <summary>
    /// A null date yields a fixed catch-all label instead of a formatted date.
    /// </summary>
    public static string Stamp(DateOnly? value) => value?.ToString(Ui.Code, System.Globalization.CultureInfo.InvariantCulture) ?? "همه";

    public static string Stamp(long value) => value.ToString(System.Globalization.CultureInfo.InvariantCulture);

    public static void Span(ListSheet sheet, JalaliDateBox from, JalaliDateBox to, Func<Task> recount, string lead = "از")
    {
        from.Width = 130;
        to.Width = 130;
        sheet.Filters.Children.Add(Ui.T(lead, 12.5, false, Tone.Muted, false).Also(_ => _.Margin = new Thickness(0, 0, 6, 0)));
        sheet.Filters.Children.Add(from);
        sheet.Filters.Children.Add(Ui.T("تا", 12.5, false, Tone.Muted, false).Also(_ => _.Margin = new Thickness(10, 0, 6, 0)));
        sheet.Filters.Children.Add(to.Also(_ => _.Margin = new Thickness(0, 0, 14, 0)));

        // Each call adds another handler, so calling Span twice on the same boxes runs recount
        // twice per change.
        from.Changed += () => Ui.Run(recount);
        to.Changed += () => Ui.Run(recount);
    }
}
