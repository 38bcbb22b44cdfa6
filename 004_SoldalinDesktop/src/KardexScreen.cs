/*
 * Shows every batch on hand as a table ranked by expiry risk, with filter chips and a horizon
 * selector. Reload awaits the batch rows, stores them in rows, and calls Paint. Paint rebuilds the
 * chips and the table rows from three fields: rows, filter and riskHorizon. Changing the horizon
 * or clicking a chip changes one field and repaints without fetching again, so every band count
 * and row colour comes from RiskOf with the current horizon.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App.Verticals;

namespace Soldalin.Desktop;

/// <summary>
/// Batch kardex: every batch on hand, ranked by expiry risk and filterable
/// by risk band and horizon.
/// </summary>
public sealed class KardexScreen : Screen
{
    public override string Heading => F.L("mhd.kardex.title");

    /// <summary>
    /// Replaces the whole row list and then repaints, so a filter or horizon chosen earlier still
    /// applies to the new data.
    /// </summary>
    public override async Task Reload()
    {
        rows = await S.Send(new ListBatchKardex());
        Paint();
    }

    // Per risk band: chip label, colour, and the status text shown in the row.
    private static readonly Dictionary<string, (string Chip, string Color, string Label)> Styles = new()
    {
        [F.K.Madhyavarti.Risk.Expired] = (F.L(F.K.Madhyavarti.Risk.ExpiredLabel), F.K.Color.SlateBody, F.K.Madhyavarti.Risk.ExpiredDot),
        [F.K.Madhyavarti.Risk.Critical] = (F.L(F.K.Madhyavarti.Risk.Critical7Label), F.K.Color.Amber, F.K.Madhyavarti.Risk.Critical7Dot),
        [F.K.Madhyavarti.Risk.Warn] = (F.L(F.K.Madhyavarti.Risk.Warn30Label), F.K.Color.Yellow, F.K.Madhyavarti.Risk.Warn30Dot),
        [F.K.Madhyavarti.Risk.Ok] = (F.L(F.K.Madhyavarti.Risk.OkLabel), F.K.Color.Green2, F.K.Madhyavarti.NoExpiry),
    };

    /// <summary>
    /// Star widths for the seven columns, shared by the header and every row so the columns line
    /// up. The total is 8.9, so the product column gets 2.4/8.9, about 27% of the width.
    /// </summary>
    private static readonly double[] ColumnWidths = [2.4, 1, 1, 1.8, 0.8, 0.7, 1.2];

    /// <summary>
    /// Bands are checked in order, so the 7-day test wins over the horizon: with a 30-day horizon
    /// the Warn band holds 8 to 30 days, and with 90 a batch at 45 days is Warn. A negative DaysLeft
    /// is Expired, and 0 still counts as Critical.
    /// </summary>
    private string RiskOf(KardexRow r) =>
        r.DaysLeft < 0 ? F.K.Madhyavarti.Risk.Expired
        : r.DaysLeft <= 7 ? F.K.Madhyavarti.Risk.Critical
        : r.DaysLeft <= riskHorizon ? F.K.Madhyavarti.Risk.Warn
        : F.K.Madhyavarti.Risk.Ok;

    /// <summary>
    /// Holds the table rows that Paint rebuilds. It sits inside the scroll area built in the
    /// constructor.
    /// </summary>
    private readonly StackPanel detail = new();
    /// <summary>
    /// Holds the filter chips, which Paint clears and refills on every repaint.
    /// </summary>
    private readonly WrapPanel segments = new();
    private IReadOnlyList<KardexRow> rows = [];
    private string filter = F.K.Madhyavarti.Risk.All;
    /// <summary>
    /// Starts at 90, and the same value is passed to the segment control so it opens on the
    /// matching option.
    /// </summary>
    private int riskHorizon = 90;

    public KardexScreen()
    {
        // Heading + segmented control.
        var title = new TextBlock
        {
            Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
            FontSize = 22, Foreground = Ui.B(F.K.Color.Brand2),
        };
        // SetHorizon is the callback for the three horizon options. Each option pairs a label with
        // its day count.
        var seg = Lists.Segments(
        [
            (F.L("mhd.kardex.horizon30"), 30),
            (F.L("mhd.kardex.horizon90"), 90),
            (F.L("mhd.kardex.horizon180"), 180),
        ], riskHorizon, SetHorizon);

        var header = new DockPanel { Margin = new Thickness(22, 14, 22, 10) };
        var rightHeader = new StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal };
        rightHeader.Children.Add(new TextBlock
        {
            Text = F.L("mhd.kardex.horizon"), VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(0, 0, 8, 0), Foreground = Ui.B(F.K.Color.SlateBody),
        });
        rightHeader.Children.Add(seg);
        // The right header is added before the title so it takes the right edge, and the title,
        // added last, fills the rest of the DockPanel.
        DockPanel.SetDock(rightHeader, Dock.Right);
        header.Children.Add(rightHeader);
        header.Children.Add(title);

        var table = Header(new[]
        {
            F.L("mhd.kardex.product"), F.L("mhd.kardex.batch"), F.L("mhd.kardex.expiry"),
            F.L("mhd.kardex.risk"), F.L("mhd.kardex.onHand"), F.L("mhd.kardex.shelf"), F.L("lbl.supplier"),
        });

        var legend = new Border
        {
            Background = Ui.B(F.K.Color.Gold), Padding = new Thickness(12, 10, 12, 10),
            Margin = new Thickness(22, 12, 22, 16),
            Child = new TextBlock
            {
                Text = F.L("mhd.kardex.orgLaw"), TextWrapping = TextWrapping.Wrap,
                FontSize = 12, Foreground = Ui.B(F.K.Color.Brand2),
            },
        };

        var half = new DockPanel { Background = Ui.B(F.K.Color.GoldBg) };
        var top = new StackPanel();
        top.Children.Add(header);
        top.Children.Add(new Border { Margin = new Thickness(22, 0, 22, 10), Child = segments });
        top.Children.Add(new Border { Margin = new Thickness(22, 0, 22, 0), Child = table });
        // The top block and the legend dock top and bottom. The scroll area is added last, so it
        // takes the remaining height between them.
        DockPanel.SetDock(top, Dock.Top);
        DockPanel.SetDock(legend, Dock.Bottom);
        half.Children.Add(top);
        half.Children.Add(legend);
        half.Children.Add(Ui.Scroll(new Border { Margin = new Thickness(22, 0, 22, 0), Child = detail }));

        // FindResource throws if no resource named CardShadow can be found, so the constructor
        // depends on that application resource existing.
        Content = new Border
        {
            Margin = new Thickness(18, 6, 18, 18),
            Child = half,
            Effect = (System.Windows.Media.Effects.Effect)Application.Current.FindResource("CardShadow"),
        };
    }

    /// <summary>
    /// Always creates all seven ColumnWidths columns, whatever the number of cells. When rich is
    /// true it builds the column header look (12pt slate text, 6px vertical padding). When false it
    /// builds the body row look (13pt ink text, 8px padding).
    /// </summary>
    private static Grid Header(string[] cells, Func<int, UIElement?>? custom = null, bool rich = true)
    {
        var grid = new Grid();
        foreach (var width in ColumnWidths)
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(width, GridUnitType.Star) });
        for (var i = 0; i < cells.Length; i++)
        {
            // A null from custom, or no custom at all, falls back to a plain trimmed TextBlock of
            // cells[i]. The margin step below is applied to both kinds of cell.
            var cell = custom?.Invoke(i) ?? new TextBlock
            {
                Text = cells[i], FontSize = rich ? 12 : 13,
                Foreground = Ui.B(rich ? F.K.Color.SlateBody : F.K.Color.Ink),
                VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis,
            };
            if (cell is FrameworkElement element)
                element.Margin = new Thickness(6, rich ? 6 : 8, 6, rich ? 6 : 8);
            Grid.SetColumn(cell, i);
            grid.Children.Add(cell);
        }
        return grid;
    }

    /// <summary>
    /// Only re-bands the existing rows and does not reload them. The returned task is already
    /// complete.
    /// </summary>
    private Task SetHorizon(int value)
    {
        riskHorizon = value;
        Paint();
        return Task.CompletedTask;
    }

    private void Paint()
    {
        // Filter chips.
        segments.Children.Clear();
        var filters = new (string Key, string Label, string DotColor)[]
        {
            (F.K.Madhyavarti.Risk.All, F.L(F.K.Madhyavarti.Risk.AllLabel), F.K.Color.Primary),
            (F.K.Madhyavarti.Risk.Expired, F.L(F.K.Madhyavarti.Risk.ExpiredLabel), F.K.Color.SlateBody),
            (F.K.Madhyavarti.Risk.Critical, F.L(F.K.Madhyavarti.Risk.Critical7Label), F.K.Color.Amber),
            (F.K.Madhyavarti.Risk.Warn, F.L(F.K.Madhyavarti.Risk.Warn30Label), F.K.Color.Yellow),
            (F.K.Madhyavarti.Risk.Ok, F.L(F.K.Madhyavarti.Risk.OkLabel), F.K.Color.Green2),
        };
        foreach (var choice in filters)
        {
            // The All chip counts every row. Every other chip counts rows whose current band
            // equals its key. For example, with rows at -2, 5 and 40 days and a 30-day horizon,
            // the counts are All 3, Expired 1, Critical 1, Warn 0 and Ok 1.
            var count = rows.Count(r => choice.Key == F.K.Madhyavarti.Risk.All || RiskOf(r) == choice.Key);
            var active = filter == choice.Key;
            var button = new Button
            {
                Template = Lists.Rounded(14),
                Background = Ui.B(active ? F.K.Color.Gold : F.K.Color.BgSoft),
                BorderBrush = Ui.B(active ? F.K.Color.Primary : F.K.Color.G400),
                BorderThickness = new Thickness(1), Padding = new Thickness(12, 4, 12, 4), Margin = new Thickness(0, 0, 8, 0),
                Cursor = Cursors.Hand,
                Uid = F.K.Madhyavarti.FilterChipUid,
            };
            // Each loop pass has its own choice variable, so each chip sets its own key.
            // Repainting also rebuilds the chips, which moves the active gold styling to the
            // clicked one.
            button.Click += (_, _) =>
            {
                this.filter = choice.Key;
                Paint();
            };
            var item = new StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal };
            item.Children.Add(new Border
            {
                Width = 8, Height = 8, CornerRadius = new CornerRadius(4), Background = Ui.B(choice.DotColor),
                Margin = new Thickness(0, 0, 6, 0), VerticalAlignment = VerticalAlignment.Center,
            });
            // The label, a placeholder constant and the formatted count are joined first, and the
            // whole string is then passed through Fmt.T.
            item.Children.Add(new TextBlock { Text = Fmt.T(choice.Label + F.K.Text.Placeholders.PercentSignValueRepetitionNotation + Fmt.N(count)) });
            button.Content = item;
            segments.Children.Add(button);
        }

        // Rows.
        detail.Children.Clear();
        foreach (var row in rows.Where(r => filter == F.K.Madhyavarti.Risk.All || RiskOf(r) == filter))
        {
            // RiskOf returns only the four band keys that Styles is built with, so this lookup
            // finds an entry for every row.
            var risk = RiskOf(row);
            var style = Styles[risk];
            // The risk cell gets an empty string because the custom callback replaces it with the
            // bar. Columns 2, 4 and 5 get no custom element, so they use the plain text given
            // here. An empty shelf shows the same constant as a missing expiry.
            var grid = Header(new string[]
            {
                row.Name, row.Batch,
                row.Expiry is { } e ? Fmt.Date(e) : F.K.Madhyavarti.NoExpiry,
                "", Fmt.Qty(row.OnHand), row.Shelf.Length > 0 ? row.Shelf : F.K.Madhyavarti.NoExpiry,
                style.Label,
            }, custom: i => i switch
            {
                0 => new StackPanel
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    Children = { new TextBlock { Text = Fmt.T(row.Name), FontWeight = FontWeights.Bold, TextTrimming = TextTrimming.CharacterEllipsis }, new TextBlock { Text = row.Generic, FontSize = 11.5, Foreground = Ui.B(F.K.Color.SlateBody), FlowDirection = FlowDirection.LeftToRight, HorizontalAlignment = HorizontalAlignment.Right } },
                },
                1 => UiExtensions.Also(new TextBlock { Text = row.Batch, VerticalAlignment = VerticalAlignment.Center, FlowDirection = FlowDirection.LeftToRight, HorizontalAlignment = HorizontalAlignment.Right }, t => NumberSubstitution.SetSubstitution(t, NumberSubstitutionMethod.European)),
                3 => Bar(row, style.Color),
                6 => new TextBlock { Text = style.Label, FontWeight = FontWeights.SemiBold, Foreground = Ui.B(style.Color), VerticalAlignment = VerticalAlignment.Center },
                _ => null,
            }, rich: false);
            // Only Expired rows get a red tint and only Critical rows an amber one. Warn and Ok
            // rows stay transparent, and each row has a bottom hairline.
            detail.Children.Add(new Border
            {
                Background = risk == F.K.Madhyavarti.Risk.Expired ? Ui.B(F.K.Color.RedBg) : risk == F.K.Madhyavarti.Risk.Critical ? Ui.B(F.K.Color.AmberBg) : Brushes.Transparent,
                BorderBrush = Ui.B(F.K.Color.G200), BorderThickness = new Thickness(0, 0, 0, 1),
                Child = grid,
                Uid = F.K.Madhyavarti.RowUid,
            });
        }
        // The empty message appears both when no batches are loaded and when the active filter
        // matches none of them.
        if (detail.Children.Count == 0)
            detail.Children.Add(new TextBlock
            {
                Text = F.L("mhd.kardex.empty"), Foreground = Ui.B(F.K.Color.SlateBody), Margin = new Thickness(6, 14, 6, 14),
            });
    }

    /// <summary>
    /// Draws a 100px track with a fill scaled to one year. For example, 73 days gives 73/365*100 =
    /// 20px. The fill is clamped to 4..100px, so expired batches still show a 4px stub, and
    /// anything past a year fills the track.
    /// </summary>
    private static UIElement Bar(KardexRow row, string color)
    {
        Border track;
        var inner = new Border
        {
            Height = 6, CornerRadius = new CornerRadius(3), Background = Ui.B(color),
            HorizontalAlignment = HorizontalAlignment.Left,
            Width = Math.Max(4, Math.Min(100, row.DaysLeft / 365d * 100)),
        };
        track = new Border
        {
            Height = 6, CornerRadius = new CornerRadius(3), Background = Ui.B(F.K.Color.G200),
            Width = 100, HorizontalAlignment = HorizontalAlignment.Left,
            Child = inner,
        };
        return new StackPanel
        {
            VerticalAlignment = VerticalAlignment.Center,
            Children =
            {
                new TextBlock
                {
                    // int.MaxValue marks a batch with no limit and gets its own label. Its bar is
                    // already full from the clamp. Negative days are shown as a positive number
                    // with a different suffix.
                    Text = row.DaysLeft == int.MaxValue ? F.L("mhd.kardex.unlimited") : row.DaysLeft < 0 ? Fmt.T(Fmt.N(-row.DaysLeft) + F.K.Madhyavarti.Title)
                        : Fmt.T(Fmt.N(row.DaysLeft) + F.K.Calendar.Bar.NumberAuMetaIllustrativeCapture), FontSize = 12,
                    Foreground = Ui.B(color), Margin = new Thickness(0, 0, 0, 3),
                },
                track,
            },
        };
    }
}
