/*
 * Builds a WPF stock-count screen. A location combo and a date box sit in a fixed header. Reload
 * loads the count rows for the chosen location, and each row becomes a Line with an editable
 * counted quantity. Every edit to a Line repaints that row and calls Summarise, which recomputes
 * the footer totals and whether the apply button is enabled. Save sends every counted Line in a
 * SaveStockCount request, passes the returned id to ApplyStockCount, and then reloads the screen
 * so the entries start blank.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App;
using Soldalin.App.Inventory;
using Soldalin.App.Metadata;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>صفحهٔ شمارش موجودی انبار؛ شمارش ثبت و سپس اعمال می‌شود.</summary>
public sealed class StockCountScreen : Screen
{
    /// <summary>
    /// Starts with no choices; Reload fills it the first time it finds the ItemsSource empty.
    /// </summary>
    private readonly ComboBox _location = Ui.Combo<Guid>([], Guid.Empty);
    private readonly JalaliDateBox _when = new();
    private readonly StackPanel _lines = new();
    /// <summary>
    /// Holds the same Line objects, in the same order, as the roots added to _lines. Arrow-key
    /// navigation relies on that shared order when it looks up neighbours by index.
    /// </summary>
    private readonly List<Line> _rows = [];
    private readonly TextBlock _summary = new()
    {
        FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center, Uid = "infrastructure.screen.demo_stock_count.demo_stock_count.count_2"
    };
    /// <summary>
    /// Summarise writes the deficit total into this first block and the surplus total into _deficit
    /// declared just below it.
    /// </summary>
    private readonly TextBlock _surplus = new()
{
    FontSize = 13,
    VerticalAlignment = VerticalAlignment.Center,
    Margin = new Thickness(18, 0, 0, 0),
    Uid = "infrastructure.screen.demo_stock_count.demo_stock_count.count_3"
},
        _deficit = new()
{
    FontSize = 13,
    VerticalAlignment = VerticalAlignment.Center,
    Margin = new Thickness(14, 0, 0, 0),
    Uid = "infrastructure.screen.demo_stock_count.demo_stock_count.count_4"
};
    private readonly Button _apply;

    /// <summary>ستون‌های فرمان شمارش.</summary>
    private static readonly double[] Columns = [110, 0, 130, 132, 110, 180];

    /// <summary>خط جداکنندهٔ عمودی میان مدخل‌های سرصفحه.</summary>
    private static Border Rule() => new()
    {
        Width = 1,
        Background = Ui.B("#E1E7EE"),
        Margin = new Thickness(12, 6, 12, 6)
    };

    /// <summary>شبکهٔ ستون‌های مشترک سرستون و ردیف‌ها.</summary>
    private static Grid Table()
    {
        // The heading row and every Line call this same factory, so their columns line up exactly.
        var grid = new Grid();
        foreach (var width in Columns)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = width is 0 ? new GridLength(1, GridUnitType.Star) : new GridLength(width)
            });
        }
        return grid;
    }

    /// <summary>سلول جدول را در ستون خودش جای می‌دهد.</summary>
    private static void Put(Grid grid, UIElement child, int column)
    {
        Grid.SetColumn(child, column);
        grid.Children.Add(child);
    }

    public override string Heading => t.screen.demo_stock_count.demo_stock_count.count_5;

    public StockCountScreen()
    {
        _location.MinWidth = 170;
        // The handler reloads only after the screen is loaded, so selection changes made before
        // then do not start a reload.
        _location.SelectionChanged += async (_, _) =>
        {
            if (IsLoaded) await Ui.Run(Reload, null);
        };
        _when.Width = 140;
        // مدخل انبار و تاریخ در صدر صفحه و بیرون از اسکرول می‌مانند.
        var who = Ui.T(Fmt.T(t.screen.demo_stock_count.demo_stock_count.count_6 + S.Session.DisplayName), 12.5,
            color: Tone.Muted);
        who.VerticalAlignment = VerticalAlignment.Center;
        var entry = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(18, 0, 0, 0),
            Children =
            {
                _location, Rule(), _when, Rule(),
                who
            }
        };
        var header = new DockPanel();
        var tabs = Tabs();
        // The tabs are added first and docked right, so the heading panel added next fills the
        // remaining width.
        DockPanel.SetDock(tabs, Dock.Right);
        header.Children.Add(tabs);
        header.Children.Add(new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Children = { Ui.H1(Heading).Also(t => t.VerticalAlignment = VerticalAlignment.Center), entry }
        });
        var grid = Table();

        void Head(string text, int col)
        {
            var head = Ui.T(text, 12.5, bold: true, color: Tone.Muted);
            // The 22-pixel left margin on column 0 matches the margin given to each row's code
            // cell, keeping headings over their values.
            head.Margin = new Thickness(col is 0 ? 22 : 8, 0, 8, 0);
            head.VerticalAlignment = VerticalAlignment.Center;
            // Columns 2 and 3 hold centred quantity and counter cells, so their headings are
            // centred too.
            if (col is >= 2 and <= 3) head.HorizontalAlignment = HorizontalAlignment.Center;
            Put(grid, head, col);
        }
        Head(t.screen.demo_stock_count.demo_stock_count.count_7, 0);
        Head(t.screen.demo_stock_count.demo_stock_count.count_8, 1);
        Head(t.screen.demo_stock_count.demo_stock_count.count_9, 2);
        Head(t.screen.demo_stock_count.demo_stock_count.count_10, 3);
        Head(t.screen.demo_stock_count.demo_stock_count.count_11, 4);
        Head(t.screen.demo_stock_count.demo_stock_count.count_12 + S.UnitName + t.screen.demo_stock_count.demo_stock_count.count_13, 5);

        _apply = Ui.Btn(t.screen.demo_stock_count.demo_stock_count.maq, Save, t.theme.ui.main.main.count_2);
        _apply.Content = Ui.IconText(t.screen.demo_stock_count.demo_stock_count.mor, t.screen.demo_stock_count.demo_stock_count.count_15, Ui.B(t.theme.ui.main.main.mil), 15)
            .Also(p => ((TextBlock)p.Children[1]).FontWeight = FontWeights.Bold);
        _apply.Background = Ui.B(t.theme.ui.main.main.count_25);
        _apply.BorderBrush = Ui.B(t.theme.ui.main.main.count_25);
        _apply.MinHeight = 38;
        _apply.Uid = "infrastructure.screen.demo_stock_count.demo_stock_count.count_16";
        var footer = new DockPanel();
        DockPanel.SetDock(_apply, Dock.Right);
        footer.Children.Add(_apply);
        footer.Children.Add(new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Children =
            {
                _summary,
                _surplus,
                _deficit
            }
        });
        var foot = new Border
        {
            Background = Ui.B(t.theme.ui.main.main.count_20),
            BorderBrush = Ui.B(t.theme.ui.main.main.count_21),
            BorderThickness = new Thickness(0, 1.5, 0, 0),
            Padding = new Thickness(22, 10, 22, 10),
            Child = footer
        };
        DockPanel.SetDock(foot, Dock.Bottom);

        var pane = new DockPanel();
        // The header and the column-heading strip are docked to the top in this order, and the
        // footer is docked to the bottom.
        foreach (var part in new UIElement[]
        {
            new Border
            {
                Padding = new Thickness(22, 14, 22, 14),
                Child = header
            },
            new Border
            {
                Background = Ui.B(t.theme.ui.main.main.count_20),
                BorderBrush = Ui.B(t.theme.ui.main.main.count_21),
                BorderThickness = new Thickness(0, 1.5, 0, 1.5),
                Height = 34,
                Child = grid
            }
        })
        {
            DockPanel.SetDock(part, Dock.Top);
            pane.Children.Add(part);
        }
        pane.Children.Add(foot);
        // The scroller goes in last because a DockPanel's last child fills whatever space is left.
        // Adding it earlier would dock it like the other parts.
        pane.Children.Add(Ui.Scroll(_lines));
        Content = Sheet(pane);
    }

    /// <summary>تب‌های صفحهٔ شمارش موجودی، فقط حرکت صفحه.</summary>
    private static Border Tabs()
    {
        // Each tuple gives a label, a factory for the screen to open, and a flag. The first tab
        // gets a factory only when S.Has is true for its key. The last tab reuses this screen's
        // Heading text with no factory and the flag set.
        return Lists.Switch(
            (t.screen.demo_stock_count.demo_stock_count.count_17, S.Has(t.screen.demo_stock_count.demo_stock_count.nay) ? () => new TransferScreen() : (Func<Screen>?)null, false),
            (t.screen.demo_stock_count.demo_stock_count.count_18, () => new OpeningStockScreen(), false),
            (t.screen.demo_stock_count.demo_stock_count.count_5, null, true));
    }

    /// <inheritdoc />
    public override async Task Reload()
    {
        // The location list is fetched only while the combo has no choices, so later reloads keep
        // the existing list and selection.
        if (_location.ItemsSource is not IEnumerable<Choice<Guid>> choices || !choices.Any())
        {
            var page = await S.Send(new ListEntities(t.screen.demo_stock_count.demo_stock_count.oad, null, 1, 100, null, false, null))
;
            // Rows whose mer field equals njm are dropped. Rows whose nyo field equals mew are
            // sorted first, then rows are ordered by qmo ordinally. Each key field is parsed with
            // Guid.Parse, which throws if it is not a valid Guid.
            var items = page.Rows.Where(row => row.GetValueOrDefault(t.screen.demo_stock_count.demo_stock_count.mer) != t.screen.demo_stock_count.demo_stock_count.njm)
                .OrderByDescending(row => row.GetValueOrDefault(t.screen.demo_stock_count.demo_stock_count.nyo) == t.screen.demo_stock_count.demo_stock_count.mew)
                .ThenBy(row => row.GetValueOrDefault(t.screen.demo_stock_count.demo_stock_count.qmo), StringComparer.Ordinal)
                .Select(row => new Choice<Guid>(Fmt.T(row.GetValueOrDefault(t.screen.demo_stock_count.demo_stock_count.qmo) ?? t.screen.demo_stock_count.demo_stock_count.maq),
                    Guid.Parse(row[t.screen.demo_stock_count.demo_stock_count.nke])))
                .ToList();
            _location.ItemsSource = items;
            // The first choice is selected, or null when the filtered list is empty.
            _location.SelectedItem = items.FirstOrDefault();
        }
        if (_location.SelectedItem is not Choice<Guid> chosen)
        {
            // With nothing selected, the previous rows and totals stay on screen.
            return;
        }

        var rows = await S.Send(new GetStockForCount(chosen.Value, null));
        // Both collections are cleared together so _rows keeps matching the displayed children.
        _lines.Children.Clear();
        _rows.Clear();
        foreach (var row in rows)
        {
            var line = new Line(this, row);
            _rows.Add(line);
            _lines.Children.Add(line.Root);
        }
        // Each Line already calls Summarise while it is built, but it does so before it is added
        // to _rows. This final call makes the totals cover every row.
        Summarise();
    }

    /// <summary>جمع مبلغ کسری و مازاد بر مانده‌های شمارش‌شده را می‌گیرد.</summary>
    private void Summarise()
    {
        // Only rows with a value entered count as counted. A blank row leaves its item untouched
        // and adds nothing to either total.
        var counted = _rows.Where(_rows => _rows.Counted is not null).ToList();
        _summary.Text = Fmt.T(Fmt.N(counted.Count) + t.screen.demo_stock_count.demo_stock_count.count_28 + Fmt.N(_rows.Count) + t.screen.demo_stock_count.demo_stock_count.count_29);
        // Deficit and surplus both add up the non-negative Value of each row, split by the sign of
        // Difference. For example, rows with Value 250 at −1 and 400 at +2 give a deficit of 250
        // and a surplus of 400.
        var deficit = counted.Where(_rows => _rows.Difference < 0).Sum(_rows => _rows.Value);
        var surplus = counted.Where(_rows => _rows.Difference > 0).Sum(_rows => _rows.Value);
        _surplus.Text = Fmt.T(t.screen.demo_stock_count.demo_stock_count.count_30 + Fmt.Money(deficit));
        _surplus.Foreground = Ui.B(deficit > 0 ? t.theme.ui.main.main.count_4 : t.theme.ui.main.main.count_5);

        _deficit.Text = Fmt.T(t.screen.demo_stock_count.demo_stock_count.count_31 + Fmt.Money(surplus));
        _deficit.Foreground = Ui.B(surplus > 0 ? t.theme.ui.main.main.count_6 : t.theme.ui.main.main.count_5);
        // Apply stays disabled and faded until at least one row has a count.
        _apply.IsEnabled = counted.Count > 0;
        _apply.Opacity = counted.Count > 0 ? 1 : 0.55;
    }

    /// <summary>شمارش ثبت شده را با جابه‌جایی‌های تنظیم به پایگاه می‌فرستد.</summary>
    private async Task Save()
    {
        // Rows counted as equal to the balance are still sent, so the count records them, but they
        // are left out of the moved tally.
        List<Line> changed = [.. _rows.Where(_rows => _rows.Counted is not null)];
        if (changed.Count is 0) throw new DomainException(t.screen.demo_stock_count.demo_stock_count.count_32, t.screen.demo_stock_count.demo_stock_count.spy);
        var moved = changed.Count(_rows => _rows.Difference != 0);
        // The confirmation text depends on whether any row actually differs. Declining returns
        // before anything is sent.
        if (!Dialogs.Confirm(Fmt.T(moved is 0
            ? t.screen.demo_stock_count.demo_stock_count.count_33 + Fmt.N(changed.Count) + t.screen.demo_stock_count.demo_stock_count.quw
            : t.screen.demo_stock_count.demo_stock_count.count_34 + Fmt.N(moved) + t.screen.demo_stock_count.demo_stock_count.count_35))) return;
        if (_location.SelectedItem is not Choice<Guid> chosen) return;
        // _when.Need supplies the date. The location's label is appended to the qvr text, and each
        // counted row becomes a line with its item id, counted quantity and serials.
        var id = await S.Send(new SaveStockCount(_when.Need(t.screen.demo_stock_count.demo_stock_count.mms), chosen.Value,
            t.screen.demo_stock_count.demo_stock_count.qvr + chosen.Label, changed.Select(_rows => new StockCountLineDto(_rows.Row.ItemId,
                _rows.Counted!.Value, _rows.Serials)).ToList())
);
            // ApplyStockCount needs the id returned by SaveStockCount, so saving must finish
            // first.
            await S.Send(new ApplyStockCount(id));
        Dialogs.Info(moved is 0 ? t.screen.demo_stock_count.demo_stock_count.count_36 : t.screen.demo_stock_count.demo_stock_count.count_37);
        // Reloading rebuilds every Line, which clears the entered counts and serials.
        await Reload();
    }

    /// <summary>یک ردیف کالا در جدول شمارش.</summary>
    private sealed class Line
    {
        private readonly StockCountScreen _screen;

        public StockItemRow Row { get; }
        /// <summary>
        /// This is the average unit value of the balance, used to price the difference.
        /// </summary>
        private readonly decimal _unit;
        private readonly NumberBox _shown;
        /// <summary>
        /// _counterLabel is placeholder text laid over the number box while it is blank and
        /// unfocused.
        /// </summary>
        private readonly TextBlock _counterLabel, _difference, _money;

        /// <summary>قاب ردیف؛ رنگ زمینه‌اش کمبود یا مازاد را نشان می‌دهد.</summary>
        public Border Root { get; }

        /// <summary>سریال‌های واردشده برای کالای سریال‌دار.</summary>
        public string Serials { get; private set; } = t.screen.demo_stock_count.demo_stock_count.maq;

        /// <summary>شمارش ثبت‌شده؛ خالی فقط می‌گوید موجودی تغییر نکند.</summary>
        public decimal? Counted => _shown.IsBlank ? null : _shown.Value;

        /// <summary>تفاوت مانده با شمارش، با علامت؛ بدون شمارش با صفر یکی است.</summary>
        public decimal Difference => (Counted ?? Row.Quantity) - Row.Quantity;

        /// <summary>مبلغ تفاوت با نرخ میانگین مانده.</summary>
        public long Value => (long)Math.Round(Math.Abs(Difference) * _unit, MidpointRounding.AwayFromZero);

        public Line(StockCountScreen screen, StockItemRow row)
        {
            _screen = screen;
            Row = row;
            // The unit value is Value divided by Quantity, for example 1000 / 4 = 250. A zero or
            // negative quantity gives 0, so any difference on such a row is priced at 0.
            _unit = row.Quantity > 0 ? row.Value / row.Quantity : 0;
            _shown = new NumberBox
            {
                MinWidth = 0, Width = 96, TextAlignment = TextAlignment.Center, FontWeight = FontWeights.Bold,
                Uid = "infrastructure.screen.demo_stock_count.demo_stock_count.count_39", HorizontalAlignment = HorizontalAlignment.Center
            };
            _counterLabel = new TextBlock
            {
                Text = t.screen.demo_stock_count.demo_stock_count.qsk, Foreground = Ui.B(t.theme.ui.main.main.count_5),
                HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center,
                IsHitTestVisible = false
            };
            _difference = new TextBlock
            {
                FontWeight = FontWeights.Bold,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(8, 0, 8, 0),
                Uid = "infrastructure.screen.demo_stock_count.demo_stock_count.count_40"
            };
            _money = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(8, 0, 22, 0),
                Uid = "infrastructure.screen.demo_stock_count.demo_stock_count.count_41"
            };
            var grid = Table();
            Put(grid, Ui.T(row.Code, 12.5, color: Tone.Muted).Also(t =>
            {
                t.Margin = new Thickness(22, 0, 8, 0);
                t.VerticalAlignment = VerticalAlignment.Center;
            }), 0);
            Put(grid, new TextBlock
            {
                Text = Fmt.T(row.Name), FontWeight = FontWeights.SemiBold, TextTrimming = TextTrimming.CharacterEllipsis,
                VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0)
            }, 1);
            Put(grid, new TextBlock
            {
                Text = Fmt.Qty(row.Quantity), HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            }, 2);
            // The label sits over the box in the same grid cell. Because it is not hit-test
            // visible, clicks go through to the box.
            var counter = new Grid { Children = { _shown,
            _counterLabel },
                VerticalAlignment = VerticalAlignment.Center };
            // Serial-tracked rows cannot be typed into. Their count comes only from Capture,
            // opened by a click, Enter or Space.
            if (row.TrackSerial)
            {
                _shown.IsReadOnly = true;
                _shown.Cursor = Cursors.Hand;
                _shown.ToolTip = t.screen.demo_stock_count.demo_stock_count.res;
                _shown.PreviewMouseLeftButtonUp += (_, _) => Capture();
                _shown.PreviewKeyDown += (_, e) =>
                {
                    if (e.Key is System.Windows.Input.Key.Enter or System.Windows.Input.Key.Space)
                    {
                        e.Handled = true;
                        Capture();
                    }
                };
            }
            Put(grid, counter, 3);
            Put(grid, _difference, 4);
            Put(grid, _money, 5);
            // Root must be assigned before Paint can run, so the TextChanged hookup and the first
            // Paint come after this.
            Root = new Border
            {
                BorderBrush = Ui.B(t.theme.ui.main.main.nmc),
                BorderThickness = new Thickness(0, 0, 0, 1),
                MinHeight = 38,
                Padding = new Thickness(0, 3, 0, 3),
                Child = grid
            };
            _shown.TextChanged += (_, _) => Paint();
            _shown.GotKeyboardFocus += (_, _) => _counterLabel.Visibility = Visibility.Collapsed;
            // On losing focus, the placeholder shows again only if nothing was entered.
            _shown.LostKeyboardFocus += (_, _) => _counterLabel.Visibility = _shown.IsBlank ? Visibility.Visible : Visibility.Collapsed;
            _shown.PreviewKeyDown += (_, e) =>
            {
                int step = e.Key switch { System.Windows.Input.Key.Enter => 1, System.Windows.Input.Key.Down => 1, System.Windows.Input.Key.Up => -1, _ => 0 };
                // On serial rows, Enter is left to the serial capture handler, so it does not also
                // move focus.
                if (step == 0 || (row.TrackSerial && e.Key == System.Windows.Input.Key.Enter)) return;
                e.Handled = true;
                // Enter and Down move focus to the next row, and Up moves to the previous one. The
                // bounds check makes the first and last rows stay put.
                int next = _screen._rows.IndexOf(this) + step;
                if (next >= 0 && next < _screen._rows.Count) _screen._rows[next].FocusCount();
            };
            // The first paint shows the empty state, or the difference for any initial value in
            // the box.
            Paint();
        }

        /// <summary>فوکوس را به خانهٔ شمارش می‌برد.</summary>
        public void FocusCount() => _shown.Focus();

        /// <summary>سریال‌ها را از کاربر می‌گیرد و شمارش را با تعدادشان پر می‌کند.</summary>
        private void Capture()
        {
            // The dialog starts from the serials already captured on this row, or from the row's
            // stored serials if none were captured yet.
            var box = SerialBox.For(new NumberBox(default(decimal)), Serials.Length > 0 ? Serials : Row.Serials, true);
            box.MinHeight = 120;
            box.TextWrapping = TextWrapping.Wrap;
            box.AcceptsReturn = true;
            var panel = Ui.V(8, [Ui.Note(Fmt.T(t.screen.demo_stock_count.demo_stock_count.ret), Tone.Muted), box]);
            // Cancelling the form returns early, so the previous serials and count stay as they
            // were.
            if (!Dialogs.Form(Fmt.T(t.screen.demo_stock_count.demo_stock_count.reu + Row.Name + t.screen.demo_stock_count.demo_stock_count.nyt), panel, () => Task.CompletedTask, 520,
                t.screen.demo_stock_count.demo_stock_count.rev, false)) return;
            Serials = box.Text;
            // The counted quantity becomes the number of entries SerialLedger.Parse finds in the
            // text. That count then drives Counted, Difference and Value.
            _shown.Value = SerialLedger.Parse(box.Text).Count;
        }

        /// <summary>کمبود و مازاد و مبلغشان را روی ردیف می‌نویسد.</summary>
        private void Paint()
        {
            // Read once because Counted re-reads the box on every access.
            var counted = Counted;
            _counterLabel.Visibility = counted is null && !_shown.IsKeyboardFocused ? Visibility.Visible : Visibility.Collapsed;
            if (counted is null)
            {
                _difference.Text = t.screen.demo_stock_count.demo_stock_count.maq;
                _money.Text = t.screen.demo_stock_count.demo_stock_count.maq;
                Root.Background = Brushes.Transparent;
            }
            else
            {
                var difference = Difference;
                _difference.Text = Fmt.Qty(difference);
                _difference.Foreground = Ui.B(difference < 0
                    ? t.theme.ui.main.main.count_3
                    : difference > 0 ? t.theme.ui.main.main.count_6 : t.theme.ui.main.main.count_5);
                // A counted row with no difference shows no amount.
                _money.Text = difference == 0 ? t.screen.demo_stock_count.demo_stock_count.maq : Fmt.Money(Value);
                _money.Foreground = Ui.B(difference < 0 ? t.theme.ui.main.main.count_3 : t.theme.ui.main.main.count_6
                );
                Root.Background = difference == 0 ? Brushes.Transparent : Ui.B(difference < 0 ? t.theme.ui.main.main.tcy : t.theme.ui.main.main.mcx);
            }
            // Every repaint refreshes the screen totals, so the footer follows each keystroke and
            // each serial capture.
            _screen.Summarise();
        }
    }
}
