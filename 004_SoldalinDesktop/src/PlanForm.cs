/*
 * Builds a WPF card that sets up an installment plan for a sale balance: a down payment with its
 * method and account, one of four pricing ways with a rate, the number of parts, the first due
 * date and the interval, and a list of guarantees. Edits to the schedule inputs restart a 250 ms
 * timer. When it fires, Preview sends the inputs as a PreviewSchedule request and fills the four
 * summary figures and the schedule rows from the returned InstallmentSchedule, then raises
 * Changed. A run counter stops an older preview from overwriting a newer one. Until the user picks
 * an account by hand, the default account is fetched again for each payment method. ToDto packs
 * the current inputs and guarantees for the sale.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Soldalin.App.Metadata;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.Desktop;

/// <summary>The installment card: down payment, the schedule and its guarantees.</summary>
public static partial class PlanForm
{
    /// <summary>The card. total is the balance still to be covered.</summary>
    public sealed partial class Editor
    {
        /// <summary>The four ways to price it.</summary>
        private static readonly (string View, MarkupMode Mode)[] Ways =
        [
            (d.api.otz(), MarkupMode.None), (d.api.plu(), MarkupMode.PercentOfFinanced),
            (d.api.plv(), MarkupMode.MonthlyPercent),  (d.api.plw(), MarkupMode.FixedAmount)
        ];

        /// <summary>
        /// The amount the schedule must cover, fixed at construction; Preview sends no request
        /// while the down payment is above it.
        /// </summary>
        private readonly long balance;
        /// <summary>
        /// When non-empty, it is appended to the guarantee dialog's caption; when empty, a
        /// different caption is used.
        /// </summary>
        private readonly string party;
        private readonly AmountBox down;
        private readonly ComboBox method;
        private readonly LookupBox account;
        /// <summary>The method and account row; shown only while a down payment is entered.</summary>
        private readonly FrameworkElement accountRow;
        /// <summary>
        /// The constructor's Paint marks this starting way's button.
        /// </summary>
        private MarkupMode mode = MarkupMode.MonthlyPercent;
        private readonly List<(MarkupMode, Button)> modeButtons = [];
        private readonly NumberBox rate;
        private readonly TextBlock rateKind;
        private readonly TextBlock rateUnit;
        private readonly FrameworkElement ratePanel;
        /// <summary>
        /// Starts at 12; Step keeps it within 1 to 60.
        /// </summary>
        private int count = 12;
        private readonly TextBlock countBox;
        private readonly JalaliDateBox first;
        private readonly ComboBox interval;
        /// <summary>The guarantees put against this plan, in the order they were added.</summary>
        private readonly List<CollateralDto> collateral = [];
        private readonly StackPanel collateralList;
        /// <summary>Slot for the customer's risk card.</summary>
        private readonly ContentControl riskSlot;
        /// <summary>
        /// Financed, markup, payable total and the per-part amount, in that index order; titles and
        /// colours use the same order.
        /// </summary>
        private readonly TextBlock[] summary = new TextBlock[4];
        /// <summary>
        /// Cleared and rebuilt on every preview run.
        /// </summary>
        private readonly StackPanel rows;
        /// <summary>
        /// Debounce timer: each Tick stops it, so one burst of edits yields one preview.
        /// </summary>
        private readonly DispatcherTimer timer;
        /// <summary>
        /// Set by AccountPicked; Default does nothing while it is true and resets it to false after
        /// writing its own pick.
        /// </summary>
        private bool account_dirty;
        /// <summary>Counts preview runs; only the latest one may write its result.</summary>
        private int previewRun;

        /// <summary>Raised after each preview of the schedule.</summary>
        public event Action? Changed;

        /// <summary>
        /// The first part's amount from the latest preview; Preview resets it to 0 at its start, so
        /// it stays 0 when the schedule is refused or skipped.
        /// </summary>
        public long Each { get; private set; }
        public int Count => count;
        /// <summary>
        /// Read live from the interval combo, whose options are 1, 2 and 3.
        /// </summary>
        public int Interval => Ui.Val<int>(interval);
        public UIElement Root { get; }

        public Editor(long total, string party = "")
        {
            down = new(0) { MinWidth = 0, FontWeight = FontWeights.Bold,
                BorderBrush = Ui.B(d.api.mhq()), BorderThickness = new(1.5), Uid = d.api.pky() };
            method = Ui.Combo<PaymentMethod>(
                [(d.api.mch(), PaymentMethod.Cash), (d.api.mci(), PaymentMethod.BankTransfer), (d.api.mcj(), PaymentMethod.Cheque)],
                PaymentMethod.Cash);
            account = new(d.api.mmj());
            rate = new(3m) { Uid = d.api.pkz() };
            rateKind = Caption(d.api.maq());
            rateUnit = new() { Foreground = Ui.B(d.api.mbv()), VerticalAlignment = VerticalAlignment.Center,
                Margin = new(8, 0, 0, 0) };
            countBox = new() { FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center, Uid = d.api.pla() };
            first = new(S.Today.AddDays(30), false);
            interval = Ui.Combo<int>([(d.api.plb(), 1), (d.api.plc(), 2), (d.api.pld(), 3)], 1);
            collateralList = new();
            riskSlot = new();
            rows = new();
            timer = new() { Interval = TimeSpan.FromMilliseconds(250) };
            balance = total;
            this.party = party;
            // The timer is stopped before the await, so an edit made during the request starts a
            // new countdown; the previewRun check then discards the older result.
            timer.Tick += async (_, _) =>
            {
                timer.Stop();
                await Ui.Run(Preview);
            };

            // Left column: risk, down payment, how it is paid.
            Grid methodRow = new();
            // The method combo takes a fixed 110 px and the account lookup fills the rest of the
            // row.
            methodRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(110) });
            methodRow.ColumnDefinitions.Add(new ColumnDefinition());
            method.Margin = new(0, 0, 8, 0);
            Grid.SetColumn(account, 1);
            methodRow.Children.Add(method);
            methodRow.Children.Add(account);
            // Kept in a field so that ToggleAccount can collapse the whole labelled row.
            accountRow = Field(d.api.ple(), methodRow);
            StackPanel centerColumn = new() { Children =
            {
                riskSlot,
                Field(d.api.mqt(), WithUnit(down, S.UnitName)),
                accountRow
            } };

            UniformGrid wayPanel = new() { Columns = 2 };
            // The loop variable mode shadows the field, so each Click lambda captures its own
            // button's way, and this.mode writes the field.
            foreach (var (view, mode) in Ways)
            {
                Button way = new()
                {
                    Template = Lists.Rounded(3), Content = Fmt.T(view), Height = 32, Margin = new(0, 0, 4, 4),
                    BorderThickness = new(1), Cursor = Cursors.Hand,
                    HorizontalContentAlignment = HorizontalAlignment.Center, Focusable = true
                };
                way.Click += (_, _) => { this.mode = mode; Paint(); Restart(); };
                modeButtons.Add((mode, way));
                wayPanel.Children.Add(way);
            }
            centerColumn.Children.Add(Field(d.api.plf(), wayPanel));

            // Period stepper.
            Button fewer = Lists.Bare(d.api.oxb(), d.api.plg(), d.api.mhq(), () => { Step(-1); return Task.CompletedTask; });
            Button more = Lists.Bare(d.api.mio(), d.api.plh(), d.api.mhq(), () => { Step(1); return Task.CompletedTask; });
            fewer.Width = 30;
            fewer.Height = 30;
            more.Width = 30;
            more.Height = 30;
            DockPanel.SetDock(fewer, Dock.Left);
            DockPanel.SetDock(more, Dock.Right);
            // fewer docks left and more docks right; countBox is added last, so by DockPanel's
            // last-child fill it takes the middle.
            DockPanel selector = new() { Children = { fewer, more, countBox } };
            Border steppers = new()
            {
                Height = 36, Background = Ui.B(d.api.meq()), BorderBrush = Ui.B(d.api.mep()),
                BorderThickness = new(1), CornerRadius = new(4), Padding = new(2, 0, 2, 0), Child = selector
            };

            // rateUnit is passed in rather than created, so Paint can swap the unit text when the
            // way changes.
            ratePanel = new StackPanel { Children = { rateKind, WithUnit(rate, d.api.maq(), rateUnit) } };

            Grid inner = new();
            inner.ColumnDefinitions.Add(new ColumnDefinition());
            inner.ColumnDefinitions.Add(new ColumnDefinition());
            inner.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            inner.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // The left column gets a 10 px right margin as a gutter between the two columns, and
            // every cell gets 12 px below.
            void Place(FrameworkElement element, int row, int column)
            {
                element.Margin = new(0, 0, column == 0 ? 10 : 0, 12);
                Grid.SetRow(element, row);
                Grid.SetColumn(element, column);
                inner.Children.Add(element);
            }

            // Two-by-two layout: rate and part count on the first row, first due date and interval
            // on the second.
            Place(ratePanel, 0, 0);
            Place(new StackPanel { Children = { Caption(d.api.pli()), steppers } }, 0, 1);
            Place(new StackPanel { Children = { Caption(d.api.plj()), first } }, 1, 0);
            Place(new StackPanel { Children = { Caption(d.api.plk()), interval } }, 1, 1);
            centerColumn.Children.Add(inner);

            Button pick = Ui.Btn(d.api.maq(), PickGuarantee, d.api.mei());
            pick.Template = Lists.Rounded(0);
            pick.Background = Brushes.Transparent;
            pick.BorderThickness = new(0);
            pick.Padding = new(0, 4, 0, 4);
            pick.Cursor = Cursors.Hand;
            pick.Margin = new(0, 2, 0, 0);
            pick.Content = Ui.IconText(d.api.mio(), d.api.mlx(), Ui.B(d.api.mhq()), 13)
                .Also(p => ((TextBlock)p.Children[1]).FontWeight = FontWeights.SemiBold);
            centerColumn.Children.Add(Field(d.api.otx(), new StackPanel { Children = { collateralList, pick } }));

            // Summary: financed, markup, payable, each.
            UniformGrid header = new() { Columns = 4, Margin = new(0, 0, 0, 12) };
            string[] titles = [d.api.pll(), d.api.oeb(), d.api.plm(), d.api.pln()];
            string[] colors = [d.api.mcw(), d.api.miv(), d.api.mcw(), d.api.mhq()];
            for (var i = 0; i < 4; i++)
            {
                // A placeholder shows until the first preview succeeds; the DownOnly Viewbox
                // shrinks long figures to fit without enlarging short ones.
                summary[i] = new TextBlock { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
                    FontSize = 20, Foreground = Ui.B(colors[i]), Text = d.api.mcp() };
                header.Children.Add(new StackPanel
                {
                    Margin = new(0, 0, 12, 0),
                    Children =
                    {
                        new TextBlock { Text = titles[i], FontSize = 12, Foreground = Ui.B(d.api.mbv()) },
                        new Viewbox { Child = summary[i], StretchDirection = StretchDirection.DownOnly,
                            HorizontalAlignment = HorizontalAlignment.Left }
                    }
                });
            }

            // Schedule rows — columns: № / due date / principal of the part / markup of the part / part.
            Grid columns = ScheduleRow(d.api.mqv(), d.api.mqw(), d.api.plo(), d.api.oeb(), d.api.plp(), true);
            StackPanel right = new() { Children = { header, columns, rows } };

            // A 330 px input column, a 24 px gap, and the summary with the schedule filling the
            // rest.
            Grid body = new();
            body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(330) });
            body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24) });
            body.ColumnDefinitions.Add(new ColumnDefinition());
            Grid.SetColumn(right, 2);
            body.Children.Add(centerColumn);
            body.Children.Add(right);
            Root = body;

            // Every field feeds the preview.
            down.Changed += () => { ToggleAccount(); Restart(); };
            rate.TextChanged += (_, _) => Restart();
            first.Changed += Restart;
            interval.SelectionChanged += (_, _) => Restart();
            account.Changed += AccountPicked;
            // The method does not feed the preview, so it only reruns the default-account lookup.
            method.SelectionChanged += (_, _) => _ = Ui.Run(Default);

            // Initial state: mark the starting way, write the count without a restart (step 0),
            // hide the account row while the down payment is zero, queue the first preview, and
            // fetch a default account.
            Paint();
            Step(0);
            ToggleAccount();
            Restart();
            _ = Ui.Run(Default);
        }

        private static TextBlock Caption(string text) =>
            new() { Text = text, FontSize = 12, Foreground = Ui.B(d.api.mbv()), Margin = new(0, 0, 0, 5) };

        private static StackPanel Field(string caption, UIElement content) =>
            new() { Margin = new(0, 0, 0, 12), Children = { Caption(caption), content } };

        /// <summary>
        /// The tag docks right and the box fills the remaining space; when shown is given, that
        /// TextBlock is used and unit is ignored.
        /// </summary>
        private static DockPanel WithUnit(FrameworkElement box, string unit, TextBlock? shown = null)
        {
            TextBlock tag = shown ?? new TextBlock
            {
                Text = unit, Foreground = Ui.B(d.api.mbv()),
                VerticalAlignment = VerticalAlignment.Center, Margin = new(8, 0, 0, 0)
            };
            DockPanel.SetDock(tag, Dock.Right);
            return new DockPanel { Children = { tag, box } };
        }

        private static Grid ScheduleRow(string number, string due, string principal, string markup, string amount, bool header = false)
        {
            // Header rows size to content; data rows are a fixed 30 px high.
            Grid grid = new() { Height = header ? double.NaN : 30 };
            foreach (GridLength width in new[] { new GridLength(50), new GridLength(120),
                         new GridLength(1, GridUnitType.Star), new GridLength(1, GridUnitType.Star), new GridLength(1, GridUnitType.Star) })
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = width });
            string[] cells = [number, due, principal, markup, amount];
            for (var i = 0; i < cells.Length; i++)
            {
                TextBlock cell = new()
                {
                    Text = cells[i], VerticalAlignment = VerticalAlignment.Center, Margin = new(0, 0, 10, 0),
                    FontSize = header ? 12 : 13,
                    Foreground = Ui.B(header || i is 2 or 3 ? d.api.mbv() : d.api.mcg()),
                    FontWeight = !header && i == 0 ? FontWeights.Bold
                        : !header && i == 4 ? FontWeights.SemiBold
                        : FontWeights.Normal
                };
                Grid.SetColumn(cell, i);
                grid.Children.Add(cell);
            }

            // The header is wrapped in a border with only a bottom line; data rows get the dashed
            // rule instead.
            if (header)
                return new Grid { Children = { new Border { BorderBrush = Ui.B(d.api.mcg()),
                    BorderThickness = new(0, 0, 0, 1), Padding = new(0, 0, 0, 4), Child = grid } } };

            // The dashed rule spans all five columns at the bottom of the row as a separator.
            var rule = Lists.Dashed();
            rule.Stroke = Ui.B(d.api.mby());
            rule.VerticalAlignment = VerticalAlignment.Bottom;
            grid.Children.Add(rule);
            Grid.SetColumnSpan(rule, 5);
            return grid;
        }

        /// <summary>Shows the customer's credit score as a coloured card above the form.</summary>
        public void Risk(PartyRisk risk)
        {
            // Three bands: under 40, 40 to 69, and 70 up; a score of 55 takes the middle colour
            // pair.
            string fore, back;
            if (risk.CreditScore < 70)
            {
                if (risk.CreditScore < 40)
                {
                    fore = d.api.mcv();
                    back = d.api.mcz();
                }
                else
                {
                    fore = d.api.mcu();
                    back = d.api.mcy();
                }
            }
            else
            {
                fore = d.api.mct();
                back = d.api.mcx();
            }

            TextBlock text = new() { VerticalAlignment = VerticalAlignment.Center, Foreground = Ui.B(fore),
                TextWrapping = TextWrapping.Wrap };
            // The name run and the bold score run share one wrapping TextBlock.
            text.Inlines.Add(new Run(Fmt.T(d.api.otk() + risk.Name + d.api.mpl())));
            text.Inlines.Add(new Run(Fmt.T(Fmt.N(risk.CreditScore) + d.api.otl())) { FontWeight = FontWeights.Bold });
            Viewbox icon = Ui.Icon(d.api.mfo(), Ui.B(fore), 16);
            icon.Margin = new(0, 0, 8, 0);
            DockPanel line = new() { Children = { icon, text } };
            DockPanel.SetDock(icon, Dock.Left);
            // Replaces any earlier card, so calling Risk again shows only the latest score.
            riskSlot.Content = new Border
            {
                Background = Ui.B(back), Padding = new(12, 10, 12, 10), Margin = new(0, 0, 0, 12), Child = line
            };
        }

        /// <summary>Marks the chosen way and shows the rate field the way asks for.</summary>
        private void Paint()
        {
            foreach (var (way, button) in modeButtons)
            {
                // Only the button whose way equals the current mode is drawn as selected.
                bool on = way == mode;
                button.Background = Ui.B(on ? d.api.mhq() : d.api.meq());
                button.BorderBrush = Ui.B(on ? d.api.mhq() : d.api.mep());
                button.Foreground = on ? Brushes.White : Ui.B(d.api.mcg());
                button.FontWeight = on ? FontWeights.Bold : FontWeights.Normal;
            }

            // Hidden rather than Collapsed keeps the panel's space, so the grid does not shift
            // when the None way is chosen.
            ratePanel.Visibility = mode == MarkupMode.None ? Visibility.Hidden : Visibility.Visible;
            // FixedAmount takes a money figure with the currency unit; the other ways share a
            // different caption and unit.
            rateKind.Text = mode == MarkupMode.FixedAmount ? d.api.plr() : d.api.plq();
            rateUnit.Text = mode == MarkupMode.FixedAmount ? S.UnitName : d.api.mco();
        }

        private void Step(int step)
        {
            // With count 60, Step(1) stays at 60; with count 1, Step(-1) stays at 1.
            count = Math.Clamp(count + step, 1, 60);
            countBox.Text = Fmt.N(count);
            // Step(0) only refreshes the text, which the constructor uses before queuing its own
            // preview.
            if (step != 0)
                Restart();
        }

        /// <summary>Show the account row only while something will be paid in an account.</summary>
        private void ToggleAccount() =>
            accountRow.Visibility = down.Rial > 0
                ? Visibility.Visible
                : Visibility.Collapsed;

        /// <summary>Restarts the short wait before the preview runs again.</summary>
        private void Restart()
        {
            // Stop then Start resets the countdown, so each keystroke pushes the preview another
            // 250 ms away.
            timer.Stop();
            timer.Start();
        }

        /// <summary>Marks the account as picked by hand, so a later change of method keeps it.</summary>
        private void AccountPicked() => account_dirty = true;

        /// <summary>Picks the default account for the payment method, unless one was chosen by hand.</summary>
        private async Task Default()
        {
            if (account_dirty)
                return;

            PaymentMethod way = Ui.Val<PaymentMethod>(method);
            // With Cash and a session default cash account, that account is set with its looked-up
            // label, or with a fixed label when the lookup returns null.
            if (way == PaymentMethod.Cash && S.Session.DefaultCashAccountId is { } id)
            {
                account.Set(id, Fmt.T((await S.Send<LookupOption>(new LookupLabel(d.api.mmj(), id)))?.Label
                                      ?? d.api.maq()));
                account_dirty = false;
                return;
            }

            // Otherwise the first account of the matching kind serves as the default.
            IReadOnlyList<LookupOption> all = await S.Send<IReadOnlyList<LookupOption>>(
                new LookupSearch(d.api.mmj(), null, 1, new Dictionary<string, string>
                {
                    [d.api.obn()] = way == PaymentMethod.Cash ? d.api.obo() : d.api.nin()
                }));
            // With no match the account box keeps whatever it held.
            if (all.FirstOrDefault() is { } option)
                account.Set(Guid.Parse(option.Id), Fmt.T(option.Label));
            account_dirty = false;
        }

        /// <summary>The rate the engine reads — which number it is depends on the way.</summary>
        private decimal RateValue =>
            mode switch
            {
                MarkupMode.FixedAmount => Money.FromDisplay((long)rate.Value, S.Unit),
                MarkupMode.None => 0m,
                _ => rate.Value
            };

        /// <summary>The Financed/Markup/Payable/Each preview and the schedule rows. A schedule the rules refuse
        /// shows placeholders, never the raw message.</summary>
        private async Task Preview()
        {
            // This run's token; the stale checks below compare it with the counter after the
            // await.
            var run = ++previewRun;
            // Old rows and Each go away at once, even if this run later sends nothing.
            rows.Children.Clear();
            Each = 0;
            // Without a first due date, or with a down payment above the balance, no request is
            // sent; the rows stay empty and the summary figures keep what they last showed.
            if (first.Value is { } firstDue && down.Rial <= balance)
            {
                try
                {
                    InstallmentSchedule plan = await S.Send<InstallmentSchedule>(
                        new PreviewSchedule(balance, down.Rial, mode, RateValue, count, firstDue, Interval));
                    // A newer run began during the await, so this result is dropped and Changed is
                    // not raised.
                    if (run != previewRun)
                        return;
                    summary[0].Text = Fmt.Money(plan.Financed);
                    summary[1].Text = Fmt.Money(plan.Markup);
                    summary[2].Text = Fmt.Money(plan.PayableTotal);
                    // 0 when the schedule has no parts.
                    Each = plan.Items.FirstOrDefault()?.Amount ?? 0L;
                    summary[3].Text = Fmt.Money(Each);
                    long paid = 0;
                    // Example: Financed 1000, PayableTotal 1200, three parts of 400. The first two
                    // get round(1000×400/1200) = 333 each, paid reaches 666, and the last gets
                    // 1000−666 = 334, so the markups are 67, 67 and 66.
                    for (var i = 0; i < plan.Items.Count; i++)
                    {
                        ScheduledInstallment inst = plan.Items[i];
                        // The part's own principal: the last part takes the remainder so the two sum to Financed; the
                        // rest share it in proportion to the part, rounded.
                        var principal = i == plan.Items.Count - 1
                            ? plan.Financed - paid
                            : plan.PayableTotal == 0L
                                ? 0L
                                : (long)Math.Round((decimal)plan.Financed * inst.Amount / plan.PayableTotal, MidpointRounding.AwayFromZero);
                        paid += principal;
                        rows.Children.Add(ScheduleRow(Fmt.N(inst.Sequence), Fmt.Date(inst.DueDate), Fmt.Money(principal), Fmt.Money(inst.Amount - principal), Fmt.Money(inst.Amount)));
                    }
                }
                catch (DomainException)
                {
                    // Only DomainException is caught; the rows are already cleared and Each is 0,
                    // so only the summary needs placeholders.
                    if (run != previewRun)
                        return;
                    foreach (TextBlock p in summary)
                        p.Text = d.api.mcp();
                }
            }

            // Raised after a success, after a refusal, and after a skipped request; it is not
            // raised by stale runs that returned early.
            Changed?.Invoke();
        }

        /// <summary>Put a guarantee against this plan, due by the last installment.</summary>
        private Task PickGuarantee()
        {
            // The last part falls (count−1)×Interval months after the first; 12 parts at interval
            // 2 give 22 months. Without a first date it falls back to S.Today plus one year.
            DateOnly until = first.Value is { } due
                ? due.AddMonths(Math.Max(0, (count - 1) * Interval))
                : S.Today.AddYears(1);
            (CollateralDto item, string text)? picked = GuaranteeDialog.ForPlan(party.Length > 0 ? d.api.plt() + party : d.api.pls(), until);
            // A null result means nothing was picked, and the list is left unchanged.
            if (picked is { } r)
                Add(r.item, r.text);
            return Task.CompletedTask;
        }

        /// <summary>Put a guarantee onto the list, in order. The text is already rendered by the caller.</summary>
        public void Add(CollateralDto dto, string text)
        {
            // The list and the visible rows are appended together, so both keep the order of
            // adding.
            collateral.Add(dto);
            // Cheques and promissory notes get their own glyphs; every other kind shares one.
            string glyph = dto.Kind switch
            {
                CollateralKind.Cheque => d.api.mfa(),
                CollateralKind.PromissoryNote => d.api.nlf(),
                _ => d.api.mku()
            };
            Viewbox icon = Ui.Icon(glyph, Ui.B(d.api.mhq()), 15);
            icon.Margin = new(0, 0, 8, 0);
            DockPanel detail = new();
            DockPanel.SetDock(icon, Dock.Left);
            detail.Children.Add(icon);

            // Declared before the remove lambda so the lambda can capture it; it is assigned
            // below, before the row can be shown or clicked.
            FrameworkElement? row = null;
            Button remove = Lists.Bare(d.api.mkv(), d.api.oyy(), d.api.mbv(), () =>
            {
                // List.Remove drops the first element equal to dto, and the matching row is taken
                // off the panel.
                collateral.Remove(dto);
                collateralList.Children.Remove(row);
                return Task.CompletedTask;
            });
            remove.Width = 26;
            remove.Height = 26;
            // Docking order puts the icon at the left, remove at the far right, the amount just
            // inside it, and the text, added last, filling the middle.
            DockPanel.SetDock(remove, Dock.Right);
            detail.Children.Add(remove);

            // An amount of 0 is a witness, not a security; it shows no figure.
            if (dto.Amount > 0)
            {
                TextBlock amount = new()
                {
                    Text = Fmt.Money(dto.Amount), FontWeight = FontWeights.SemiBold,
                    VerticalAlignment = VerticalAlignment.Center, Margin = new(8, 0, 4, 0)
                };
                DockPanel.SetDock(amount, Dock.Right);
                detail.Children.Add(amount);
            }

            detail.Children.Add(new TextBlock { Text = Fmt.T(text), VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis });
            row = new Border
            {
                Background = Ui.B(d.api.meq()),
                BorderBrush = Ui.B(d.api.mep()), BorderThickness = new(1), CornerRadius = new(4),
                Padding = new(10, 4, 4, 4), Margin = new(0, 0, 0, 5), Child = detail
            };
            collateralList.Children.Add(row);
        }

        /// <summary>The plan as the sale stores it: the down payment as a payment line, the schedule inputs and
        /// the guarantees.</summary>
        public InstallmentPlanDto ToDto()
        {
            // A down payment of zero or less gives no payment line at all.
            long paid = down.Rial;
            IReadOnlyList<PaymentLineDto>? payments = paid <= 0
                ? null
                : [new PaymentLineDto(Ui.Val<PaymentMethod>(method), paid, account.Value, d.api.maq(), null, null, null)];
            // first.Need is used in place of the nullable Value; the guarantees go out as a copy
            // made by ToList, or as null when the list is empty.
            return new InstallmentPlanDto(paid, mode, RateValue, count, first.Need(d.api.plj()), Interval, d.api.maq(),
                payments, collateral.Count == 0 ? null : collateral.ToList());
        }
    }
}
