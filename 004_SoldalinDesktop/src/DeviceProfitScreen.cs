/*
 * Loads the profit rows for phones sold in a chosen period and shows them in a sortable table with
 * a summary footer and a sum row. The first segment control sets the date range, and each change
 * fetches rows again through Reload. The second segment control only reorders the rows already
 * held and calls Paint again. Export reads the same cached rows field, so it reflects the last
 * fetch.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Soldalin.App.Inventory;
using Soldalin.App.Reports;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// What the sold phones earned over a chosen period.
public sealed class DeviceProfitScreen : Screen
{
    readonly ListSheet sheet;
    readonly Table<DeviceProfit> table = new();
    readonly UniformGrid footer = new() { Columns = 4, Margin = new Thickness(0, 0, 0, 0) };
    IReadOnlyList<DeviceProfit> rows = [];
    int range, order;
    public override string Heading => Head.ProductProfit;
    /// <summary>
    /// A negative profit is Bad, and a margin under 10 is Warn; otherwise it is Good. For example,
    /// a profit of 50 with a margin of 8 is Warn.
    /// </summary>
    static Tone TradeTone(DeviceProfit row) => row.Profit < 0 ? Tone.Bad : row.Margin < 10 ? Tone.Warn : Tone.Good;

    public DeviceProfitScreen()
    {
        // The item column adds a warning badge to used devices.
        table.Col(Head.Item, a => a.Item, null, false, true, true, false, false, null, a => (a.Used ? Sl.DeviceProfit.UsedBadge : null, Tone.Warn))
             .Col(Sl.DeviceProfit.Col.Serial, a => a.Serial, 170)
             .Col(Sl.DeviceProfit.Col.Cost + S.UnitName + Sl.DeviceProfit.Col.UnitEnd, a => Fmt.Money(a.Cost), 140, true)
             .Col(Sl.DeviceProfit.Col.Price + S.UnitName + Sl.DeviceProfit.Col.UnitEnd, a => Fmt.Money(a.Price), 140, true)
             .Col(Sl.DeviceProfit.Col.Profit + S.UnitName + Sl.DeviceProfit.Col.UnitEnd, a => (a.Profit < 0 ? S.I.InventoryReportProfitNegative : S.I.ReportFootSum) + Fmt.Money(Math.Abs(a.Profit)), 140, true, ink: TradeTone)
             .Col(Head.DeviceMargin, a => (a.Margin < 0 ? S.I.InventoryReportProfitNegative : S.I.ReportFootSum) + Fmt.Pct(Math.Abs(a.Margin)), 90, true, ink: TradeTone)
             .Col(Head.PartyColumn, a => a.Customer, 200, false, false, false, true).Col(Head.Date, a => Fmt.Date(a.Date), 100, false, false, false, true);
        table.OnOpen = a => S.Shell.Open(new SerialInquiryScreen(a.Serial));
        sheet = new ListSheet(table, [(Sl.Chosen, Sl.Row), (Shortcuts.ListOpen, Sl.OpenRow)]);
        sheet.Title.Text = Heading;
        sheet.Filters.Children.Add(Lists.Segments([("محمولة در این ماه", 0), ("۳ ماه گذشته", 1), ("از ابتدای سال", 2)], 0, async i => { range = i; await Reload(); }));
        sheet.Filters.Children.Add(Lists.Segments([(Head.Date, 0), (Sl.DeviceProfit.Unsold, 1), (Sl.DeviceProfit.Used, 2)], 0, i => { order = i; Paint(); return Task.CompletedTask; }));
        // Exports the rows in the order they were fetched, not in the current display order.
        sheet.Output(Heading, () => Task.FromResult(new ReportResult(Heading, Fmt.Date(S.Today),
            [new(Head.Item, ColumnKind.Text, false), new(Head.Serial, ColumnKind.Text, false), new(Head.DeviceCost, ColumnKind.Money, true),
             new(Head.DevicePrice, ColumnKind.Money, true), new(Head.Profit, ColumnKind.Money, true),
             new(Head.PartyColumn, ColumnKind.Text, false), new(Head.Date, ColumnKind.Date, false)],
            [.. rows.Select(a => new ReportRow([a.Item, a.Serial, ListScreensExtensions.Stamp(a.Cost), ListScreensExtensions.Stamp(a.Price), ListScreensExtensions.Stamp(a.Profit), a.Customer, ListScreensExtensions.Stamp((DateOnly?)a.Date)]))])));
        sheet.FilterEnd.Children.Add(footer);
        Content = sheet.Root;
    }

    (DateOnly, DateOnly) Bounds()
    {
        // Range 0 runs from the first day of the current Jalali month to today. Range 1 goes back
        // three calendar months from today. Any other value starts at the first day of the Jalali
        // year.
        var (y, m, _) = Jalali.Parts(S.Today);
        return range switch { 0 => (Jalali.ToDate(y, m, 1), S.Today), 1 => (S.Today.AddMonths(-3), S.Today), _ => (Jalali.FirstDayOfYear(y), S.Today) };
    }

    public override async Task Reload()
    {
        var (start, end) = Bounds();
        // The rows field is replaced before painting, so Paint and export both see the new data.
        rows = await S.Send(new ListDeviceProfits(start, end));
        Paint();
    }

    void Paint()
    {
        // Order 1 sorts by profit from highest to lowest, and order 2 by margin from lowest to
        // highest. Order 0 keeps the fetched order.
        var shown = order switch { 1 => rows.OrderByDescending(a => a.Profit), 2 => rows.OrderBy(a => a.Margin), _ => (IEnumerable<DeviceProfit>)rows };
        table.Fill([.. shown]);
        sheet.Count.Text = Fmt.T($"{Fmt.N(rows.Count)}{S.I.InventoryUnitPhone}");
        int loss = rows.Count(a => a.Profit < 0);
        long total = rows.Sum(a => a.Profit);
        // The footer is rebuilt on every paint so that its cells don't pile up.
        footer.Children.Clear();
        foreach (var (label, value, tone) in new[]
        {
            (S.I.InventoryReportUnitCount, Fmt.N(rows.Count), Tone.Normal),
            (Head.DevicePrice, Fmt.Money(rows.Sum(a => a.Price)), Tone.Normal),
            (Head.Profit, (total < 0 ? S.I.InventoryReportProfitNegative : S.I.ReportFootSum) + Fmt.Money(Math.Abs(total)), total < 0 ? Tone.Bad : Tone.Good),
            (S.I.InventoryReportLossUnitCount, Fmt.N(loss), loss > 0 ? Tone.Bad : Tone.Normal),
        })
        {
            var cell = new StackPanel { Margin = new Thickness(18, 0, 0, 0) };
            cell.Children.Add(new TextBlock { Text = label, FontSize = 11, Foreground = Ui.B(Theme.Faint) });
            cell.Children.Add(new TextBlock { Text = value, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 18, Foreground = Ui.Ink(tone) });
            footer.Children.Add(cell);
        }
        // The sum row shows total profit as a percentage of total cost, rounded to one decimal. A
        // profit of 300 on a cost of 1200 gives 25.0. A zero cost gives 0, and when there are no
        // rows only the sum label is shown.
        sheet.Sum([S.I.ReportFootSum,
            rows.Count == 0 ? S.I.ReportFootSum : S.I.InventoryReportChanged + Fmt.Pct(rows.Sum(a => a.Cost) == 0
                ? 0 : Math.Round(total * 100m / rows.Sum(a => a.Cost), 1))]);
    }
}
