/*
 * Builds and runs a dialog that posts an invoice in one of up to three ways: paid now through
 * payment lines, left due on a chosen date, or split into an installment plan. The plan option
 * appears only for sales when the user holds Cap.WriteSales. The public Show creates a Builder,
 * whose constructor builds the pane for each mode and the confirm button; Builder.Show then
 * assembles the window, wires the keyboard shortcuts and the load-time queries, selects the
 * starting tab and displays it. Any change in the payment lines or the plan calls Refresh, which
 * rewrites the footer summary and enables or disables Confirm. Submit sends one PostInvoice
 * command carrying only the data for the selected mode, and Show reports whether that send
 * completed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using static Soldalin.Desktop.Fmt;

namespace Soldalin.Desktop;

/// <summary>
/// Posts an invoice: paid now, due on a date, or split into an installment plan.
/// </summary>
public static class PostDialog
{
    /// <summary>
    /// Returns the Builder's Posted flag, which is true only when Submit's send finished. The
    /// initial argument names the tab to open on, and falls back to "now" when no such tab is
    /// offered.
    /// </summary>
    public static bool Show(InvoiceView invoice, bool moneyIn, string initial = "now")
        => new Builder(invoice, moneyIn, initial).Show();

    private sealed class Builder
    {
        private readonly InvoiceView Invoice;
        /// <summary>
        /// Payment lines seeded with the invoice total. Their Changed event drives Refresh, and
        /// LoadPaidBackAsync later lowers their due amount once trade-ins are known.
        /// </summary>
        private readonly PaymentLines Money;
        /// <summary>
        /// Null unless the invoice is a sale and the user holds Cap.WriteSales. The "plan" paths
        /// dereference it with ! because the plan tab is only added when it is set.
        /// </summary>
        private readonly PlanForm.Editor? Plan;
        private readonly JalaliDateBox When;
        /// <summary>
        /// Text beside the warning icon in the due-date pane. It starts without risk figures and is
        /// rewritten once the party's risk loads.
        /// </summary>
        private readonly TextBlock Analysis = new()
        {
            TextWrapping = TextWrapping.Wrap, LineHeight = 22, VerticalAlignment = VerticalAlignment.Center,
            Foreground = Ui.B(Th.Warn),
        };
        /// <summary>
        /// Box around Analysis that turns to the negative wash when the sale would take the party
        /// over its credit limit.
        /// </summary>
        private readonly Border DueBox;
        /// <summary>
        /// Hosts the body of the selected tab; Select swaps its content.
        /// </summary>
        private readonly ContentControl Pane = new();

        private readonly List<Tab> Tabs = [];
        /// <summary>
        /// Key of the selected tab: "due", "now" or "plan". Refresh and Submit treat any value
        /// other than "now" and "plan" as the due-date mode.
        /// </summary>
        private string Mode;
        private readonly Border Footer = new() { Padding = new(24, 12, 24, 12) };
        private readonly TextBlock Caption = new() { FontSize = 12, Foreground = Ui.B(Th.InkMuted) };
        private readonly TextBlock Amount = new() { FontSize = 16, FontWeight = FontWeights.Bold, Uid = "post-due-amount" };
        private readonly ContentControl DueIcon = new() { VerticalAlignment = VerticalAlignment.Center, Margin = new(0, 0, 14, 0) };
        /// <summary>
        /// Note under the header total. It stays collapsed until LoadPaidBackAsync finds credited
        /// trade-ins.
        /// </summary>
        private readonly TextBlock Shortcut = new()
            { FontSize = 12, Foreground = Ui.B(Th.Warn), Visibility = Visibility.Collapsed, Uid = "post-taken-back" };
        private readonly Button Confirm;
        /// <summary>
        /// Set by Show so that Submit can close the window after posting.
        /// </summary>
        private Window? Window;
        /// <summary>
        /// Set only after the PostInvoice send returns without throwing.
        /// </summary>
        private bool Posted;
        /// <summary>
        /// Sum of trade-in amounts credited to this sale; zero until LoadPaidBackAsync runs.
        /// Example: a total of 1,000,000 with 250,000 credited gives a Payable of 750,000.
        /// </summary>
        private long Back;

        /// <summary>What the customer still owes once trade-ins already credited are taken off.</summary>
        private long Payable => Invoice.Total - Back;

        public Builder(InvoiceView invoice, bool moneyIn, string initial)
        {
            Invoice = invoice;
            Money = new(moneyIn, invoice.Total);
            Money.Changed += Refresh;
            Plan = invoice.Kind == InvoiceKind.Sale && S.Has(Cap.WriteSales)
                ? new PlanForm.Editor(invoice.Total, invoice.PartyName) : null;
            if (Plan != null) Plan.Changed += Refresh;
            When = new(invoice.DueDate, true) { Width = 220, HorizontalAlignment = HorizontalAlignment.Left };
            DueBox = new()
            {
                Background = Ui.B(Th.SurfaceHover), Padding = new(14, 12, 14, 12),
                Margin = new(0, 0, 0, 12), Child = new DockPanel
                {
                    Children =
                    {
                        Ui.Icon("ph-warning-circle", Ui.B(Th.Warn), 16).Also(i =>
                        {
                            i.Margin = new(0, 0, 10, 0);
                            DockPanel.SetDock(i, Dock.Left);
                        }),
                        Analysis,
                    },
                },
            };
            // The party's risk is not known yet, so this first text says only who owes whom;
            // LoadRiskAsync replaces it.
            Analysis.Text = Analyse(null);
            var due = new StackPanel
            {
                MaxWidth = 640, HorizontalAlignment = HorizontalAlignment.Left,
                Children =
                {
                    DueBox,
                    new TextBlock { Text = "post.due-date.label", FontSize = 12, Foreground = Ui.B(Th.InkMuted), Margin = new(0, 0, 0, 5) },
                    When,
                },
            };

            // The order of adding fixes the Alt+1/2/3 shortcuts: due is index 0, now is index 1,
            // and plan is index 2 when present.
            Tabs.Add(TabFor("due", "ph-calendar-blank", "post.due-date.summary", "post.due-date.help", due));
            Tabs.Add(TabFor("now", "ph-money", moneyIn ? "post.cash.text" : "post.cash.drawer", "post.now.help", Money));
            if (Plan != null)
            {
                Tabs.Add(TabFor("plan", "ph-list-numbers", "plan.summary", "plan.help", Plan.Root));
            }
            // Falls back to "now" when initial names a tab that was not added, such as "plan" for
            // a purchase or for a user without Cap.WriteSales.
            Mode = Tabs.Any(t => t.Mode == initial) ? initial : "now";

            var confirmContent = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Children =
                {
                    new TextBlock { Text = "post.take-money.visible", FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
                        FontSize = 18, Foreground = Ui.B(Th.InkSecond), VerticalAlignment = VerticalAlignment.Center },
                    Lists.Key(Shortcuts.Label("menu.compat.mis", "menu.compat.mut"), Th.InkSecond).Also(
                        k => k.Margin = new(10, 0, 0, 0)),
                },
            };
            // Submit is the click handler. The content is then replaced with a label and the key
            // of the same shortcut that the window's key handler checks.
            Confirm = Ui.Btn("common.confirm", Submit, "common.confirm-trm");
            Confirm.Content = confirmContent;
            Confirm.Background = Ui.B(Th.Accent); Confirm.BorderBrush = Ui.B(Th.Accent);
            Confirm.MinHeight = 38; Confirm.Padding = new(18, 0, 18, 0); Confirm.Margin = new(0);
        }

        /// <summary>
        /// A tab's button: an icon, the title, and the key that selects it. Clicking it selects the tab.
        /// </summary>
        private Tab TabFor(string mode, string icon, string title, string key, UIElement body)
        {
            var words = new TextBlock
            {
                Text = title, VerticalAlignment = VerticalAlignment.Center,
            };
            var button = new Button
            {
                Template = Lists.Rounded(0), Content = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Children =
                    {
                        Ui.Icon(icon, Ui.B(Th.InkFaint), 15).Also(i => i.Margin = new(0, 0, 8, 0)),
                        words,
                        Lists.Key(key, Th.InkMuted).Also(k => k.Margin = new(8, 0, 0, 0)),
                    },
                },
                Height = 44, Padding = new(18, 0, 18, 0),
                Background = Brushes.Transparent, BorderBrush = Ui.B(Th.LineStrong),
                Focusable = false, Cursor = Cursors.Hand, Uid = "post-mode-" + mode,
            };
            button.Click += (_, _) => Select(mode);
            return new(mode, button, words, body);
        }

        /// <summary>
        /// Gives the chosen tab a 3-unit bottom border and a bold, dark title, and clears that
        /// styling from the rest. It puts the chosen tab's body into Pane, then calls Refresh so
        /// the footer matches the new mode. A mode that matches no tab leaves Pane's old content in
        /// place.
        /// </summary>
        private void Select(string mode)
        {
            Mode = mode;
            foreach (var tab in Tabs)
            {
                var on = tab.Mode == mode;
                tab.Button.BorderThickness = new(0, 0, 0, on ? 3 : 0);
                tab.Words.FontWeight = on ? FontWeights.Bold : FontWeights.Normal;
                tab.Words.Foreground = Ui.B(on ? Th.Ink : Th.InkMuted);
                if (on) Pane.Content = tab.Pane;
            }
            Refresh();
        }

        /// <summary>
        /// Joins text keys around the party name by invoice kind and passes the whole string to
        /// Fmt.T. With a risk, it appends the balance plus the full invoice total. For example, a
        /// balance of 400,000 and a total of 300,000 show 700,000. The limit is appended only when
        /// it is above zero.
        /// </summary>
        private string Analyse(PartyRisk? risk)
        {
            var who = Invoice.PartyName;
            var text = Invoice.Kind switch
            {
                InvoiceKind.Sale => "post.analysis" + who + "post.analysis-owns-for-1",
                InvoiceKind.SaleReturn => "post.analysis-returns-to" + who + "post.analysis-for-credit.",
                InvoiceKind.Purchase => "post.analysis-owes" + who + "post.analysis-for-2",
                _ => "post.analysis-returns-3" + who + "post.analysis-for-2",
            };
            if (risk != null)
            {
                text += "post.analysis-will-owe"
                    + Fmt.Money(risk.Balance + Invoice.Total);
                if (risk.CreditLimit > 0)
                    text += "post.analysis-of-limit"
                        + Fmt.Money(risk.CreditLimit);
            }
            return Fmt.T(text);
        }

        /// <summary>
        /// Sets the caption, amount, colour and icon for the selected mode. It also sets the flag
        /// that enables Confirm.
        /// </summary>
        private void Refresh()
        {
            string words, icon, ink, fill;
            long amount;
            var ok = true;
            switch (Mode)
            {
                case "now":
                    // A positive value means short, zero means paid in full, and a negative value
                    // means change. Example: Payable 750,000 and lines totalling 800,000 give
                    // -50,000, so the footer shows 50,000 as change in the negative colour and
                    // Confirm is disabled.
                    var left = Payable - Money.Total;
                    (words, icon, ink, fill) = left switch
                    {
                        0 => ("post.paid-in-full.text", "ph-check-circle", Th.Profit, Th.ProfitWash),
                        < 0 => ("post.change.column", "ph-warning-circle", Th.Negative, Th.NegativeWash),
                        _ => ("post.short.text", "ph-clock", Th.Warn, Th.SurfaceHover),
                    };
                    amount = Math.Abs(left);
                    // Taking more than is owed cannot be confirmed.
                    ok = left >= 0;
                    break;
                case "plan":
                    // An interval of 1 uses the shorter wording; otherwise the interval in days
                    // goes into the text. The amount shown is the per-installment Plan.Each, not
                    // the total.
                    words = Plan!.Interval == 1
                        ? Fmt.N(Plan.Count) + "post.payment-s-of.visible"
                        : Fmt.N(Plan.Count) + "post.payment-every.text" + Fmt.N(Plan.Interval) + "post.day-s-of.text";
                    amount = Plan.Each;
                    fill = Th.Border;
                    ink = Th.Ink;
                    icon = "ph-list-numbers";
                    break;
                // Due-date mode shows the invoice total.
                default:
                    amount = Invoice.Total;
                    fill = Th.SurfaceHover;
                    ink = Th.Warn;
                    icon = "ph-calendar-blank";
                    words = "post.still-to-pay.text";
                    break;
            }
            Caption.Text = words;
            Amount.Text = Fmt.Money(amount);
            Amount.Foreground = Ui.B(ink);
            DueIcon.Content = Ui.Icon(icon, Ui.B(ink), 18);
            Footer.Background = Ui.B(fill);
            // Only an overpayment in "now" mode clears ok, so the other modes always leave Confirm
            // enabled. A disabled Confirm is also dimmed.
            Confirm.IsEnabled = ok;
            Confirm.Opacity = ok ? 1 : 0.45;
        }

        /// <summary>
        /// Builds PostInvoice with exactly one of payment lines, plan or due date set, chosen by
        /// Mode.
        /// </summary>
        private async Task Submit()
        {
            switch (Mode)
            {
                case "now":
                    // Repeats the overpayment rule that Refresh applies to the button, and throws
                    // a DomainException before anything is sent.
                    if (Money.Total > Payable)
                        throw new DomainException("post.post.overpayment", "post.post.payment");
                    await S.Send(new PostInvoice(Invoice.Id, Money.Read(), null, null));
                    break;
                case "plan":
                    await S.Send(new PostInvoice(Invoice.Id, null, Plan!.ToDto(), null));
                    break;
                default:
                    await S.Send(new PostInvoice(Invoice.Id, null, null, When.Value));
                    break;
            }
            // If the send throws, this line is not reached, so Posted stays false and the window
            // stays open.
            Posted = true; Window?.Close();
        }

        /// <summary>
        /// For a sale, shows what the customer will owe afterwards, and warns when that goes over their credit limit.
        /// </summary>
        private async Task LoadRiskAsync()
        {
            // Only sales have a risk check. A DomainException from the query is swallowed, which
            // leaves the plain analysis text in place.
            if (Invoice.Kind != InvoiceKind.Sale) return;
            try
            {
                var risk = await S.Send(new GetPartyRisk(Invoice.PartyId));
                Analysis.Text = Analyse(risk);
                // The check is strict: it compares the balance plus the full invoice total with
                // the limit, and a limit of zero is skipped. Example: a limit of 1,000,000, a
                // balance of 800,000 and a total of 300,000 give 1,100,000, which turns the box
                // red.
                if (risk.CreditLimit > 0 && risk.Balance + Invoice.Total > risk.CreditLimit)
                {
                    DueBox.Background = Ui.B(Th.NegativeWash);
                    Analysis.Foreground = Ui.B(Th.Negative);
                    Analysis.Text += "post.analysis-over-limit-no";
                }
                Plan?.Risk(risk);
            }
            catch (DomainException) { }
        }

        /// <summary>
        /// Trade-ins already credited against a sale lower what is still to be paid.
        /// </summary>
        private async Task LoadPaidBackAsync()
        {
            // Requires a sale and Cap.ReadInventory. Errors from the trade-in query are not caught
            // here.
            if (Invoice.Kind != InvoiceKind.Sale || !S.Has(Cap.ReadInventory)) return;
            var back = await S.Send(new ListTradeIns(Invoice.Id));
            Back = back.Sum(t => t.Amount);
            // With nothing credited, the payment lines, footer and header note are left as built.
            if (Back == 0) return;
            Shortcut.Text = Fmt.T("post.paid-back-note.text" + Fmt.MoneyUnit(Back) + "post.paid-back-to-date.text" + Fmt.MoneyUnit(Payable));
            Shortcut.Visibility = Visibility.Visible;
            // Lowers both the due amount and the first payment line to Payable. Refresh then
            // recomputes the footer's shortfall against the reduced amount.
            Money.Due = Payable;
            Money.SetFirstAmount(Payable);
            Refresh();
        }

        public bool Show()
        {
            // The window is created with an empty Border and given its real content further down.
            // Its height is capped at 720 or 94% of the work area, whichever is smaller.
            var window = Window = Ui.Win("post.take-payment.text", new Border(), 1040, 720);
            window.Height = Math.Min(720, SystemParameters.WorkArea.Height * 0.94);

            // Header: which invoice and for whom on one side, what is due on the other.
            var meta = new StackPanel
            {
                VerticalAlignment = VerticalAlignment.Center,
                Children =
                {
                    new TextBlock { Text = Fmt.T(Invoice.Kind.Title() + "post.i-ehe-1" + Invoice.Number + "post.for.visible" + Invoice.PartyName),
                        FontSize = 12, Foreground = Ui.B(Th.InkMuted) },
                    new TextBlock { Text = "post.take-payment.text", FontFamily = Ui.Display,
                        FontWeight = Ui.DisplayWeight, FontSize = 26, Foreground = Ui.B(Th.Ink) },
                },
            };
            var dueAmount = new TextBlock { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 28,
                Foreground = Ui.B(Th.Ink), Uid = "post-due-total" };
            // The header always shows the full invoice total; the trade-in note under it shows the
            // reduced amount.
            dueAmount.Inlines.Add(new Run(Fmt.Money(Invoice.Total)));
            var gap = dueAmount.Inlines;
            gap.Add(new Run("post.i-ehe-1" + S.UnitName) { FontFamily = Ui.Font, FontWeight = FontWeights.Normal,
                FontSize = 12, Foreground = Ui.B(Th.InkMuted) });
            var due = new StackPanel
            {
                VerticalAlignment = VerticalAlignment.Center,
                Children =
                {
                    new TextBlock { Text = "post.due.visible", FontSize = 12, Foreground = Ui.B(Th.InkMuted) },
                    dueAmount,
                    Shortcut,
                },
            };
            // With due docked right and added first, meta fills the rest of the header.
            DockPanel.SetDock(due, Dock.Right);
            var header = new Border
            {
                Padding = new(24, 16, 24, 16), BorderBrush = Ui.B(Th.InkFaint), BorderThickness = new(0, 0, 0, 1.5),
                Child = new DockPanel { Children = { due, meta } },
            };

            var type = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (var tab in Tabs) type.Children.Add(tab.Button);
            var tabs = new Border { Padding = new(24, 0, 24, 0),
                BorderBrush = Ui.B(Th.BorderOnDark), BorderThickness = new(0, 0, 0, 1), Child = type };
            var container = new Border { Padding = new(24, 16, 24, 16), Child = Pane };
            var scroll = Ui.Scroll(container);

            var cancel = Ui.Btn("common.confirm", null, "common.confirm-trm");
            cancel.Content = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Children =
                {
                    new TextBlock { Text = "post.cancel.text", FontWeight = FontWeights.SemiBold, VerticalAlignment = VerticalAlignment.Center },
                    Lists.Key(Shortcuts.Label("menu.compat.esc", "menu.compat.esc-alt"), Th.InkMuted).Also(
                        k => k.Margin = new(8, 0, 0, 0)),
                },
            };
            cancel.MinHeight = 38; cancel.Padding = new(14, 0, 14, 0); cancel.Margin = new(0, 0, 10, 0);
            cancel.IsCancel = true;
            // Closing here skips Submit, so Posted stays false.
            cancel.Click += (_, _) => window.Close();
            var buttons = new StackPanel
            {
                Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center,
                Children = { cancel, Confirm },
            };
            var totals = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Children = { Caption, Amount } };
            DockPanel.SetDock(buttons, Dock.Right);
            DockPanel.SetDock(DueIcon, Dock.Left);
            Footer.Child = new DockPanel
            {
                Children = { buttons, DueIcon, totals },
            };

            window.Content = Ui.Layout(new StackPanel
            {
                Children = { header, tabs },
            }, scroll, new Grid { Children = { Footer, Lists.Dashed().Also(l => l.VerticalAlignment = VerticalAlignment.Top) } });
            window.PreviewKeyDown += async (_, e) =>
            {
                // Alt combinations arrive as Key.System, with the real key in SystemKey.
                var key = e.Key == Key.System ? e.SystemKey : e.Key;
                // True only when Alt is the sole modifier held.
                var shift = Keyboard.Modifiers == ModifierKeys.Alt;
                // Alt with 1, 2 or 3 (top row or keypad) picks a tab; the confirm shortcut posts.
                if (shift && key is Key.D1 or Key.D2 or Key.D3 or Key.NumPad1 or Key.NumPad2 or Key.NumPad3)
                {
                    // A jump past the last tab, such as Alt+3 with no plan tab, is ignored, but
                    // the handler still returns before the confirm check.
                    var jump = key is Key.D1 or Key.NumPad1 ? 0 : key is Key.D2 or Key.NumPad2 ? 1 : 2;
                    if (jump < Tabs.Count) { e.Handled = true; Select(Tabs[jump].Mode); }
                    return;
                }
                // The shortcut respects the same disabled state as the button, so an overpayment
                // cannot be posted from the keyboard either.
                if (!Shortcuts.Is(e, "menu.compat.mis", "menu.compat.mut", false) || !Confirm.IsEnabled) return;
                e.Handled = true;
                await Ui.Run(Submit, Confirm);
            };
            // Risk loads first, then trade-ins, one after the other, each run through Ui.Run.
            window.Loaded += async (_, _) =>
            {
                await Ui.Run(LoadRiskAsync, null);
                await Ui.Run(LoadPaidBackAsync, null);
            };
            // Runs before the window is shown, so the starting tab's pane, styling and footer are
            // already in place.
            Select(Mode);
            Dialogs.Show(window);
            return Posted;
        }

        /// <summary>
        /// One way of posting: its mode, the button that selects it, the button's title, and the pane it shows.
        /// </summary>
        private sealed record Tab(string Mode, Button Button, TextBlock Words, UIElement Pane);
    }
}
