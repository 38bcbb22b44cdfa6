/*
 * Lets the user build a list of label rows, each with its own copy count, and shows a live preview
 * sheet beside it. Rows come from a query by batch, by receipt, or by prices changed since a day
 * offset. Every change to the list or to the label kind goes through Refresh. Refresh rebuilds the
 * row strips, the status line and the preview tiles from _list and _kind. Printing uses the
 * expanded list, in which each row repeats once per copy, rather than the capped tiles shown on
 * screen.
 */
using System.Windows.Controls;
using Soldalin.App.Inventory;

namespace Soldalin.Desktop;

/// <summary>
/// FR-0028 عنوان / براکیٹ لیبل — خریداری فہرست میں سے موجودہ قیمتوں پر
/// لیبل تیار کریں، پہلے اسکرین پر دیکھیں اور پھر پرنٹ کریں۔
/// </summary>
public sealed class LabelsScreen : Screen
{
    /// <summary>
    /// Set from the current guild in the constructor, then replaced only by SetKind. Refresh and
    /// Preview both read it.
    /// </summary>
    private LabelKind _kind;
    public override string Heading => Loc.L("labels_page_title");
    /// <summary>
    /// Holds one entry per distinct LabelItem Id. AddFromAsync adds rows with 1 copy, and CopyGlyph
    /// keeps Copies between 1 and 500, removing the row instead of storing 0.
    /// </summary>
    private readonly List<(LabelItem Row, int Copies)> _list = new();

    /// <summary>
    /// Refresh clears and rebuilds this panel's children on every call.
    /// </summary>
    private readonly StackPanel _rows = new();
    /// <summary>
    /// Holds at most 12 or 16 preview tiles plus an optional overflow note, rebuilt by Refresh.
    /// </summary>
    private readonly WrapPanel _sheet = new() { Margin = new System.Windows.Thickness(18) };
    private readonly TextBlock _status = new()
    {
        FontSize = 12.5, Foreground = Ui.B(C.Muted),
        VerticalAlignment = System.Windows.VerticalAlignment.Center,
        Uid = "Desktop.Screens.LabelsScreen._status",
    };
    private readonly TextBlock _stockLabel = new()
    {
        FontSize = 12, Foreground = Ui.B(C.Muted),
        Margin = new System.Windows.Thickness(0, 4, 0, 0),
    };
    private readonly LookupBox _batchPick = new(Loc.L("labels_pick_batch"));
    private readonly LookupBox _receiptPick = new(Loc.L("labels_pick_receipt"));

    public LabelsScreen()
    {
        // The guild decides the default kind: the lacquer key starts on Roll, the gold key on
        // Gold, and every other key on Shelf.
        _kind = Guilds.Current.Key switch
        {
            GuildSelector.LacqKey   => LabelKind.Roll,
            GuildSelector.GoldKey   => LabelKind.Gold,
            _ => LabelKind.Shelf,
        };

        TextBlock title = new()
        {
            Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
            FontSize = 22, Foreground = Ui.B(C.Ink),
        };

        // Shelf and Roll are always offered; the Gold choice is appended only for the gold guild,
        // so the selector shows two or three segments.
        List<(string Label, LabelKind V)> kinds = new()
        {
            (Loc.L("labels_kind_shelf"), LabelKind.Shelf),
            (Loc.L("labels_kind_roll"), LabelKind.Roll),
        };
        if (Guilds.Current.Key == GuildSelector.GoldKey)
            kinds.Add((Loc.L("lbl_کندن_فروٹ_لیبل_gold"), LabelKind.Gold));
        // The selector receives the current kind and SetKind, so picking a segment re-renders the
        // screen.
        var kind = Lists.Segments(kinds, _kind, SetKind);

        Button preview = Ui.Primary(Loc.L("گریڈ-وار_فروٹ_لیبل_شیٹ_پرنٹ_کریں_OWA_1040"), Preview);
        preview.Uid = "Desktop.Screens.LabelsScreen.preview";
        // The docked button is added first so it takes the right edge; the following stack then
        // fills the remaining width.
        DockPanel.SetDock(preview, Dock.Right);

        Border top = new()
        {
            Padding = new System.Windows.Thickness(22, 14, 22, 14),
            BorderBrush = Ui.B(C.Line), BorderThickness = new System.Windows.Thickness(0, 0, 0, 1.5),
            Child = new DockPanel
            {
                Children =
                {
                    preview,
                    new StackPanel
                    {
                        Children =
                        {
                            new StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal, Children = { title, new Border { Width = 18 }, kind } },
                            _stockLabel,
                        },
                    },
                },
            },
        };

        Button addBtn = Ui.Btn(Loc.L("labels_add_btn"), UseBatch, C.Green);
        Button useReceiptBtn = Ui.Btn(Loc.L("labels_use_receipt"), UseReceipt, C.Green);
        StackPanel addRow = new() { Margin = new System.Windows.Thickness(18, 14, 18, 6) };
        addRow.Children.Add(LabelField(Loc.L("labels_batch_label"), _batchPick, addBtn));
        addRow.Children.Add(LabelField(Loc.L("labels_receipt_label"), _receiptPick, useReceiptBtn));
        addRow.Children.Add(new TextBlock { Text = Loc.L("labels_pick_both_hint"), FontSize = 12, Foreground = Ui.B(C.Muted), Margin = new System.Windows.Thickness(0, 0, 0, 4) });
        addRow.Children.Add(Ui.H(6,
            Chip(Loc.L("rcv_use_today"), 0),
            Chip(Loc.L("stf_this_week"), 7),
            Chip(Loc.L("stock_last_30"), 30)));

        Button clear = Ui.Btn(Loc.L("labels_clear"), Clear, C.Green);
        // Clear docks right through the SetDock call below, and _status, as the last child, fills
        // the rest of the bar.
        DockPanel list = new() { Margin = new System.Windows.Thickness(18, 8, 18, 12), Children = { clear, _status } };
        DockPanel.SetDock(clear, Dock.Right);
        var pane = new DockPanel
        {
            Background = Ui.B(C.SurfaceSoft),
            Children =
            {
                addRow, list,
                new Border
                {
                    BorderBrush = Ui.B(C.LineSoft), BorderThickness = new System.Windows.Thickness(0, 1, 0, 1),
                    Child = Ui.Scroll(_rows),
                },
            },
        };
        // The add controls sit on top and the clear bar at the bottom, so the scrolling row list
        // added last fills the space between them.
        DockPanel.SetDock(addRow, Dock.Top);
        DockPanel.SetDock(list, Dock.Bottom);

        var sheetPane = new DockPanel
        {
            Background = Ui.B(C.Canvas),
            Children = { top, Ui.Scroll(_sheet) },
        };
        DockPanel.SetDock(top, Dock.Top);

        // Fixed 380-pixel list column, 22-pixel gap, then the star column for the preview sheet.
        Grid split = new()
        {
            Margin = new System.Windows.Thickness(18, 6, 18, 18),
            ColumnDefinitions =
            {
                new() { Width = new System.Windows.GridLength(380) },
                new() { Width = new System.Windows.GridLength(22) },
                new(),
            },
        };
        // FindResource throws if the resource key is missing; one effect instance is shared by
        // both cards.
        var shadow = (System.Windows.Media.Effects.Effect)System.Windows.Application.Current.FindResource("Shadow.Small");
        Border labelCard = new() { Child = pane, Effect = shadow };
        Border sheetCard = new() { Child = sheetPane, Effect = shadow };
        Grid.SetColumn(sheetCard, 2);
        split.Children.Add(labelCard); split.Children.Add(sheetCard);
        Content = split;
        // The initial Refresh fills the kind description and the empty-list hint before any rows
        // exist.
        Refresh();
    }

    /// <summary>
    /// Places the caption above a row where the control stretches and the action button sits at
    /// auto width on the right. The action must be a FrameworkElement for the margin cast.
    /// </summary>
    internal static System.Windows.FrameworkElement LabelField(string label, System.Windows.UIElement control, System.Windows.UIElement action)
    {
        Grid bar = new() { Margin = new System.Windows.Thickness(0, 0, 0, 10) };
        bar.ColumnDefinitions.Add(new() { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) });
        bar.ColumnDefinitions.Add(new() { Width = System.Windows.GridLength.Auto });
        ((System.Windows.FrameworkElement)action).Margin = new System.Windows.Thickness(8, 0, 0, 0);
        Grid.SetColumn(action, 1);
        bar.Children.Add(control); bar.Children.Add(action);
        return new StackPanel
        {
            Children = { new TextBlock { Text = label, FontSize = 12, Foreground = Ui.B(C.Muted), Margin = new System.Windows.Thickness(0, 0, 0, 4) }, bar },
        };
    }

    private Task SetKind(LabelKind kind)
    {
        _kind = kind;
        Refresh();
        return Task.CompletedTask;
    }

    private Task Preview()
    {
        // Receives every copy of every row, not only the first 12 or 16 tiles that the preview
        // shows.
        LabelSheet.Preview(Expand(), _kind);
        return Task.CompletedTask;
    }

    private Task Clear()
    {
        _list.Clear();
        Refresh();
        return Task.CompletedTask;
    }

    private async Task UseBatch()
    {
        // With nothing picked, a DomainException is thrown before any query runs.
        Guid id = _batchPick.Value ?? throw new Soldalin.Domain.DomainException(Loc.L("err_batch_not_found"), Loc.L("err_prefix"));
        await AddFromAsync(new ListLabelItems(new[] { id }, null, null));
        // Reached only when the add succeeds, so a failed or empty query leaves the selection in
        // place.
        _batchPick.Clear();
    }

    private async Task AddFromAsync(ListLabelItems query)
    {
        // When the query returns nothing, the message depends on the filter: the date-based chips
        // get the "none changed since" text, and batch or receipt lookups get the no-items text.
        IReadOnlyList<LabelItem> items = await S.Send(query);
        if (items.Count == 0)
            throw new Soldalin.Domain.DomainException(
                query.PriceChangedSince is null ? Loc.L("rcv_no_items") : Loc.L("labels_none_changed_since"),
                Loc.L("err_prefix"));
        foreach (LabelItem it in items)
        {
            // Rows are merged by Id. A row already listed is replaced with the fresh item so a new
            // price shows, and its copy count is kept. For example, (A, 3 copies) re-added gives
            // (A', 3), and an unseen B is added as (B, 1).
            int i = _list.FindIndex(x => x.Row.Id == it.Id);
            if (i >= 0) _list[i] = (it, _list[i].Copies);
            else _list.Add((it, 1));
        }
        Refresh();
    }

    private async Task UseReceipt()
    {
        Guid id = _receiptPick.Value ?? throw new Soldalin.Domain.DomainException(Loc.L("err_receipt_not_found"), Loc.L("err_prefix"));
        // Unlike the batch picker, the receipt selection is not cleared after adding.
        await AddFromAsync(new ListLabelItems(null, id, null));
    }

    /// <summary>
    /// The cutoff is local midnight of today minus the chip's day count, converted to UTC. With 0
    /// days it is midnight today, with 7 days it is midnight seven days back, and with 30 days it
    /// is midnight thirty days back.
    /// </summary>
    private Button Chip(string label, int days)
    {
        Button b = Ui.Btn(label, () =>
            AddFromAsync(new ListLabelItems(
                null,
                null,
                S.Today.AddDays(-days)
                    .ToDateTime(TimeOnly.MinValue, DateTimeKind.Local).ToUniversalTime())), C.Green);
        b.Uid = "Desktop.Screens.LabelsScreen.chip";
        return b;
    }

    /// <summary>
    /// Repeats each row by its copy count in list order, so (A, 2) and (B, 1) become A, A, B.
    /// </summary>
    private List<LabelItem> Expand() =>
        _list.SelectMany(x => Enumerable.Repeat(x.Row, x.Copies)).ToList();

    private void Refresh()
    {
        _stockLabel.Text = LabelSheet.Describe(_kind);
        _rows.Children.Clear();
        for (int i = 0; i < _list.Count; i++)
        {
            var (row, copies) = _list[i];
            StackPanel strip = new() { Orientation = System.Windows.Controls.Orientation.Horizontal, VerticalAlignment = System.Windows.VerticalAlignment.Center };
            // At one copy the minus button deletes the row, so it gets the remove icon and tooltip
            // instead of the decrement ones.
            strip.Children.Add(CopyGlyph(i, copies <= 1 ? Loc.L("labels_remove_code_hint") : Loc.L("labels_minus_code_hint"), copies <= 1 ? Loc.L("btn_remove") : Loc.L("labels_minus_tip"), -1));
            strip.Children.Add(new TextBlock { Text = Fmt.N(copies), FontWeight = System.Windows.FontWeights.Bold, MinWidth = 26, TextAlignment = System.Windows.TextAlignment.Center, VerticalAlignment = System.Windows.VerticalAlignment.Center, Uid = "Desktop.Screens.LabelsScreen.strip" });
            strip.Children.Add(CopyGlyph(i, Loc.L("labels_plus_code_hint"), Loc.L("labels_plus_tip"), 1));

            StackPanel info = new() { VerticalAlignment = System.Windows.VerticalAlignment.Center };
            info.Children.Add(new TextBlock { Text = Fmt.T(row.Name), FontWeight = System.Windows.FontWeights.SemiBold, TextTrimming = System.Windows.TextTrimming.CharacterEllipsis });
            string priceLine = Fmt.Money(row.Price) + " / " + S.UnitName;
            if (row.Detail.Length > 0) priceLine += " — " + row.Detail;
            info.Children.Add(new TextBlock { Text = Fmt.T(priceLine), FontSize = 11.5, Foreground = Ui.B(C.Muted), TextTrimming = System.Windows.TextTrimming.CharacterEllipsis });

            DockPanel line = new() { Margin = new System.Windows.Thickness(18, 6, 18, 6) };
            DockPanel.SetDock(strip, Dock.Right);
            line.Children.Add(strip); line.Children.Add(info);
            _rows.Children.Add(new Border
            {
                BorderBrush = Ui.B(C.LineFaint), BorderThickness = new System.Windows.Thickness(0, 0, 0, 1), Uid = "Desktop.Screens.LabelsScreen.track",
                Child = line,
            });
        }
        if (_list.Count == 0)
            _rows.Children.Add(new TextBlock
            {
                Text = Loc.L("labels_empty"), TextWrapping = System.Windows.TextWrapping.Wrap, Foreground = Ui.B(C.Muted),
                Margin = new System.Windows.Thickness(18, 16, 18, 16),
            });

        var expanded = Expand();
        // Shows the distinct row count followed by the total label count after copies are
        // expanded.
        _status.Text = Fmt.T(Fmt.N(_list.Count) + Loc.L("labels_status_dist_prefix") + Fmt.N(expanded.Count) + Loc.L("labels_status_dist_suffix"));

        _sheet.Children.Clear();
        // The on-screen preview is capped at 12 tiles for Shelf and 16 for the other kinds.
        foreach (var row in expanded.Take(_kind == LabelKind.Shelf ? 12 : 16))
            _sheet.Children.Add(new Border { Margin = new System.Windows.Thickness(0, 0, 14, 14),
                Effect = (System.Windows.Media.Effects.Effect)System.Windows.Application.Current.FindResource("Shadow.Small"),
                Child = new Viewbox { Width = LabelSheet.Size(_kind).WidthMm * 96.0 / 25.4 * 1.35, Child = LabelSheet.Label(row, _kind) } });
        // At this point the child count equals the number of tiles shown, so the note counts the
        // hidden labels. With 20 labels on Shelf, 12 tiles show and the note reports 8 more.
        if (expanded.Count > _sheet.Children.Count)
            _sheet.Children.Add(new TextBlock { Text = Fmt.T(Loc.L("labels_sheet_more") + Fmt.N(expanded.Count - _sheet.Children.Count) + Loc.L("labels_sheet_more_suffix")), Foreground = Ui.B(C.Muted), VerticalAlignment = System.Windows.VerticalAlignment.Center, Margin = new System.Windows.Thickness(8) });
    }

    /// <summary>
    /// The handler captures a list index. This stays valid because each click ends in Refresh,
    /// which rebuilds every button with fresh indices.
    /// </summary>
    private Button CopyGlyph(int index, string code, string tip, int delta)
    {
        Button b = new()
        {
            Content = Ui.Icon(code, Ui.B(C.InkFaint), 13),
            Width = 28, Height = 28, MinHeight = 28,
            Padding = new System.Windows.Thickness(0),
            Background = Ui.B(C.SurfaceMuted),
            ToolTip = tip,
            Focusable = false,
        };
        b.Click += (_, _) =>
        {
            int next = _list[index].Copies + delta;
            // Dropping to zero or below removes the row, and increments are clamped at 500 copies.
            if (next <= 0) _list.RemoveAt(index);
            else _list[index] = (_list[index].Row, Math.Min(next, 500));
            Refresh();
        };
        return b;
    }
}
