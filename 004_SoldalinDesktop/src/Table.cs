using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.TextFormatting;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Soldalin.Desktop;

/// <summary>
/// One generic grid for the whole app: sortable columns, clickable rows, tone badges, quiet rows,
/// fit-to-content widths, internal keyboard selection — no third-party grid.
/// </summary>
/// <typeparam name="T">Row type; double-click (and Enter) calls <see cref="OnOpen"/> with it.</typeparam>
public sealed class Table<T> : DataGrid where T : class
{
    private readonly List<Func<T, string>> values = [];
    private readonly List<Func<T, (string?, Tone)>?> badges = [];
    private readonly List<Func<T, Tone>?> inks = [];
    private readonly List<Func<T, string?>?> icons = [];
    private readonly List<(DataGridColumn Column, int Index, string Title)> fitted = [];
    private readonly HashSet<DataGridColumn> labels = [];
    private Func<T, bool>? quiet;
    private Func<string, bool, Task>? onSort;
    private DataGridColumn? sortColumn;
    private bool sortDescending;

    /// <summary>
    /// Called with the double-clicked (or Enter-pressed) row.
    /// </summary>
    public Action<T>? OnOpen { get; set; }

    public Table()
    {
        Style = (Style) Application.Current.FindResource(typeof(DataGrid));
        EnableRowVirtualization = true;
        HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
        VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        MouseDoubleClick += OnDoubleClick;
        LoadingRow += (_, e) =>
        {
            // Row containers are recycled under virtualization, so the foreground is set on every
            // load and not just for dimmed rows; otherwise a reused row could keep the faint
            // brush.
            e.Row.Foreground = e.Row.Item is Row<T> row && row.Dim ? Ui.B("FaintBrush") : Ui.B("TextBrush");
        };
        PreviewKeyDown += OnKey;                                         // Enter opens the row — internal, not global RoutedCommands
        Sorting += OnSorting;
    }

    private void OnKey(object sender, KeyEventArgs e)
    {
        // Enter opens the row only when OnOpen is set and a row is selected. Otherwise the key is
        // left unhandled for the grid.
        if (Shortcuts.Is(e, "Enter", "", false) && OnOpen is { } open && Selected is { } enter)
        {
            e.Handled = true;
            open(enter);
        }
        else if (e.Key == Key.Space
                 && SelectionMode == DataGridSelectionMode.Extended
                 && CurrentItem is { } cell
                 && ItemContainerGenerator.ContainerFromItem(cell) is DataGridRow focused)
        {
            e.Handled = true;                                                    // Space toggles the current row's selection
            focused.IsSelected = !focused.IsSelected;
        }
    }

    /// <summary>
    /// `value`: plain grid-coloured text; or `value` + `badge` to show a toned chip, `badge` returning null = no chip for
    /// that row. `strong` draws it semibold, `muted` draws it faint. `star`: fills the remaining width with
    /// text-only trimming — keep for free-text fields (names, notes); `width` (fit-to-content max) suits
    /// constrained values. `number` reserves room for thousands without a scrollbar. `mark` draws a small
    /// bold dot after the title; `sort` is the field name the page reorders by, clicked on the server.
    /// </summary>
    public Table<T> Col(string title, Func<T, string> value, double? width = null, bool number = false, bool star = false, bool strong = false, bool muted = false, bool mark = false, string? sort = null, Func<T, (string? Text, Tone)>? badge = null, Func<T, Tone>? ink = null, Func<T, string?>? icon = null)
    {
        // The index is this column's slot in every per-row array (Cells, Badges, Tones, Icons).
        // The four lists below must stay the same length and in step with it.
        int index = values.Count;
        values.Add(value);
        badges.Add(badge);
        inks.Add(ink);
        icons.Add(icon);
        DataGridColumn column;
        // An ink or icon without a badge uses the tone template. A badge takes priority, so a
        // badge column never shows the icon.
        if (badge is null && (ink is not null || icon is not null))  // the icon rides in the same cell-template column as its title
        {
            column = ToneColumn(index, strong, icon is not null);
        }
        else if (badge is null)
        {
            DataGridTextColumn text = new()
            {
                Binding = new Binding($"Cells[{index}]"),
            };
            Style style = new(typeof(TextBlock));
            style.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Left));
            style.Setters.Add(new Setter(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis));
            if (star)
            {
                // Only star columns get a tooltip, since they are the ones expected to trim long
                // free text.
                style.Setters.Add(new Setter(ToolTipProperty, new Binding($"Cells[{index}]")));
            }

            style.Setters.Add(new Setter(VerticalAlignmentProperty, VerticalAlignment.Center));
            if (strong)
            {
                style.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.SemiBold));
            }

            if (muted)
            {
                style.Setters.Add(new Setter(TextBlock.ForegroundProperty, Ui.B("FaintBrush")));
            }

            text.ElementStyle = style;
            column = text;
        }
        else
        {
            column = BadgeColumn(index, strong, muted);
        }

        string shown = Fmt.T(title);
        column.Header = !mark ? shown : MarkedHeader(shown);
        if (star)
        {
            column.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
        }
        else if (width is { } w)
        {
            column.Width = w;
        }
        else
        {
            // The trailing space keeps room in a fitted header for the mark dot or the sort arrow.
            // Columns with a fixed or star width are never refitted by Fill.
            fitted.Add((column, index, shown + ((mark || sort is not null) ? " " : "")));
        }

        // This minimum also applies to fitted columns, so a fitted width never falls below 70, or
        // 110 for numbers.
        column.MinWidth = number ? 110 : 70;
        // Without a server field, the path falls back to the cell index. SortOnServer and
        // OnSorting treat a "Cells[" path as not sortable on the server.
        column.SortMemberPath = sort ?? $"Cells[{index}]";
        if (strong)
        {
            labels.Add(column);
        }

        Columns.Add(column);
        return this;
    }

    private static DataGridTemplateColumn ToneColumn(int index, bool strong, bool withIcon)
    {
        FrameworkElementFactory panel = new(typeof(StackPanel));
        panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
        panel.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
        Binding tone = new($"Tones[{index}]") { Converter = ToneBrush.Instance, ConverterParameter = "Material" };
        if (withIcon)
        {
            FrameworkElementFactory frame = new(typeof(Viewbox));
            frame.SetValue(WidthProperty, 14d);                          // base entity icons are drawn for the 24px frame, like tab and navigation icons
            frame.SetValue(HeightProperty, 14d);
            frame.SetValue(MarginProperty, new Thickness(0, 0, 6, 0));
            // The flow direction is fixed left-to-right so the icon is not mirrored inside the
            // right-to-left grid.
            frame.SetValue(FlowDirectionProperty, FlowDirection.LeftToRight);
            frame.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            FrameworkElementFactory path = new(typeof(Path));
            path.SetValue(WidthProperty, 24d);
            path.SetValue(HeightProperty, 24d);
            path.SetValue(Shape.StrokeThicknessProperty, 2d);
            path.SetValue(Shape.StrokeStartLineCapProperty, PenLineCap.Round);
            path.SetValue(Shape.StrokeEndLineCapProperty, PenLineCap.Round);
            path.SetValue(Shape.StrokeLineJoinProperty, PenLineJoin.Round);
            path.SetBinding(Path.DataProperty, new Binding($"Icons[{index}]") { Converter = IconGeometry.Instance });
            path.SetBinding(Shape.StrokeProperty, tone);
            frame.AppendChild(path);
            panel.AppendChild(frame);
        }

        FrameworkElementFactory text = new(typeof(TextBlock));
        text.SetBinding(TextBlock.TextProperty, new Binding($"Cells[{index}]"));
        text.SetBinding(TextBlock.ForegroundProperty, tone);
        text.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
        text.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
        if (strong)
        {
            text.SetValue(TextBlock.FontWeightProperty, FontWeights.SemiBold);
        }

        panel.AppendChild(text);
        return new DataGridTemplateColumn()
        {
            CellTemplate = new DataTemplate() { VisualTree = panel },
        };
    }

    private static DataGridTemplateColumn BadgeColumn(int index, bool strong, bool muted)
    {
        FrameworkElementFactory panel = new(typeof(StackPanel));
        panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
        panel.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
        FrameworkElementFactory text = new(typeof(TextBlock));
        text.SetBinding(TextBlock.TextProperty, new Binding($"Cells[{index}]"));
        text.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
        text.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
        if (strong)
        {
            text.SetValue(TextBlock.FontWeightProperty, FontWeights.SemiBold);
        }

        if (muted)
        {
            text.SetValue(TextBlock.ForegroundProperty, Ui.B("FaintBrush"));
        }

        FrameworkElementFactory chip = new(typeof(Border));
        chip.SetValue(Border.CornerRadiusProperty, new CornerRadius(10));
        chip.SetValue(Border.PaddingProperty, new Thickness(8, 0, 8, 1));
        chip.SetValue(MarginProperty, new Thickness(8, 0, 0, 0));
        chip.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
        chip.SetBinding(Border.BackgroundProperty, new Binding($"Tones[{index}]") { Converter = ToneBrush.Instance, ConverterParameter = "Tint" });
        // The chip is hidden when the row's badge text is null, so a row without a badge shows
        // plain text.
        chip.SetBinding(UIElement.VisibilityProperty, new Binding($"Badges[{index}]") { Converter = ShownWhenText.Instance });
        FrameworkElementFactory chipText = new(typeof(TextBlock));
        chipText.SetBinding(TextBlock.TextProperty, new Binding($"Badges[{index}]"));
        chipText.SetBinding(TextBlock.ForegroundProperty, new Binding($"Tones[{index}]") { Converter = ToneBrush.Instance });
        chipText.SetValue(TextBlock.FontSizeProperty, 11.5);
        chipText.SetValue(TextBlock.FontWeightProperty, FontWeights.Normal);
        chip.AppendChild(chipText);
        panel.AppendChild(text);
        panel.AppendChild(chip);
        return new DataGridTemplateColumn() { CellTemplate = new DataTemplate() { VisualTree = panel } };
    }

    /// <summary>
    /// Tag keeps the plain title so TitleOf can recover it from this panel header.
    /// </summary>
    private static StackPanel MarkedHeader(string title) => new()
    {
        Orientation = Orientation.Horizontal,
        Children = { new TextBlock { Text = title }, new Ellipse { Width = 6, Height = 6, Fill = Ui.B("FaintBrush"), Margin = new Thickness(6, 1, 0, 0), VerticalAlignment = VerticalAlignment.Center } },
        Tag = title,
        ToolTip = Fmt.Required,
    };

    /// <summary>
    /// The title a column header displays as (header is a string or a <see cref="StackPanel"/>).
    /// </summary>
    public static string TitleOf(DataGridColumn column) => column.Header switch
    {
        string s => s,
        FrameworkElement { Tag: string t } => t,
        _ => "",
    };

    /// <summary>
    /// True for a column registered with <see cref="Table{T}.Col"/> as <c>strong</c> — the one it
    /// shows as the label of a <see cref="Select{T}"/> field.
    /// </summary>
    public bool IsLabel(DataGridColumn column) => labels.Contains(column);

    /// <summary>
    /// Several rows at once: a tick column comes first, a click on a tick (or Space) toggles its
    /// row, and <see cref="Chosen"/> reads the ticked rows.
    /// </summary>
    public Table<T> Checks()
    {
        SelectionMode = DataGridSelectionMode.Extended;
        FrameworkElementFactory box = new(typeof(CheckBox));
        box.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
        box.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
        box.SetValue(FocusableProperty, false);
        box.SetBinding(ToggleButton.IsCheckedProperty, new Binding(nameof(DataGridRow.IsSelected))
        {
            RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(DataGridRow), 1),
            Mode = BindingMode.TwoWay,
        });
        Columns.Add(new DataGridTemplateColumn() { CellTemplate = new DataTemplate() { VisualTree = box }, Width = 36, CanUserSort = false, CanUserResize = false, Header = "" });
        return this;
    }

    /// <summary>
    /// Per-row buttons (Attach, Remove…), one narrow icon column at the end; `CanDo` hides a
    /// button for rows it rules out (a photo with an invoice or expense, an asset with a transfer).
    /// </summary>
    public Table<T> Buttons(params (string Icon, string Tip, Func<T, bool>? CanDo, Func<T, Task> Run)[] buttons)
    {
        FrameworkElementFactory panel = new(typeof(StackPanel));
        panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
        panel.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
        foreach ((string icon, string tip, Func<T, bool>? canDo, Func<T, Task> run) in buttons)
        {
            // The geometry is parsed once per button and frozen, so every row's Path can share it.
            Geometry geometry = Geometry.Parse(icon);
            geometry.Freeze();
            FrameworkElementFactory path = new(typeof(Path));
            path.SetValue(Path.DataProperty, geometry);
            path.SetValue(Shape.StrokeProperty, Ui.B("TextBrush"));
            path.SetValue(Shape.StrokeThicknessProperty, 2d);
            path.SetValue(Shape.StrokeStartLineCapProperty, PenLineCap.Round);
            path.SetValue(Shape.StrokeEndLineCapProperty, PenLineCap.Round);
            path.SetValue(Shape.StrokeLineJoinProperty, PenLineJoin.Round);
            path.SetValue(WidthProperty, 24d);
            path.SetValue(HeightProperty, 24d);
            FrameworkElementFactory frame = new(typeof(Viewbox));
            frame.SetValue(WidthProperty, 15d);
            frame.SetValue(HeightProperty, 15d);
            frame.SetValue(FlowDirectionProperty, FlowDirection.LeftToRight);
            frame.AppendChild(path);
            FrameworkElementFactory button = new(typeof(Button));
            button.SetValue(ToolTipProperty, tip);
            button.SetValue(WidthProperty, 34d);
            button.SetValue(HeightProperty, 30d);
            button.SetValue(MinHeightProperty, 0d);                      // Button's 32px resource MinHeight would overrule the Height above
            button.SetValue(PaddingProperty, new Thickness(0));
            button.SetValue(MarginProperty, new Thickness(0, 0, 6, 0));
            // The button is not focusable, so keyboard focus and the Enter and Space handling stay
            // with the grid.
            button.SetValue(FocusableProperty, false);
            // The converter receives the row's Can value and hides the button when it is not a T
            // or when CanDo rejects it. With no CanDo, the button shows for any T.
            button.SetBinding(VisibilityProperty, new Binding("Can") { Converter = new ShownIf(o => o is T t && (canDo is null || canDo(t))) });
            button.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(async (o, r) =>
            {
                if (((FrameworkElement) o).DataContext is Row<T> row)
                {
                    // Marking the click handled stops the row underneath from also opening.
                    r.Handled = true;  // the row below must not also open
                    await Ui.Run(() => run(row.Source));
                }
            }));
            button.AppendChild(frame);
            panel.AppendChild(button);
        }

        // 40 per button covers a 34 width plus a 6 margin, and 8 is extra slack. For example, 2
        // buttons give 88.
        Columns.Add(new DataGridTemplateColumn() { CellTemplate = new DataTemplate() { VisualTree = panel }, Width = buttons.Length * 40 + 8, CanUserSort = false, CanUserResize = false, Header = "" });
        return this;
    }

    /// <summary>
    /// Sorting goes to the server (`sort(field, descending)` reorders there and reloads) instead of
    /// being re-sorted in memory. Each column's sort path is its server field name already.
    /// </summary>
    public Table<T> SortOnServer(Func<string, bool, Task> sort)
    {
        onSort = sort;
        foreach (DataGridColumn c in Columns)
        {
            // This only affects columns added before this call, so call it after the last Col.
            c.CanUserSort = !c.SortMemberPath.StartsWith("Cells[", StringComparison.Ordinal);  // a cell-index path is not a field to sort by
        }

        return this;
    }

    /// <summary>
    /// Shows the sort arrow on the column for `field`, without sorting anything.
    /// </summary>
    public void SortedBy(string field, bool descending)
    {
        // The match is on the exact sort path, so a field with no column clears every arrow.
        sortColumn = Columns.FirstOrDefault(c => c.SortMemberPath == field);
        sortDescending = descending;
        foreach (DataGridColumn c in Columns)
        {
            c.SortDirection = null;
        }

        if (sortColumn is not null)
        {
            sortColumn.SortDirection = descending ? ListSortDirection.Descending : ListSortDirection.Ascending;
        }
    }

    /// <summary>
    /// Rows to mute (voided, cancelled): drawn in the faint brush.
    /// </summary>
    public Table<T> Quiet(Func<T, bool> dim)
    {
        quiet = dim;
        return this;
    }

    /// <summary>
    /// Loads a page; every column without a fixed or star width fits its content (header titles
    /// included), measured over the first 500 rows.
    /// </summary>
    public void Fill(IEnumerable<T> items)
    {
        List<Row<T>> rows = [.. items.Select(ToRow)];
        foreach ((DataGridColumn column, int index, string title) in fitted)
        {
            // Each row is measured as its cell text plus, if it has a chip, three spaces and the
            // chip text, so the chip's padding and margin are roughly counted. The header title is
            // included too. With no rows, only the title decides the width.
            double widest = rows.Take(500).Select(r => r.Cells[index] + (r.Badges[index] is { } s ? "   " + s : "")).Append(title).Max(Measure);
            // Adds 24 for the cell padding beyond the measured text. For example, a widest text of
            // 87.3 gives a width of 88 + 24 = 112.
            column.Width = Math.Ceiling(widest) + 24;
        }

        ItemsSource = rows;
    }

    public IReadOnlyList<T> Chosen => [.. SelectedItems.OfType<Row<T>>().Select(r => r.Source)];

    /// <summary>
    /// Everything is measured in bold, so semibold cells and the header fit. Normal-weight cells
    /// get a little slack.
    /// </summary>
    private static readonly Typeface measureFace = new(Ui.Font, FontStyles.Normal, FontWeights.Bold, FontStretches.Normal);  // widest weight: matches headers and strong cells

    private double Measure(string text)
    {
        // Taking the larger of the Ideal and Display widths avoids clipping text under either
        // rendering mode.
        return Math.Max(WidthIn(TextFormattingMode.Ideal), WidthIn(TextFormattingMode.Display));

        double WidthIn(TextFormattingMode mode)
        {
            // The measure uses fa-IR, right-to-left text at 13.5 and the control's own DPI scale,
            // so widths match the rendered Persian text.
            return new FormattedText(text, CultureInfo.GetCultureInfo("fa-IR"), FlowDirection.RightToLeft, measureFace, 13.5, Brushes.Black, new NumberSubstitution(), mode, VisualTreeHelper.GetDpi(this).PixelsPerDip).WidthIncludingTrailingWhitespace;
        }
    }

    /// <summary>
    /// The selected row's item. Null with none.
    /// </summary>
    public T? Selected => SelectedItem is Row<T> { Source: var row } ? row : null;

    /// <summary>
    /// The selected row, or a domain error to prompt for one — the exception Ui.Run already renders
    /// as a toast, so a toolbar command needs no row check of its own.
    /// </summary>
    public T Need() => Selected ?? throw new Soldalin.Domain.DomainException("اول یک ردیف را انتخاب کنید.", "سطر انتخاب نشده");

    private void OnDoubleClick(object sender, MouseButtonEventArgs e)
    {
        if (OnOpen is { } open && Selected is { } row && e.OriginalSource is DependencyObject source && TreeTools.FindParent<DataGridRow>(source) is not null)
        {
            open(row);
        }
    }

    private async void OnSorting(object sender, DataGridSortingEventArgs e)
    {
        if (onSort is null)
        {
            return;
        }

        // Setting Handled stops DataGrid from sorting the in-memory view. Only the arrow and the
        // server call follow.
        e.Handled = true;                                                // no client sort: click, reorder on the server, reload
        // A column with no server field name is ignored; the client sort is already cancelled
        // above.
        if (string.IsNullOrEmpty(e.Column.SortMemberPath) || e.Column.SortMemberPath.StartsWith("Cells[", StringComparison.Ordinal))
        {
            return;
        }

        // Clicking the column already sorted flips the direction; clicking any other column starts
        // ascending, because the equality test fails and the result is false.
        sortDescending = sortColumn == e.Column && !sortDescending;
        sortColumn = e.Column;
        foreach (DataGridColumn c in Columns)
        {
            c.SortDirection = null;
        }

        // The arrow is set before the reload starts, so the header reflects the click even while
        // the server call is pending.
        e.Column.SortDirection = sortDescending ? ListSortDirection.Descending : ListSortDirection.Ascending;
        await Ui.Run(() => onSort(e.Column.SortMemberPath, sortDescending));
    }

    private Row<T> ToRow(T item)
    {
        (string? Text, Tone Tone)[] chips = [.. badges.Select((badge, i) => badge is not null ? badge(item) : (null, inks[i]?.Invoke(item) ?? default))];
        // The Dim flag is fixed when the row is built. Calling Quiet after Fill has no effect
        // until the next Fill.
        return new Row<T>(item, [.. values.Select(v => Fmt.T(v(item)))], [.. chips.Select(t => t.Text is { } s ? Fmt.T(s) : null)], [.. chips.Select(t => t.Tone)], quiet?.Invoke(item) ?? false, [.. icons.Select(i => i?.Invoke(item))]);
    }
}
