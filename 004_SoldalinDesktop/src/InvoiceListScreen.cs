using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Soldalin.App.Reports;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// Lista de documentos de un tipo, con su boton de nuevo: un encabezado (titulo, nuevo,
/// editar, exportar), los filtros (busqueda, estado, desde, hasta), y la grilla con una
/// fila por documento.
/// </summary>
public sealed partial class InvoiceListScreen : Screen
{
    readonly InvoiceKind kind;
    readonly JalaliDateBox from = new(null, true) { Width = 130 }, to = new(null, true) { Width = 130 };
    readonly Table<InvoiceRow> data = new();
    /// Buscar por el numero del documento.
    readonly TextBox search;
    readonly ListSheet page;
    /// El estado del documento, al que acota la lista aparte de las fechas.
    InvoiceStatus? status;
    bool detailed;
    /// La pagina en la que esta — la lista lee 100 filas a la vez.
    int currentPage = 1;
    /// Cuantas filas tiene la condicion.
    int count;
    /// Cuantas filas trae cada pagina.
    const int rows = 100;

    static string PaymentOf(PaymentTerm term) => term switch
    {
        PaymentTerm.Cash => T["cash-sale"],
        PaymentTerm.Installment => T["no-financial-balance"],
        _ => T["credit-sale"],
    };

    static (string Label, Tone Tone) StatusOf(InvoiceStatus status) => status switch
    {
        InvoiceStatus.Posted => (T["finalised"], Tone.Good),
        InvoiceStatus.Cancelled => (T["voided"], Tone.Bad),
        _ => (T["draft"], Tone.Warn),
    };

    public InvoiceListScreen(InvoiceKind kind)
    {
        this.kind = kind;
        var financial = InvoiceKinds.IsFinancial(kind);

        // The number column is the only one passed a fourth flag set to true.
        data.Col(T["no"], i => i.Number, 90, false, false, false, true).
            Col(T["date"], i => Fmt.Date(i.Date), 100).
            Col(kind.IsSaleSide() ? T["customer"] : T["supplier"],
                i => i.PartyName, null, false, true, true).
            Col(T["unit"] + S.UnitName + T["unit-end"], i => Fmt.Money(i.Total), number: true);

        if (financial)
        {
            // This column shows the Settled amount under the settled label; the remainder column
            // below derives the open amount, and only for finalised documents.
            data.Col(d.api.osw(), i => Fmt.Money(i.Settled), number: true).
                Col(T["remainder"], i => i.Status == InvoiceStatus.Posted
                    ? Fmt.Money(Math.Max(0, i.Total - i.Settled)) : "—", number: true).
                Col(T["financial"], i => PaymentOf(i.Term), 96);
        }

        // The cell text is a fixed placeholder; the status label and colour come from the tone.
        data.Col(T["state"], i => T["-"], 110, badge: i => StatusOf(i.Status)).
            OnOpen = i => S.Shell.Open(new InvoiceScreen(null, i.Id));

        page = new ListSheet(
            data,
            (T["key-enter"], T["enter-open-hint"]),
            (Shortcuts.ListOpen, Shortcuts.OpenHint),
            (Shortcuts.ListNew, Shortcuts.ListNewHint))
        {
            Turn = Turn,
        };

        page.Title.Text = Fmt.T(InvoiceKinds.Title(kind));

        /// El botón de nuevo nombra el documento que se va a escribir.
        if (S.Can(Permissions.SalesWrite))
            page.Actions.Children.Add(
                Lists.Action(T["add-btn"], Lists.NewOf(InvoiceKinds.Title(kind)), Shortcuts.ListNew, New));
        /// Una pluma para abrir la fila que ya esta seleccionada.
        page.Actions.Children.Add(Lists.Action(T["edit-btn"], Shortcuts.OpenHint, Shortcuts.ListOpen,
            () => { data.OnOpen(data.Need()); return Task.CompletedTask; }, primary: false));
        page.Output(InvoiceKinds.Title(kind), PdfDocument);

        var (box, input) = Lists.Search(T["search-by-no"], Search, 260);
        search = input;
        page.Filters.Children.Add(box);
        page.Filters.Children.Add(Lists.Segments<InvoiceStatus?>(
        [
            (T["all"], null),
            (T["draft"], InvoiceStatus.Draft),
            (T["finalised"], InvoiceStatus.Posted),
            (T["voided"], InvoiceStatus.Cancelled),
        ], null, Status));
        page.Filters.Children.Add(Ui.T(T["date-from"], 12.5, color: Tone.Muted).
            Also(t => t.Margin = new Thickness(0, 0, 6, 0)));
        page.Filters.Children.Add(from);
        page.Filters.Children.Add(Ui.T(T["to-date"], 12.5, color: Tone.Muted).
            Also(t => t.Margin = new Thickness(10, 0, 6, 0)));
        page.Filters.Children.Add(to.Also(b => b.Margin = new Thickness(0, 0, 14, 0)));

        // Changing either date starts again at page one, the same as a new search or status.
        from.Changed += () => Ui.Run(Search);
        to.Changed += () => Ui.Run(Search);

        if (financial)
            page.Filters.Children.Add(Lists.Check(T["show-detailed"], Detail));

        /// Al final de la barra de filtros — el operador quita o pone columnas desde aqui.
        page.FilterEnd.Children.Add(Lists.ColumnChooser(data, $"{nameof(InvoiceListScreen)}:{kind}"));

        Content = page.Root;
        PreviewKeyDown += OnKey;
    }

    public override string Heading => InvoiceKinds.Title(kind);

    public override string Key => $"{nameof(InvoiceListScreen)}:{kind}";

    System.Threading.Tasks.Task New()
    {
        S.Shell.Open(new InvoiceScreen(kind));
        return System.Threading.Tasks.Task.CompletedTask;
    }

    /// Buscar parte de cero.
    Task Search()
    {
        // A new condition changes the row count, so the old page number could point past the end.
        currentPage = 1;
        return Reload();
    }

    /// Una pagina atras o adelante — con la misma busqueda de la que se llego.
    Task Turn(int delta)
    {
        var wanted = currentPage + delta;
        // Stops at the first page and at the first page past the data: with count 250 and 100
        // rows, wanted 4 starts at row 300 and is refused, while wanted 3 (rows 200 to 299) is
        // read. Until the first Reload sets count it is zero, so any turn is refused.
        if (wanted < 1 || (wanted - 1) * rows >= count) return Task.CompletedTask;
        currentPage = wanted;
        return Reload();
    }

    InvoiceFilter Query(int pageNumber, int size) =>
        new(kind, status, null, from.Value, to.Value, search.Text, pageNumber, size, detailed);

    public override async Task Reload()
    {
        var founded = await S.Send(new ListInvoices(Query(currentPage, rows)));
        data.Fill(founded.Items);
        count = founded.Total;
        // Rounds up, so a partial last page counts: 250 rows make 3 pages, 0 rows make 0 pages.
        var pages = (count + rows - 1) / rows;
        page.Count.Text = Fmt.T(Fmt.N(count) + T["rows"]);
        page.Pages(currentPage, pages);
        /// Los totales son de la pagina en la que esta, y sin las anuladas, que no se suman a nada.
        var visible = founded.Items.Where(i => i.Status != InvoiceStatus.Cancelled).ToList();
        // Only finalised documents carry an unpaid amount; a settled sum above the total is
        // floored at zero, so overpayment never lowers the page figure.
        var unpaid = visible.Where(i => i.Status == InvoiceStatus.Posted).
            Sum(i => Math.Max(0, i.Total - i.Settled));
        // Drafts are counted from all rows of the page, not from the list without voided ones.
        var drafts = founded.Items.Count(i => i.Status == InvoiceStatus.Draft);
        // The page-sum label appears only when there is more than one page, since with one page
        // the page total is the whole total.
        page.Sum(pages > 1 ? T["page-sum"] : T["-"],
            T["total"] + Fmt.Money(visible.Sum(i => i.Total)) + T["unit-sep"] + S.UnitName,
            InvoiceKinds.IsFinancial(kind) ? T["unpaid"] + Fmt.Money(unpaid) + T["unit-sep"] + S.UnitName : T["-"],
            drafts > 0 ? Fmt.N(drafts) + T["drafts-n"] : T["-"]);
    }

    async Task<ReportResult> PdfDocument()
    {
        // The export asks for a single page of up to 100000 rows with the same filters, so a
        // larger result is cut at that size while the subtitle still shows the full Total.
        var founded = await S.Send(new ListInvoices(Query(1, 100_000)));
        var columns = new List<ReportColumn>
        {
            new(T["no"], ColumnKind.Text),
            new(T["date"], ColumnKind.Date),
            new(T["supplier"], ColumnKind.Text),
            new(T["amount"], ColumnKind.Money, true),
            new(d.api.osw(), ColumnKind.Money, true),
            new(T["remainder"], ColumnKind.Money, true),
            new(T["financial"], ColumnKind.Text),
            new(T["state"], ColumnKind.Text),
        };
        // Numbers and dates use the invariant culture so the report gets plain digits whatever the
        // operator's culture; the remainder is zero for any status but finalised, where the grid
        // shows a dash.
        var rows = founded.Items.Select(i => new ReportRow(
            [
                i.Number,
                i.Date.ToString(T["date-fmt"], System.Globalization.CultureInfo.InvariantCulture),
                i.PartyName,
                i.Total.ToString(System.Globalization.CultureInfo.InvariantCulture),
                i.Settled.ToString(System.Globalization.CultureInfo.InvariantCulture),
                (i.Status == InvoiceStatus.Posted ? Math.Max(0, i.Total - i.Settled) : 0L).
                    ToString(System.Globalization.CultureInfo.InvariantCulture),
                PaymentOf(i.Term),
                StatusOf(i.Status).Label,
            ], T["invoice-row"], i.Id, false)).ToList();
        return new ReportResult(InvoiceKinds.Title(kind),
            $"{Fmt.N(founded.Total)}{T["no-n"]}{Fmt.Date(S.Today)}", columns, rows);
    }

    Task Detail(bool checkedBox)
    {
        detailed = checkedBox;
        return Search();
    }

    Task Status(InvoiceStatus? value)
    {
        status = value;
        return Search();
    }

    async void OnKey(object sender, KeyEventArgs e)
    {
        // The shortcut is ignored while a text box has focus so typing in the search or date boxes
        // is not taken as a command, and it needs the same write permission as the new button.
        if (Shortcuts.Is(e, Scopes.List, Actions.CreateRecord) &&
            Keyboard.FocusedElement is not TextBox && S.Can(Permissions.SalesWrite))
        {
            // Marked handled before the await so the key does not reach other handlers while the
            // screen opens.
            e.Handled = true;
            await Ui.Run(New);
        }
    }
}
