/*
 * Shows issued and received cheques in a paged table that can be filtered by direction, due-date
 * span and search text. Every filter change goes through ApplyFilter, which returns to page 1 and
 * reloads. Reload sends a ListCheques query using the shared filter fields and the pager. Export
 * sends the same query for one large page instead. Actions that record data are only wired up when
 * the user has the ofs permission.
 */
using Soldalin.App.Reports;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace Soldalin.Desktop;

/// <summary>فهرست همهٔ چک‌های صادره و دریافتی.</summary>
public sealed class ChequeListScreen : Screen
{
    public override string Heading
        => d.api.osl();

    /// <summary>
    /// Null means both directions; this matches the segment control's initial selection.
    /// </summary>
    private ChequeDirection? direction;
    private readonly JalaliDateBox from = new(null, true), to = new(null, true);
    private readonly TextBox searchBox;
    private readonly Table<ChequeRow> table = new();
    /// <summary>
    /// A page holds 100 rows; the Export summary contrasts itself with this page size.
    /// </summary>
    private readonly Pager pager = new(100);
    private readonly ListSheet sheet;

    public ChequeListScreen() {
        table
            .Col(d.api.njd(), r => r.Number, 110, false, false, false, true)
            .Col(d.api.noo(), r => (r.Direction == ChequeDirection.Issued ? d.api.mrp() : d.api.ofg())
                + (r.IsGuarantee ? d.api.qtj() : d.api.maq()), 120)
            .Col(d.api.mli(), r => r.BankName, 110)
            .Col(d.api.npl(), r => r.PartyName, null, false, true, true)
            .Col(d.api.mqw(), r => Fmt.Date(r.DueDate), 100)
            .Col(d.api.nnm(), r => d.api.maq(), 170, badge: r => (r.StatusName, ToneOf(r)))
            .Col(d.api.mcd() + S.UnitName + d.api.mce(), r => Fmt.Money(r.Amount), null, true);
        // Clicking a row to open it, the open action and the add-guarantee action all depend on
        // this one check.
        bool canRecord = S.Can(d.api.ofs());
        //ریزه‌کاری: باز کردن چک با کلیک هم می‌شود، نه فقط دکمهٔ آن.
        if (canRecord) table.OnOpen = OpenRow;
        // Users without the permission get only the first shortcut hint; Turn routes pager clicks
        // to TurnPage.
        sheet = new(table, canRecord
            ? [(d.api.mwf(), d.api.njx()), (Shortcuts.ListOpen, d.api.ofm())]
            : [(d.api.mwf(), d.api.njx())])
        { Turn = TurnPage };
        sheet.Title.Text = Heading;
        if (canRecord) sheet.Actions.Children.Add(Lists.Action(d.api.nsf(), d.api.ofm(), Shortcuts.ListOpen,
            Open, true, false));
        sheet.Actions.Children.Add(Lists.Action(d.api.nkk(), d.api.osm(), d.api.maq(), ShowDetails, false, false));
        if (canRecord) sheet.Actions.Children.Add(Lists.Action(d.api.mio(), d.api.mly(), d.api.maq(),
            AddGuarantee, false, false));
        sheet.Actions.Children.Add(Lists.Action(d.api.mir(), d.api.osn(), d.api.maq(),
            OpenCheques, false, false));
        sheet.Output(Heading, Export);

        // The text box is kept so that Reload and Export can read the current search text.
        var (search, option) = Lists.Search(d.api.oso(), ApplyFilter, 240);
        searchBox = option;
        sheet.Filters.Children.Add(search);
        sheet.Filters.Children.Add(Lists.Segments<ChequeDirection?>(
            [(d.api.nlw(), null), (d.api.mrp(), ChequeDirection.Issued), (d.api.ofg(), ChequeDirection.Received)],
            null, SetDirection));
        ListScreensExtensions.Span(sheet, from, to, ApplyFilter, d.api.osp());
        Content = sheet.Root;
    }

    /// <summary>
    /// An InHand or Deposited cheque that is past due gets Warn. For example, an InHand cheque due
    /// yesterday is Warn, a Cleared one is always Good, and an InHand cheque due today stays
    /// Normal.
    /// </summary>
    private static Tone ToneOf(ChequeRow row) => row.Status switch
    {
        ChequeStatus.Cleared => Tone.Good,
        ChequeStatus.Bounced => Tone.Bad,
        _ => row.DueDate < S.Today && row.Status is ChequeStatus.InHand or ChequeStatus.Deposited
            ? Tone.Warn
            : Tone.Normal
    };

    private Task ApplyFilter() {
        // Without this reset, a narrower filter could leave the pager on a page past the new end.
        pager.Page = 1;
        return Reload();
    }

    private Task SetDirection(ChequeDirection? value) {
        direction = value;
        return ApplyFilter();
    }

    private Task TurnPage(int page) {
        // Nothing is reloaded when the pager refuses the page.
        if (!pager.Turn(page)) return Task.CompletedTask;
        return Reload();
    }

    /// <summary>
    /// The clicked row is ignored; Open reads the table's current row through Need.
    /// </summary>
    private void OpenRow(ChequeRow row) => Ui.Run(Open, null);

    private async Task Open() {
        // The list reloads only when the dialog reports a change.
        if (await ChequeDialog.Show(table.Need().Id, null)) await Reload();
    }

    private Task ShowDetails() => Open();

    private async Task AddGuarantee() {
        if (!GuaranteeDialog.Record(null, d.api.maq())) return;
        await Reload();
    }

    private Task OpenCheques() {
        // When all directions are selected, the direction is null and the enum's default value is
        // passed instead.
        S.Shell.Open(new ChequesScreen(direction.GetValueOrDefault()));
        return Task.CompletedTask;
    }

    /// <summary>تعداد و مجموع همهٔ فیلتر، نه ۱۰۰ مورد صفحهٔ فعلی.</summary>
    private async Task<ReportResult> Export() {
        // Starting at page 1 with a size of 100000 gets every filtered row up to that limit,
        // whatever page is shown. Unlike the table, the kind column here has no guarantee suffix.
        var all = await S.Send(new ListCheques(direction, null, from.Value, to.Value, searchBox.Text, null, 1, 100000));
        return new ReportResult(Heading, Fmt.N(all.Total) + d.api.qti() + Fmt.Date(S.Today),
            [
                new(d.api.njd(), ColumnKind.Text, false), new(d.api.noo(), ColumnKind.Text, false),
                new(d.api.mli(), ColumnKind.Text, false), new(d.api.npl(), ColumnKind.Text, false),
                new(d.api.mqw(), ColumnKind.Date, false), new(d.api.nnm(), ColumnKind.Text, false),
                new(d.api.mmr(), ColumnKind.Money, true)
            ],
            all.Items.Select(r => new ReportRow([r.Number, r.Direction == ChequeDirection.Issued ? d.api.mrp() : d.api.ofg(), r.BankName,
                r.PartyName, Fmt.Date(r.DueDate), r.StatusName, Fmt.Money(r.Amount)], null, null, false)).ToList());
    }

    public override async Task Reload() {
        var page = await S.Send(new ListCheques(direction, null, from.Value, to.Value, searchBox.Text, null, pager.Page, pager.Size));
        table.Fill(page.Items);
        pager.Total = page.Total;
        sheet.Count.Text = Fmt.T(Fmt.N(page.Total) + d.api.pyv());
        sheet.Pages(pager.Page, pager.Pages);
        // Both counts and the amount sum below cover only the current page's items, not the whole
        // filtered total.
        int bounced = page.Items.Count(r => r.Status == ChequeStatus.Bounced);
        int warn = page.Items.Count(r => ToneOf(r) == Tone.Warn);
        sheet.Sum([pager.Pages > 1 ? d.api.qtb() : d.api.maq(), d.api.qtk() + Fmt.Money(page.Items.Sum(r => r.Amount)) + d.api.mbl() + S.UnitName,
            bounced > 0 ? Fmt.N(bounced) + d.api.msh() : d.api.maq(), warn > 0 ? Fmt.N(warn) + d.api.qtl() : d.api.maq()]);
    }
}
