using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Soldalin.App.Company;

namespace Soldalin.Desktop;

/// <summary>
/// The first tab of the shell: the company at a glance, as GetDashboard reports it — sales of the
/// day and the month, what parties owe and are owed, cash, overdue installments, cheques due
/// within a week, low stock and unread notices; the last seven days of sales and the latest
/// documents, each opening its invoice.
/// </summary>
public sealed class DashboardScreen : Screen
{
    public override string Heading => I18n.S.Home;

    private readonly ContentControl tiles = new();
    private readonly ContentControl trend = new();
    private readonly Table<RecentDoc> recent = new();

    public DashboardScreen()
    {
        recent.Col("سند", r => Fmt.T(r.Title), star: true, strong: true)
            .Col("طرف حساب", r => Fmt.T(r.Party), star: true)
            .Col("تاریخ", r => Fmt.Date(r.Date), width: 100)
            .Col("مبلغ", r => Fmt.Money(r.Amount), number: true);
        recent.OnOpen = r => S.Shell.Open(new InvoiceScreen(null, r.Id));

        var body = Ui.Layout(Ui.V(14, tiles, Ui.H2("فروش هفت روز گذشته"), trend, Ui.H2("آخرین اسناد")), recent);
        body.Margin = new Thickness(20, 16, 20, 16);
        Content = Sheet(Ui.Layout(Ui.H1(Heading).Also(h => h.Margin = new Thickness(20, 16, 20, 0)), body));
    }

    public override async Task Reload()
    {
        var view = await S.Send(new GetDashboard());
        tiles.Content = Ui.Tiles(4,
            Ui.Tile("فروش امروز", Fmt.MoneyUnit(view.TodaySales)),
            Ui.Tile("فروش این ماه", Fmt.MoneyUnit(view.MonthSales)),
            Ui.Tile("موجودی نقد و بانک", Fmt.MoneyUnit(view.CashBalance)),
            Ui.Tile("پیام‌های خوانده‌نشده", Fmt.N(view.UnreadNotifications), view.UnreadNotifications > 0 ? Tone.Warn : Tone.Normal),
            Ui.Tile("طلب از اشخاص", Fmt.MoneyUnit(view.Receivables)),
            Ui.Tile("بدهی به اشخاص", Fmt.MoneyUnit(view.Payables)),
            Ui.Tile(Fmt.T("اقساط معوق (" + Fmt.N(view.OverdueInstallmentCount) + ")"), Fmt.MoneyUnit(view.OverdueInstallments),
                view.OverdueInstallmentCount > 0 ? Tone.Bad : Tone.Normal),
            Ui.Tile(Fmt.T("چک‌های سررسید هفت روز آینده (" + Fmt.N(view.ChequesDue7DaysCount) + ")"), Fmt.MoneyUnit(view.ChequesDue7Days),
                view.ChequesDue7DaysCount > 0 ? Tone.Warn : Tone.Normal),
            Ui.Tile("کالاهای کمتر از حد سفارش", Fmt.N(view.LowStockCount), view.LowStockCount > 0 ? Tone.Warn : Tone.Normal));
        trend.Content = Bars(view.SalesTrend);
        recent.Fill(view.Recent);
    }

    /// <summary>One bar a day, its height scaled to the best day; a day with returns over sales draws no bar.</summary>
    private static UIElement Bars(IReadOnlyList<ChartPoint> points)
    {
        var top = Math.Max(1, points.Count == 0 ? 1 : points.Max(p => p.Value));
        var row = new UniformGrid { Rows = 1, Height = 130 };
        foreach (var point in points)
        {
            var bar = new Border
            {
                Height = Math.Max(0, point.Value) * 80.0 / top,
                Width = 28,
                CornerRadius = new CornerRadius(3, 3, 0, 0),
                Background = Ui.B(Tone.Accent),
                VerticalAlignment = VerticalAlignment.Bottom,
                ToolTip = Fmt.MoneyUnit(point.Value),
            };
            var cell = new DockPanel { Margin = new Thickness(4, 0, 4, 0) };
            var label = Ui.T(Fmt.T(point.Label), 12, tone: Tone.Muted);
            label.HorizontalAlignment = HorizontalAlignment.Center;
            DockPanel.SetDock(label, Dock.Bottom);
            cell.Children.Add(label);
            cell.Children.Add(bar);
            row.Children.Add(cell);
        }
        return row;
    }
}
