/*
 * Drives two build-order dialogs. Show gathers customer, sale item, a size and quantity spec
 * table, fabric, lead time or rush, and a prepayment, then sends PlaceBuildOrder and prints a
 * contract for the new order. Deliver takes the InvoiceCalculator total for an existing order at
 * the item's VatPercent, subtracts what was prepaid and sends DeliverBuildOrder with the final
 * payment. In Show, local variables such as rushed, lead_days, prepay and bank are shared state
 * that the segment and box callbacks change. Refresh rebuilds every derived amount and status line
 * from that state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Soldalin.App.Metadata;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.App.Verticals;
using Soldalin.Domain;
using Soldalin.Domain.Rules;
using d;

namespace Soldalin.Desktop;

/// <summary>Build order intake: customer, spec table, fabric, lead or rush, and prepayment.</summary>
public static class BuildOrderDialog
{
    /// <summary>
    /// One entry per spec row. Each label is passed to the size input of that row, so the count
    /// here sets how many rows the spec grid has.
    /// </summary>
    private static readonly string[] DefaultRows =
    [api.mjp(), api.mjq(), api.mjr(), api.mjs(), api.mjt(), api.maq()];

    /// <summary>Shows the dialog. Returns the new order's id, or <c>null</c> when cancelled.</summary>
    public static async Task<Guid?> Show()
    {
        var terms = await S.Send(new GetBuildTerms());
        // Takes at most one match for each filter, so cash_account and bank_account can be null.
        // That is only checked later, when the chosen payment method needs the account.
        var cash_account = (await S.Send(new LookupSearch(api.mmj(), null, 1, new Dictionary<string, string> { [api.obn()] = api.obo() }))).FirstOrDefault();
        var bank_account = (await S.Send(new LookupSearch(api.mmj(), null, 1, new Dictionary<string, string> { [api.obn()] = api.nin() }))).FirstOrDefault();

        var customer = new LookupBox(api.mlb()) { Uid = api.obz() };
        var sale = new LookupBox(api.nff()) { Uid = api.oca() };
        var title = Ui.Input(api.maq()).Also(a => a.Uid = api.oas());
        var cost = new AmountBox(0) { Uid = api.ocb() };
        var rows = DefaultRows
            .Select(label => (size: Ui.Input(label), qty: Ui.Input(api.maq())))
            .ToList();
        var fabric_title = Ui.Input(api.maq()).Also(a => a.Uid = api.oat());
        var fabric_cost = new AmountBox(0) { Uid = api.occ() };
        var worker = Ui.Input(api.maq());
        var note = Ui.Input(api.maq()).Also(a => { a.AcceptsReturn = true; a.MinHeight = 54; a.TextWrapping = TextWrapping.Wrap; });
        var works_name = Ui.Input(api.maq()).Also(a => a.FlowDirection = FlowDirection.LeftToRight);
        var works_pin = new PasswordBox();
        // lead_days keeps the last non-rush lead choice. Picking rush leaves it unchanged, and it
        // is still sent with the order.
        var lead_days = terms.LeadDays;
        var rushed = false;
        // Starts at 50% unless the minimum is higher. For example, MinPrepay 30 gives 50, and
        // MinPrepay 70 gives 70.
        var prepay = Math.Max(terms.MinPrepay, 50);
        var bank = false;
        var can_waive = S.Can(api.ocd());
        Guid? created = null;
        var lead_status = new TextBlock { FontSize = 11.5, Margin = new(0, 4, 0, 0) };
        var payment_status = new TextBlock { FontSize = 11.5, TextWrapping = TextWrapping.Wrap, Margin = new(0, 6, 0, 0) };
        var breakdown = new StackPanel();
        var works_panel = new Border
        {
            Background = Ui.B(api.mbx()),
            BorderBrush = Ui.B(api.mby()),
            BorderThickness = new(1),
            Padding = new(10),
            Margin = new(0, 10, 0, 0),
            Visibility = Visibility.Collapsed,
            Child = Ui.V(6,
                new TextBlock { Text = api.oce(), FontSize = 11.5, Foreground = Ui.B(api.mbv()) },
                Ui.Form(1, (api.mxk(), works_name), (api.nqu(), works_pin)))
        };
        var dialog = Ui.Win(api.mzi(), new Border(), 1000, 700);
        dialog.SizeToContent = SizeToContent.Height;
        dialog.MaxHeight = SystemParameters.WorkArea.Height * 0.94;
        var start = Ui.Primary(api.obl());
        start.Uid = api.ocf();
        var cancel = Ui.Btn(api.mel());
        cancel.IsCancel = true;
        cancel.Click += (s, e) => dialog.Close();

        // The rush fee is added only while rush is selected. For example, cost 30,000,000 plus
        // fabric 5,000,000 plus a rush fee of 2,000,000 gives 37,000,000.
        long Total() => cost.Rial + fabric_cost.Rial + (rushed ? terms.RushFee : 0);

        // Rounds the deposit to whole millions, with halves rounded away from zero. For example,
        // 37,000,000 at 50% is 18.5 million, which rounds to 19,000,000. At 30% it is 11.1
        // million, which gives 11,000,000.
        long Deposit() => (long)Math.Round(Total() * prepay / 100m / 1_000_000m, MidpointRounding.AwayFromZero) * 1_000_000L;

        bool BelowMinimum() => prepay < terms.MinPrepay;

        // The value is docked right and added first, so the label added last fills the space that
        // is left.
        void AddLine(string label, long amount, double size = 13.5, string brush = "Ink", string uid = null)
        {
            var value = new TextBlock
            {
                Text = Fmt.Money(amount),
                FontSize = size,
                FontWeight = FontWeights.Bold,
                Foreground = Ui.B(brush),
                Uid = uid ?? api.maq()
            };
            var line = new DockPanel { Margin = new(0, 0, 0, 7) };
            DockPanel.SetDock(value, Dock.Right);
            line.Children.Add(value);
            line.Children.Add(new TextBlock { Text = label, Foreground = Ui.B(api.mbv()), VerticalAlignment = VerticalAlignment.Center });
            breakdown.Children.Add(line);
        }

        // Recomputes everything derived from the current state: the breakdown lines, the ready
        // date, the payment status and the Start button label. Each handler that changes an
        // amount, the lead choice or prepay calls it again.
        void Refresh()
        {
            // The breakdown is cleared and rebuilt from scratch each time, so it never keeps lines
            // from an earlier state.
            breakdown.Children.Clear();
            AddLine(api.oau(), cost.Rial, 13.5, api.mcg());
            AddLine(api.oav(), fabric_cost.Rial, 13.5, api.mcg());
            AddLine(api.oaw(), rushed ? terms.RushFee : 0, 13.5, api.mcg());
            breakdown.Children.Add(new Border { Height = 1, Background = Ui.B(api.mhx()), Margin = new(0, 2, 0, 8) });
            AddLine(api.oax(), Total(), 17, api.mcw(), api.oay());
            AddLine(api.oaz() + Fmt.Pct(prepay), Deposit(), 19, api.mhq(), api.oba());
            // The remainder is the total minus the rounded deposit. For example, 37,000,000 minus
            // 19,000,000 leaves 18,000,000.
            AddLine(api.obb(), Total() - Deposit(), 13.5, api.mcg());

            // A rushed order counts RushDays from today. Otherwise it counts the selected
            // lead_days.
            var ready = S.Today.AddDays(rushed ? terms.RushDays : lead_days);
            lead_status.Text = rushed && terms.RushOpen > 0
                ? Fmt.T(api.obd() + Fmt.N(terms.RushOpen) + api.obe() + Fmt.Date(ready))
                : Fmt.T(api.obc() + Fmt.Date(ready));
            lead_status.Foreground = Ui.B(rushed && terms.RushOpen > 0 ? api.mcu() : api.mbv());

            payment_status.Text = BelowMinimum()
                ? Fmt.T($"{api.obg()}{Fmt.Pct(terms.MinPrepay)}{api.obh()}{(can_waive ? api.obk() : api.obi())}{api.mul()}")
                : Fmt.T(api.obf() + Fmt.Pct(terms.MinPrepay) + api.mce());
            payment_status.Foreground = Ui.B(BelowMinimum() ? api.mcv() : api.mct());

            // works marks the case where the prepayment is below the minimum and the user has no
            // waive permission. Then the works name and PIN panel is required.
            var works = BelowMinimum() && !can_waive;
            // When the condition no longer holds, for example after prepay is raised, an open
            // works panel is collapsed again.
            if (!works) works_panel.Visibility = Visibility.Collapsed;
            // The alternative label shows only while the works panel is still hidden, that is,
            // before the first Start click reveals it.
            start.Content = works && works_panel.Visibility != Visibility.Visible ? api.obm() : api.obl();
        }

        // Fills in cost and title from the chosen sale item only when they are still 0 or blank,
        // so values the user already typed are kept.
        async Task SaleChanged()
        {
            if (sale.Value is not Guid id) return;
            var info = await S.Send(new GetSaleItemInfo(id, null, null, null));
            if (cost.Rial == 0) cost.Rial = info.Price;
            if (title.Text.Trim().Length == 0) title.Text = Fmt.T(info.Name);
            Refresh();
        }

        // Runs in two passes when works is true. The first click only reveals the works panel and
        // returns. A second click places the order with the entered name and PIN.
        async Task Start()
        {
            var works = BelowMinimum() && !can_waive;
            if (works && works_panel.Visibility != Visibility.Visible)
            {
                works_panel.Visibility = Visibility.Visible;
                Refresh();
                works_name.Focus();
                return;
            }
            // Customer, sale item and the account for the chosen method are checked in that order.
            // Each one throws DomainException before anything is sent.
            var party_id = customer.Value ?? throw new DomainException(api.qnc(), api.mbk());
            var sale_item = sale.Value ?? throw new DomainException(api.qnd(), api.mbk());
            var account = bank ? bank_account : cash_account;
            // The account must exist even when the deposit rounds to 0 and no payment line will be
            // built.
            if (account is null) throw new DomainException(bank ? api.qnf() : api.qne(), api.mbk());
            // Spec text is passed as typed, with no parsing, and every row is sent including empty
            // ones.
            var spec = rows.Select(x => new SpecLine(x.size.Text, x.qty.Text)).ToList();
            var data = new BuildOrderDto(
                party_id,
                sale_item,
                title.Text,
                spec,
                fabric_title.Text,
                fabric_cost.Rial,
                cost.Rial,
                rushed,
                lead_days,
                worker.Text,
                note.Text,
                prepay);
            // No payment line is built when the rounded deposit is 0. For example, a total of
            // 1,000,000 at 30% is 0.3 million, which rounds to 0.
            List<PaymentLineDto> lines = Deposit() <= 0
                ? []
                : [new PaymentLineDto(bank ? PaymentMethod.BankTransfer : PaymentMethod.Cash, Deposit(), Guid.Parse(account.Id), api.maq(), null, null, null)];
            // created is set only here, so it stays null when the dialog is closed through Cancel.
            created = await S.Send(new PlaceBuildOrder(data, lines, works ? works_name.Text : null, works ? works_pin.Password : null));
            dialog.Close();
            // The contract is printed from the saved order fetched by its new id, not from the
            // values in the form.
            await Printing.BuildContract(await S.Send(new GetBuildOrder(created.Value)));
        }

        // These handlers are attached before the first Refresh, so later changes to the sale item,
        // cost or fabric cost update the breakdown.
        sale.Changed += () => Ui.Run(SaleChanged);
        cost.Changed += Refresh;
        fabric_cost.Changed += Refresh;

        var specGrid = new Grid();
        specGrid.ColumnDefinitions.Add(new() { Width = new(130) });
        specGrid.ColumnDefinitions.Add(new() { Width = new(8) });
        specGrid.ColumnDefinitions.Add(new());
        // Each spec row gets an Auto-height grid row, with size in column 0 and quantity in column
        // 2. Column 1 is an 8-unit gap.
        for (int i = 0; i < rows.Count; i++)
        {
            specGrid.RowDefinitions.Add(new() { Height = GridLength.Auto });
            var (size, qty) = rows[i];
            size.Margin = qty.Margin = new(0, 0, 0, 6);
            Grid.SetRow(size, i);
            Grid.SetRow(qty, i);
            Grid.SetColumn(qty, 2);
            specGrid.Children.Add(size);
            specGrid.Children.Add(qty);
        }

        var fabrics = new WrapPanel { Margin = new(0, 0, 0, 6) };
        // Each fabric button copies that fabric's name and price into the fabric fields, then
        // refreshes. The tooltip differs when the price is 0.
        foreach (var fabric in terms.Fabrics)
        {
            var button = Ui.Btn(api.maq(), () =>
            {
                fabric_title.Text = Fmt.T(fabric.Name);
                fabric_cost.Rial = fabric.Price;
                Refresh();
                return Task.CompletedTask;
            });
            button.Content = Swatches.Named(fabric.Name);
            button.ToolTip = fabric.Price == 0 ? api.och() : api.ocg() + Fmt.MoneyUnit(fabric.Price);
            button.Margin = new(0, 0, 6, 6);
            fabrics.Children.Add(button);
        }
        var title_and_cost = new Grid();
        title_and_cost.ColumnDefinitions.Add(new());
        title_and_cost.ColumnDefinitions.Add(new() { Width = new(8) });
        title_and_cost.ColumnDefinitions.Add(new() { Width = new(180) });
        Grid.SetColumn(fabric_cost, 2);
        title_and_cost.Children.Add(fabric_title);
        title_and_cost.Children.Add(fabric_cost);

        // The -1 value marks the rush choice. Zero and positive values are day counts that set
        // lead_days and clear rush.
        var lead = Lists.Segments<int>(
            [(Fmt.T(Fmt.N(20) + api.mrm()), 20), (Fmt.T(Fmt.N(terms.LeadDays) + api.mrm()), terms.LeadDays), (Fmt.T(Fmt.N(terms.RushDays) + api.oci()), -1)],
            terms.LeadDays,
            days =>
            {
                if (days >= 0)
                {
                    lead_days = days;
                    rushed = false;
                }
                else
                {
                    rushed = true;
                }
                Refresh();
                return Task.CompletedTask;
            });

        var fields = new StackPanel();
        fields.Children.Add(Ui.Form(2,
            (api.ocj(), customer),
            (api.ock(), sale),
            (api.ocl(), title),
            (api.ocm() + S.UnitName + api.mnt(), cost)));
        fields.Children.Add(Heading(api.ocn()));
        fields.Children.Add(specGrid);
        fields.Children.Add(Heading(api.oco() + S.UnitName + api.mce()));
        fields.Children.Add(fabrics);
        fields.Children.Add(title_and_cost);
        fields.Children.Add(Heading(api.ocp()));
        fields.Children.Add(lead);
        fields.Children.Add(lead_status);
        fields.Children.Add(Ui.Form(2, (api.ocq(), worker), (api.ocr(), note)).Also(a => a.Margin = new(0, 12, 0, 0)));

        // Picking a percentage can drop prepay below MinPrepay. Refresh then switches the payment
        // status and may require the works panel.
        var fee = Lists.Segments<int>(
            [(Fmt.Pct(30), 30), (Fmt.Pct(50), 50), (Fmt.Pct(70), 70), (Fmt.Pct(100), 100)],
            prepay,
            percent =>
            {
                prepay = percent;
                Refresh();
                return Task.CompletedTask;
            });
        // Only bank is changed here, with no Refresh, because the method matters only when Start
        // picks the account and payment method.
        var payment_method = Lists.Segments<bool>([(api.mch(), false), (api.mci(), true)], false, value =>
        {
            bank = value;
            return Task.CompletedTask;
        });
        var payment_panel = new Border
        {
            Background = Ui.B(api.mbx()),
            Padding = new(16),
            BorderBrush = Ui.B(api.mhx()),
            BorderThickness = new(1)
        };
        var payment = new StackPanel();
        payment.Children.Add(breakdown);
        payment.Children.Add(new TextBlock { Text = api.mqt(), FontWeight = FontWeights.Bold, Margin = new(0, 8, 0, 6) });
        payment.Children.Add(fee);
        payment.Children.Add(payment_status);
        payment.Children.Add(new TextBlock { Text = api.ocs(), FontSize = 12, Foreground = Ui.B(api.mbv()), Margin = new(0, 12, 0, 5) });
        payment.Children.Add(payment_method);
        payment.Children.Add(works_panel);
        payment.Children.Add(new TextBlock
        {
            Text = api.oct(),
            FontSize = 11.5,
            Foreground = Ui.B(api.mbv()),
            TextWrapping = TextWrapping.Wrap,
            Margin = new(0, 12, 0, 0)
        });
        payment_panel.Child = payment;
        var form = new Grid();
        form.ColumnDefinitions.Add(new());
        form.ColumnDefinitions.Add(new() { Width = new(20) });
        form.ColumnDefinitions.Add(new() { Width = new(320) });
        Grid.SetColumn(payment_panel, 2);
        payment_panel.VerticalAlignment = VerticalAlignment.Top;
        form.Children.Add(fields);
        form.Children.Add(payment_panel);
        var page = new TextBlock
        {
            Text = api.ocu(),
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 24,
            Foreground = Ui.B(api.mcw()),
            Margin = new(0, 0, 0, 10)
        };
        // Start runs through Ui.Run on each click, so the validation exceptions it throws are not
        // thrown straight out of this handler.
        start.Click += async (s, e) => await Ui.Run(Start);
        var footer = new Border
        {
            Background = Ui.B(api.mbx()),
            BorderBrush = Ui.B(api.mby()),
            BorderThickness = new(0, 1, 0, 0),
            Padding = new(14, 10, 14, 6),
            Child = Ui.H(8, start, cancel)
        };
        dialog.Content = Ui.Layout(null,
            Ui.Scroll(new Border
            {
                Padding = new(18),
                Child = new StackPanel { Children = { page, form } }
            }),
            footer);
        // Fills the breakdown and status lines once from the initial state before the dialog is
        // shown.
        Refresh();
        Dialogs.Show(dialog);
        return created;
    }

    /// <summary>Collects the final payment for a delivered order. Returns <c>false</c> when cancelled,
    /// <c>true</c> when delivered and completed.</summary>
    public static async Task<bool> Deliver(BuildCard card)
    {
        var order = await S.Send(new GetBuildOrder(card.Id));
        var item = await S.Send(new GetSaleItemInfo(order.ItemId, null, null, null));
        decimal vat = item.VatPercent;
        // Invoices one unit at order.Total with the item's VAT percent. balance is that total
        // minus the amount already prepaid.
        long invoice = InvoiceCalculator.Compute(new[] { new InvoiceLineInput(1m, order.Total, 0, vat, 0m) }, 0, 0, 1).Total;
        long balance = invoice - order.Prepaid;
        var cash_account = (await S.Send(new LookupSearch(api.mmj(), null, 1, new Dictionary<string, string> { [api.obn()] = api.obo() }))).FirstOrDefault();
        var bank_account = (await S.Send(new LookupSearch(api.mmj(), null, 1, new Dictionary<string, string> { [api.obn()] = api.nin() }))).FirstOrDefault();
        var issue = 0;
        // The settle amount starts at the computed balance, and the user may edit it before
        // saving.
        var settle = new AmountBox(0) { Rial = balance, Uid = api.obp() };
        var panel = new StackPanel();
        panel.Children.Add(new TextBlock
        {
            Text = Fmt.T(order.Title + api.obq() + order.Number + api.mij() + order.Customer),
            FontWeight = FontWeights.Bold,
            Margin = new(0, 0, 0, 10)
        });
        panel.Children.Add(Summary(api.oax(), Fmt.MoneyUnit(order.Total)));
        panel.Children.Add(Summary(api.obr() + Fmt.Pct(vat), Fmt.MoneyUnit(invoice)));
        panel.Children.Add(Summary(api.obs(), api.mug() + Fmt.MoneyUnit(order.Prepaid)));
        panel.Children.Add(Summary(api.mmy(), Fmt.MoneyUnit(balance), true));
        panel.Children.Add(new TextBlock
        {
            Text = api.obt(),
            FontSize = 12,
            Foreground = Ui.B(api.mbv()),
            Margin = new(0, 10, 0, 5)
        });
        // Choices are 0 for cash, 1 for bank and 2 for no payment. Choosing 2 disables the settle
        // box.
        panel.Children.Add(Lists.Segments<int>([
            (api.mch(), 0),
            (api.mci(), 1),
            (api.obu(), 2)
        ], 0, choice =>
        {
            issue = choice;
            settle.IsEnabled = choice != 2;
            return Task.CompletedTask;
        }));
        panel.Children.Add(Ui.Form(1, (api.obv() + S.UnitName + api.mce(), settle)).Also(a => a.Margin = new(0, 10, 0, 0)));
        // Adds a warning when the sale item has less than one on hand. Delivery can still go
        // ahead.
        if (item.OnHand < 1)
        {
            panel.Children.Add(new Border
            {
                Background = Ui.B(api.mcy()),
                Padding = new(12, 9, 12, 9),
                Margin = new(0, 12, 0, 0),
                Child = new TextBlock
                {
                    Text = api.obw(),
                    TextWrapping = TextWrapping.Wrap,
                    FontSize = 12,
                    Foreground = Ui.B(api.mcu())
                }
            });
        }

        // No payment line is sent when option 2 is chosen, when the settle amount is 0, or when no
        // account was found for the method. DeliverBuildOrder is sent either way.
        async Task Save()
        {
            var account = issue == 1 ? bank_account : cash_account;
            List<PaymentLineDto> lines = issue != 2 && settle.Rial != 0 && account is not null
                ? [new PaymentLineDto(issue == 1 ? PaymentMethod.BankTransfer : PaymentMethod.Cash, settle.Rial, Guid.Parse(account.Id), api.maq(), null, null, null)]
                : [];
            await S.Send(new DeliverBuildOrder(card.Id, lines));
        }

        return Dialogs.Form(api.obx(), panel, Save, 520, api.oby());
    }

    internal static TextBlock Heading(string text) =>
        new() { Text = text, FontSize = 12, Foreground = Ui.B(api.mbv()), Margin = new(0, 12, 0, 5) };

    /// <summary>
    /// The value is docked right and added before the label, so the label fills the rest of the
    /// row. bold gives the larger, heavier style used for the balance line.
    /// </summary>
    internal static DockPanel Summary(string label, string amount, bool bold = false)
    {
        var value = new TextBlock
        {
            Text = amount,
            FontWeight = bold ? FontWeights.Bold : FontWeights.SemiBold,
            FontSize = bold ? 16 : 13.5
        };
        var panel = new DockPanel { Margin = new(0, 0, 0, 6) };
        DockPanel.SetDock(value, Dock.Right);
        panel.Children.Add(value);
        panel.Children.Add(new TextBlock { Text = label, Foreground = Ui.B(api.mbv()) });
        return panel;
    }
}
