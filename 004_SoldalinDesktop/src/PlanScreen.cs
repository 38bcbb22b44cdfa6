/*
 * Shows one sales plan, fetched by id, as a screen. Reload sends GetPlan, stores the result in
 * plan and rebuilds the whole tree from it: a document page with header badges, five totals, the
 * instalment table and a payments, collaterals and terms column, plus a side column of action
 * buttons. BuildDocument leaves docGrid and sideBox behind, and WrapDocument rearranges them on
 * every size change. Recording, reversing and cancelling each send a command and then call Reload,
 * so the screen is redrawn from fetched data instead of being patched. The F5 shortcut and the
 * side button run the same payment dialog.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App.Sales;
using Soldalin.App.Verticals;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.Desktop;

// A sales plan on its own screen: the instalments, payments, collaterals and the usual shortcuts in one place.
public sealed class PlanScreen : Screen {
    /// <summary>
    /// Plan id, used for the GetPlan query, the commands sent from this screen and the screen Key.
    /// </summary>
    readonly Guid id;
    /// <summary>
    /// Null until the first Reload finishes, so Heading and the F5 handler check it. PayInstallment
    /// and ReversePayment dereference it with !, because only buttons built after a load or the
    /// null-checked shortcut reach them.
    /// </summary>
    PlanView? plan;
    readonly Grid root = new();
    PaymentView? selectedPayment; // the payment selected in the list — what the reverse button takes
    /// <summary>
    /// Both are set by BuildDocument and replaced on every reload, so WrapDocument always
    /// rearranges the current document.
    /// </summary>
    Grid? docGrid;
    Border? sideBox;

    /// <summary>
    /// Tags payment rows so a click can clear the highlight on its sibling rows only. Collateral
    /// lines in the same panel are also Borders but carry no Uid.
    /// </summary>
    const string PaymentLineUid = "plan-payment";

    public PlanScreen(Guid id) {
        this.id = id;
        Content = root;
        // Re-decides between side-by-side and stacked on every resize.
        SizeChanged += (_, _) => WrapDocument();
        PreviewKeyDown += async (_, e) => {
            // Only the plan.pay shortcut is handled here; every other key passes through
            // untouched.
            if (!Shortcuts.Is(e, "plan.pay", "F5", false)) return;
            var p = plan;
            // The same gate the side pay button uses: an active plan and the permission to record
            // payments.
            if (p is null || p.Status != PlanStatus.Active || !S.Can(Perm.PaymentRecord)) return;
            e.Handled = true;          // before the await, not after it: the column behind the modal mustn't also take the key
            await Ui.Run(PayInstallment);
        };
    }

    /// <summary>
    /// Before the first load the heading is the bare word with no plan number.
    /// </summary>
    public override string Heading => plan is null ? "قرارداد" : "قرارداد " + Fmt.T(plan.Number);
    public override string Key => $"plan:{id}";

    /// <summary>
    /// Maps an instalment state to the status column's badge text and tone. Only Overdue adds the
    /// day count, and any unlisted state falls to the muted pending label.
    /// </summary>
    static (string Text, Tone Tone) StateLabel(InstallmentView i) => i.State switch {
        InstallmentState.Paid => ("پرداخت شده", Tone.Good),
        InstallmentState.Overdue => ("معوق " + Fmt.N(i.DaysLate) + " روز", Tone.Bad),
        InstallmentState.DueToday => ("سررسید", Tone.Warn),
        InstallmentState.PartiallyPaid => ("پرداخت ناقص", Tone.Warn),
        _ => ("در انتظار", Tone.Muted)
    };

    /// <summary>
    /// Maps a payment method to its label and icon, with any unlisted method falling to the last
    /// pair. Online shares the cheque icon.
    /// </summary>
    static (string Label, string Icon) MethodLabel(PaymentMethod method) => method switch {
        PaymentMethod.Cash => ("صندوق", "PhCoinsLight"),
        PaymentMethod.CardPos => ("کارت‌خوان", "PhCreditCardLight"),
        PaymentMethod.BankTransfer => ("سند بانکی", "PhBankLight"),
        PaymentMethod.Cheque => ("چک", "PhReceiptLight"),
        PaymentMethod.Online => ("درگاه آنلاین", "PhReceiptLight"),
        _ => ("واریز حساب", "PhBankLight")
    };

    public override async Task Reload() {
        var p = await S.Send(new GetPlan(id));
        plan = p;
        // The previous selection pointed at payment lines that are about to be discarded.
        selectedPayment = null;
        // The root is rebuilt from scratch: a star column for the document and an auto-width
        // column for the side actions.
        root.Children.Clear();
        root.ColumnDefinitions.Clear();
        root.ColumnDefinitions.Add(new ColumnDefinition());
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var booklet = Sheet(BuildDocument(p));
        booklet.Margin = new Thickness(18, 4, 11, 18);
        root.Children.Add(booklet);

        var side = BuildSide(p);
        Grid.SetColumn(side, 1);
        root.Children.Add(side);
    }

    // Everything about the plan on a wide paper page: the header and totals up top, then the instalments beside the payments.
    DockPanel BuildDocument(PlanView p) {
        // Feeds both the overdue badge count and the due-total card.
        var overdue = p.Installments.Where(i => i.State == InstallmentState.Overdue).ToList();

        var topbar = new StackPanel {
            Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Bottom,
            Margin = new Thickness(14, 0, 0, 6)
        };
        // Any non-active plan gets a badge: Settled shows as completed in the good tone, and every
        // other non-active status shows as cancelled in the muted tone.
        if (p.Status != PlanStatus.Active)
            topbar.Children.Add(Badge(p.Status == PlanStatus.Settled ? "تکمیل شده" : "لغوشده", "PhInfoLight", p.Status == PlanStatus.Settled ? Tone.Good : Tone.Muted));
        if (overdue.Count > 0)
            topbar.Children.Add(Badge(Fmt.N(overdue.Count) + " قسط معوق", "PhWarningLight", Tone.Bad));
        // Tone thresholds: a score of 85 is good, 65 is a warning, 49 is bad.
        topbar.Children.Add(Badge("نمره اعتبار " + Fmt.N(p.CreditScore) + " / ۱۰۰", "PhGaugeLight",
            p.CreditScore >= 80 ? Tone.Good : p.CreditScore >= 50 ? Tone.Warn : Tone.Bad));

        var title = new StackPanel();
        title.Children.Add(Ui.T(Fmt.T($"قرارداد {p.Number}   (فاکتور {p.InvoiceNumber})"), 12, color: Tone.Muted));
        title.Children.Add(Ui.H1(p.PartyName));
        var head = new StackPanel { Orientation = Orientation.Horizontal };
        head.Children.Add(title);
        head.Children.Add(topbar);

        // Counts only overdue instalments. Two overdue ones with 300 and 200 remaining give 500 in
        // red, and none gives 0 in muted ink.
        var payable = overdue.Sum(i => i.Remaining);
        var stats = new UniformGrid { Columns = 5 };
        stats.Children.Add(Stat("جمع بدهی", p.PayableTotal, Ui.InkStrong, false));
        stats.Children.Add(Stat("پرداخت شده", p.TotalPaid, Ui.GoodInk, false));
        stats.Children.Add(Stat("مانده", p.Remaining, Ui.Accent, false));
        stats.Children.Add(Stat("سررسید شده", payable,
            payable > 0 ? Ui.BadInk : Ui.InkMuted, false));
        // The last card passes true so it draws no trailing divider.
        stats.Children.Add(Stat("کارمزد بیمه", p.MarkupAmount, Ui.MarkupInk, true));

        // When Remaining is 0, both the remaining and penalty columns show the paid text, whatever
        // penalty is stored.
        var installments = new Table<InstallmentView>()
            .Col("#", i => Fmt.N(i.Sequence), width: 64, strong: true)
            .Col("سررسید", i => Fmt.Date(i.DueDate), width: 110)
            .Col("وضعیت", i => "", width: 150, badge: StateLabel)
            .Col("مبلغ (" + S.UnitName + ")", i => Fmt.Money(i.Amount), width: 150, number: true)
            .Col("مانده", i => i.Remaining == 0 ? "پرداخت شده" : Fmt.Money(i.Remaining), width: 150, number: true,
                ink: i => i.State == InstallmentState.Overdue ? Tone.Bad : i.Remaining == 0 ? Tone.Muted : Tone.Normal)
            .Col("جریمه", i => i.Remaining == 0 ? "پرداخت شده" : Fmt.Money(i.Penalty), star: true, ink: i => i.Penalty > 0 ? Tone.Bad : Tone.Muted);
        installments.Fill(p.Installments);
        // Preselects the first row with money still owed, i.e. the next instalment to pay. Nothing
        // is selected when every instalment is paid.
        installments.SelectedItem = installments.Items.OfType<Row<InstallmentView>>().FirstOrDefault(r => r.Source.Remaining > 0);

        var payments = new StackPanel { Margin = new Thickness(18, 14, 18, 14) };
        payments.Children.Add(Ui.T("پرداختها", 14, true).Also(t => t.Margin = new Thickness(0, 0, 0, 6)));
        if (p.Payments.Count == 0) payments.Children.Add(Ui.T("پرداختی ثبت نشده است", 12.5, color: Tone.Muted));
        var first = true;
        // Walks payments oldest first so the first flag marks the earliest one.
        foreach (var pay in p.Payments.OrderBy(x => x.Date)) {
            var (method, icon) = MethodLabel(pay.Method);
            // Only the earliest payment can be labelled as the down payment, and only when the
            // plan has one and the amounts match exactly. A down payment of 5,000,000 with a first
            // payment of 5,000,000 gets that label; a first payment of 4,000,000 does not.
            var source = first && p.DownPayment > 0 && pay.Amount == p.DownPayment
                ? "پیش پرداخت " + method
                : pay.IsOnline ? "داخلی" : "دریافت از " + method;
            first = false;
            payments.Children.Add(PayLine(pay, source + (pay.IsReversed ? " – سند بازگشت صادر شده" : ""), icon));
        }
        // The overpayment note appears only for a positive surplus.
        if (p.Overpaid > 0) {
            payments.Children.Add(Ui.T(Fmt.T("مازاد پرداخت " + Fmt.MoneyUnit(p.Overpaid)), 12.5, color: Tone.Warn)
                .Also(t => t.Margin = new Thickness(0, 6, 0, 0)));
        }

        if (p.Collaterals.Count > 0) {
            payments.Children.Add(Ui.T("تامین و تضمین", 14, true)
                .Also(t => t.Margin = new Thickness(0, 16, 0, 6)));
            foreach (var c in p.Collaterals) {
                // Cheques and promissory notes both read ChequeNumber. Other kinds show their
                // description, or the generic guarantee word when it is empty.
                var (detail, icon) = c.Kind switch {
                    CollateralKind.Cheque => ("پشت چک " + c.ChequeNumber, "PhReceiptLight"),
                    CollateralKind.PromissoryNote => ("سفته " + c.ChequeNumber, "PhReceiptLight"),
                    CollateralKind.Guarantor => ("کفیل: " + c.GuarantorName, "PhPersonLight"),
                    _ => (c.Description.Length > 0 ? c.Description : "ضمانت", "PhShieldCheckLight")
                };
                // A zero amount leaves the right side blank rather than printing 0.
                var amountBlock = Ui.T(c.Amount == 0 ? "" : Fmt.Money(c.Amount), 12.5, true);
                var row = new DockPanel();
                DockPanel.SetDock(amountBlock, Dock.Right);
                row.Children.Add(amountBlock);
                row.Children.Add(Ui.IconText(icon, detail, Ui.B(Ui.Accent), 14));
                // The tooltip carries the whole description; an empty one switches it off rather than showing an empty bubble.
                var line = new Border {
                    BorderBrush = Ui.B(Ui.Line), BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(4),
                    Padding = new Thickness(12, 9, 12, 9), Margin = new Thickness(0, 0, 0, 6),
                    Child = row, ToolTip = c.Description.Length > 0 ? Fmt.T(c.Description) : null
                };
                payments.Children.Add(line);
            }
        }
        payments.Children.Add(Ui.T("سایر پرداختها", 14, true).Also(t => t.Margin = new Thickness(0, 16, 0, 6)));

        // Picks the markup wording from the plan's mode; any unlisted mode falls to the last text.
        var markupTerms = p.MarkupMode switch {
            MarkupMode.None => "بدون کارمزد",
            MarkupMode.FixedAmount => "مجموع " + Fmt.MoneyUnit(p.MarkupAmount),
            MarkupMode.MonthlyPercent => "کارمزد " + Fmt.Pct(p.MarkupRate) + " درصد سالانه از اصل دارائی",
            _ => "درصد سرمایه گذاری کل " + Fmt.Pct(p.MarkupRate)
        };
        var terms = new[] {
            "پیش پرداخت " + Fmt.MoneyUnit(p.DownPayment) + " · " + markupTerms,
            Fmt.N(p.Count) + " قسط " + (p.IntervalMonths == 1 ? "ماهیانه" : "هر " + Fmt.N(p.IntervalMonths) + " ماه") + " از " + Fmt.Date(p.FirstDueDate),
            p.Notes
        };
        // Empty entries are skipped, so a plan without notes shows just the two terms lines.
        foreach (var box in terms.Where(t => t.Length > 0))
            payments.Children.Add(Ui.T(box, 12.5, color: Tone.Muted, wrap: true).Also(t => t.Margin = new Thickness(0, 0, 0, 4)));

        // A 2x2 grid whose first row takes the remaining height. The second row and the 360-wide
        // column each hold the payments box, depending on the layout WrapDocument picks.
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition());
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(360) });
        grid.RowDefinitions.Add(new RowDefinition());
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        // The split resizes with the window (see WrapDocument): side by side while there's room, the payments under the grid once there isn't.
        docGrid = grid;
        // The table sits in the default cell (0,0) in both layouts.
        grid.Children.Add(installments);

        sideBox = new Border { BorderBrush = Ui.B(Ui.Line), Child = Ui.Scroll(payments) };
        grid.Children.Add(sideBox);
        // Runs once here so the first paint already matches the current width.
        WrapDocument();

        var page = new DockPanel();
        // The header and stats bands dock to the top, and the grid added last fills what remains.
        foreach (var band in new UIElement[] {
            new Border { Padding = new Thickness(22, 12, 22, 12), BorderBrush = Ui.B(Ui.Accent), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = head },
            new Border { BorderBrush = Ui.B(Ui.Line), BorderThickness = new Thickness(0, 0, 0, 1), Child = stats }
        }) {
            DockPanel.SetDock(band, Dock.Top);
            page.Children.Add(band);
        }
        page.Children.Add(grid);
        return page;
    }

    void WrapDocument() {
        if (docGrid is null || sideBox is null) return; // the document is still loading on first show
        // wrap is true for the side-by-side layout. Width 0 (not yet measured) or 1300 and above
        // keeps the payments in column 1. At 1200 the column collapses to 0, the box moves under
        // the table in row 1 with a top border, and it is capped at 260 high.
        var wrap = ActualWidth == 0 || ActualWidth >= 1300;
        docGrid.ColumnDefinitions[1].Width = wrap ? new GridLength(360) : new GridLength(0);
        // Keeps the table row star-sized so it takes the remaining height in both layouts.
        docGrid.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);
        Grid.SetColumn(sideBox, wrap ? 1 : 0);
        Grid.SetRow(sideBox, wrap ? 0 : 1);
        sideBox.BorderThickness = wrap ? new Thickness(1, 0, 0, 0) : new Thickness(0, 1, 0, 0);
        sideBox.MaxHeight = wrap ? double.PositiveInfinity : 260;
    }

    /// <summary>
    /// Normal and any unlisted tone fall back to the muted colours. The cast relies on IconText
    /// putting its TextBlock at child index 1.
    /// </summary>
    static Border Badge(string text, string icon, Tone tone) {
        var (fill, ink) = tone switch {
            Tone.Good => (Ui.GoodFill, Ui.GoodInk),
            Tone.Warn => (Ui.WarnFill, Ui.WarnInk),
            Tone.Bad => (Ui.BadFill, Ui.BadInk),
            _ => (Ui.MutedFill, Ui.InkMuted)
        };
        return new Border {
            Background = Ui.B(fill), BorderBrush = Ui.B(ink), BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(4),
            Padding = new Thickness(8, 3, 8, 3), Margin = new Thickness(0, 0, 8, 0),
            Child = Ui.IconText(icon, text, Ui.B(ink), 13).Also(s => ((TextBlock)s.Children[1]).FontWeight = FontWeights.SemiBold)
        };
    }

    // A stat card: a dotted divider on its trailing side, the value sized down to fit.
    static Border Stat(string name, long amount, string ink, bool last = false) => new() {
        Padding = new Thickness(22, 10, 22, 12), BorderBrush = new DrawingBrush {
            Viewport = new Rect(0, 0, 8, 8), ViewportUnits = BrushMappingMode.Absolute, TileMode = TileMode.Tile,
            Drawing = new GeometryDrawing(Ui.B(Ui.Line), null, new RectangleGeometry(new Rect(0, 0, 4, 4)))
        },
        BorderThickness = new Thickness(0, 0, last ? 0 : 1, 0),
        Child = new StackPanel {
            Children = {
                Ui.T(name, 12.5, color: Tone.Muted),
                new Viewbox {
                    StretchDirection = StretchDirection.DownOnly, HorizontalAlignment = HorizontalAlignment.Left,
                    Margin = new Thickness(0, 4, 0, 0),
                    Child = new TextBlock { Text = Fmt.Money(amount), FontSize = 20, FontWeight = FontWeights.Bold, Foreground = Ui.B(ink) }
                }
            }
        }
    };

    Border PayLine(PaymentView pay, string source, string icon) {
        // The amount shown includes the payment's penalty.
        var amount = new TextBlock { Text = Fmt.Money(pay.Amount + pay.Penalty), FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center };
        var date = Ui.T(Fmt.Date(pay.Date), 12, color: Tone.Muted);
        var sources = new TextBlock { Text = Fmt.T(source), TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0) };
        // Reversed payments are struck through and muted. They also get no hand cursor and no
        // click handler below, so they can never be selected for reversal.
        if (pay.IsReversed) foreach (var t in new[] { amount, date, sources }) { t.TextDecorations = TextDecorations.Strikethrough; t.Foreground = Ui.B(Ui.InkMuted); }

        var row = new DockPanel();
        DockPanel.SetDock(amount, Dock.Right);
        row.Children.Add(amount);
        DockPanel.SetDock(date, Dock.Left);
        row.Children.Add(date);
        row.Children.Add(new StackPanel {
            Orientation = Orientation.Horizontal,
            Children = { Ui.Icon(icon, Ui.Ink(pay.IsReversed ? Tone.Muted : Tone.Normal), 14).Also(i => i.Margin = new Thickness(10, 0, 0, 0)), sources }
        });

        var line = new Border {
            Padding = new Thickness(6, 8, 6, 8), BorderBrush = Ui.B(Ui.GridRule), BorderThickness = new Thickness(0, 0, 0, 1),
            Child = row,
            Background = Brushes.Transparent, Cursor = pay.IsReversed ? null : Cursors.Hand, Uid = PaymentLineUid
        };
        // The tooltip shows the tracking reference and is set only when a reference exists.
        if (pay.Reference.Length > 0) line.ToolTip = Fmt.T("کد پیگیری: " + pay.Reference);
        // A click makes this payment the one the reverse button takes and moves the highlight to
        // this line.
        if (!pay.IsReversed) line.MouseLeftButtonUp += (_, _) => {
            selectedPayment = pay;
            // Clears every sibling payment line first, so only one is highlighted at a time.
            foreach (var other in ((Panel)line.Parent).Children.OfType<Border>().Where(b => b.Uid == PaymentLineUid)) other.Background = Brushes.Transparent;
            line.Background = Ui.B(Ui.Surface);
        };
        return line;
    }

    ScrollViewer BuildSide(PlanView p) {
        var permitted = S.Can(Perm.PaymentRecord);
        var editable = p.Status == PlanStatus.Active;

        var panel = new StackPanel { Width = 300 };

        // Both flags are plain bools, so the combined test is true only for an active plan with
        // payment permission.
        if (editable & permitted) {
            var overdue = p.Installments.Where(i => i.State == InstallmentState.Overdue).ToList();
            var next = p.Installments.FirstOrDefault(i => i.Remaining > 0);
            // Overdue instalments take priority: for example, "2 overdue · 500". Otherwise the
            // summary names the next unpaid instalment, and it is empty once everything is paid.
            var summary = overdue.Count <= 0
                ? next is null ? "" : $"پرداخت قسط {Fmt.N(next.Sequence)} · {Fmt.Date(next.DueDate)} — {Fmt.Money(next.Remaining)}"
                : Fmt.N(overdue.Count) + " قسط معوق · " + Fmt.Money(overdue.Sum(i => i.Remaining));

            var key = new TextBlock {
                Text = Shortcuts.Label("plan.pay", "F5"), FontWeight = FontWeights.Bold, FontSize = 11,
                Foreground = Ui.B(Ui.WhiteOnAccent), FlowDirection = FlowDirection.LeftToRight
            };
            // Forces Latin digits in the left-to-right shortcut label, unlike the surrounding
            // Persian text.
            NumberSubstitution.SetSubstitution(key, NumberSubstitutionMethod.European);
            var top = new DockPanel();
            DockPanel.SetDock(key, Dock.Right);
            top.Children.Add(key);
            top.Children.Add(new TextBlock { Text = "ثبت پرداخت", FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Foreground = Ui.B(Ui.WhiteOnAccent) });

            // Built with empty text because its content is replaced right after by the two-line
            // stack.
            var pay = Ui.Btn("", PayInstallment, Ui.Mock);
            pay.Content = new StackPanel {
                Children = {
                    top,
                    new TextBlock { Text = Fmt.T(summary), FontSize = 12.5, Foreground = Ui.B(Ui.WhiteOnAccent), Margin = new Thickness(0, 6, 0, 0) }
                }
            };
            pay.Background = Ui.B(Tone.Primary);
            pay.BorderBrush = Ui.B(Tone.Primary);
            pay.HorizontalAlignment = HorizontalAlignment.Stretch;
            pay.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            pay.Padding = new Thickness(18, 14, 18, 14);
            pay.Margin = new Thickness(0, 0, 0, 14);
            pay.Uid = "plan-pay";
            panel.Children.Add(pay);
        }

        AddButton("نمایش کاربرگ", "PhPrintLight", () => Printing.Booklet(p));

        // The reminder needs an active plan, payment and reminder permissions, and a mobile
        // number. It does not reload, since the plan data is unchanged on screen.
        if (editable & permitted && S.Has(Perm.PlanRemind) && p.PartyMobile.Length > 0)
            AddButton("صورتحسابهای باز برای پیامک", "PhPhoneLight", async () => {
                await S.Send(new SendPlanReminder(id));
                Dialogs.Info(Fmt.T("برای " + p.PartyName + " پیام یادآوری برای ارسال گذاشته شد"));
            });

        // Offered only while at least one payment is still unreversed.
        if (permitted) {
            if (p.Payments.Any(x => !x.IsReversed))
                AddButton("برگشت", "PhArrowCounterClockwiseLight", ReversePayment);
        }

        // A synchronous action, so it returns a completed task to fit the Func<Task> signature.
        AddButton("فاکتور و پرداختها", "PhReceiptLight", () => {
            S.Shell.Open(new InvoiceScreen(null, p.InvoiceId, null));
            return Task.CompletedTask;
        });

        // Cancelling asks for confirmation, sends the command and reloads, and the plan then shows
        // as no longer active. Passing true colours its icon with the primary tone.
        if (editable & permitted)
            AddButton("ابطال تنظیمپذیر", "PhProhibitInsetLight", async () => {
                if (!Dialogs.Confirm("این عمل برگشت‌ناپذیر است.")) return;
                await S.Send(new CancelPlan(id));
                await Reload();
            }, true);

        // Collapsed, not hidden, when the hints permission is missing, so it takes no space.
        panel.Children.Add(new TextBlock {
            Text = "F5 ثبت پرداخت", FontSize = 12, Foreground = Ui.B(Ui.HintInk), TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(2, 10, 2, 0), Visibility = S.Has(Perm.Hints) ? Visibility.Visible : Visibility.Collapsed
        });
        return Ui.Scroll(panel).Also(s => s.Margin = new Thickness(11, 4, 18, 18));

        // Closes over panel, so buttons appear in the order they are added above.
        void AddButton(string content, string icon, Func<Task> onClick, bool primary = false) {
            var b = Ui.Btn("", onClick, Ui.Mock);
            b.Content = Ui.IconText(icon, content, primary ? Ui.B(Tone.Primary) : Ui.B(Ui.IconInk), 16)
                .Also(s => ((TextBlock)s.Children[1]).FontWeight = FontWeights.Bold);
            b.Background = Ui.B(Ui.ButtonFill);
            b.BorderBrush = Ui.B(Ui.ButtonLine);
            b.HorizontalAlignment = HorizontalAlignment.Stretch;
            b.HorizontalContentAlignment = HorizontalAlignment.Right;
            b.MinHeight = 44;
            b.Margin = new Thickness(0, 0, 0, 10);
            b.Padding = new Thickness(14, 0, 14, 0);
            panel.Children.Add(b);
        }
    }

    async Task PayInstallment() {
        // When nothing is owed this is null. The dialog then opens with zero defaults and an empty
        // title.
        var instalment = plan!.Installments.FirstOrDefault(i => i.Remaining > 0);
        var date = new JalaliDateBox(null, false);
        // Prefills the late penalty of the instalment being paid.
        var mark = new AmountBox(instalment?.Penalty ?? 0);
        var rows = new PaymentLines(true, instalment?.Remaining ?? 0);
        var body = Ui.V(10,
            Ui.T(instalment is null ? "" : "پرداخت قسط " + Fmt.N(instalment.Sequence) + " تاریخ " + Fmt.Date(instalment.DueDate), 13.5, true),
            Ui.Form(2, ("تاریخ پرداخت", date), ("جریمه دیرکرد (" + S.UnitName + ")", mark)),
            Ui.H2("مبلغ"),
            rows,
            Ui.Note("آئین‌نامه مالی کشور", Tone.Muted));
        // Returns without reloading when the form is not completed.
        if (!Dialogs.Form("ثبت پرداخت", body, async () => {
                var lines = rows.Read();
                // The entered lines cover both principal and penalty. Lines totalling 1,200,000
                // with a 200,000 penalty send 1,000,000 as the instalment amount and 200,000 as
                // the penalty.
                await S.Send(new RecordInstallmentPayment(id, date.Need("تاریخ پرداخت"),
                    lines.Sum(l => l.Amount) - mark.Rial, mark.Rial, lines));
            }, 860, Ui.IndigoAccent, false))
            return;
        await Reload();
    }

    async Task ReversePayment() {
        // Takes the clicked payment if there is one, otherwise the most recent unreversed payment.
        // It throws a DomainException when none remains.
        var target = selectedPayment
            ?? plan!.Payments.Where(x => !x.IsReversed).OrderByDescending(x => x.Date).FirstOrDefault()
            ?? throw new DomainException("بر گردهٴ این قرارداد پرداختی ثبت نشده", "plan.payment");
        // The confirmation quotes the payment amount without its penalty, together with its date.
        if (!Dialogs.Confirm(Fmt.T($"پرداخت {Fmt.Money(target.Amount)} {S.UnitName} به تاریخ {Fmt.Date(target.Date)} برگشت بخورد؟"))) return;
        await S.Send(new ReverseInstallmentPayment(target.Id));
        await Reload();
    }
}
