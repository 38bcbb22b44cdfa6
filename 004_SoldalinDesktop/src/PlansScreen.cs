/*
 * Shows installment plans as a paged, searchable list filtered by plan status, and lets the desk
 * open a plan or export the filtered set. The constructor builds the columns and ties the search
 * box and status segments to Restart. Restart sets the pager back to page 1 and calls Reload,
 * which fetches one page through ListPlans. Reload fills the table, sets the pager total and page
 * bar, then sums balance and overdue counts over the rows it just loaded. Export sends the same
 * query in one large page, apart from the pager.
 */
using System.Globalization;
using System.Windows.Controls;
using Soldalin.App.Reports;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// The installment plans sheet. One row is one CONTRACT; the open balance
/// rides beside it as the figure the desk is watching. The overdue count is
/// toned when it is live since a late payment is the thing this sheet exists
/// to show. Open a row to take the cash.
/// </summary>
public sealed class PlansScreen : Screen
{
    public override string Heading => T.PlansTitle;

    /// <summary>
    /// Null means every status. The same value goes into both ListPlans queries, so the export
    /// matches the filter on screen.
    /// </summary>
    private PlanStatus? status = PlanStatus.Active;
    private readonly Table<PlanRow> table = new();
    private readonly Pager pager = new(100);
    private readonly TextBox search;
    private readonly ListSheet sheet;

    public PlansScreen()
    {
        // The overdue cell has empty text and shows its figure only as a badge. A count of zero or
        // less gives no badge, while 3 shows "3" plus the not-paid label in the bad tone.
        table.Col(T.NationalId, r => r.Number, 90, false, false, false, true)
            .Col(T.Customer, r => r.PartyName, null, false, true, true)
            .Col(T.Mobile, r => r.PartyMobile, 110)
            .Col(T.PayableTotal + S.UnitName + T.ParenClose, r => Fmt.Money(r.PayableTotal), null, true)
            .Col(T.Paid, r => Fmt.Money(r.Paid), null, true)
            .Col(T.Remaining, r => Fmt.Money(r.Remaining), null, true)
            .Col(T.Installments, r => Fmt.N(r.PaidCount) + T.Of + Fmt.N(r.Count), 80)
            .Col(T.Overdue, r => string.Empty, 90,
                 badge: r => r.OverdueCount <= 0 ? ((string?)null, Tone.Normal)
                     : (Fmt.N(r.OverdueCount) + T.NotPaid, Tone.Bad), number: false)
            .Col(T.NextDue, r => Fmt.Date(r.NextDue), 100);
        // Opening a row moves to the single-plan screen for that row's Id.
        table.OnOpen = r => S.Shell.Open(new PlanScreen(r.Id));

        sheet = new ListSheet(table, [(T.Filter, T.KPlanFilter), (Shortcuts.ListOpen, T.Receive)])
        {
            Turn = Turn
        };
        sheet.Title.Text = Heading;
        sheet.Actions.Children.Add(Lists.Action(T.ReceiveCash,
            T.ReceiveIntent, Shortcuts.ListOpen, Receive));
        sheet.Output(Heading, Export);

        // The deconstructed local shadows the field, so the field needs the explicit this.
        // assignment.
        var (box, search) = Lists.Search(T.PlanSearchHint, Restart, 260);
        this.search = search;
        sheet.Filters.Children.Add(box);
        sheet.Filters.Children.Add(Lists.Segments(
        [
            (T.StatusActive, (PlanStatus?)PlanStatus.Active),
            (T.StatusCompleted, (PlanStatus?)PlanStatus.Settled),
            (T.StatusCancelled, (PlanStatus?)PlanStatus.Cancelled),
            (T.StatusAll, (PlanStatus?)null)
        ], status, SetStatus));

        Content = sheet.Root;
    }

    /// <summary>
    /// A new search or filter starts on page 1, so it never asks for a page past the new, smaller
    /// total.
    /// </summary>
    private Task Restart() { pager.Page = 1; return Reload(); }

    public override async Task Reload()
    {
        var r = await S.Send(new ListPlans(status, null, search.Text, pager.Page, pager.Size));
        table.Fill(r.Items);
        // Total is set before Pages is read in the next lines and in the sum label.
        pager.Total = r.Total;
        sheet.Count.Text = Fmt.T(Fmt.N(r.Total) + T.UnitContract);
        sheet.Pages(pager.Page, pager.Pages);

        //The first page only, said so. Past it this would quietly speak for rows
        //it has not counted, and the reader would take one page for the lot.
        int overdue = r.Items.Count(x => x.OverdueCount > 0);
        // The label changes to the page-sum wording when there is more than one page. For example,
        // 2 overdue rows out of the 100 loaded read as "2" plus the plans-overdue label.
        sheet.Sum([
            pager.Pages > 1 ? T.PageSum : T.Total,
            T.OpenBalance + Fmt.Money(r.Items.Sum(x => x.Remaining)) + T.Rial + S.UnitName,
            overdue > 0 ? Fmt.N(overdue) + T.PlansOverdue : T.SumNoOverdue
        ]);
    }

    /// <summary>
    /// When Turn reports that the page did not move, no reload is made.
    /// </summary>
    private Task Turn(int step) => pager.Turn(step) ? Reload() : Task.CompletedTask;
    /// <summary>
    /// Runs the same open handler on the row Need returns, so the cash action and opening a row
    /// reach the same plan screen.
    /// </summary>
    private Task Receive()
    { table.OnOpen(table.Need()); return Task.CompletedTask; }

    private async Task<ReportResult> Export()
    {
        // Page 1 with size 100000 takes the filtered set in one call, whatever page is on screen.
        var plans = await S.Send(new ListPlans(status, null, search.Text, 1, 100000));
        return new ReportResult(Heading,
            Fmt.N(plans.Total) + T.ExportStamp + Fmt.Date(S.Today),
            [
                new ReportColumn(T.NationalId, ColumnKind.Text, false),
                new ReportColumn(T.Customer, ColumnKind.Text, false),
                new ReportColumn(T.Mobile, ColumnKind.Text, false),
                new ReportColumn(T.Payable, ColumnKind.Money, true),
                new ReportColumn(T.Paid, ColumnKind.Money, true),
                new ReportColumn(T.Remaining, ColumnKind.Money, true),
                new ReportColumn(T.Installments, ColumnKind.Text, false),
                new ReportColumn(T.Overdue, ColumnKind.Integer, true),
                new ReportColumn(T.NextDue, ColumnKind.Date, false)
            ],
            plans.Items.Select(r => new ReportRow([r.Number, r.PartyName, r.PartyMobile,
                ListScreensExtensions.Stamp(r.PayableTotal), ListScreensExtensions.Stamp(r.Paid), ListScreensExtensions.Stamp(r.Remaining),
                Fmt.N(r.PaidCount) + T.Of + Fmt.N(r.Count), r.OverdueCount.ToString(CultureInfo.InvariantCulture),
                ListScreensExtensions.Stamp(r.NextDue)], T.Plan, r.Id)).ToList());
    }

    /// <summary>
    /// Changing the status also sends the list back to page 1 through Restart.
    /// </summary>
    private Task SetStatus(PlanStatus? value)
    {
        status = value;
        return Restart();
    }
}
