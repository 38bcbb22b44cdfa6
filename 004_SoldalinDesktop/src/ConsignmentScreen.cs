/*
 * A screen for consigned goods that keeps the chosen direction and partner, and sends both with
 * each request. Reload lists the partners for the direction and, through ShowPartner, refills the
 * open lines and history of the partner in view. Switch changes the direction, clears the partner
 * and reloads. NewConsignment gathers draft lines in a dialog before one SaveConsignment. Settle
 * sends the checked open lines as a return or as invoices, then reloads and opens each invoice it
 * got back.
 */
using System.Windows;
using System.Windows.Controls;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// Consigned goods, one direction at a time: Out is stock left with trade partners to sell, In is
/// a supplier's stock held here. The partners with goods still open are listed
/// (ListConsignmentPartners); opening one shows its open lines and history
/// (GetConsignmentPartner). New goods go out or come in with SaveConsignment; chosen open lines
/// are settled by returning them (ReturnConsignment) or by turning them into invoices
/// (InvoiceConsignment).
/// </summary>
public sealed class ConsignmentScreen : Screen
{
    /// <summary>
    /// Every request here carries this value, and only Switch changes it after construction.
    /// </summary>
    private ConsignmentDirection direction;
    /// <summary>
    /// The partner whose detail fills the lower pane; null means that pane is empty.
    /// </summary>
    private ConsignmentPartner? partner;

    private readonly Table<ConsignmentPartner> partners = new();
    private readonly Table<ConsignmentLineView> lines = new();
    private readonly Table<ConsignmentStep> history = new();
    private readonly TextBlock partnerTitle = Ui.H2("");
    private readonly Button outButton, inButton;

    public override string Heading => I18n.S.Consignment;

    public ConsignmentScreen(ConsignmentDirection direction)
    {
        this.direction = direction;

        partners.Col("طرف حساب", p => Fmt.T(p.Name), star: true, strong: true)
            .Col("ردیف‌ها", p => Fmt.N(p.Lines), width: 70, number: true)
            .Col("مانده", p => Fmt.Qty(p.Left), width: 80, number: true)
            .Col("ارزش", p => Fmt.Money(p.Value), number: true)
            .Col("قدیمی‌ترین", p => Fmt.Date(p.Oldest), width: 100);
        // Opening a partner row loads that partner's open lines and history through ShowPartner.
        partners.OnOpen = p => _ = Ui.Run(() => ShowPartner(p));

        // Makes the rows checkable; Settle reads the checked ones through lines.Chosen.
        lines.Checks();
        lines.Col("شماره", l => Fmt.T(l.Number), width: 80)
            .Col("تاریخ", l => Fmt.Date(l.Date), width: 100)
            .Col("کالا", l => Fmt.T(l.Item), star: true, strong: true)
            .Col("مقدار", l => Fmt.Qty(l.Quantity), width: 70, number: true)
            .Col("فاکتور شده", l => Fmt.Qty(l.Invoiced), width: 80, number: true)
            .Col("برگشتی", l => Fmt.Qty(l.Returned), width: 70, number: true)
            .Col("مانده", l => Fmt.Qty(l.Left), width: 70, number: true)
            .Col("فی", l => Fmt.Money(l.UnitPrice), number: true)
            .Col("انبار", l => Fmt.T(l.Warehouse), width: 120, muted: true);

        history.Col("تاریخ", s => Fmt.Date(s.Date), width: 100)
            .Col("رویداد", s => Fmt.T(s.What), width: 140)
            .Col("کالا", s => Fmt.T(s.Item), star: true)
            .Col("مقدار", s => Fmt.Qty(s.Quantity), width: 70, number: true)
            .Col("ارزش", s => Fmt.Money(s.Value), number: true)
            .Col("سند", s => Fmt.T(s.Document), width: 120, muted: true);

        outButton = Ui.Btn("امانی نزد همکاران", () => Switch(ConsignmentDirection.Out));
        inButton = Ui.Btn("امانی از تأمین‌کنندگان", () => Switch(ConsignmentDirection.In));
        var actions = Ui.H(8,
            outButton, inButton,
            Ui.Primary("ثبت امانی", NewConsignment),
            Ui.Btn("برگشت ردیف‌های انتخابی", () => Settle(false)),
            Ui.Btn("صدور فاکتور ردیف‌های انتخابی", () => Settle(true)));

        var detail = new TabControl
        {
            Items =
            {
                new TabItem { Header = "ردیف‌های باز", Content = lines },
                new TabItem { Header = "گردش", Content = history },
            },
        };
        var lower = Ui.Layout(partnerTitle, detail);
        // Two default (star) rows split the height evenly: the partner list sits on top and the
        // chosen partner's detail sits below.
        var split = new Grid { RowDefinitions = { new RowDefinition(), new RowDefinition() } };
        split.Children.Add(partners);
        Grid.SetRow(lower, 1);
        lower.Margin = new Thickness(0, 12, 0, 0);
        split.Children.Add(lower);

        var top = Ui.V(10, Ui.H1(Heading), actions);
        top.Margin = new Thickness(0, 0, 0, 12);
        var body = Ui.Layout(top, split);
        body.Margin = new Thickness(20, 16, 20, 16);
        Content = Sheet(body);
        // The buttons exist by now, so the starting direction's button can be highlighted.
        MarkDirection();
    }

    public override async Task Reload()
    {
        var list = await S.Send(new ListConsignmentPartners(direction));
        partners.Fill(list);
        // The partner in view stays in view while it still has goods open in this direction.
        partner = partner is { } shown ? list.FirstOrDefault(p => p.PartyId == shown.PartyId) : null;
        // For example, once every line of the shown partner is settled, that partner leaves the
        // list. The title and both tables are then cleared rather than left showing stale rows.
        if (partner is { } current)
            await ShowPartner(current);
        else
        {
            partnerTitle.Text = "";
            lines.Fill([]);
            history.Fill([]);
        }
    }

    private async Task ShowPartner(ConsignmentPartner chosen)
    {
        // This is set before the request, so a later Reload looks for this partner to keep it in
        // view.
        partner = chosen;
        var view = await S.Send(new GetConsignmentPartner(chosen.PartyId, direction));
        partnerTitle.Text = Fmt.T(view.Name);
        lines.Fill(view.Open);
        history.Fill(view.History);
    }

    private async Task Switch(ConsignmentDirection to)
    {
        // Pressing the active direction's button does nothing and sends no request.
        if (direction == to) return;
        direction = to;
        // Partners are listed per direction, so the new direction starts with an empty detail
        // pane.
        partner = null;
        MarkDirection();
        await Reload();
    }

    private void MarkDirection()
    {
        // With Out chosen, the Out button is fully opaque and the In button is drawn at 0.6.
        outButton.Opacity = direction == ConsignmentDirection.Out ? 1 : 0.6;
        inButton.Opacity = direction == ConsignmentDirection.In ? 1 : 0.6;
    }

    /// <summary>One line of a new consignment, with the item's name for the list.</summary>
    private sealed record Draft(string Item, ConsignmentLineDto Line);

    private async Task NewConsignment()
    {
        var party = new LookupBox(Entities.Party);
        var warehouse = new LookupBox(Entities.Warehouse);
        var date = new JalaliDateBox();
        var notes = Ui.Input();
        var item = new LookupBox(Entities.Product);
        var quantity = new NumberBox(1);
        var price = new AmountBox();
        var serials = Ui.Input();
        // Drafts live only inside this dialog; the table is refilled from a fresh copy after each
        // add.
        var drafts = new List<Draft>();
        var added = new Table<Draft>();
        added.Col("کالا", d => Fmt.T(d.Item), star: true)
            .Col("مقدار", d => Fmt.Qty(d.Line.Quantity), width: 70, number: true)
            .Col("فی", d => Fmt.Money(d.Line.UnitPrice), number: true)
            .Col("سریال‌ها", d => Fmt.T(d.Line.Serials), width: 140, muted: true);
        added.Height = 160;
        var add = Ui.Btn("افزودن ردیف", () =>
        {
            var id = item.Need("کالا");
            // Only a positive quantity is accepted; the price and serials are taken as typed.
            if (quantity.Value <= 0) throw new DomainException("مقدار باید بیشتر از صفر باشد.");
            drafts.Add(new Draft(item.Label, new ConsignmentLineDto(id, quantity.Value, price.Rial, serials.Text.Trim())));
            added.Fill(drafts.ToList());
            // Serials belong to one line, so they are cleared after each add. The item, quantity
            // and price keep their values for the next line.
            serials.Text = "";
            return Task.CompletedTask;
        });
        var body = Ui.V(8,
            Ui.Form(2, ("طرف حساب", party), ("انبار", warehouse), ("تاریخ", date), ("شرح", notes)),
            Ui.Form(4, ("کالا", item), ("مقدار", quantity), ("فی", price), ("سریال‌ها", serials)),
            add, added);
        var title = direction == ConsignmentDirection.Out ? "تحویل کالای امانی به همکار" : "دریافت کالای امانی از تأمین‌کننده";
        // Form returns true only after the submit finishes, so the list reloads only after a save.
        // Enter does not save, because the line boxes are filled in with it.
        if (Dialogs.Form(title, body, async () =>
            {
                var partyId = party.Need("طرف حساب");
                var warehouseId = warehouse.Need("انبار");
                // The party and warehouse must be chosen, and at least one line must be added.
                if (drafts.Count == 0) throw new DomainException("دست‌کم یک ردیف کالا لازم است.");
                await S.Send(new SaveConsignment(direction, date.Need(), partyId, warehouseId, notes.Text.Trim(),
                    drafts.Select(d => d.Line).ToList()));
            }, 760, acceptEnter: false))
            await Reload();
    }

    /// <summary>Returns the chosen open lines, or turns them into invoices (one per warehouse, as the App groups them).</summary>
    private async Task Settle(bool invoice)
    {
        // Only checked lines with something left count. A checked line with nothing left is
        // dropped silently.
        var chosen = lines.Chosen.Where(l => l.Left > 0).ToList();
        if (chosen.Count == 0) throw new DomainException("اول ردیف‌های باز را انتخاب کنید.");
        var date = new JalaliDateBox();
        // Each quantity box starts at the line's remainder, so a line showing 5 left settles all 5
        // unless the box is changed.
        var boxes = chosen.Select(l => (Line: l, Quantity: new NumberBox(l.Left), Serials: Ui.Input())).ToList();
        var fields = new List<(string, UIElement)> { ("تاریخ", date) };
        // Each line adds two cells, a quantity and a serials cell. Lines without serial tracking
        // get an empty TextBlock so the two-column form stays aligned. Their unused serials box
        // then sends an empty text.
        foreach (var (line, quantity, serials) in boxes)
        {
            fields.Add((Fmt.T(line.Item + " — مانده " + Fmt.Qty(line.Left)), quantity));
            // Left blank, the App takes the first serials still open on the line.
            fields.Add(("سریال‌ها", line.TrackSerial ? serials : new TextBlock()));
        }
        // The submit fills this only for invoices; for a return it stays empty and nothing is
        // opened.
        IReadOnlyList<Guid> invoices = [];
        var saved = Dialogs.Form(invoice ? "صدور فاکتور برای کالای امانی" : "برگشت کالای امانی", Ui.Form(2, [.. fields]), async () =>
        {
            // Quantities and serials are read when saving, so edits made after a rejected save are
            // sent.
            var settle = boxes.Select(b => new SettleLine(b.Line.LineId, b.Quantity.Value, b.Serials.Text.Trim())).ToList();
            if (invoice)
                invoices = await S.Send(new InvoiceConsignment(date.Need(), settle));
            else
                await S.Send(new ReturnConsignment(date.Need(), settle));
        }, 620);
        // A cancel leaves the screen as it was.
        if (!saved) return;
        await Reload();
        // Each invoice created by the settlement opens in its own screen after the lists are
        // refreshed.
        foreach (var id in invoices)
            S.Shell.Open(new InvoiceScreen(null, id));
    }
}
