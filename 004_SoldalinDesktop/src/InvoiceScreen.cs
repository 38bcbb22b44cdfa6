/*
 * Builds and drives the WPF screen for one invoice of any kind, new or saved, as a head form, a
 * grid of LineRow lines, a foot form and a side panel holding payment choice, totals and action
 * buttons. Reload is the central path: it refills every control from the saved InvoiceView or from
 * handed-over lines, then runs SetEditable, LookupRisk, RefreshHeader and Recalc in that order.
 * Every edit in a row feeds back into the owner's Recalc, which applies campaign discounts,
 * recomputes totals and rebuilds the actions. Saving, posting, converting and deleting send
 * requests, and most of them reload afterwards so the screen shows the stored state. The fields
 * kind, id, invoice, payment and risk are the state that all of these methods read and update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App;
using Soldalin.App.Inventory;
using Soldalin.App.Metadata;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.Desktop;

/// <summary>Screen form of a sales or purchase invoice: payer, terms and a line
/// grid, with a side panel for payment, totals and the document's actions.</summary>
public sealed class InvoiceScreen : Screen
{
    /// <summary>
    /// Column widths shared by the header and every line row through ColumnGrid, in the order
    /// number, item, quantity, second unit, price, discount, VAT, total, extra, remove. A zero
    /// marks the star-sized item column, which ColumnGrid gives a 180 minimum. The fixed widths sum
    /// to 846, so the grid's MinWidth of Columns.Sum() + 180 is 1026; below that width the scroll
    /// viewer scrolls instead of squeezing the columns.
    /// </summary>
    private static readonly double[] Columns = [32, 0, 136, 96, 118, 104, 64, 140, 120, 36];

    /// <summary>
    /// Starts from the constructor argument, but Reload replaces it with the saved invoice's kind,
    /// so a saved document opened with a null kind still behaves as its real kind.
    /// </summary>
    private InvoiceKind kind;
    /// <summary>
    /// Null until the first save. SaveRecord stores the returned id so each later save sends it in
    /// the DTO instead of null, and Reload only loads a stored invoice while it is set.
    /// </summary>
    private Guid? id;
    /// <summary>
    /// The last loaded view of the saved document. While it is null or a draft the screen is
    /// editable, and the header, stamp, actions and posted settlement figures all read from it.
    /// </summary>
    private InvoiceView? invoice;
    /// <summary>
    /// Fixed in the constructor: a saved invoice's key is built from its id, so two screens on the
    /// same invoice get equal keys, while each new invoice gets a fresh Guid. It is not rebuilt
    /// after the first save.
    /// </summary>
    private readonly string key;
    /// <summary>
    /// The customer's risk figures from the last LookupRisk. It is cleared at the start of each
    /// lookup and stays null on the purchase side or with no customer chosen, and RefreshPayment
    /// reads null as not blacklisted.
    /// </summary>
    private PartyRisk? risk;
    /// <summary>
    /// Kept so SetEditable can put the input forms back after it has shown read-only facts in their
    /// place.
    /// </summary>
    private readonly FrameworkElement headForm;
    private readonly FrameworkElement footForm;
    /// <summary>
    /// Lines handed over at construction. Reload uses them only while id is null, so they are not
    /// added a second time once the invoice has been saved.
    /// </summary>
    private readonly IReadOnlyList<InvoiceLineDto>? prefetched;
    /// <summary>Set while campaign discounts are written into the rows, so their change
    /// handlers neither recompute nor mark the discount as typed by hand.</summary>
    private bool applyingCampaigns;
    /// <summary>
    /// The chosen payment option key. Reload maps the saved term onto it and RefreshPayment may
    /// force it back to the default. SaveRecord maps it to a PaymentTerm: the installment key gives
    /// Installment, the credit key and the extra sale-only key give Credit, and anything else gives
    /// Cash.
    /// </summary>
    private string payment = d.api.piw();
    private readonly TextBlock caption = Ui.T(d.api.maq(), 12, false, Tone.Muted);
    private readonly TextBlock title = Ui.H1(d.api.maq());
    private readonly ContentControl statusPill = new() { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(14, 0, 0, 0) };
    private readonly ContentControl stamp = new() { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(18, 0, 0, 0) };
    private readonly ContentControl riskStrip = new();
    private readonly ContentControl notice = new();
    private readonly LookupBox party = new(d.api.mlb());
    private readonly JalaliDateBox date = new(default(DateOnly?), false);
    private readonly LookupBox warehouse = new(d.api.oad());
    private readonly LookupBox list = new(d.api.pix());
    private readonly TextBox scan = Ui.Input(d.api.maq(), null);
    private readonly TextBox notes = Ui.Input(d.api.maq(), null);
    private readonly AmountBox discount = new(0L) { MinWidth = 0 };
    private readonly AmountBox shipping = new(0L) { MinWidth = 0 };
    private readonly LookupBox rep = new(d.api.mlb());
    private readonly NumberBox brokerPercent = new(default(decimal?));
    private readonly StackPanel lines = new();
    private readonly ContentControl emptyHint = new();
    /// <summary>
    /// Kept parallel to lines.Children: AddLine and RemoveLine change both together, and row
    /// numbers follow this list's order.
    /// </summary>
    private readonly List<LineRow> rows = [];
    private readonly ContentControl paymentPanel = new();
    private readonly StackPanel totalsPanel = new();
    private readonly StackPanel actions = new();
    private readonly Border headBox = new() { Padding = new Thickness(20, 14, 20, 2) };
    private readonly Border footBox = new()
    {
        BorderBrush = Ui.B(d.api.mhx()),
        BorderThickness = new Thickness(0, 1, 0, 0),
        Padding = new Thickness(20, 12, 20, 0),
    };
    private readonly Border hintBar = new()
    {
        BorderBrush = Ui.B(d.api.nmc()),
        BorderThickness = new Thickness(0, 1, 0, 0),
        Padding = new Thickness(20, 8, 20, 10),
    };

    /// <summary>Opens a new invoice of the given kind, or a saved one by id; a new
    /// one may start from lines handed over by another screen.</summary>
    public InvoiceScreen(InvoiceKind? kind, Guid? id = null, IReadOnlyList<InvoiceLineDto>? lines = null)
    {
        this.kind = kind ?? InvoiceKind.Sale;
        this.id = id;
        prefetched = lines;
        key = id is { } saved ? d.api.piz() + saved : d.api.piy() + Guid.NewGuid();

        // The scan box keeps left-to-right flow whatever the direction of the surrounding layout,
        // so typed codes keep their character order.
        scan.FlowDirection = FlowDirection.LeftToRight;
        scan.Uid = d.api.pja();
        scan.ToolTip = d.api.pjb();
        // Enter in the scan box runs ScanItem. Header discount and shipping only feed the totals,
        // while a change of payer starts a new risk lookup.
        scan.KeyDown += ScanKey;
        discount.Changed += Recalc;
        shipping.Changed += Recalc;
        party.Changed += PartyChanged;

        // The head form also carries the scan box, so disabling the form in SetEditable stops
        // scanning as well; the scan label includes its keyboard shortcut.
        headForm = Ui.Form(5,
            (PartyLabel, party),
            (d.api.mms(), date),
            (d.api.mgn(), warehouse),
            (d.api.nap(), list),
            (d.api.pjc() + Shortcuts.Label(d.api.nmg(), d.api.pao()), scan));

        footForm = Ui.Form(5,
            (d.api.pjd() + S.UnitName + d.api.mce(), discount),
            (d.api.pje() + S.UnitName + d.api.mce(), shipping),
            (d.api.nga(), notes),
            (d.api.pjf(), rep),
            (d.api.pjg(), brokerPercent));

        var header = new DockPanel();
        header.Children.Add(new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Children = { Ui.V(0, caption, title), stamp, statusPill },
        });

        var columns = new Border
        {
            Background = Ui.B(d.api.mda()),
            BorderBrush = Ui.B(d.api.mhx()),
            BorderThickness = new Thickness(0, 0, 0, 1),
            Padding = new Thickness(0, 9, 0, 9),
            Child = ColumnsHeader(),
        };
        var grid = new ScrollViewer
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            Content = new StackPanel
            {
                MinWidth = Columns.Sum() + 180,
                Children = { columns, this.lines, emptyHint },
            },
        };

        headBox.Child = headForm;
        footBox.Child = footForm;
        // The hint bar lists the screen's shortcut labels; SetEditable collapses it on posted
        // invoices.
        hintBar.Child = Ui.IconText(d.api.mlw(),
            d.api.pjh() + Shortcuts.Label(d.api.nmg(), d.api.pao())
            + d.api.pji() + Shortcuts.Label(d.api.nmg(), d.api.pjj())
            + d.api.pjk() + Shortcuts.Label(d.api.nmg(), d.api.pjl())
            + d.api.pjm() + Shortcuts.Label(d.api.nmg(), d.api.pjn())
            + d.api.pjo() + Shortcuts.Label(d.api.nmg(), d.api.pjp())
            + d.api.pjq(),
            Ui.B(d.api.mbv()), 14);

        var top = Ui.V(0,
            new Border { Padding = new Thickness(20, 14, 20, 12), Child = header },
            riskStrip,
            notice,
            headBox);
        var bottom = Ui.V(0, footBox, hintBar);
        var layout = Ui.Layout(top, grid, bottom);

        // Two columns: the invoice sheet takes the remaining width and the side panel with
        // payment, totals and actions takes a fixed 318.
        var root = new Grid();
        root.ColumnDefinitions.Add(new ColumnDefinition());
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(318) });
        var sheet = Screen.Sheet(layout);
        sheet.Margin = new Thickness(18, 4, 10, 18);
        root.Children.Add(sheet);
        var side = SidePanel();
        Grid.SetColumn(side, 1);
        root.Children.Add(side);
        Content = root;
        // PreviewKeyDown is the tunnelling event, so screen shortcuts are seen before the focused
        // input handles the key.
        PreviewKeyDown += ScreenKey;
    }

    /// <summary>
    /// A saved invoice is titled by its kind and number; an unsaved one by its kind and a fixed
    /// suffix.
    /// </summary>
    public override string Heading
        => invoice is { } current ? InvoiceKinds.Title(current.Kind) + d.api.mbl() + Fmt.T(current.Number) : InvoiceKinds.Title(kind) + d.api.miq();

    public override string Key => key;

    /// <summary>Purchase-side documents: the payer is the supplier, and an item's
    /// last cost is what a new line's price starts from.</summary>
    private bool IsPurchaseSide
        => kind is InvoiceKind.Purchase or InvoiceKind.PurchaseReturn or InvoiceKind.PurchaseOrder;

    /// <summary>Invoices on which money comes in: a sale, or a purchase sent back.</summary>
    private bool BringsMoneyIn => kind is InvoiceKind.Sale or InvoiceKind.PurchaseReturn;

    /// <summary>
    /// One of two labels chosen by IsPurchaseSide; SetEditable reuses it so the read-only head
    /// keeps the same wording as the form.
    /// </summary>
    private string PartyLabel => IsPurchaseSide ? d.api.mfb() : d.api.mez();

    /// <summary>Posted invoices are immutable; the screen becomes read-only.</summary>
    private bool Editable => invoice is null || invoice.Status == InvoiceStatus.Draft;

    /// <summary>
    /// Builds a fresh Grid from Columns on every call, so the header and every row get identical
    /// column definitions and their cells line up.
    /// </summary>
    private static Grid ColumnGrid()
    {
        var grid = new Grid();
        foreach (var width in Columns)
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = width == 0 ? new GridLength(1, GridUnitType.Star) : new GridLength(width),
                MinWidth = width == 0 ? 180 : 0,
            });
        return grid;
    }

    /// <summary>
    /// One title per column. Columns 4, 5 and 7 (price, discount, total) are left-aligned to match
    /// the amount cells beneath them, and column 0 gets a start margin of 14 to match the row
    /// number's margin.
    /// </summary>
    private static Grid ColumnsHeader()
    {
        var grid = ColumnGrid();
        string[] titles =
        [
            d.api.mqe(), d.api.mqf(), d.api.mpv(), d.api.pjr(), d.api.pjs() + S.UnitName + d.api.mce(),
            d.api.mqh(), d.api.pjt(), d.api.mii(), d.api.pju(), d.api.maq(),
        ];
        for (int column = 0; column < titles.Length; column++)
        {
            var header = Ui.T(titles[column], 12.5, true, Tone.Muted);
            header.Margin = new Thickness(column == 0 ? 14 : 4, 0, 4, 0);
            if (column is 4 or 5 or 7) header.HorizontalAlignment = HorizontalAlignment.Left;
            Grid.SetColumn(header, column);
            grid.Children.Add(header);
        }
        return grid;
    }

    /// <summary>
    /// Rebuilds the screen from scratch. The grid is emptied, a saved invoice's fields and lines
    /// are reloaded, a proforma's price changes are checked, handed-over lines are added for a new
    /// invoice and a blank line is appended when editable. Risk, header and totals are refreshed
    /// last, in that order. LookupRisk comes before RefreshHeader because RefreshHeader calls
    /// RefreshPayment, which needs the risk to decide whether only the default term is allowed.
    /// </summary>
    public override async Task Reload()
    {
        // Both collections are cleared together because rows mirrors lines.Children; without this
        // a reload after saving would show every line twice.
        lines.Children.Clear();
        rows.Clear();

        if (id is { } saved)
        {
            invoice = await S.Send<InvoiceView>(new GetInvoice(saved));
            var current = invoice;
            kind = current.Kind;
            party.Set(current.PartyId, Fmt.T(current.PartyName));
            date.Value = current.Date;

            // Each optional reference gets its display label from a separate LookupLabel request;
            // a null answer falls back to a fixed default label instead of failing.
            if (current.WarehouseId is { } head)
            {
                var target = warehouse;
                target.Set(head, Fmt.T((await S.Send<LookupOption>(new LookupLabel(d.api.oad(), head)))?.Label ?? d.api.maq()));
            }
            if (current.PriceListId is { } tier)
            {
                var target = list;
                target.Set(tier, Fmt.T((await S.Send<LookupOption>(new LookupLabel(d.api.pix(), tier)))?.Label ?? d.api.maq()));
            }
            if (current.BrokerId is { } seller)
            {
                var target = rep;
                target.Set(seller, Fmt.T((await S.Send<LookupOption>(new LookupLabel(d.api.mlb(), seller)))?.Label ?? d.api.maq()));
            }

            brokerPercent.Value = current.BrokerPercent;
            discount.Rial = current.HeaderDiscount;
            shipping.Rial = current.Shipping;
            notes.Text = current.Notes;
            // Only Credit and Installment have keys of their own; any other term, Cash included,
            // maps to the default option.
            payment = current.Term switch
            {
                PaymentTerm.Credit => d.api.pkb(),
                PaymentTerm.Installment => d.api.nmi(),
                _ => d.api.piw(),
            };
            foreach (var line in current.Lines) AddLine(line);
        }

        // Cleared first so a notice from an earlier load does not linger once the document has no
        // price changes.
        notice.Content = null;

        // Only a saved proforma is checked. The notice names the first changed item with its
        // current price and, when there are more changes, adds how many others there are: three
        // changes show the first item and a count of 2.
        if (invoice is { Kind: InvoiceKind.Proforma } quoted
            && await S.Send<IReadOnlyList<PriceChange>>(new GetPriceChanges(quoted.Id)) is { Count: > 0 } changes)
        {
            var first = changes[0];
            var more = changes.Count > 1 ? d.api.pjk() + Fmt.N(changes.Count - 1) + d.api.qyn() : d.api.maq();
            notice.Content = Strip(Ui.IconText(d.api.nef(),
                    Fmt.T(d.api.qyo() + first.ItemName + d.api.qyp() + Fmt.Money(first.Now) + d.api.mbl() + S.UnitName + d.api.qyq() + more + d.api.mul()),
                    Ui.B(d.api.miv()), 14)
                .Also(text => ((TextBlock)text.Children[1]).FontWeight = FontWeights.SemiBold))
                .Also(strip => strip.Uid = d.api.qyj());
        }

        // Each handed-over line fetches current item info for the chosen price list, warehouse and
        // party and fills a new row from it. Load(draft) then overwrites quantity, price and
        // discount, and VAT and toll only when the draft carries them.
        if (id is null && prefetched is { } cart)
        {
            foreach (var draft in cart)
            {
                var item = await S.Send<SaleItemInfo>(new GetSaleItemInfo(draft.ItemId, list.Value, warehouse.Value, party.Value));
                AddLine(null, item);
                rows[^1].Load(draft);
            }
        }

        // An editable invoice always ends in a blank line to type into.
        if (Editable) AddLine();

        // Runs after all rows exist so every row, including the ones just loaded, is switched to
        // the same mode.
        SetEditable(Editable);
        await LookupRisk();
        RefreshHeader();
        Recalc();
    }

    /// <summary>
    /// In read-only mode the head and foot are replaced by Facts grids. The term shown comes from
    /// the saved invoice's Term, not from the payment field, and zero amounts and blank texts show
    /// a placeholder.
    /// </summary>
    private void SetEditable(bool value)
    {
        headForm.IsEnabled = value;
        footForm.IsEnabled = value;
        foreach (var row in rows) row.SetEditable(value);
        hintBar.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        if (value)
        {
            headBox.Child = headForm;
            footBox.Child = footForm;
            return;
        }

        // A posted invoice shows its head and foot as plain facts instead of inputs.
        var term = invoice?.Term switch
        {
            PaymentTerm.Credit => d.api.obu(),
            PaymentTerm.Installment => d.api.mzw(),
            _ => d.api.mch(),
        };
        headBox.Child = Facts(
            (PartyLabel, OrDash(party.Label)),
            (d.api.mms(), date.Value is { } day ? Fmt.Date(day) : d.api.mcp()),
            (d.api.mgn(), OrDash(warehouse.Label)),
            (d.api.nap(), OrDash(list.Label)),
            (d.api.mny(), term));
        footBox.Child = Facts(
            (d.api.pjd() + S.UnitName + d.api.mce(), discount.Rial == 0 ? d.api.mcp() : Fmt.Money(discount.Rial)),
            (d.api.pje() + S.UnitName + d.api.mce(), shipping.Rial == 0 ? d.api.mcp() : Fmt.Money(shipping.Rial)),
            (d.api.nga(), OrDash(notes.Text)),
            (d.api.pjf(), OrDash(rep.Label)),
            (d.api.pjg(), brokerPercent.Value == 0 ? d.api.mcp() : Fmt.Qty(brokerPercent.Value)));
    }

    /// <summary>
    /// Lays the label and value pairs out in one row with one column per pair; each value is bold
    /// and also set as its own tooltip.
    /// </summary>
    private static Grid Facts(params (string Label, string Value)[] facts)
        => Ui.Form(facts.Length, facts.Select(fact => (fact.Label, (UIElement)Ui.T(fact.Value, 14, true, Tone.Normal).Also(text =>
        {
            text.Margin = new Thickness(0, 4, 0, 6);
            text.ToolTip = Fmt.T(fact.Value);
        }))).ToArray());

    /// <summary>
    /// Branches are tried in order and only the first match runs; each sets Handled so the key goes
    /// no further. Saving reloads afterwards so the screen shows the stored state. The quantity
    /// step acts only when keyboard focus is inside a row, and stepping down stops at zero: a
    /// quantity of 0.5 stepped down becomes 0, not -0.5.
    /// </summary>
    private async Task HandleKey(KeyEventArgs e)
    {
        if (Editable && Shortcuts.Is(e, d.api.nmg(), d.api.pao(), false))
        {
            e.Handled = true;
            scan.Focus();
        }
        else if (Editable && S.Can(d.api.ncr()) && Shortcuts.Is(e, d.api.nmg(), d.api.pjn(), false))
        {
            e.Handled = true;
            await SaveRecord();
            await Reload();
        }
        else if (invoice is not null && Shortcuts.Is(e, d.api.nmg(), d.api.nlr(), false))
        {
            e.Handled = true;
            await Printing.Invoice(invoice);
        }
        else if (Editable && InvoiceKinds.IsFinancial(kind) && S.Can(d.api.mzl()) && Shortcuts.Is(e, d.api.nmg(), d.api.pjp(), false))
        {
            e.Handled = true;
            await Post();
        }
        else if (Editable && rows.FirstOrDefault(row => row.Root.IsKeyboardFocusWithin) is { } focused
                 && (Shortcuts.Is(e, d.api.nmg(), d.api.pjj(), true) || Shortcuts.Is(e, d.api.nmg(), d.api.pjl(), true)))
        {
            e.Handled = true;
            focused.Quantity.Value = Math.Max(0m, focused.Quantity.Value + (Shortcuts.Is(e, d.api.nmg(), d.api.pjj(), true) ? 1 : -1));
        }
    }

    /// <summary>
    /// The caption carries number and date once saved. The title gets a prefix unless the invoice
    /// is posted, and the pill follows the status. A new invoice has a null status and falls into
    /// the last branch with its fallback style. Payment and actions are rebuilt here because both
    /// depend on the invoice state.
    /// </summary>
    private void RefreshHeader()
    {
        var current = invoice;
        caption.Text = Fmt.T(current is not null
            ? InvoiceKinds.Title(current.Kind) + d.api.mbl() + current.Number + d.api.mij() + Fmt.Date(current.Date)
            : InvoiceKinds.Title(kind) + d.api.miq());
        title.Text = Fmt.T(current is { Status: InvoiceStatus.Posted } ? InvoiceKinds.Title(kind) : d.api.pjv() + InvoiceKinds.Title(kind));

        statusPill.Content = current?.Status switch
        {
            InvoiceStatus.Posted => (UIElement)Ui.H(10,
                Pill(d.api.mkr(), d.api.pis(), d.api.mct(), d.api.mcx()),
                Ui.T(current.TaxStatus is TaxDocStatus.Accepted or TaxDocStatus.Sent ? d.api.pjx() : d.api.pjw(), 12, false, Tone.Muted)),
            InvoiceStatus.Cancelled => Pill(d.api.mkv(), d.api.osx(), d.api.mcv(), d.api.mcz()),
            InvoiceStatus.Draft => Pill(d.api.nkw(), d.api.okt(), d.api.mcu(), d.api.mcy()),
            _ => Pill(d.api.nko(), d.api.nka(), d.api.mbv(), d.api.mda()),
        };

        // Only a posted invoice shows the stamp; any other status clears it.
        stamp.Content = current is { Status: InvoiceStatus.Posted } ? PostedStamp(current) : null;
        RefreshPayment();
        RefreshActions();
    }

    private static Border Pill(string icon, string text, string ink, string background) => new Border
    {
        Background = Ui.B(background),
        CornerRadius = new CornerRadius(12),
        Padding = new Thickness(10, 3, 10, 4),
        VerticalAlignment = VerticalAlignment.Center,
        Child = Ui.IconText(icon, text, Ui.B(ink), 14),
    };

    /// <summary>
    /// Two nested borders around the stamp text and the number with date, rotated by -5 degrees
    /// about their centre and drawn at 0.85 opacity.
    /// </summary>
    private static Border PostedStamp(InvoiceView invoice)
    {
        var word = new TextBlock
        {
            Text = d.api.pjy(),
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 19,
            Foreground = Ui.B(d.api.mcw()),
            HorizontalAlignment = HorizontalAlignment.Center,
        };
        var stamped = new TextBlock
        {
            Text = Fmt.T(invoice.Number + d.api.mij() + Fmt.Date(invoice.Date)),
            FontSize = 11,
            Foreground = Ui.B(d.api.mcw()),
            HorizontalAlignment = HorizontalAlignment.Center,
        };
        return new Border
        {
            BorderBrush = Ui.B(d.api.mcw()),
            BorderThickness = new Thickness(2),
            CornerRadius = new CornerRadius(4),
            Padding = new Thickness(2),
            Opacity = 0.85,
            RenderTransformOrigin = new Point(0.5, 0.5),
            RenderTransform = new RotateTransform(-5),
            Child = new Border
            {
                BorderBrush = Ui.B(d.api.mcw()),
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(2),
                Padding = new Thickness(12, 2, 12, 4),
                Child = Ui.V(0, word, stamped),
            },
        };
    }

    /// <summary>
    /// Fills the risk strip for the chosen customer and stores the figures in risk. It ends with
    /// RefreshPayment on every path, because the cash-only rule depends on the customer and on the
    /// blacklist flag.
    /// </summary>
    private async Task LookupRisk()
    {
        risk = null;

        // A supplier's risk is not looked up; a customer not chosen yet gets a hint instead.
        if (party.Value is not { } payer || IsPurchaseSide)
        {
            // The purchase side shows no strip at all; a sale-side invoice without a customer
            // shows a hint strip instead of figures.
            riskStrip.Content = IsPurchaseSide ? null : Strip(Ui.IconText(d.api.mlw(), d.api.qyu(), Ui.B(d.api.mbv()), 14));
            RefreshPayment();
            return;
        }

        // Six facts, each with a warning flag: balance above zero, a credit score below 60 (59
        // warns, 60 does not), overdue installments, bounced cheques, blacklisting and being over
        // the credit limit. The balance is shown as an absolute value with a suffix chosen by its
        // sign, so -250000 shows 250000 with the second suffix, and a zero balance shows a fixed
        // text.
        PartyRisk current = risk = await S.Send<PartyRisk>(new GetPartyRisk(payer));
        (string Label, string Value, bool Warn)[] facts =
        [
            (d.api.mmy(), current.Balance == 0
                ? d.api.owx()
                : Fmt.Money(Math.Abs(current.Balance)) + d.api.mbl() + (current.Balance > 0 ? d.api.onl() : d.api.onk()),
                current.Balance > 0),
            (d.api.qyv(), Fmt.N(current.CreditScore) + d.api.qyw() + current.CreditBand, current.CreditScore < 60),
            (d.api.qyx(), current.OverdueInstallments > 0 ? Fmt.N(current.OverdueInstallments) + d.api.qub() + Fmt.Money(current.OverdueAmount) : d.api.qyy(), current.OverdueInstallments > 0),
            (d.api.qyz(), current.BouncedCheques > 0 ? Fmt.N(current.BouncedCheques) + d.api.pyv() : d.api.qyy(), current.BouncedCheques > 0),
            (d.api.qza(), current.Blacklisted ? d.api.meg() : d.api.meh(), current.Blacklisted),
            (d.api.qzb(), current.OverCreditLimit ? d.api.qze() : current.CreditLimit > 0 ? d.api.qzd() : d.api.qzc(), current.OverCreditLimit),
        ];

        // One equal column per fact, with a divider after every cell but the last. Only index 4,
        // the blacklist fact, gets a tooltip, and only when the customer is blacklisted: it shows
        // the reason.
        var strip = new UniformGrid { Columns = facts.Length };
        for (int i = 0; i < facts.Length; i++)
        {
            var (label, value, warn) = facts[i];
            var icon = Ui.Icon(warn ? d.api.nef() : d.api.mkr(), Ui.B(warn ? d.api.mcu() : d.api.mct()), 16);
            icon.Margin = new Thickness(0, 0, 8, 0);
            var text = Ui.V(0, Ui.T(label, 11.5, false, Tone.Muted), Ui.T(value, 13, true, warn ? Tone.Bad : Tone.Normal));
            var body = new DockPanel();
            DockPanel.SetDock(icon, Dock.Left);
            body.Children.Add(icon);
            body.Children.Add(text);
            strip.Children.Add(new Border
            {
                Padding = new Thickness(14, 8, 14, 8),
                BorderBrush = Ui.B(d.api.nmc()),
                BorderThickness = new Thickness(0, 0, i < facts.Length - 1 ? 1 : 0, 0),
                ToolTip = current.Blacklisted && i == 4 ? Fmt.T(current.BlacklistReason) : null,
                Child = body,
            });
        }

        riskStrip.Content = new Border
        {
            BorderBrush = Ui.B(d.api.mhx()),
            BorderThickness = new Thickness(0, 1, 0, 1),
            Child = strip,
        };
        RefreshPayment();
    }

    private static Border Strip(UIElement content) => new Border
    {
        Background = Ui.B(d.api.ong()),
        BorderBrush = Ui.B(d.api.mhx()),
        BorderThickness = new Thickness(0, 1, 0, 1),
        Padding = new Thickness(20, 9, 20, 9),
        Child = content,
    };

    /// <summary>
    /// The row number is rows.Count + 1, taken before the row is added. Each new row takes the
    /// screen's current Editable, so lines of a posted invoice load read-only. A saved line is
    /// preferred over item info when both are given.
    /// </summary>
    private void AddLine(InvoiceLineView? line = null, SaleItemInfo? item = null)
    {
        var row = new LineRow(this, rows.Count + 1);
        rows.Add(row);
        lines.Children.Add(row.Root);
        row.SetEditable(Editable);
        if (line is not null) row.Load(line);
        else if (item is not null) row.Load(item);
    }

    /// <summary>
    /// Remaining rows are renumbered from 1. A grid left empty gets a fresh blank line, and Recalc
    /// runs because the totals must drop the removed line.
    /// </summary>
    private void RemoveLine(LineRow row)
    {
        rows.Remove(row);
        lines.Children.Remove(row.Root);
        for (int i = 0; i < rows.Count; i++) rows[i].Number.Text = PersianText.Number(i + 1);
        if (rows.Count == 0) AddLine();
        Recalc();
    }

    /// <summary>
    /// Finds an item by the scanned text, with digits normalised to Latin and the text trimmed;
    /// empty input does nothing. A match with a serial adds that serial to a line of the same item,
    /// and any other match fills a blank line or a new one. Ending with a trailing blank line and
    /// Recalc keeps the grid ready for the next scan.
    /// </summary>
    private async Task ScanItem()
    {
        var text = PersianText.LatinDigits(scan.Text).Trim();
        if (text.Length == 0) return;

        var item = await S.Send<SaleItemInfo>(new FindSaleItem(text, list.Value, warehouse.Value, party.Value));
        // The box is cleared before the null check, so a code that matched nothing does not stay
        // in it.
        scan.Clear();
        if (item is null) throw new DomainException(d.api.qys(), d.api.mbk());

        // A serial match first goes to SerialPicker.CheckScanned with the stock sign, then is
        // rejected if any row's serial list already holds it. The target is the line with the same
        // item, else the first blank line, else a new one. AddSerial then sets the quantity to the
        // serial count, so a second scanned serial of one item makes the quantity 2.
        if (item.MatchedSerial.Length > 0 && item.TrackSerial)
        {
            SerialPicker.CheckScanned(item, InvoiceKinds.StockSign(kind));
            if (rows.SelectMany(row => SerialLedger.Parse(row.Extra.Text)).Contains(item.MatchedSerial))
                throw new DomainException(d.api.muj() + item.MatchedSerial + d.api.qyt(), d.api.mbk());

            var target = rows.FirstOrDefault(row => row.Item.Value == item.Id);
            if (target is null)
            {
                target = rows.FirstOrDefault(row => !row.Item.Value.HasValue);
                if (target is null)
                {
                    AddLine(null, item);
                    target = rows[^1];
                }
                else target.Load(item);
            }
            target.AddSerial(item.MatchedSerial);
        }
        else
        {
            // Other matches fill the first blank line or add one, so scanning the same non-serial
            // code twice gives two lines rather than a larger quantity.
            var blank = rows.FirstOrDefault(row => !row.Item.Value.HasValue);
            if (blank is not null) blank.Load(item);
            else AddLine(null, item);
        }

        // Keeps one blank line at the end whenever every line has an item.
        if (rows.All(row => row.Item.Value.HasValue)) AddLine();
        Recalc();
    }

    /// <summary>
    /// Stacks the heading, payment panel and totals card at the top and the actions at the bottom
    /// of a DockPanel.
    /// </summary>
    private DockPanel SidePanel()
    {
        var heading = new TextBlock
        {
            Text = d.api.pjz(),
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 19,
            Foreground = Brushes.White,
            Margin = new Thickness(0, 6, 0, 8),
        };
        var card = new Border
        {
            Background = Ui.B(d.api.mbx()),
            CornerRadius = new CornerRadius(3),
            Margin = new Thickness(0, 12, 0, 0),
            Child = totalsPanel,
            Effect = (System.Windows.Media.Effects.Effect)Application.Current.FindResource(d.api.moh()),
        };
        var top = Ui.V(0, heading, paymentPanel, card);
        var panel = new DockPanel { Margin = new Thickness(8, 4, 18, 18) };
        DockPanel.SetDock(top, Dock.Top);
        DockPanel.SetDock(actions, Dock.Bottom);
        panel.Children.Add(top);
        panel.Children.Add(actions);
        // The last child fills the remaining space, so this empty border sits between the two
        // docked parts and holds the actions at the bottom.
        panel.Children.Add(new Border());
        return panel;
    }

    /// <summary>
    /// Non-financial kinds show only a note. Otherwise the offered options are rebuilt, payment is
    /// adjusted to what is allowed, and one button per option is drawn with the selected one
    /// highlighted.
    /// </summary>
    private void RefreshPayment()
    {
        if (!InvoiceKinds.IsFinancial(kind))
        {
            paymentPanel.Content = Ui.T(d.api.pka(), 12.5, false, Tone.Normal, true).Also(text => text.Foreground = Ui.B(d.api.mvl()));
            return;
        }

        var options = new List<(string Label, string Key)>
        {
            (d.api.mch(), d.api.piw()),
            (d.api.obu(), d.api.pkb()),
        };
        // Cash and credit are always offered. A sale adds installment when the S.Has check passes,
        // and always adds a further sale-only option that SaveRecord saves as Credit.
        if (kind == InvoiceKind.Sale && S.Has(d.api.mzz())) options.Add((d.api.mzw(), d.api.nmi()));
        if (kind == InvoiceKind.Sale) options.Add((d.api.oxa(), d.api.pkc()));

        // A blacklisted customer, or none chosen yet, is held to the default term.
        var cashOnly = !IsPurchaseSide && (!party.Value.HasValue || risk is { Blacklisted: true });
        // Only applies on the sale side; the three non-default keys are all dropped back to the
        // default there.
        if (cashOnly && (payment == d.api.pkb() || payment == d.api.nmi() || payment == d.api.pkc())) payment = d.api.piw();
        // Also resets a key that is no longer offered, for example the installment key once the
        // S.Has check fails.
        if (options.All(option => option.Key != payment)) payment = d.api.piw();

        var choices = new UniformGrid { Columns = options.Count };
        foreach (var (label, choice) in options)
        {
            // Locked options stay visible but disabled, with an icon and a tooltip that tells a
            // blacklisted customer apart from a missing one. IsHitTestVisible follows Editable, so
            // a posted invoice shows its choice but ignores clicks.
            var locked = cashOnly && choice != d.api.piw();
            var selected = choice == payment;
            var ink = Ui.B(selected ? d.api.mil() : d.api.mvl());
            var button = new Button
            {
                Content = !locked ? new TextBlock { Text = label, Foreground = ink } : (object)Ui.IconText(d.api.npt(), label, ink, 13),
                Background = selected ? Ui.B(d.api.mdx()) : Brushes.Transparent,
                BorderThickness = new Thickness(0),
                MinHeight = 40,
                Margin = new Thickness(3),
                Padding = new Thickness(4, 2, 4, 2),
                IsEnabled = !locked,
                IsHitTestVisible = Editable,
                ToolTip = locked ? (risk is { Blacklisted: true } ? d.api.pke() : d.api.pkd()) : null,
            };
            // A click rebuilds the panel to move the highlight and rebuilds the actions as well.
            button.Click += (_, _) =>
            {
                payment = choice;
                RefreshPayment();
                RefreshActions();
            };
            choices.Children.Add(button);
        }

        // The note follows the selected key; for the default key it depends on whether money comes
        // in or goes out.
        var note = payment == d.api.pkb() ? d.api.pkf()
            : payment == d.api.nmi() ? d.api.pkg()
            : payment == d.api.pkc() ? d.api.pkh()
            : BringsMoneyIn ? d.api.pkj() : d.api.pki();
        paymentPanel.Content = Ui.V(0,
            new Border
            {
                Background = Ui.B(d.api.mim()),
                CornerRadius = new CornerRadius(4),
                Padding = new Thickness(3),
                Child = choices,
            },
            new TextBlock
            {
                Text = Fmt.T(note),
                Foreground = Ui.B(d.api.mvl()),
                FontSize = 12.5,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(2, 8, 2, 0),
            });
    }

    /// <summary>
    /// Rebuilt from scratch on each call, from RefreshHeader, from Recalc while editable and from
    /// payment clicks. Save and post rights come from the two S.Can checks. Buttons appear in a
    /// fixed order, each only when its condition holds.
    /// </summary>
    private void RefreshActions()
    {
        actions.Children.Clear();

        var save = S.Can(d.api.ncr());
        var post = S.Can(d.api.mzl());
        var open = Editable;
        var posted = invoice is { Status: InvoiceStatus.Posted };
        var financial = InvoiceKinds.IsFinancial(kind);

        if (open && save)
            Add(ActionButton(d.api.mhr(), d.api.pkk(), Shortcuts.Label(d.api.nmg(), d.api.pjn()), async () =>
            {
                await SaveRecord();
                await Reload();
            }));

        if (invoice is not null)
            Add(ActionButton(d.api.mie(), d.api.moi(), Shortcuts.Label(d.api.nmg(), d.api.nlr()), () => Printing.Invoice(invoice)));

        // Warranty cards are offered only for a posted sale that has at least one line with
        // serials.
        if (posted && kind == InvoiceKind.Sale && invoice!.Lines.Any(line => line.Serials.Length > 0))
            Add(ActionButton(d.api.mfo(), d.api.pkl(), d.api.maq(), () => Printing.WarrantyCards(invoice)));

        // Deleting needs a saved draft and save rights; after confirmation the screen closes
        // itself.
        if (open && invoice is not null && save)
            Add(ActionButton(d.api.njb(), d.api.nkb(), d.api.maq(), async () =>
            {
                if (!Dialogs.Confirm(d.api.rlb())) return;
                await S.Send<Done>(new DeleteInvoice(invoice!.Id));
                S.Shell.CloseCurrent(this);
            }, danger: true));

        if (invoice?.PlanId is { } plan)
            Add(ActionButton(d.api.nkk(), d.api.nua(), d.api.maq(), () =>
            {
                S.Shell.Open(new PlanScreen(plan));
                return Task.CompletedTask;
            }));

        // The invoice is saved and fetched again first so the dialog works on the stored document;
        // the screen reloads only when the dialog returns true.
        if (open && save && kind == InvoiceKind.Sale && S.Has(d.api.nbe()) && S.Info.Industry == d.api.muo())
            Add(ActionButton(d.api.nsf(), d.api.nfv(), d.api.maq(), async () =>
            {
                invoice = await S.Send<InvoiceView>(new GetInvoice(await SaveRecord()));
                if (TradeInDialog.Show(invoice)) await Reload();
            }));

        // Unposting needs a posted invoice and post rights, and asks for confirmation before the
        // request.
        if (posted && post)
            Add(ActionButton(d.api.mks(), d.api.pkm(), d.api.maq(), async () =>
            {
                if (!Dialogs.Confirm(d.api.rlc())) return;
                await S.Send<Done>(new UnpostInvoice(invoice!.Id));
                await Reload();
            }));

        // Offered only for a saved non-financial document; ConvertDocument turns it into a sale or
        // a purchase.
        if (!financial && invoice is not null && save)
            Add(ActionButton(d.api.nsf(), d.api.pkn(), d.api.maq(), ConvertDocument));

        // The post button stays disabled and muted with a different label until some line has an
        // item. Recalc rebuilds the actions while editable, so the button becomes ready as soon as
        // the first item is chosen.
        if (open && financial && post)
        {
            var ready = rows.Any(row => row.Item.Value.HasValue);
            var button = ActionButton(d.api.mkr(), ready ? d.api.pkp() : d.api.pko(), Shortcuts.Label(d.api.nmg(), d.api.pjp()),
                Post, primary: ready, muted: !ready);
            button.IsEnabled = ready;
            button.MinHeight = 48;
            Add(button);
        }

        // Skips a null button and gives every action the same full width and spacing.
        void Add(Button? button)
        {
            if (button is null) return;
            button.HorizontalAlignment = HorizontalAlignment.Stretch;
            button.Margin = new Thickness(0, 8, 0, 0);
            actions.Children.Add(button);
        }
    }

    /// <summary>
    /// The ink is chosen by precedence: danger, then primary, then muted, then the default colour.
    /// The shortcut hint, when not empty, is docked to the right of the icon label.
    /// </summary>
    private static Button ActionButton(string icon, string text, string shortcut, Func<Task> run,
        bool danger = false, bool primary = false, bool muted = false)
    {
        var ink = Ui.B(danger ? d.api.mcv() : primary ? d.api.mil() : muted ? d.api.mvl() : d.api.mcg());
        var body = new DockPanel();
        if (shortcut.Length > 0)
        {
            var hint = new TextBlock
            {
                Text = shortcut,
                FontSize = 11.5,
                Foreground = Ui.B(primary ? d.api.mil() : d.api.mbv()),
                VerticalAlignment = VerticalAlignment.Center,
                FlowDirection = FlowDirection.LeftToRight,
                Opacity = 0.8,
            };
            // Left-to-right flow with European digit substitution makes the key combination read
            // in Latin digits.
            NumberSubstitution.SetSubstitution(hint, NumberSubstitutionMethod.European);
            DockPanel.SetDock(hint, Dock.Right);
            body.Children.Add(hint);
        }

        var label = Ui.IconText(icon, text, ink, 16);
        label.HorizontalAlignment = HorizontalAlignment.Center;
        body.Children.Add(label);

        // The body replaces the content given to Ui.Btn, so the button shows the icon label and
        // the hint.
        var button = Ui.Btn(d.api.maq(), run, d.api.mei());
        button.Content = body;
        button.HorizontalContentAlignment = HorizontalAlignment.Stretch;
        if (primary)
        {
            button.Background = Ui.B(d.api.mdx());
            button.BorderBrush = Ui.B(d.api.mdx());
        }
        if (muted)
        {
            button.Background = Ui.B(d.api.pkq());
            button.BorderBrush = Ui.B(d.api.min());
        }
        return button;
    }

    /// <summary>Applies campaign discounts to the lines that still take them, then
    /// rewrites the line amounts and the totals card.</summary>
    private void Recalc()
    {
        // Writing a campaign discount fires the Discount handler, which calls back into Recalc;
        // this guard stops that nested call.
        if (applyingCampaigns) return;
        try
        {
            var filled = rows.Where(row => row.Item.Value.HasValue).ToList();
            // Gross is the sum of quantity times price over item lines before any discount, each
            // product rounded away from zero: 2.5 × 1001 = 2502.5 becomes 2503. The same gross is
            // passed to CampaignMath for every line.
            var gross = filled.Sum(row => (long)Math.Round(row.Quantity.Value * row.Price.Rial, MidpointRounding.AwayFromZero));
            applyingCampaigns = true;
            try
            {
                // Only lines still marked AutoDiscount with offers are touched, and only while
                // editable, so a posted invoice keeps its saved discounts.
                foreach (var row in filled.Where(row => row.AutoDiscount && row.Offers.Count > 0 && Editable))
                {
                    var (applied, offer) = CampaignMath.Line(row.Offers, row.Quantity.Value, row.Price.Rial, gross);
                    // The discount is written only when it differs, so an unchanged value does not
                    // fire Changed. The guard flag makes the Discount handler keep AutoDiscount
                    // set and skip its Recalc.
                    if (row.Discount.Rial != applied) row.Discount.Rial = applied;
                    row.Discount.ToolTip = offer is null ? null : Fmt.T(d.api.pkr() + offer.Name + d.api.pks() + Fmt.Pct(offer.Percent));
                }
            }
            finally
            {
                applyingCampaigns = false;
            }

            var totals = InvoiceCalculator.Compute(filled.Select(row => new InvoiceLineInput(
                row.Quantity.Value, row.Price.Rial, row.Discount.Rial, row.Vat.Value, row.Toll)).ToList(),
                discount.Rial, shipping.Rial, 1L);

            // totals.Lines follows the order of filled, so index i maps back to the same row;
            // blank rows get a fixed total text.
            for (int i = 0; i < filled.Count; i++)
                filled[i].Total.Text = Fmt.Money(totals.Lines[i].Total);
            foreach (var row in rows.Where(row => !row.Item.Value.HasValue)) row.Total.Text = d.api.maq();

            // The totals card is rebuilt on each pass. Line discounts and the header discount are
            // passed as deductions, so they show negated, and VAT and toll are shown as one sum.
            totalsPanel.Children.Clear();
            Summary(d.api.pkt(), totals.Subtotal);
            Summary(d.api.pku(), totals.LineDiscounts, true);
            Summary(d.api.pkv(), discount.Rial, true);
            Summary(d.api.mqk(), totals.Shipping);
            Summary(d.api.mqj(), totals.Vat + totals.Toll);
            // A DownOnly Viewbox shrinks a long payable amount to fit the 34 height and never
            // enlarges a short one.
            var payable = new Viewbox
            {
                StretchDirection = StretchDirection.DownOnly,
                HorizontalAlignment = HorizontalAlignment.Left,
                Height = 34,
                Child = new TextBlock
                {
                    Text = Fmt.T(Fmt.Money(totals.Total)),
                    FontFamily = Ui.Display,
                    FontWeight = Ui.DisplayWeight,
                    FontSize = 26,
                    Foreground = Ui.B(d.api.mcw()),
                },
            };

            var fold = new DockPanel();
            DockPanel.SetDock(payable, Dock.Right);
            fold.Children.Add(payable);
            fold.Children.Add(Ui.T(d.api.oxk() + S.UnitName + d.api.mce(), 13, true, Tone.Normal));
            totalsPanel.Children.Add(new Border { Padding = new Thickness(16, 12, 16, 12), Child = fold });

            // A posted invoice adds settled and remaining amounts; the remainder is clamped at
            // zero, so a total of 1000000 settled with 1200000 shows 0.
            if (invoice is { Status: InvoiceStatus.Posted } saved)
            {
                Summary(d.api.osw(), saved.Settled);
                Summary(d.api.mmy(), Math.Max(0L, saved.Total - saved.Settled));
            }

            // The empty hint appears only while editable and no line has an item.
            emptyHint.Content = Editable && filled.Count == 0 ? Empty() : null;
            if (Editable) RefreshActions();
        }
        catch (DomainException)
        {
            // A figure the rules reject keeps the stale totals until it is corrected.
        }
    }

    private static UIElement Empty() => new StackPanel
    {
        HorizontalAlignment = HorizontalAlignment.Center,
        Margin = new Thickness(0, 28, 0, 28),
        Children =
        {
            Ui.Icon(d.api.nkm(), Ui.B(d.api.mbv()), 30),
            Ui.T(d.api.pkw(), 14, true, Tone.Normal).Also(text =>
            {
                text.HorizontalAlignment = HorizontalAlignment.Center;
                text.Margin = new Thickness(0, 8, 0, 2);
            }),
            Ui.T(d.api.pkx(), 12.5, false, Tone.Muted).Also(text => text.HorizontalAlignment = HorizontalAlignment.Center),
        },
    };

    /// <summary>
    /// Sends only lines with an item, and refuses to save with none. The payment key is mapped to a
    /// PaymentTerm here. The id returned for the saved invoice is kept and returned, so later saves
    /// send it.
    /// </summary>
    private async Task<Guid> SaveRecord()
    {
        var items = rows.Where(row => row.Item.Value.HasValue)
            .Select(row => row.ToDto())
            .ToList();
        if (items.Count == 0) throw new DomainException(d.api.qyr(), d.api.mbk());

        var term = payment == d.api.nmi() ? PaymentTerm.Installment
            : payment == d.api.pkb() || payment == d.api.pkc() ? PaymentTerm.Credit
            : PaymentTerm.Cash;

        id = await S.Send<Guid>(new SaveInvoice(new InvoiceDto(id, kind, date.Need(d.api.mms()), party.Value, warehouse.Value, items,
            term, null, list.Value, discount.Rial, shipping.Rial, rep.Value, brokerPercent.Value, 0, null, notes.Text, null)));
        return id.Value;
    }

    /// <summary>
    /// Saves first so the post dialog works on the stored invoice, and reloads whether or not
    /// posting went ahead. Printing is offered only after a successful post.
    /// </summary>
    private async Task Post()
    {
        invoice = await S.Send<InvoiceView>(new GetInvoice(await SaveRecord()));
        // The sale-only option is handed to the dialog as the default key; every other key passes
        // through unchanged.
        var mode = payment == d.api.pkc() ? d.api.piw() : payment;
        if (PostDialog.Show(invoice, BringsMoneyIn, mode))
        {
            await Reload();
            if (Dialogs.Confirm(d.api.qym())) await Printing.Invoice(invoice);
        }
        else
        {
            await Reload();
        }
    }

    /// <summary>
    /// Purchase-side documents convert to a purchase and all others to a sale. The new screen gets
    /// a null kind because its Reload takes the kind from the saved invoice.
    /// </summary>
    private async Task ConvertDocument()
    {
        var target = IsPurchaseSide ? InvoiceKind.Purchase : InvoiceKind.Sale;
        if (!Dialogs.Confirm(d.api.qyk() + InvoiceKinds.Title(target) + d.api.qyl())) return;
        var converted = await S.Send<Guid>(new ConvertInvoice(invoice!.Id, target));
        S.Shell.Open(new InvoiceScreen(null, converted));
    }

    private async void ScanKey(object sender, KeyEventArgs e)
    {
        // Only Enter starts a scan; other keys type into the box as usual.
        if (e.Key == System.Windows.Input.Key.Enter) await Ui.Run(ScanItem);
    }

    private void PartyChanged() => Ui.Run(LookupRisk);

    private async void ScreenKey(object sender, KeyEventArgs e) => await Ui.Run(() => HandleKey(e));

    /// <summary>
    /// Null, empty and whitespace-only text all give the placeholder; any other text is returned
    /// unchanged.
    /// </summary>
    internal static string OrDash(string text) => string.IsNullOrWhiteSpace(text) ? d.api.mcp() : text;

    /// <summary>
    /// A zero amount shows the placeholder; with deduct set a non-zero amount is shown negated.
    /// </summary>
    private void Summary(string label, long amount, bool deduct = false)
    {
        var value = Ui.T(amount == 0 ? d.api.mcp() : Fmt.Money(deduct ? -amount : amount), 13.5, true, Tone.Normal);
        var line = new DockPanel();
        DockPanel.SetDock(value, Dock.Right);
        line.Children.Add(value);
        line.Children.Add(Ui.T(label, 13, false, Tone.Muted));
        totalsPanel.Children.Add(new Border
        {
            BorderBrush = Ui.B(d.api.nmc()),
            BorderThickness = new Thickness(0, 0, 0, 1),
            Padding = new Thickness(16, 9, 16, 9),
            Child = line,
        });
    }

    /// <summary>One line of the grid: its inputs while editable, plain text cells once posted.</summary>
    private sealed class LineRow
    {
        /// <summary>
        /// Rows read and call the screen's private members, among them kind, list, warehouse,
        /// party, rows, applyingCampaigns, Recalc and AddLine.
        /// </summary>
        private readonly InvoiceScreen owner;
        private readonly Button less;
        private readonly Button more;
        private readonly Button remove;
        /// <summary>
        /// Each Cell registers its input, its read-only TextBlock and the function that produces
        /// that text; SetEditable swaps between the two and evaluates the text when switching to
        /// read-only.
        /// </summary>
        private readonly List<(FrameworkElement Input, TextBlock Shown, Func<string> Text)> cells = [];
        private string batchNumber = d.api.maq();
        private string description = d.api.maq();
        /// <summary>
        /// The TextBlock of the extra column, which is the last Cell created; SetEditable uses it
        /// to draw batch and expiry on two lines.
        /// </summary>
        private readonly TextBlock batchCell;
        private DateOnly? expiry;
        private string unitName = d.api.maq();
        /// <summary>
        /// How many base units one second unit adds to the quantity; zero means the item has no
        /// second unit.
        /// </summary>
        private decimal secondFactor;
        private string secondUnitName = d.api.maq();
        /// <summary>
        /// Never both set by the Load methods: a serial-tracked line is never treated as
        /// batch-tracked.
        /// </summary>
        private bool tracksSerial;
        private bool tracksBatch;
        private readonly Button serials;

        public LookupBox Item { get; } = new(d.api.nff()) { Uid = d.api.qxs() };
        public NumberBox Quantity { get; } = new(1m) { MinWidth = 0, Width = 52, TextAlignment = TextAlignment.Center, Uid = d.api.qxt() };
        public AmountBox Price { get; } = new(0L) { MinWidth = 0, Uid = d.api.qxu() };
        public AmountBox Discount { get; } = new(0L) { MinWidth = 0, Uid = d.api.qxv() };
        public NumberBox Vat { get; } = new(0m) { MinWidth = 0 };
        public TextBlock Total { get; } = new()
        {
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Left,
            FontWeight = FontWeights.Bold,
            Margin = new Thickness(4, 0, 4, 0),
        };
        public TextBox Extra { get; } = new();
        public Button Batch { get; } = new()
        {
            Padding = new Thickness(6, 2, 6, 2),
            MinHeight = 36,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Visibility = Visibility.Collapsed,
            Uid = d.api.qxw(),
        };
        public Button SecondUnit { get; } = new()
        {
            Padding = new Thickness(4, 0, 4, 0),
            IsEnabled = false,
            Content = d.api.mcp(),
            MinHeight = 32,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Uid = d.api.qxx(),
        };
        public TextBlock Number { get; } = new()
        {
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = Brushes.Gray,
            Margin = new Thickness(14, 0, 0, 0),
        };
        public Border Root { get; }
        /// <summary>
        /// Toll percentage from the item or the saved line; it has no input in the grid but is
        /// passed to the calculator and saved.
        /// </summary>
        public decimal Toll { get; private set; }
        /// <summary>
        /// Campaign offers for this line; the item Load fills them only for sale, proforma and sale
        /// order kinds.
        /// </summary>
        public IReadOnlyList<CampaignOffer> Offers { get; private set; } = Array.Empty<CampaignOffer>();
        /// <summary>
        /// Set by the item Load when offers exist and cleared once the discount is changed by hand,
        /// so Recalc stops overwriting a typed discount.
        /// </summary>
        public bool AutoDiscount { get; set; }

        public LineRow(InvoiceScreen owner, int number)
        {
            this.owner = owner;
            Number.Text = PersianText.Number(number);
            Number.Foreground = Ui.B(d.api.mbv());

            // Every input change goes straight to the owner's Recalc; an item change runs
            // ItemChanged.
            Quantity.TextChanged += (_, _) => owner.Recalc();
            Price.Changed += owner.Recalc;
            // During campaign writes the flag is set, so AutoDiscount survives; any other change
            // means the discount was typed and campaign updates stop for this line.
            Discount.Changed += () =>
            {
                if (!owner.applyingCampaigns) AutoDiscount = false;
                owner.Recalc();
            };
            Vat.TextChanged += (_, _) => owner.Recalc();
            Item.Changed += () => Ui.Run(ItemChanged);
            Extra.ToolTip = d.api.qxy();
            Extra.FlowDirection = FlowDirection.LeftToRight;
            // On serial-tracked lines the quantity follows the serial count: three serials give a
            // quantity of 3, and an empty list leaves the quantity as it is.
            Extra.TextChanged += (_, _) =>
            {
                if (!tracksSerial) return;
                var count = SerialLedger.Parse(Extra.Text).Count;
                if (count > 0) Quantity.Value = count;
            };
            // Each click adds one second unit in base units: with a factor of 12, a quantity of 1
            // becomes 13.
            SecondUnit.Click += (_, _) => Quantity.Value += secondFactor;
            Batch.Click += (_, _) => Ui.Run(PickBatch);

            // Stepping down stops at zero; stepping up has no upper bound.
            less = IconButton(d.api.oxb(), d.api.ppx(), () => Quantity.Value = Math.Max(0m, Quantity.Value - 1), d.api.mhq());
            more = IconButton(d.api.mio(), d.api.ppy(), () => Quantity.Value += 1, d.api.mhq());
            remove = IconButton(d.api.njb(), d.api.njc(), () => owner.RemoveLine(this), d.api.mcv());
            serials = IconButton(d.api.muw(), d.api.qxz(), () => Ui.Run(PickSerials), d.api.mhq());
            serials.Visibility = Visibility.Collapsed;
            serials.Uid = d.api.qya();
            DockPanel.SetDock(serials, Dock.Right);

            var quantity = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Center,
                Children = { less, Quantity, more },
            };
            // The ten elements follow the order of Columns, so index i lands in the column whose
            // width and header title are at index i.
            var grid = ColumnGrid();
            UIElement[] columns =
            [
                Number,
                Cell(Item, () => Item.Label, bold: true),
                Cell(quantity, () => (Fmt.Qty(Quantity.Value) + d.api.mbl() + unitName).Trim(), centered: true),
                Cell(SecondUnit, SecondUnitText, centered: true),
                Cell(Price, () => Fmt.Money(Price.Rial)),
                Cell(Discount, () => Discount.Rial != 0 ? Fmt.Money(Discount.Rial) : d.api.mcp()),
                Cell(Vat, () => Vat.Value != 0 ? Fmt.Qty(Vat.Value) + d.api.mco() : d.api.mcp()),
                Total,
                Cell(new Grid { Children = { new DockPanel { Children = { serials, Extra } }, Batch } }, ExtraText),
                remove,
            ];
            // cells[^1] is the extra column's cell, because that is the last Cell call in the
            // array above.
            batchCell = cells[^1].Shown;

            for (int column = 0; column < columns.Length; column++)
            {
                // Number and Total keep their own margins; every other column gets a 3 margin on
                // each side.
                if (columns[column] is FrameworkElement element && column != 0 && column != 7)
                    element.Margin = new Thickness(3, 0, 3, 0);
                Grid.SetColumn(columns[column], column);
                grid.Children.Add(columns[column]);
            }

            Root = new Border
            {
                BorderBrush = Ui.B(d.api.nmc()),
                BorderThickness = new Thickness(0, 0, 0, 1),
                Padding = new Thickness(0, 6, 0, 6),
                MinHeight = 46,
                Child = grid,
                Background = Brushes.Transparent,
            };
            // The row is highlighted while focus is anywhere inside it, and HandleKey uses the
            // same focus test to find the row for the quantity shortcuts.
            Root.IsKeyboardFocusWithinChanged += (_, _) =>
                Root.Background = Root.IsKeyboardFocusWithin ? Ui.B(d.api.ong()) : Brushes.Transparent;
        }

        /// <summary>
        /// IsTabStop is false, so Tab moves between the line's inputs and skips these buttons.
        /// </summary>
        private static Button IconButton(string icon, string tip, Action click, string ink = "Accent")
        {
            var button = new Button
            {
                Content = Ui.Icon(icon, Ui.B(ink), 14),
                ToolTip = tip,
                MinHeight = 28,
                Width = 30,
                Padding = new Thickness(0),
                IsTabStop = false,
                VerticalAlignment = VerticalAlignment.Center,
            };
            button.Click += (_, _) => click();
            return button;
        }

        /// <summary>
        /// Stacks the input and a collapsed TextBlock in one Grid cell and registers both in cells.
        /// </summary>
        private Grid Cell(FrameworkElement input, Func<string> text, bool bold = false, bool centered = false)
        {
            var shown = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis,
                Visibility = Visibility.Collapsed,
                Margin = new Thickness(6, 0, 6, 0),
                FontWeight = bold ? FontWeights.SemiBold : FontWeights.Normal,
                HorizontalAlignment = centered ? HorizontalAlignment.Center : HorizontalAlignment.Left,
            };
            cells.Add((input, shown, text));
            return new Grid { Children = { input, shown } };
        }

        /// <summary>
        /// Batch lines show the batch number with its expiry when known, or the placeholder when no
        /// batch is chosen. Other lines show the extra text, or the placeholder when it is blank.
        /// </summary>
        private string ExtraText()
        {
            if (tracksBatch)
            {
                if (batchNumber.Length == 0) return d.api.mcp();
                return expiry is { } until
                    ? d.api.qwq() + batchNumber + d.api.mpt() + Fmt.Date(until)
                    : d.api.qwq() + batchNumber;
            }
            return Extra.Text.Trim().Length > 0 ? Extra.Text : d.api.mcp();
        }

        /// <summary>
        /// Shown only when both a positive factor and a unit name exist, with the name and the
        /// factor.
        /// </summary>
        private string SecondUnitText()
            => secondFactor > 0 && secondUnitName.Length > 0
                ? secondUnitName + d.api.mre() + Fmt.Qty(secondFactor) + d.api.mce()
                : d.api.mcp();

        /// <summary>
        /// Without a second unit the button shows the placeholder and stays disabled; with one it
        /// shows an icon, the unit text and a tooltip built from both unit names and the factor. It
        /// is enabled only while the owner is editable.
        /// </summary>
        private void RefreshSecondUnit()
        {
            var has = secondFactor > 0 && secondUnitName.Length > 0;
            SecondUnit.IsEnabled = has && owner.Editable;
            if (!has)
            {
                SecondUnit.Content = d.api.mcp();
                SecondUnit.ToolTip = null;
                return;
            }

            var text = new TextBlock
            {
                Text = Fmt.T(SecondUnitText()),
                Foreground = Ui.B(d.api.mhq()),
                FontSize = 12.5,
                TextTrimming = TextTrimming.CharacterEllipsis,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(5, 0, 0, 0),
            };
            var icon = Ui.Icon(d.api.nsf(), Ui.B(d.api.mhq()), 12);
            DockPanel.SetDock(icon, Dock.Left);
            SecondUnit.Content = new DockPanel { LastChildFill = true, Children = { icon, text } };
            SecondUnit.ToolTip = Fmt.T(d.api.mod() + secondUnitName + d.api.qyb() + Fmt.Qty(secondFactor) + d.api.mbl()
                + unitName + d.api.qyc() + secondUnitName + d.api.qyd());
        }

        /// <summary>
        /// A positive stock sign means stock comes in; a zero sign counts as incoming only on the
        /// purchase side.
        /// </summary>
        private bool StockIn
            => InvoiceKinds.StockSign(owner.kind) > 0 || InvoiceKinds.StockSign(owner.kind) == 0 && owner.IsPurchaseSide;

        /// <summary>
        /// No expiry gives Muted, a past date gives Bad, and a date up to 90 days ahead gives Warn.
        /// With today as the base, today+30 is Warn, today+120 is Muted and yesterday is Bad.
        /// </summary>
        private static Tone ExpiryTone(DateOnly? expiry)
        {
            if (expiry is not { } until) return Tone.Muted;
            if (until < S.Today) return Tone.Bad;
            return until <= S.Today.AddDays(90) ? Tone.Warn : Tone.Muted;
        }

        /// <summary>
        /// Opens the serial entry with fresh item info. Serials already on other lines are passed
        /// as taken, and the picker is told whether stock leaves. A non-null result is written to
        /// Extra, whose TextChanged handler then sets the quantity.
        /// </summary>
        private async Task PickSerials()
        {
            if (Item.Value is not { } itemId) return;

            var item = await S.Send<SaleItemInfo>(new GetSaleItemInfo(itemId, owner.list.Value, owner.warehouse.Value, owner.party.Value));
            var current = SerialLedger.Parse(Extra.Text);
            var taken = owner.rows.Where(row => row != this).SelectMany(row => SerialLedger.Parse(row.Extra.Text)).ToHashSet();
            // At least one serial is asked for, otherwise the quantity rounded up or the count
            // already entered, whichever is larger: a quantity of 2.3 asks for 3, and five entered
            // serials keep 5.
            var count = Math.Max(Math.Max(1, (int)Math.Ceiling(Quantity.Value)), current.Count);
            var invoiceNumber = owner.invoice?.Number;
            var suffix = invoiceNumber is { Length: > 0 } ? d.api.mbl() + invoiceNumber : d.api.maq();
            var picked = SerialEntry.Show(InvoiceKinds.Title(owner.kind) + suffix + d.api.rkz() + Number.Text,
                item, owner.warehouse.Value, count, current, !StockIn, taken);
            if (picked is not null) Extra.Text = SerialLedger.Join(picked);
        }

        /// <summary>
        /// Serial lines show the serial button next to Extra, and batch lines hide Extra and show
        /// the batch button. The batch button shows the chosen number, or a prompt that differs for
        /// incoming and outgoing stock, and adds an expiry line coloured by ExpiryTone.
        /// </summary>
        private void RefreshBatch()
        {
            serials.Visibility = tracksSerial && !tracksBatch ? Visibility.Visible : Visibility.Collapsed;
            Extra.Visibility = tracksBatch ? Visibility.Collapsed : Visibility.Visible;
            Batch.Visibility = tracksBatch ? Visibility.Visible : Visibility.Collapsed;
            if (!tracksBatch) return;

            var label = new TextBlock
            {
                Text = Fmt.T(batchNumber.Length > 0 ? batchNumber : StockIn ? d.api.qye() : d.api.pce()),
                FontSize = 12.5,
                TextTrimming = TextTrimming.CharacterEllipsis,
                FontWeight = batchNumber.Length > 0 ? FontWeights.SemiBold : FontWeights.Normal,
                Foreground = batchNumber.Length > 0 ? Ui.B(d.api.mcg()) : Ui.B(d.api.mhq()),
            };
            var content = new StackPanel { Children = { label } };
            if (expiry is { } until)
            {
                var tone = ExpiryTone(until);
                content.Children.Add(new TextBlock
                {
                    Text = (tone == Tone.Bad ? d.api.qyf() : d.api.pbu()) + Fmt.Date(until),
                    FontSize = 11,
                    Foreground = Ui.Ink(tone),
                    TextTrimming = TextTrimming.CharacterEllipsis,
                });
            }
            Batch.Content = content;
            // The tooltip shows the batch text, or an incoming or outgoing hint while no batch is
            // chosen.
            Batch.ToolTip = Fmt.T(ExtraText() == d.api.mcp() ? StockIn ? d.api.qyh() : d.api.qyg() : ExtraText());
        }

        /// <summary>An outgoing line takes the first batch that has not expired.</summary>
        private async Task AutoPickBatch()
        {
            // Skipped for incoming stock, for a line that already has a batch and for a line
            // without an item.
            if (!tracksBatch || StockIn || batchNumber.Length > 0 || Item.Value is not { } itemId) return;

            var batches = await S.Send<IReadOnlyList<ItemBatch>>(new GetItemBatches(itemId, owner.warehouse.Value));
            // Batches are taken in the order returned. One with no expiry counts as usable, and so
            // does one expiring today, since the test is until >= today. When none qualifies the
            // line stays without a batch and shows the prompt.
            var first = batches.FirstOrDefault(entry => entry.Expiry is not { } until || until >= S.Today);
            if (first is not null)
            {
                batchNumber = first.Batch;
                expiry = first.Expiry;
            }
            RefreshBatch();
        }

        /// <summary>
        /// Incoming stock types a new batch number and expiry in a form dialog; outgoing stock
        /// picks an existing batch through BatchPicker.
        /// </summary>
        private async Task PickBatch()
        {
            if (Item.Value is not { } itemId) return;

            if (StockIn)
            {
                var number = Ui.Input(batchNumber, null);
                number.FlowDirection = FlowDirection.LeftToRight;
                number.Uid = d.api.rkt();
                number.Loaded += (_, _) => number.Focus();
                var until = new JalaliDateBox(expiry, true);
                var form = Ui.V(10,
                    Ui.Note(d.api.rku() + Item.Label + d.api.rkv(), Tone.Muted),
                    Ui.Form(2, (d.api.rkw(), number), (d.api.rkx(), until)));
                Dialogs.Form(d.api.rky(), form, () =>
                {
                    // Digits are normalised to Latin, then the text is trimmed and upper-cased, so
                    // typed batch numbers compare consistently; an empty entry is refused inside
                    // the dialog.
                    var entered = PersianText.LatinDigits(number.Text).Trim().ToUpperInvariant();
                    if (entered.Length == 0) throw new DomainException(d.api.rks(), d.api.mbk());
                    batchNumber = entered;
                    expiry = until.Value;
                    return Task.CompletedTask;
                }, 460, d.api.ofw(), false);
                RefreshBatch();
                return;
            }

            var invoiceNumber = owner.invoice?.Number;
            var suffix = invoiceNumber is { Length: > 0 } ? d.api.mbl() + invoiceNumber : d.api.maq();
            var picked = await BatchPicker.Pick(itemId, Item.Label, owner.warehouse.Value, batchNumber, unitName,
                InvoiceKinds.Title(owner.kind) + suffix + d.api.rkz() + Number.Text + d.api.rla() + Fmt.Qty(Quantity.Value));
            // A null result means the picker was closed, so the current batch stays.
            if (picked is null) return;
            batchNumber = picked.Batch;
            expiry = picked.Expiry;
            RefreshBatch();
        }

        /// <summary>
        /// Switches the row between inputs and read-only text.
        /// </summary>
        public void SetEditable(bool value)
        {
            foreach (UIElement element in new UIElement[] { Item, Quantity, Price, Discount, Vat, Extra, Batch, SecondUnit })
                element.IsEnabled = value && (element != SecondUnit || secondFactor > 0);

            foreach (var (input, shown, text) in cells)
            {
                input.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                shown.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
                if (value) continue;

                var full = Fmt.T(text());
                shown.ToolTip = full;
                // A batch with an expiry is drawn as a bold batch line over a smaller expiry line;
                // every other read-only cell gets the plain text.
                if (shown == batchCell && tracksBatch && batchNumber.Length != 0 && expiry is { } until)
                {
                    shown.Inlines.Clear();
                    shown.Inlines.Add(new System.Windows.Documents.Run(Fmt.T(d.api.qwq() + batchNumber)) { FontWeight = FontWeights.SemiBold });
                    shown.Inlines.Add(new System.Windows.Documents.LineBreak());
                    shown.Inlines.Add(new System.Windows.Documents.Run(d.api.pbu() + Fmt.Date(until))
                    {
                        FontSize = 11.5,
                        Foreground = Ui.B(d.api.mbv()),
                    });
                }
                else
                {
                    shown.Text = full;
                }
            }

            // Hidden rather than Collapsed, so the remove column keeps its width and read-only
            // rows stay aligned with the header.
            remove.Visibility = value ? Visibility.Visible : Visibility.Hidden;
        }

        /// <summary>A chosen item fills the line; an item with variants asks for them
        /// and puts each further variant on a line of its own.</summary>
        private async Task ItemChanged()
        {
            // A cleared item leaves the line's other values untouched and only refreshes the totals.
            if (Item.Value is not { } itemId)
            {
                owner.Recalc();
                return;
            }

            var item = await S.Send<SaleItemInfo>(new GetSaleItemInfo(itemId, owner.list.Value, owner.warehouse.Value, owner.party.Value));
            // For an item with variants, fresh info is fetched for each picked variant. The first
            // one fills this line and each further one gets a new line, and each line's quantity
            // is set to the picked count.
            if (item.HasVariants)
            {
                var picked = await VariantMatrixDialog.Pick(item.Id, owner.warehouse.Value, InvoiceKinds.StockSign(owner.kind) < 0);
                // Cancelling the variant dialog clears the item, leaving the line blank.
                if (picked is null)
                {
                    Item.Clear();
                    return;
                }

                var first = true;
                foreach (var (variant, count) in picked)
                {
                    var info = await S.Send<SaleItemInfo>(new GetSaleItemInfo(variant, owner.list.Value, owner.warehouse.Value, owner.party.Value));
                    var target = this;
                    if (first)
                    {
                        Load(info);
                    }
                    else
                    {
                        owner.AddLine(null, info);
                        target = owner.rows[^1];
                    }
                    target.Quantity.Value = count;
                    first = false;
                }
            }
            else
            {
                Load(item);
            }

            // Keeps one blank line at the end, then refreshes totals for the new lines.
            if (owner.rows.All(row => row.Item.Value.HasValue)) owner.AddLine();
            owner.Recalc();
        }

        /// <summary>
        /// Appends one serial and sets the quantity to the new count; ScanItem checks duplicates
        /// across lines before calling this.
        /// </summary>
        public void AddSerial(string serial)
        {
            var entries = SerialLedger.Parse(Extra.Text);
            entries.Add(serial);
            Extra.Text = SerialLedger.Join(entries);
            Quantity.Value = entries.Count;
        }

        /// <summary>
        /// Resets the line from fresh item info: offers, price, VAT, toll, tracking, units and
        /// batch are replaced, and the description is cleared. AutoDiscount is set only when offers
        /// exist, so Recalc writes campaign discounts just for those lines.
        /// </summary>
        public void Load(SaleItemInfo item)
        {
            Offers = owner.kind is InvoiceKind.Sale or InvoiceKind.Proforma or InvoiceKind.SaleOrder
                ? item.Offers ?? Array.Empty<CampaignOffer>()
                : Array.Empty<CampaignOffer>();
            AutoDiscount = Offers.Count > 0;
            SetDescription(d.api.maq());
            Item.Set(item.Id, Fmt.T(item.Name));
            // A purchase-side line starts from the last cost. A sale-side line uses the last price
            // charged to this party when there is one, otherwise the item price.
            Price.Rial = owner.IsPurchaseSide ? item.LastCost : item.LastPriceToParty ?? item.Price;
            Vat.Value = item.VatPercent;
            Toll = item.TollPercent;
            tracksSerial = item.TrackSerial;
            // Serial tracking wins: an item that tracks both is handled as a serial line.
            tracksBatch = item.TrackBatch && !item.TrackSerial;
            Extra.IsEnabled = tracksSerial;
            batchNumber = d.api.maq();
            expiry = null;
            unitName = item.UnitName;
            secondFactor = item.SecondUnitFactor;
            secondUnitName = item.SecondUnitName;
            RefreshSecondUnit();
            Item.ToolTip = Fmt.T(d.api.qyi() + Fmt.Qty(item.OnHand) + d.api.mbl() + item.UnitName);
            Quantity.ToolTip = item.UnitName.Length > 0 ? Fmt.T(item.UnitName) : null;
            RefreshBatch();
            // An outgoing batch line picks its first usable batch right away.
            if (tracksBatch && !StockIn) Ui.Run(AutoPickBatch);
        }

        /// <summary>
        /// Restores a saved line. Offers and AutoDiscount are left untouched, so a reloaded line
        /// keeps its saved discount and Recalc does not replace it.
        /// </summary>
        public void Load(InvoiceLineView line)
        {
            Item.Set(line.ItemId, Fmt.T(line.ItemName));
            Quantity.Value = line.Quantity;
            Quantity.ToolTip = line.UnitName.Length > 0 ? Fmt.T(line.UnitName) : null;
            Price.Rial = line.UnitPrice;
            Discount.Rial = line.Discount;
            Vat.Value = line.VatPercent;
            Toll = line.TollPercent;
            // Tracking is also inferred from the saved data, so a line that already holds serials
            // or a batch number shows them even if the item's flags say otherwise.
            tracksSerial = line.TrackSerial || line.Serials.Length > 0;
            tracksBatch = !tracksSerial && (line.TrackBatch || line.BatchNumber.Length > 0);
            Extra.Text = line.Serials;
            batchNumber = line.BatchNumber;
            expiry = line.ExpiryDate;
            unitName = line.UnitName;
            secondFactor = line.SecondUnitFactor;
            secondUnitName = line.SecondUnitName;
            RefreshSecondUnit();
            RefreshBatch();
            SetDescription(line.Description);
        }

        /// <summary>
        /// Overlays handed-over values on a line already filled from item info; VAT and toll change
        /// only when the DTO carries them.
        /// </summary>
        public void Load(InvoiceLineDto line)
        {
            Quantity.Value = line.Quantity;
            Price.Rial = line.UnitPrice;
            Discount.Rial = line.Discount;
            if (line.VatPercent is { } vat) Vat.Value = vat;
            if (line.TollPercent is { } toll) Toll = toll;
            SetDescription(line.Description);
        }

        /// <summary>
        /// An empty description clears the stored text but leaves the item's current tooltip in
        /// place.
        /// </summary>
        private void SetDescription(string text)
        {
            description = text;
            if (text.Length > 0) Item.ToolTip = Fmt.T(text);
        }

        /// <summary>
        /// Called only for lines with an item. A non-batch line sends Extra as serials with digits
        /// normalised and trimmed, and no batch or expiry. A batch line sends no serials and sends
        /// the expiry only when a batch number is set.
        /// </summary>
        public InvoiceLineDto ToDto()
        {
            if (!tracksBatch)
                return new InvoiceLineDto(Item.Value!.Value, Quantity.Value, Price.Rial, Discount.Rial, Vat.Value, Toll, description,
                    PersianText.LatinDigits(Extra.Text).Trim(), d.api.maq(), null);

            return new InvoiceLineDto(Item.Value!.Value, Quantity.Value, Price.Rial, Discount.Rial, Vat.Value, Toll, description,
                d.api.maq(), batchNumber, batchNumber.Length > 0 ? expiry : null);
        }
    }
}
