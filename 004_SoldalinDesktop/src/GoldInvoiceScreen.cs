/*
 * Builds a WPF screen for a gold sale invoice with sold-piece lines, optional lines of used gold
 * taken in, a gold rate and a payment choice. The constructor builds the layout once and adds one
 * empty sale line. Fill redraws both line lists from `_sold` and `_buys` and then calls Recalc,
 * which rewrites every computed cell and the summary panel. Edits to rate, grams, fee, profit,
 * karat, down payment or payment choice all lead to Recalc. Reload loads the GoldCounter that
 * Recalc reads, and Save turns the lines into a CreateGoldInvoice request, then optional posting
 * and settlement requests, then resets the form.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Soldalin.App;
using Soldalin.App.Metadata;
using Soldalin.App.Sales;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.Desktop;

public sealed class GoldInvoiceScreen : Screen
{
    public override string Heading => d.api.ncq();

    /// <summary>
    /// Row objects keep their own controls between redraws; each Fill re-parents those controls
    /// into fresh grids, and list order is display order.
    /// </summary>
    private readonly List<SellRow> _sold = [];
    private readonly List<BuyRow> _buys = [];

    /// <summary>
    /// `_toPay` is cleared and refilled on every Recalc through the Row(label, value) overload.
    /// </summary>
    private readonly StackPanel _soldList = new(), _boughtList = new(),
        _toPay = new();
    private readonly LookupBox _customer;
    private readonly AmountBox _rate;
    private readonly TextBlock _rateDate;
    private readonly TextBox _notes;
    /// <summary>
    /// Reload replaces this initial counter; until then Recalc, first reached from the constructor
    /// through AddSold and Fill, reads tax and cut values from it.
    /// </summary>
    private GoldCounter _counter = new(0, null, 3m, 2m, 10m);
    /// <summary>
    /// Payment choice from the segment control, 0, 1 or 2. Save creates only the invoice for 0.
    /// Mode 1 settles by the sale's 18-karat weight and sends bought gold separately. Mode 2 shows
    /// the down-payment box and settles by its value.
    /// </summary>
    private int _payment;
    private readonly NumberBox _downPayment;
    private readonly TextBlock _positionNote;
    private readonly StackPanel _downPaymentRow;

    public GoldInvoiceScreen()
    {
        _customer = new LookupBox(d.api.mlb()) { Uid = d.api.owc() };
        _rate = new AmountBox(0)
            { Uid = d.api.owd() };
        _rateDate = new TextBlock
        {
            FontSize = 12,
            Foreground = Ui.B(d.api.mbv()),
            VerticalAlignment = VerticalAlignment.Center,
        };
        _notes = Ui.Input(d.api.maq(), null)
            .Also(a =>
            {
                a.FlowDirection = FlowDirection.LeftToRight;
                a.Width = 160;
                a.Uid = d.api.quz();
            });
        _downPayment = new NumberBox(0m)
        {
            MinWidth = 0, Width = 90,
            TextAlignment = TextAlignment.Center, Uid = d.api.owe(),
        };
        _positionNote = new TextBlock
        {
            FontSize = 11.5,
            Foreground = Ui.B(d.api.nkq()),
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 6, 0, 0),
        };
        _downPaymentRow = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Margin = new Thickness(0, 8, 0, 0),
        };

        // Both handlers discard their event arguments and recompute the whole screen.
        _rate.Changed += () => Recalc();
        _downPayment.TextChanged += (_, _) => Recalc();

        _downPaymentRow.Children.Add(new TextBlock
        {
            Text = d.api.owf(),
            Foreground = Ui.B(d.api.mvl()),
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(0, 0, 8, 0),
        });
        _downPaymentRow.Children.Add(_downPayment);

        var columns = new DockPanel
        {
            Margin = new Thickness(22, 14, 22, 10),
        };
        var onRight = new StackPanel
        {
            Orientation = Orientation.Horizontal,
        };
        onRight.Children.Add(new TextBlock
        {
            Text = d.api.owh() + S.UnitName + d.api.mce(),
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(0, 0, 8, 0),
        });
        onRight.Children.Add(_rate.Also(
            a => a.Width = 150));
        onRight.Children.Add(new Border { Width = 10 });
        onRight.Children.Add(_rateDate);
        DockPanel.SetDock(onRight, Dock.Right);
        columns.Children.Add(onRight);

        var start = new StackPanel
        {
            Orientation = Orientation.Horizontal,
        };
        start.Children.Add(new TextBlock
        {
            Text = d.api.owg(),
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 22,
            Foreground = Ui.B(d.api.mcw()),
        });
        start.Children.Add(new Border { Width = 20 });
        start.Children.Add(new TextBlock
        {
            Text = d.api.mez(),
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(0, 0, 8, 0),
        });
        start.Children.Add(_customer.Also(
            a => a.Width = 260));
        columns.Children.Add(start);

        // The header uses the same GoldLines widths as the sale lines that Fill builds, so the
        // titles line up with the cells beneath them.
        var soldHead = Row(GoldLines, [
            d.api.mqf(), d.api.owi(), d.api.owj(), d.api.owk(),
            d.api.owl(), d.api.owm(), d.api.mmr(), d.api.maq(),
        ], head: true);
        var addSales = Lists.Adder(d.api.own(), () =>
        { AddSold(); return Task.CompletedTask; });
        // These widths must stay equal to the literal widths used for bought lines in Fill, or the
        // header and the cells drift apart.
        var boughtHead = Row(
            [2.4, 1.3, 1.6, 1.3, 1.6, 0.4],
            [
                d.api.mna(), d.api.owi(), d.api.owo(), d.api.owp(),
                d.api.owq(), d.api.maq(),
            ], head: true);
        var addBought = Lists.Adder(d.api.owr(), () =>
        { AddBought(); return Task.CompletedTask; });

        var footerLeft = new DockPanel
        {
            Margin = new Thickness(0, 18, 0, 8),
        };
        var noteRow = new StackPanel
        {
            Orientation = Orientation.Horizontal,
        };
        noteRow.Children.Add(new TextBlock
        {
            Text = d.api.ows(),
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(0, 0, 8, 0),
            Foreground = Ui.B(d.api.mbv()),
        });
        noteRow.Children.Add(_notes);
        DockPanel.SetDock(noteRow, Dock.Right);
        footerLeft.Children.Add(noteRow);
        footerLeft.Children.Add(new TextBlock
        {
            Text = d.api.owt(),
            FontWeight = FontWeights.Bold,
            VerticalAlignment = VerticalAlignment.Center,
        });
        var disclaimer = new TextBlock
        {
            Text = d.api.owu(),
            TextWrapping = TextWrapping.Wrap,
            FontSize = 12,
            Foreground = Ui.B(d.api.mcw()),
        };

        var table = new StackPanel
        {
            Margin = new Thickness(22, 0, 22, 18),
        };
        table.Children.Add(soldHead);
        table.Children.Add(_soldList);
        table.Children.Add(addSales.Also(a => a.Margin
            = new Thickness(0, 8, 0, 0)));
        table.Children.Add(footerLeft);
        table.Children.Add(boughtHead);
        table.Children.Add(_boughtList);
        table.Children.Add(addBought.Also(
            a => a.Margin = new Thickness(0, 8, 0, 0)));
        table.Children.Add(new Border
        {
            Background = Ui.B(d.api.mbw()),
            Padding = new Thickness(12, 10, 12, 10),
            Margin = new Thickness(0, 16, 0, 0),
            Child = disclaimer,
        });

        var save = Ui.Primary(d.api.owv(), () => Save())
            .Also(b => b.Uid = d.api.oww());
        // The segment callback stores the choice before calling Recalc, so the summary, the note
        // and the down-payment row's visibility update together. The initial selection 0 matches
        // the field's default.
        var summaryCard = new Border
        {
            Background = Ui.B(d.api.mim()),
            Padding = new Thickness(18),
            Margin = new Thickness(0, 0, 18, 18),
            Width = 300,
            VerticalAlignment = VerticalAlignment.Top,
            Child = new StackPanel
            {
                Children =
                {
                    _toPay,
                    new TextBlock
                    {
                        Text = d.api.owx(),
                        Foreground = Ui.B(d.api.nkq()),
                        Margin = new Thickness(0, 6, 0, 6),
                    },
                    Lists.Segments(
                        [
                            (d.api.owy(), 0),
                            (d.api.owz(), 1),
                            (d.api.oxa(), 2),
                        ],
                        0, v =>
                        { _payment = v; Recalc(); return Task.CompletedTask; }),
                    _downPaymentRow,
                    _positionNote,
                    save.Also(b =>
                    {
                        b.Margin = new Thickness(0, 14, 0, 0);
                        b.HorizontalAlignment = HorizontalAlignment.Stretch;
                    }),
                },
            },
        };

        var left = new DockPanel
        {
            Children =
            {
                summaryCard.Also(a => DockPanel.SetDock(a, Dock.Left)),
                Ui.Scroll(table),
            },
        };
        var page = new DockPanel
        {
            Background = Ui.B(d.api.mbx()),
            Children =
            {
                new Border
                {
                    BorderBrush = Ui.B(d.api.mcg()),
                    BorderThickness = new Thickness(0, 0, 0, 1.5),
                    Child = columns,
                    Margin = new Thickness(0, 0, 0, 14),
                }.Also(b => DockPanel.SetDock(b, Dock.Top)),
                left,
            },
        };
        // FindResource throws if the key is not in the application's resources, so the screen
        // cannot be built without it.
        Content = new Border
        {
            Margin = new Thickness(18, 6, 18, 18),
            Child = page,
            Effect = (System.Windows.Media.Effects.Effect)
                Application.Current.FindResource(d.api.men())!,
        };
        // This is the only sale line at start; AddSold calls Fill, which calls Recalc, so the
        // summary is filled before Reload runs.
        AddSold();
    }

    /// <summary>
    /// Recalc is rerun here because tax percent and cuts come from the new counter.
    /// </summary>
    public override async Task Reload()
    {
        _counter = await S.Send(new GetGoldCounter());
        // The rate is seeded only while it is zero, so a rate the user typed survives later
        // reloads. For example, a field already at 5,000,000 is left alone, while a field at 0
        // takes Rate18.
        if (_rate.Rial == 0) _rate.Rial = _counter.Rate18;
        _rateDate.Text = _counter.RateDate is { } at
            ? Fmt.T(d.api.pep() + Fmt.Date(at)) : d.api.qvc();
        Recalc();
    }

    // item · karat · grams · gold · fee · profit · amount · delete
    private static readonly double[] GoldLines
        = [2.4, 1.3, 1.6, 1.3, 0.8, 0.8, 1.4, 0.4];

    /// <summary>
    /// Adds one star column per width. Fill passes empty titles, so for data lines this only yields
    /// the column grid.
    /// </summary>
    private static Grid Row(double[] widths, string[] titles, bool head)
    {
        var grid = new Grid
        {
            Margin = new Thickness(0, 0, 0, head ? 6 : 0),
        };
        foreach (var width in widths)
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(width, GridUnitType.Star),
            });
        for (var i = 0; i < titles.Length; i++)
        {
            var title = new TextBlock
            {
                Text = titles[i],
                FontSize = 12,
                Foreground = Ui.B(d.api.mbv()),
                Margin = new Thickness(4, 0, 4, 0),
            };
            // Columns 0–2 stay left-aligned. Later titles are right-aligned, except the two titles
            // equal to the fee and profit texts at indexes 4 and 5.
            var alignRight = i >= 3
                && titles[i] != d.api.owl() && titles[i] != d.api.owm();
            title.TextAlignment = alignRight
                ? TextAlignment.Right : TextAlignment.Left;
            Grid.SetColumn(title, i);
            grid.Children.Add(title);
        }
        return grid;
    }

    /// <summary>
    /// Builds a karat picker with one segment per GoldMath.Karats value, labelled in Persian
    /// digits. The selected value goes to `pick`.
    /// </summary>
    private static FrameworkElement Cell(int karat, Action<int> pick)
        => Lists.Segments(
            GoldMath.Karats.Select(k => (PersianText.Number(k), k)).ToList(),
            karat, v => { pick(v); return Task.CompletedTask; });

    /// <summary>
    /// Surrounds the grams box with +0.01 and −0.01 step buttons.
    /// </summary>
    private static FrameworkElement Cell(NumberBox box)
    {
        var panel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
        };
        panel.Children.Add(Step(box, d.api.mio(), 0.01m));
        // The box may still sit in the previous Fill's panel. A WPF element can have only one
        // logical parent, so adding it without detaching would throw.
        panel.Children.Add(Detach(box).Also(
            a => a.Margin = new Thickness(3, 0, 3, 0)));
        panel.Children.Add(Step(box, d.api.oxb(), -0.01m));
        return panel;
    }

    /// <summary>
    /// Focusable is false, so clicking a step button leaves keyboard focus in the text box.
    /// </summary>
    private static Button Step(NumberBox box, string icon, decimal step)
    {
        var button = new Button
        {
            Content = Ui.Icon(icon, Ui.B(d.api.mhq()), 11),
            Width = 22, Height = 22, MinHeight = 22,
            Padding = new Thickness(0),
            Background = Ui.B(d.api.meq()),
            Focusable = false,
            ToolTip = step > 0 ? d.api.qvb() : d.api.qva(),
        };
        return button.Also(b =>
        {
            // Rounds to 3 decimals and floors at zero. For example, 1.234 + 0.01 gives 1.244, and
            // 0.005 − 0.01 gives −0.005, which is clamped to 0.
            b.Click += (_, _) =>
                box.Value = Math.Max(0m, Math.Round(box.Value + step, 3));
        });
    }

    /// <summary>
    /// Unhooks the element from a Panel, Decorator or ContentControl parent. Other parent kinds are
    /// left as they are. The same element is returned for chaining.
    /// </summary>
    private static T Detach<T>(T element) where T : FrameworkElement
    {
        switch (element.Parent)
        {
            case Panel panel:
                panel.Children.Remove(element);
                break;
            case Decorator decorator:
                decorator.Child = null;
                break;
            case ContentControl content:
                content.Content = null;
                break;
        }
        return element;
    }

    /// <summary>
    /// Only FrameworkElements are detached and given the 4-pixel margin; any other UIElement is
    /// placed in its column as is.
    /// </summary>
    private static void Cell(Grid line, UIElement child, int column)
    {
        if (child is FrameworkElement element)
        {
            Detach(element);
            element.Margin = new Thickness(4);
        }
        Grid.SetColumn(child, column);
        line.Children.Add(child);
    }

    /// <summary>
    /// The optional parameters let this serve as a TextChanged handler and also be called with no
    /// arguments.
    /// </summary>
    private void Recalc(object? _ = null, TextChangedEventArgs? _e = null)
    {
        var rial = _rate.Rial;
        long soldTotal = 0, sells = 0;
        decimal grams = 0;
        foreach (var x in _sold)
        {
            // Gold value is grams times the per-gram rate for the karat, rounded half away from
            // zero to whole money units. For example, 2.345 g at a per-gram rate of 1,000,000
            // gives 2,345,000.
            var gold = (long)Math.Round(
                x.Grams.Value * (decimal)GoldMath.Rate(rial, x.Karat),
                MidpointRounding.AwayFromZero);
            var fee = Money.Percent(gold, x.Fee.Value);
            // Profit is taken on gold plus fee, not on gold alone, so it compounds on the fee.
            var profit = Money.Percent(gold + fee, x.Profit.Value);
            x.Gold.Text = gold == 0 ? d.api.mcp() : Fmt.Money(gold);
            x.Amount.Text = gold == 0 ? d.api.mcp()
                : Fmt.Money(gold + fee + profit);
            soldTotal += gold + fee + profit;
            // `sells` collects only fee and profit, so the tax below is charged on those and not
            // on the gold value.
            sells += fee + profit;
            grams += x.Grams.Value;
        }
        var tax = Money.Percent(sells, _counter.TaxPercent);
        long boughtTotal = 0;
        decimal pure = 0;
        foreach (var r in _buys)
        {
            // Only 18 and 21 karat get a cut from the counter; any other karat uses zero and shows
            // the no-cut text.
            var cut = r.Karat == 18 ? _counter.Cut18
                : r.Karat == 21 ? _counter.Cut21 : decimal.Zero;
            // Used returns both the money value and the pure-gold weight. The value feeds the
            // summary deduction and the weight feeds the summary label.
            var v = GoldMath.Used(r.Karat, r.Grams.Value, cut, rial);
            r.Cut.Text = cut == 0 ? d.api.nfm()
                : Fmt.T(d.api.mug() + Fmt.Pct(cut) + d.api.oxf());
            r.Value.Text = v.Value == 0 ? d.api.mcp()
                : Fmt.Money(v.Value);
            boughtTotal += v.Value;
            pure += v.Pure;
        }

        // The summary is rebuilt from scratch each time, so the order of the Row calls below is
        // the display order.
        _toPay.Children.Clear();
        Row(d.api.oxg(), Fmt.T(Fmt.Grams(grams)
            + d.api.mrb()));
        Row(d.api.mii(), Fmt.Money(soldTotal));
        Row(d.api.oxh() + Fmt.Pct(_counter.TaxPercent), Fmt.Money(tax));
        // The used-gold deduction line appears only when some bought line has a value.
        if (boughtTotal > 0)
            Row(Fmt.T(d.api.oxi() + Fmt.Grams(pure)
                + d.api.oxj()),
                d.api.mug() + Fmt.Money(boughtTotal));
        // The amount due is clamped at zero. For example, sales of 5,000,000 plus 100,000 tax
        // against 6,000,000 of used gold shows 0, not −900,000.
        var gross = Math.Max(0, soldTotal + tax - boughtTotal);
        Row(d.api.oxk() + S.UnitName
            + d.api.mce(),
            Fmt.Money(gross), 28, true, d.api.oxl());

        // The down-payment box is shown only for mode 2, but Save reads its value only in that
        // mode either way.
        _downPaymentRow.Visibility = _payment == 2
            ? Visibility.Visible : Visibility.Collapsed;

        _positionNote.Text = _payment switch
        {
            1 => Fmt.T(d.api.oxm()
                + Fmt.Grams(SalesGrams())
                + d.api.oxn() + S.UnitName
                + d.api.oxo()),
            2 => d.api.oxp(),
            _ => d.api.oxq() + S.UnitName + d.api.oxo(),
        };
    }

    /// <summary>
    /// Converts each line to its 18-karat weight, rounded to 3 decimals per line before summing.
    /// For example, 2 g at 21 karat gives 2 × 21 / 18 = 2.3333…, which becomes 2.333.
    /// </summary>
    private decimal SalesGrams() => _sold.Sum(s => Math.Round(
        s.Grams.Value * s.Karat / 18m, 3, MidpointRounding.AwayFromZero));

    /// <summary>
    /// A missing customer or no usable sale line throws DomainException before any request is sent.
    /// A failure in a later request skips the reset below, so the lines stay on screen.
    /// </summary>
    private async Task Save()
    {
        var customer = _customer.Value
            ?? throw new DomainException(d.api.qnc(), d.api.mbk());
        // Only lines with a chosen item and positive grams become pieces; other lines are silently
        // dropped.
        var items = _sold.Where(x => x.Item.Value.HasValue && x.Grams.Value > 0)
            .Select(x => new GoldPiece(x.Item.Value!.Value, x.Karat,
                x.Grams.Value, x.Fee.Value, x.Profit.Value)).ToList();
        if (items.Count == 0) throw new DomainException(d.api.qvd(), d.api.mbk());
        // Bought lines with zero grams are dropped, and a blank description is replaced by a
        // default text.
        var bought = _buys.Where(r => r.Grams.Value > 0)
            .Select(r => new UsedGoldPiece(
                r.Description.Text.Trim().Length > 0
                    ? r.Description.Text.Trim() : d.api.qux(),
                r.Karat, r.Grams.Value)).ToList();
        // In mode 1 the invoice carries no used gold; those pieces go through ReceiveGold after
        // settlement instead.
        var invoice = await S.Send(new CreateGoldInvoice(customer, _rate.Rial,
            items, _payment == 1 ? [] : bought, _notes.Text));
        // Mode 0 stops after creation. Otherwise the invoice is posted first, then settled by
        // weight, using SalesGrams for mode 1 or the typed down payment for mode 2. Settlement is
        // skipped when that weight is zero.
        if (_payment != 0)
        {
            var down = _payment == 1 ? SalesGrams() : _downPayment.Value;
            await S.Send(new PostInvoice(invoice,
                null, default, default));
            if (down > 0)
                await S.Send(new SettleGoldInWeight(invoice, down));
            if (_payment == 1 && bought.Count > 0)
                await S.Send(new ReceiveGold(customer, bought, d.api.qve()));
        }

        // Lines, customer and down payment are reset, while the rate, notes and payment choice are
        // kept. AddSold redraws both lists through Fill.
        _sold.Clear();
        _buys.Clear();
        _customer.Clear();
        _downPayment.Value = 0;
        AddSold();
        // The saved invoice is opened only when a shell exists and its window is visible.
        if (S.Shell is { } shell && shell.Window.IsVisible)
            shell.Open(new InvoiceScreen(null, invoice, null));
    }

    /// <summary>
    /// Grams, fee and profit edits recompute totals. Choosing an item loads its entity
    /// asynchronously and may prefill karat and grams.
    /// </summary>
    private void AddSold()
    {
        var row = new SellRow();
        _sold.Add(row);
        row.Grams.TextChanged += Recalc;
        row.Fee.TextChanged += Recalc;
        row.Profit.TextChanged += Recalc;
        row.Item.Changed += () => Ui.Run(async () =>
        {
            if (row.Item.Value is not Guid id) return;
            var merchandise = await S.Send(new GetEntity(
                d.api.nff(), id));
            // A missing field falls back to a default text before parsing. A value that does not
            // parse, or a karat not in GoldMath.Karats, leaves the line's karat unchanged.
            if (int.TryParse(PersianText.LatinDigits(
                merchandise.GetValueOrDefault(d.api.rkm())
                ?? d.api.maq()), out var k)
                && GoldMath.Karats.Contains(k))
                row.Karat = k;
            // The Arabic decimal separator is turned into '.' and then parsed with the invariant
            // culture. Grams are filled only when positive and when the line still has zero grams,
            // so a typed weight is never overwritten.
            if (decimal.TryParse(
                PersianText.LatinDigits(merchandise.GetValueOrDefault(
                    d.api.rkn()) ?? d.api.maq())
                    .Replace('٫', '.'),
                System.Globalization.NumberStyles.Number,
                System.Globalization.CultureInfo.InvariantCulture,
                out var g) && g > 0 && row.Grams.Value == 0)
                row.Grams.Value = g;
            // Karat is a plain property with no binding, so a redraw is needed for the picker to
            // show the new value.
            Fill();
        });
        Fill();
    }

    /// <summary>
    /// Only grams are wired; karat changes reach Recalc through the picker callback built in Fill.
    /// </summary>
    private void AddBought()
    {
        var row = new BuyRow();
        _buys.Add(row);
        row.Grams.TextChanged += Recalc;
        Fill();
    }

    /// <summary>
    /// Rebuilds both lists from the row objects, with new grids, remove buttons and karat pickers
    /// each time. Handlers attached to a row's own boxes persist because the rows are reused.
    /// </summary>
    private void Fill()
    {
        _soldList.Children.Clear();
        foreach (var x in _sold)
        {
            var line = Row(GoldLines,
                [],
                head: false);
            var remove = new Button
            {
                Content = Ui.Icon(d.api.njb(), Ui.B(d.api.mcv()), 13),
                Width = 28, Height = 28, MinHeight = 28,
                Padding = new Thickness(0),
                Background = Brushes.Transparent,
                BorderThickness = new Thickness(0), Focusable = false,
            };
            remove.Click += (_, _) =>
            {
                _sold.Remove(x);
                // Removing the last sale line adds a fresh empty one, so the sale list is never
                // empty. AddSold redraws on its own.
                if (_sold.Count == 0) AddSold(); else Fill();
            };
            Cell(line, x.Item, 0);
            Cell(line, Cell(x.Karat, k =>
            { x.Karat = k; Recalc(); }), 1);
            Cell(line, Cell(x.Grams), 2);
            Cell(line, x.Gold, 3);
            Cell(line, x.Fee, 4);
            Cell(line, x.Profit, 5);
            Cell(line, x.Amount, 6);
            Cell(line, remove, 7);
            _soldList.Children.Add(new Border
            {
                BorderBrush = Ui.B(d.api.nmc()),
                BorderThickness = new Thickness(0, 0, 0, 1),
                Child = line,
                Uid = d.api.oxc(),
            });
        }

        _boughtList.Children.Clear();
        foreach (var x in _buys)
        {
            var line = Row(
            [2.4, 1.3, 1.6, 1.3, 1.6, 0.4, ],
            [],
            head: false);
            var remove = new Button
            {
                Content = Ui.Icon(d.api.njb(), Ui.B(d.api.mcv()), 13),
                Width = 28, Height = 28, MinHeight = 28,
                Padding = new Thickness(0),
                Background = Brushes.Transparent,
                BorderThickness = new Thickness(0), Focusable = false,
            };
            remove.Click += (_, _)
            =>
            {
                // The bought list may become empty; the placeholder below is then shown.
                _buys.Remove(x);
                Fill();
            };
            Cell(line, x.Description, 0);
            Cell(line, Cell(x.Karat, k =>
            { x.Karat = k; Recalc(); }), 1);
            Cell(line, Cell(x.Grams), 2);
            Cell(line, x.Cut, 3);
            Cell(line, x.Value, 4);
            Cell(line, remove, 5);
            _boughtList.Children.Add(new Border
            {
                BorderBrush = Ui.B(d.api.nmc()),
                BorderThickness = new Thickness(0, 0, 0, 1),
                Child = line,
                Uid = d.api.oxd(),
            });
        }
        if (_buys.Count == 0)
            _boughtList.Children.Add(new TextBlock
            {
                Text = d.api.oxe(),
                Foreground = Ui.B(d.api.mbv()),
                FontSize = 12,
                Margin = new Thickness(4, 6, 4, 6),
            });
        // Recalc rewrites the Gold, Amount, Cut and Value cells that were just re-parented.
        Recalc();
    }

    /// <summary>
    /// The value is docked right and the label fills the rest. `bold` switches the value's colour
    /// and font family, and an absent uid falls back to a default text.
    /// </summary>
    private void Row(string label, string value, double size = 13.5,
        bool bold = false, string? uid = null)
    {
        var text = new TextBlock
        {
            Text = value,
            FontSize = size,
            FontWeight = FontWeights.Bold,
            Foreground = Ui.B(bold ? d.api.mdx() : d.api.mvl()),
            FontFamily = bold ? Ui.Display : Ui.Font,
            Uid = uid ?? d.api.maq(),
        };
        var row = new DockPanel
        {
            Margin = new Thickness(0, 0, 0, 8),
        };
        DockPanel.SetDock(text, Dock.Right);
        row.Children.Add(text);
        row.Children.Add(new TextBlock
        {
            Text = label,
            Foreground = Ui.B(d.api.nkq()),
            VerticalAlignment = VerticalAlignment.Center,
        });
        _toPay.Children.Add(row);
    }

    /// <summary>
    /// Holds the controls for one sale line. Karat defaults to 18, fee to 18 and profit to 7, and
    /// Gold and Amount are written only by Recalc.
    /// </summary>
    private sealed class SellRow
    {
        public LookupBox Item { get; } = new(d.api.nff()) { Uid = d.api.quu() };
        public int Karat { get; set; } = 18;
        public NumberBox Grams { get; } = new(0m)
        {
            MinWidth = 0, Width = 86,
            TextAlignment = TextAlignment.Center, Uid = d.api.quv(),
        };
        public NumberBox Fee { get; } = new(18m)
        {
            MinWidth = 0, Width = 56, TextAlignment = TextAlignment.Center,
        };
        public NumberBox Profit { get; } = new(7m)
        {
            MinWidth = 0, Width = 56, TextAlignment = TextAlignment.Center,
        };
        public TextBlock Gold { get; } = new()
        {
            VerticalAlignment = VerticalAlignment.Center,
            TextAlignment = TextAlignment.Right,
        };
        public TextBlock Amount { get; } = new()
        {
            VerticalAlignment = VerticalAlignment.Center,
            FontWeight = FontWeights.Bold,
            TextAlignment = TextAlignment.Right,
            Uid = d.api.quw(),
        };
    }

    /// <summary>
    /// Holds the controls for one used-gold line. Cut and Value are written only by Recalc, and
    /// karat defaults to 18.
    /// </summary>
    private sealed class BuyRow
    {
        public TextBox Description { get; } = Ui.Input(d.api.qux(), null);
        public int Karat { get; set; } = 18;
        public NumberBox Grams { get; } = new(0m)
        {
            MinWidth = 0, Width = 86,
            TextAlignment = TextAlignment.Center, Uid = d.api.quy(),
        };
        public TextBlock Cut { get; } = new()
        {
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = Ui.B(d.api.mbv()),
            FontSize = 12,
        };
        public TextBlock Value { get; } = new()
        {
            VerticalAlignment = VerticalAlignment.Center,
            FontWeight = FontWeights.SemiBold,
            TextAlignment = TextAlignment.Right,
        };
    }
}
