/*
 * Shows a table of closed shifts and keeps its row count and short/over totals up to date. The
 * constructor sets up the columns, the open action and the list sheet. Reload fetches the rows,
 * fills the table and updates the count and totals, so the screen stays empty until Reload runs.
 * Opening a row fetches that shift and prints its report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Soldalin.App.Sales;

namespace Soldalin.Desktop;

/// <summary>
/// Read-only history of closed shifts.
/// </summary>
public sealed class ShiftsScreen : Screen
{
    private readonly Table<ShiftRow> _table = new();
    private readonly ListSheet _list;
    private IReadOnlyList<ShiftRow> _rows = [];

    public ShiftsScreen()
    {
        // Each column reads one ShiftRow field. The Difference column also gets its colour from
        // DifferenceTone.
        _table
            .Col(d.api.qbw(), a => a.Register, null, false, true, true)
            .Col(d.api.qbx(), a => a.Cashier, 170)
            .Col(d.api.qby(), a => Fmt.Time(a.ClosedAt), 140, false, false, false, true)
            .Col(d.api.qbz() + S.UnitName + d.api.mce(), a => Fmt.Money(a.Expected), 150, number: true)
            .Col(d.api.qca() + S.UnitName + d.api.mce(), a => Fmt.Money(a.Counted), 150, number: true)
            .Col(d.api.omn(), a => Difference(a.Difference), 130, number: true, ink: DifferenceTone)
            .Col(d.api.mef(), a => a.ApprovedBy, 120, false, false, false, true);

        //Opening a shift shows its own report.
        _table.OnOpen = a => Ui.Run(async () => await Printing.ShiftReport(
            await S.Send(new GetShift(a.Id))));

        _list = new ListSheet(_table, [
            (d.api.mwf(), d.api.njx()),
            (Shortcuts.ListOpen, d.api.qcb())]);
        _list.Title.Text = Heading;
        Content = _list.Root;
    }

    public override string Heading => d.api.nal();

    public override async Task Reload()
    {
        // The fetched rows are kept in _rows, and the count and both totals below are computed
        // from that same list.
        _rows = await S.Send(new ListShifts(200));
        _table.Fill(_rows);
        _list.Count.Text = Fmt.T(Fmt.N(_rows.Count) + d.api.rec());

        //How much the shifts were short and over in total, so the drift shows without reading every row.
        var over = _rows.Where(a => a.Difference > 0).Sum(a => a.Difference);
        // under is zero or negative and is negated for display. Differences of 300, -200 and -100
        // give over 300 and under -300, so both totals show as 300.
        var under = _rows.Where(a => a.Difference < 0).Sum(a => a.Difference);
        _list.Sum([d.api.maq(),
            Fmt.T($"{d.api.red()}{Fmt.Money(-under)}{d.api.ree()}{Fmt.Money(over)}")]);
    }

    /// <summary>
    /// A balanced shift is Good. An uneven shift is Bad when ApprovedBy is set and Warn when it is
    /// empty.
    /// </summary>
    private static Tone DifferenceTone(ShiftRow row)
        => row.Difference == 0 ? Soldalin.Desktop.Tone.Good
         : row.ApprovedBy.Length > 0 ? Soldalin.Desktop.Tone.Bad : Soldalin.Desktop.Tone.Warn;

    /// <summary>
    /// The sign picks the prefix text and the absolute value is formatted. For example, -500 shows
    /// the negative prefix followed by Fmt.Money(500).
    /// </summary>
    private static string Difference(long v)
        => v == 0 ? d.api.mvj() : (v < 0 ? d.api.mug() : d.api.mix()) + Fmt.Money(Math.Abs(v));
}
