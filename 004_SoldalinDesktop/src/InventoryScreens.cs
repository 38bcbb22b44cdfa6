/*
 * Two stock entry screens, each with a header form above a grid of editable rows and a list that
 * keeps every row's controls. The save button builds a command from the rows that have a product
 * and awaits S.Send. Once Send returns, an info dialog is shown and the screen closes itself. Each
 * screen opens with one blank row.
 */
using Soldalin.App;
using Soldalin.App.Inventory;
using System.Windows;
using System.Windows.Controls;
using WpfButton = System.Windows.Controls.Button;
using WpfTextBox = System.Windows.Controls.TextBox;
namespace Soldalin.Desktop;

/// <summary>
/// Moves stock from one warehouse to another.
/// </summary>
public sealed class TransferScreen : Screen
{
    public override string Heading => d.api.naw();
    readonly JalaliDateBox _when = new(null); readonly LookupBox _from = new(d.api.oad()), _to = new(d.api.oad());
    readonly WpfTextBox _note = Ui.Input(d.api.maq());
    readonly EditRows _lines = new((d.api.qdp(), 0), (d.api.mpv(), 120), (d.api.qdq(), 260));
    /// <summary>
    /// Each tuple holds one grid row's controls. The removal callback given to _lines.Add drops the
    /// tuple, so Save never reads a deleted row.
    /// </summary>
    readonly List<(LookupBox K, NumberBox N, WpfTextBox S)> _rows = new();
    public TransferScreen()
    {
        var add = Ui.Btn(d.api.qdr(), () => { AddRow(); return Task.CompletedTask; }, d.api.mei()); add.HorizontalAlignment = HorizontalAlignment.Left;
        ScrollPage(Ui.V(10, Ui.H1(Heading),
            Ui.Card(Ui.Form(2, (d.api.mms(), _when), (d.api.nga(), _note), (d.api.qds(), _from), (d.api.qdt(), _to))),
            Ui.Card(Ui.V(8, _lines, add)),
            Ui.Primary(d.api.qdu(), Save)));
        // Adds a first row so the grid opens with a line ready to fill.
        AddRow();
    }
    void AddRow()
    {
        // The serial box is built from the quantity box n, which starts at 1.
        var n = new NumberBox(1); var row = (K: new LookupBox(d.api.nff()), N: n, S: SerialBox.For(n, d.api.maq()));
        _rows.Add(row); _lines.Add(new UIElement[] { row.K, row.N, row.S }, () => _rows.Remove(row));
    }
    async Task Save()
    {
        // Need is called for the date and both warehouses before the lines are built. Rows without
        // a product are skipped, so a grid of blank rows sends an empty list.
        await S.Send(new SaveTransfer(_when.Need(d.api.mms()), _from.Need(d.api.prx()), _to.Need(d.api.pry()), _note.Text,
            _rows.Where(l => l.K.Value != null).Select(l => new TransferLineDto(l.K.Value!.Value, l.N.Value, l.S.Text)).ToList()));
        // Runs only if Send returns without throwing.
        Dialogs.Info(d.api.ren()); S.Shell.CloseCurrent(this);
    }
}

/// <summary>The products a business already holds, entered once when it starts using the system.</summary>
public sealed class OpeningStockScreen : Screen
{
    public override string Heading => d.api.naz();
    readonly JalaliDateBox _when = new(null);
    readonly EditRows _lines = new((d.api.qdp(), 0), (d.api.oai(), 200), (d.api.mpv(), 110), (d.api.qdv(), 150), (d.api.qdq(), 240));
    /// <summary>
    /// Unlike transfer rows, each row here carries its own warehouse lookup and a cost amount.
    /// </summary>
    readonly List<(LookupBox K, LookupBox Wh, NumberBox N, AmountBox C, WpfTextBox S)> _rows = new();
    public OpeningStockScreen()
    {
        var add = Ui.Btn(d.api.qdr(), () => { AddRow(); return Task.CompletedTask; }, d.api.mei()); add.HorizontalAlignment = HorizontalAlignment.Left;
        ScrollPage(Ui.V(10, Ui.H1(Heading),
            Ui.Card(Ui.Form(2, (d.api.mms(), _when), (d.api.maq(), new Border()))),
            Ui.Card(Ui.V(8, _lines, add)),
            Ui.Primary(d.api.ofw(), Save)));
        AddRow();
    }
    void AddRow()
    {
        var n = new NumberBox(1);
        var row = (K: new LookupBox(d.api.nff()), Wh: new LookupBox(d.api.oad()), N: n, C: new AmountBox(0), S: SerialBox.For(n, d.api.maq()));
        _rows.Add(row);
        _lines.Add(new UIElement[] { row.K, row.Wh, row.N, row.C, row.S }, () => _rows.Remove(row));
    }
    async Task Save()
    {
        var n = await S.Send(new SaveOpeningStock(_when.Need(d.api.mms()),
            _rows.Where(l => l.K.Value != null).Select(l => new OpeningStockLine(l.K.Value!.Value, l.Wh.Need(d.api.mgn()), l.N.Value, l.C.Rial, l.S.Text)).ToList()));
        // The value Send returns is formatted with Fmt.N and placed before the message text.
        Dialogs.Info(Fmt.N(n) + d.api.reo()); S.Shell.CloseCurrent(this);
    }
}
