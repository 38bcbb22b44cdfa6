/*
 * Shows the fixed-asset register as a holdings list on the left and a per-asset depreciation
 * schedule on the right. Reload fetches the board, keeps or resets the selection, then rebuilds
 * the list and the detail pane in that order, because the detail pane looks the selected row up in
 * the board. Clicking a row changes selectedId and redraws both panes. The dispose, location-edit,
 * new-asset and depreciation-run actions each end with Reload so every part reflects the saved
 * state. detailVersion discards schedule results that arrive after a newer detail render has
 * started.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App.Metadata;
using Soldalin.App.Verticals;
using Soldalin.Domain;
namespace Soldalin.Desktop;

public sealed class AssetsScreen : Screen
{
    /// <summary>
    /// Last board returned for GetAssetBoard; null until the first Reload, and RenderHoldings draws
    /// nothing while it is null.
    /// </summary>
    private AssetBoard? board;
    /// <summary>
    /// Id of the highlighted asset. Reload resets it to the first asset when it is null or no
    /// longer on the board, so it is null only when the board is empty.
    /// </summary>
    private Guid? selectedId;
    public override string Heading => d.api.nck();
    private readonly StackPanel items = new();
    /// <summary>
    /// Widths for columns 1 to 5 of HoldingsColumns; entry 0 is not read because the first column
    /// stretches instead.
    /// </summary>
    private static readonly double[] Cols = [0, 110, 80, 140, 150, 130];
    private readonly TextBlock summary = new()
    {
        FontSize = 12.5,
        VerticalAlignment = VerticalAlignment.Center,
        TextWrapping = TextWrapping.Wrap,
    };
    private readonly TextBlock detailTitle = new() { FontWeight = FontWeights.Bold, FontSize = 16, TextWrapping = TextWrapping.Wrap };
    /// <summary>
    /// Always created, even when it is not placed in the layout, because RenderHoldings sets its
    /// enabled state and opacity on every render.
    /// </summary>
    private readonly Button runBtn;
    private readonly StackPanel schedule = new();
    /// <summary>
    /// Counter for stale-result checks: each RenderDetailAsync call takes the next value and drops
    /// its schedule if the counter has moved past it by the time the await returns.
    /// </summary>
    private int detailVersion;
    private readonly StackPanel detailActions = new() { Orientation = Orientation.Horizontal, Margin = new Thickness(20, 12, 20, 14) };

    public AssetsScreen()
    {
        // Heading is read once here, so the title text is fixed for the life of the screen.
        var title = new TextBlock { Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22,
            VerticalAlignment = VerticalAlignment.Center };
        var newBtn = Lists.Action(d.api.mio(), d.api.qfl(), Shortcuts.ListNew, () => NewAssetAsync());
        var header = new DockPanel { Margin = new Thickness(22, 16, 22, 14) };
        DockPanel.SetDock(newBtn, Dock.Right);
        header.Children.Add(newBtn);
        header.Children.Add(title);

        // The header uses the same column grid as every asset row, so headings line up with the
        // cells beneath them.
        var hdr = HoldingsColumns();
        string[] heads = [d.api.qfm(), d.api.mcb(), d.api.qfn(), d.api.qfo() + S.UnitName + d.api.mce(), d.api.qfp(), d.api.qfq()];
        for (var i = 0; i < heads.Length; i++)
        {
            // The first heading gets a 22 margin on the left to match the name stack in each row;
            // the other headings get 8.
            hdr.Children.Add(new TextBlock { Text = heads[i], FontSize = 12.5, FontWeight = FontWeights.Bold, Foreground = Ui.B(d.api.mbv()),
                VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(i == 0 ? 22 : 8, 0, 8, 0) }
                .Also(t => Grid.SetColumn(t, i)));
        }
        var headingsBar = new Border { Background = Ui.B(d.api.mda()), BorderBrush = Ui.B(d.api.mcg()),
            BorderThickness = new Thickness(0, 1.5, 0, 1.5), Height = 36, Child = hdr };

        runBtn = Lists.Action(d.api.mkx(), d.api.qfr(), d.api.maq(), () => RunAsync());
        var statusRow = new DockPanel { Margin = new Thickness(22, 12, 22, 12) };
        // The run button is placed in the status row only when S.Can returns true.
        if (S.Can(d.api.ncl()))
        {
            DockPanel.SetDock(runBtn, Dock.Right);
            statusRow.Children.Add(runBtn);
        }
        statusRow.Children.Add(summary);
        var scroll = new Border
        {
            Background = Ui.B(d.api.mda()),
            Child = new StackPanel { Children = { Lists.Dashed(), statusRow } },
        };
        // The last child added fills the DockPanel, so the order matters: header and headings dock
        // to the top, the status area docks to the bottom, and the scrolling item list takes the
        // space left between them.
        var left = new DockPanel();
        DockPanel.SetDock(header, Dock.Top);
        left.Children.Add(header);
        DockPanel.SetDock(headingsBar, Dock.Top);
        left.Children.Add(headingsBar);
        DockPanel.SetDock(scroll, Dock.Bottom);
        left.Children.Add(scroll);
        left.Children.Add(Ui.Scroll(items));
        var listSheet = Sheet(left);
        listSheet.Margin = new Thickness(18, 14, 9, 18);

        var detailText = new StackPanel { Margin = new Thickness(20, 16, 20, 12) };
        detailText.Children.Add(new TextBlock { Text = d.api.qfs(), FontSize = 12.5, Foreground = Ui.B(d.api.mbv()) });
        detailText.Children.Add(detailTitle);
        // Calls the local function below the return; it captures detailText, which must be built
        // first.
        var detailSheet = Sheet(BuildDetailLayout());
        detailSheet.Width = 380;
        detailSheet.Margin = new Thickness(9, 14, 18, 18);
        detailSheet.VerticalAlignment = VerticalAlignment.Top;

        // The detail sheet is docked right at a fixed width of 380, and the list sheet fills
        // whatever width remains.
        var split = new DockPanel();
        DockPanel.SetDock(detailSheet, Dock.Right);
        split.Children.Add(detailSheet);
        split.Children.Add(listSheet);
        Content = split;
        return;

        DockPanel BuildDetailLayout()
        {
            var head = new Border
            {
                BorderBrush = Ui.B(d.api.mcg()),
                BorderThickness = new Thickness(0, 0, 0, 1.5),
                Child = detailText,
            };
            var root = new DockPanel();
            DockPanel.SetDock(head, Dock.Top);
            root.Children.Add(head);
            DockPanel.SetDock(detailActions, Dock.Bottom);
            root.Children.Add(detailActions);
            root.Children.Add(Ui.Scroll(schedule));
            return root;
        }
    }

    /// <summary>
    /// Builds a new grid on each call, because a Grid cannot be shared between the header and the
    /// rows. The first column stretches with a minimum width of 160, and the other five take their
    /// fixed widths from Cols.
    /// </summary>
    private static Grid HoldingsColumns() => new()
    {
        ColumnDefinitions =
        {
            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star), MinWidth = 160 },
            new ColumnDefinition { Width = new GridLength(Cols[1]) },
            new ColumnDefinition { Width = new GridLength(Cols[2]) },
            new ColumnDefinition { Width = new GridLength(Cols[3]) },
            new ColumnDefinition { Width = new GridLength(Cols[4]) },
            new ColumnDefinition { Width = new GridLength(Cols[5]) },
        },
    };

    /// <summary>
    /// For declining balance the rate percentage is shown after a prefix. Every other method gets
    /// one fixed label.
    /// </summary>
    private static string MethodCell(AssetRow row) => row.Method == DepreciationMethod.DecliningBalance
        ? d.api.qft() + Fmt.Pct(row.RatePercent) : d.api.qfu();

    /// <summary>
    /// The board comes first and the selection is corrected before anything renders. If the
    /// selected asset was removed, the first asset is selected, or none when the list is empty.
    /// </summary>
    public override async Task Reload()
    {
        board = await S.Send(new GetAssetBoard());
        if (selectedId is null || board.Assets.All(a => a.Id != selectedId))
            selectedId = board.Assets.FirstOrDefault()?.Id;
        RenderHoldings();
        await RenderDetailAsync();
    }

    /// <summary>
    /// Rebuilds every row from scratch and then sets the status line. There are three cases: no
    /// fiscal year, not yet booked (either nothing to book or an estimate with its amount), and
    /// already booked.
    /// </summary>
    private void RenderHoldings()
    {
        var b = board;
        if (b is null) return;
        items.Children.Clear();
        foreach (var a in b.Assets) items.Children.Add(AssetRowView(a));
        if (b.Assets.Count == 0)
            items.Children.Add(new TextBlock { Text = d.api.qfv(), Foreground = Ui.B(d.api.mbv()), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(22, 18, 22, 18) });

        // An empty YearTitle falls back to a fixed label for the year name.
        var year = b.YearTitle.Length > 0 ? b.YearTitle : d.api.ook();
        if (b.FiscalYearId is null)
        {
            summary.Text = d.api.qga();
            summary.Foreground = Ui.B(d.api.miv());
        }
        else if (!b.Booked)
        {
            if (b.Estimate <= 0)
            {
                summary.Text = d.api.qfw(); summary.Foreground = Ui.B(d.api.mbv());
            }
            else
            {
                summary.Text = Fmt.T(d.api.qfx() + year + d.api.qfy() + Fmt.MoneyUnit(b.Estimate));
                summary.Foreground = Ui.B(d.api.miv());
            }
        }
        else
        {
            summary.Text = Fmt.T(d.api.qfx() + year + d.api.qfz());
            summary.Foreground = Ui.B(d.api.mct());
        }
        // Running is possible only when a fiscal year exists, it is not yet booked and the
        // estimate is positive. For example, an estimate of 0 disables the button and dims it to
        // 0.55 opacity.
        runBtn.IsEnabled = b.FiscalYearId is not null && !b.Booked && b.Estimate > 0;
        runBtn.Opacity = runBtn.IsEnabled ? 1 : 0.55;
    }

    private Border AssetRowView(AssetRow asset)
    {
        var selected = asset.Id == selectedId;
        // Disposed assets use the muted brush for their name and any cell that has no color of its
        // own.
        var accent = asset.IsDisposed ? d.api.mbv() : d.api.mcg();
        var grid = HoldingsColumns();
        var stack = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(22, 0, 8, 0) };
        stack.Children.Add(new TextBlock { Text = Fmt.T(asset.Name), FontWeight = FontWeights.Bold, Foreground = Ui.B(accent), TextTrimming = TextTrimming.CharacterEllipsis });
        // Joins location, acquisition date and the disposed marker, dropping empty parts, so an
        // asset with no location starts with its date.
        stack.Children.Add(new TextBlock { Text = Fmt.T(string.Join(d.api.mij(), new[] { asset.Location, d.api.pbw() + Fmt.Date(asset.AcquiredOn), asset.IsDisposed ? d.api.qgb() : d.api.maq() }.Where(s => s.Length > 0))),
            FontSize = 12, Foreground = Ui.B(asset.IsDisposed ? d.api.miv() : d.api.mbv()) });
        grid.Children.Add(stack);

        grid.Children.Add(Cell(MethodCell(asset), 1));
        // Useful-life years apply only to non-declining methods. Declining-balance rows show a
        // placeholder in that column.
        grid.Children.Add(Cell(asset.Method == DepreciationMethod.DecliningBalance ? d.api.mcp() : Fmt.N(asset.UsefulLifeYears) + d.api.qgc(), 2));
        grid.Children.Add(Cell(Fmt.Money(asset.Cost), 3, color: d.api.mbv()));
        // A disposed asset shows a placeholder in place of its book value.
        grid.Children.Add(Cell(asset.IsDisposed ? d.api.mcp() : Fmt.Money(asset.BookValue), 4, true));

        // Fraction already depreciated, clamped to 0..1, and 0 when cost is not positive to avoid
        // dividing by zero. For example, cost 1000 and accumulated 250 give 0.25, so the bar's
        // star columns are 0.25 and 0.75 and the label reads 25.
        var pct = asset.Cost <= 0 ? 0d : Math.Clamp((double)asset.Accumulated / asset.Cost, 0, 1);
        var box = new Grid { Height = 4, Background = Ui.B(d.api.nmc()), Margin = new Thickness(8, 4, 12, 0) };
        // The 0.001 floor keeps each star weight positive. At 0 percent the filled column weighs
        // 0.001 against 1 and is practically invisible.
        box.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(Math.Max(pct, 0.001), GridUnitType.Star) });
        box.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(Math.Max(1 - pct, 0.001), GridUnitType.Star) });
        // No column is set on this border, so it lands in column 0, the filled part of the bar.
        box.Children.Add(new Border { Background = Ui.B(asset.IsDisposed ? d.api.mbv() : d.api.mhq()) });
        grid.Children.Add(new StackPanel { VerticalAlignment = VerticalAlignment.Center }.Also(s =>
        {
            s.Children.Add(new TextBlock { Text = Fmt.Pct(Math.Round((decimal)pct * 100)), FontSize = 12, Foreground = Ui.B(d.api.mbv()),
                HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(8, 0, 12, 0) });
            s.Children.Add(box);
            Grid.SetColumn(s, 5);
        }));

        var border = new Border
        {
            Background = selected ? Ui.B(d.api.mbw()) : Brushes.Transparent,
            BorderBrush = selected ? Ui.B(d.api.mhq()) : Ui.B(d.api.nmc()),
            BorderThickness = selected ? new Thickness(3, 0, 0, 1) : new Thickness(0, 0, 0, 1),
            MinHeight = 50,
            Padding = new Thickness(0, 6, 0, 6),
            Cursor = Cursors.Hand,
            Child = grid,
        };
        border.Uid = d.api.qgd();
        border.ToolTip = d.api.qge();
        border.MouseLeftButtonUp += async (_, e) =>
        {
            // A double click opens the asset edit form and reloads only when the form reports a
            // save. It does not change the selection.
            if (e.ClickCount > 1)
            {
                if (await EntityForms.Edit(d.api.rip(), asset.Id))
                    await Reload();
                return;
            }
            // Clicking the row that is already selected does nothing, which avoids refetching its
            // schedule.
            if (selectedId == asset.Id) return;
            selectedId = asset.Id;
            // The list is redrawn so the highlight moves to the new row before the schedule loads.
            RenderHoldings();
            await Ui.Run(RenderDetailAsync);
        };
        return border;
        TextBlock Cell(string text, int col, bool bold = false, string? color = null)
        {
            var t = new TextBlock { Text = Fmt.T(text), FontWeight = bold ? FontWeights.Bold : FontWeights.Normal,
                Foreground = Ui.B(color ?? accent), VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(8, 0, 8, 0) };
            t.Also(c => Grid.SetColumn(c, col));
            return t;
        }
    }

    /// <summary>
    /// Old rows and actions are cleared before the await, so a previous asset's schedule is never
    /// shown under the new title. With no selected row, only a placeholder title remains and no
    /// actions are offered.
    /// </summary>
    private async Task RenderDetailAsync()
    {
        var version = ++detailVersion;
        schedule.Children.Clear();
        detailActions.Children.Clear();
        var row = board?.Assets.FirstOrDefault(a => a.Id == selectedId);
        detailTitle.Text = row is null ? d.api.rja() : Fmt.T(row.Name);
        if (row is null) return;
        var years = await S.Send(new GetAssetSchedule(row.Id));
        // A newer render started while this one was waiting, so its results are dropped instead of
        // adding rows to the newer schedule.
        if (version != detailVersion) return;

        var head = RowStyle();
        string[] heads = [d.api.rjb(), d.api.rjc(), d.api.rjd()];
        for (var i = 0; i < heads.Length; i++)
        {
            head.Children.Add(new TextBlock { Text = heads[i], FontSize = 12.5, FontWeight = FontWeights.Bold, Foreground = Ui.B(d.api.mbv()),
                Margin = new Thickness(i == 0 ? 20 : 8, 0, i == 2 ? 20 : 8, 0), VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = i == 0 ? HorizontalAlignment.Left : HorizontalAlignment.Right }.Also(c => Grid.SetColumn(c, i)));
        }
        schedule.Children.Add(new Border { Background = Ui.B(d.api.mda()), Height = 34, Child = head });
        // Each year row is bold when it is the current year, tinted when current, and its brush
        // and tooltip depend on whether that year is booked.
        foreach (var y in years)
        {
            var r = RowStyle();
            var brush = y.Booked ? d.api.mcg() : d.api.mbv();
            r.Children.Add(new TextBlock { Text = Fmt.T(y.Year), FontWeight = y.Current ? FontWeights.Bold : FontWeights.Normal, Foreground = Ui.B(brush), Margin = new Thickness(20, 0, 8, 0), VerticalAlignment = VerticalAlignment.Center });
            r.Children.Add(new TextBlock { Text = Fmt.Money(y.Depreciation), FontWeight = y.Current ? FontWeights.Bold : FontWeights.Normal, Foreground = Ui.B(brush), HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(8, 0, 8, 0), VerticalAlignment = VerticalAlignment.Center }.Also(c => Grid.SetColumn(c, 1)));
            r.Children.Add(new TextBlock { Text = Fmt.Money(y.EndValue), FontWeight = y.Current ? FontWeights.Bold : FontWeights.Normal, Foreground = Ui.B(brush), HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(8, 0, 20, 0), VerticalAlignment = VerticalAlignment.Center }.Also(c => Grid.SetColumn(c, 2)));
            schedule.Children.Add(new Border
            {
                Background = y.Current ? Ui.B(d.api.mbw()) : Brushes.Transparent,
                BorderBrush = Ui.B(d.api.nmc()),
                BorderThickness = new Thickness(0, 0, 0, 1),
                MinHeight = 36,
                Child = r,
                Uid = d.api.rje(),
                ToolTip = y.Booked ? d.api.rjg() : d.api.rjf(),
            });
        }
        // An empty schedule gets one of two messages depending on whether the asset is disposed.
        if (years.Count == 0)
            schedule.Children.Add(new TextBlock { Text = row.IsDisposed ? d.api.rji() : d.api.rjh(),
                Foreground = Ui.B(d.api.mbv()), Margin = new Thickness(20, 14, 20, 14) });

        schedule.Children.Add(new TextBlock { Text = d.api.rjj(), FontSize = 12, Foreground = Ui.B(d.api.mbv()), Margin = new Thickness(20, 10, 20, 0) });
        // Edit and dispose actions are offered only when S.Can passes and the asset is not yet
        // disposed.
        if (S.Can(d.api.ncl()) && !row.IsDisposed)
        {
            var edit = Lists.Action(d.api.nwc(), d.api.riz(), d.api.maq(), () => RenameAsync(row), false);
            var dispose = Lists.Action(d.api.mkq(), d.api.rjk(), d.api.maq(), () => DisposeAssetAsync(row), false, true);
            detailActions.Children.Add(edit);
            detailActions.Children.Add(dispose);
        }
    }

    private async Task NewAssetAsync()
    {
        if (await EntityForms.Edit(d.api.rip(), null))
            await Reload();
    }

    /// <summary>
    /// The form shows the current book value and collects date, proceeds, disposal account and
    /// location. Dialogs.Form runs the send callback and returns true on success, and only then
    /// does the screen reload.
    /// </summary>
    private async Task DisposeAssetAsync(AssetRow row)
    {
        var date = new JalaliDateBox(S.Today);
        var proceeds = new AmountBox();
        var disposal = new LookupBox(d.api.mmj());
        var location = Ui.Input(d.api.maq(), width: default);
        var form = Ui.V(10,
            Ui.T(Fmt.T(d.api.rir() + Fmt.MoneyUnit(row.BookValue) + d.api.ris()), 12.5, false, Tone.Muted, true),
            Ui.Form(2,
                (d.api.mms(), (UIElement)date),
                (d.api.rit() + S.UnitName + d.api.mce(), (UIElement)proceeds),
                (d.api.riu(), (UIElement)disposal),
                (d.api.pfm(), (UIElement)location)
            ));
        if (Dialogs.Form(d.api.riv() + row.Name, form, async () =>
            {
                await S.Send(new DisposeAsset(row.Id, date.Need(d.api.mms()), proceeds.Rial, disposal.Value, location.Text));
            }, 620, d.api.riw()))
        {
            await Reload();
        }
    }

    /// <summary>
    /// Only the location can be changed here. The save sends the current name unchanged, along with
    /// the trimmed location text.
    /// </summary>
    private async Task RenameAsync(AssetRow row)
    {
        var location = Ui.Input(row.Location, width: default);
        if (!Dialogs.Form(d.api.rix() + row.Name, Ui.Form(1, (d.api.riy(), (UIElement)location)),
            async () => await S.Send(new SaveEntity(d.api.rip(), row.Id,
                new Dictionary<string, string?> { [d.api.qmo()] = row.Name, [d.api.rli()] = location.Text.Trim() })), 440, d.api.riz()))
            return;
        await Reload();
    }

    /// <summary>
    /// Does nothing without a fiscal year. Reload runs first, and its RenderHoldings rewrites the
    /// summary, so the result message is set afterwards to replace it. The foreground keeps the
    /// color that Reload picked.
    /// </summary>
    private async Task RunAsync()
    {
        if (board?.FiscalYearId is not { } fy) return;
        var depreciation = await S.Send(new RunDepreciation(fy));
        await Reload();
        summary.Text = Fmt.T(d.api.qfx() + Fmt.N(depreciation) + d.api.riq());
    }

    /// <summary>
    /// Three-column grid shared by the schedule header and its year rows: year at 0.8 star,
    /// depreciation and end value at 1 star each.
    /// </summary>
    private static Grid RowStyle()
    {
        var g = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(0.8, GridUnitType.Star) },
                new ColumnDefinition(),
                new ColumnDefinition(),
            },
        };
        return g;
    }
}
