/*
 * Shows and edits one Jalali month's payroll run as a table with a totals row and a bar of
 * actions. The `cy` and `cm` fields hold the month being shown; `Move`, `Reload`, `Create`, `Edit`
 * and `Post` all end in `LoadMonth`, which fetches the run list again and rebuilds the status
 * badge, the rows and the action buttons from the fetched `PayrollView`. The header, each line row
 * and the totals row are all built by `NewGrid`, so their columns share the widths in `W` and line
 * up. Editing rows, creating a run and posting all depend on the `nch` permission check, and
 * posting also turns off row editing.
 */
using System.Windows; using System.Windows.Controls; using System.Windows.Input; using System.Windows.Media;
using System.IO;
using Soldalin.App;
using Soldalin.App.Verticals;
using Soldalin.Domain;
using Lit = Soldalin.Desktop.d.api;
using StdKey = Soldalin.Desktop.d.api;

namespace Soldalin.Desktop;

// حقوق و دستمزد
public sealed class PayrollScreen : Screen
{
    /// <summary>
    /// One width per column: the zero entry becomes a star column for the employee name, and the
    /// six fixed widths are the day and money columns.
    /// </summary>
    static readonly double[] W = new[] { 0.0, 90, 150, 150, 150, 140, 170 };

    public PayrollScreen()
    {
        // Starts on today's Jalali year and month. Field initializers have already run at this
        // point, so `label`, `state`, `acts` and `table` exist and can be placed into the layout
        // below.
        var (y, m, _) = Jalali.Parts(S.Today); cy = y; cm = m;

        var title = new TextBlock { Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, VerticalAlignment = VerticalAlignment.Center };
        var nav = new Border
        {
            BorderBrush = Ui.B(Lit.mep()), BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(3), Background = Ui.B(Lit.meq()), Margin = new Thickness(0, 0, 10, 0),
            Child = new StackPanel { Orientation = Orientation.Horizontal, Children = { Lists.Icon(Lit.mhy(), Lit.oki(), () => Move(-1), 34), label, Lists.Icon(Lit.mia(), Lit.oqf(), () => Move(1), 34) } }
        };
        var right = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center, Children = { nav, state } };
        var top = new DockPanel { Margin = new Thickness(22, 16, 22, 14) };
        // `right` is docked before `title` is added, so the title fills the space that is left.
        DockPanel.SetDock(right, Dock.Right); top.Children.Add(right); top.Children.Add(title);

        var head = NewGrid();
        // Seven titles for the seven entries in `W`; the element at index `i` goes into grid
        // column `i`.
        string[] titles = [Lit.mfl(), Lit.qex(), Lit.qey() + S.UnitName + Lit.mce(), Lit.qez(), Lit.mrw(), Lit.qfa(), Lit.qfb()];
        for (int i = 0; i < titles.Length; i++)
        {
            // Each iteration gets its own copy of the index, and that copy is what the lambda
            // captures.
            var col = i;
            head.Children.Add(new TextBlock
            {
                Text = titles[i], FontSize = 12.5, FontWeight = FontWeights.Bold, Foreground = Ui.B(Lit.mbv()), VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(i == 0 ? 22 : 8, 0, i == titles.Length - 1 ? 22 : 8, 0), HorizontalAlignment = i == 0 ? HorizontalAlignment.Left : HorizontalAlignment.Right
            }.Also(t => Grid.SetColumn(t, col)));
        }
        var header = new Border { Background = Ui.B(Lit.mda()), BorderBrush = Ui.B(Lit.mcg()), BorderThickness = new Thickness(0, 1.5, 0, 1.5), Height = 36, Child = head };

        var hint = new TextBlock { Text = Lit.qfc(), FontSize = 12.5, Foreground = Ui.B(Lit.mbv()), TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 16, 0) };
        var bar = new DockPanel { Margin = new Thickness(22, 12, 22, 12) };
        DockPanel.SetDock(acts, Dock.Right); bar.Children.Add(acts); bar.Children.Add(hint);
        var foot = new Border { Background = Ui.B(Lit.mda()), Child = new StackPanel { Children = { Lists.Dashed(), bar } } };

        var root = new DockPanel();
        // `top` and `header` are docked in that order and `foot` is docked to the bottom. The
        // table is added last, so as the last child it fills the middle and scrolls.
        foreach (UIElement e in new UIElement[] { top, header }) { DockPanel.SetDock(e, Dock.Top); root.Children.Add(e); }
        DockPanel.SetDock(foot, Dock.Bottom); root.Children.Add(foot);
        root.Children.Add(Ui.Scroll(table));
        Content = Screen.Sheet(root);
    }

    public override string Heading => Lit.ncj();

TextBlock label = new() { FontWeight = FontWeights.Bold, FontSize = 15, MinWidth = 110, TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
    ContentControl state = new() { VerticalAlignment = VerticalAlignment.Center };
    IReadOnlyList<PayrollRow> runs = [];
    StackPanel table = new();
    StackPanel acts = new() { Orientation = Orientation.Horizontal };
    PayrollView? view;
int cy, cm;
    /// <summary>
    /// Wraps the month across year ends. For example, 1402/12 with d=+1 gives cm=13, which becomes
    /// 1403/1. Only one wrap is handled, which covers the ±1 steps passed by the arrows.
    /// </summary>
    async Task Move(int d) { cm += d; if (cm < 1) { cy--; cm = 12; } if (cm > 12) { cy++; cm = 1; } await LoadMonth(); }

    bool InCurrentMonth(PayrollRow r) => r.JalaliYear == cy && r.JalaliMonth == cm;

    async Task Create() { await S.Send(new CreatePayrollRun(cy, cm)); await LoadMonth(); }

    public override async Task Reload()
    {
        runs = await S.Send(new ListPayrollRuns());
        var first = runs.FirstOrDefault();
        // If the shown month has no run but runs exist, the view jumps to the month of the first
        // run in the list. With no runs at all, the month stays as it is.
        if (first is not null && !runs.Any(InCurrentMonth)) { cy = first.JalaliYear; cm = first.JalaliMonth; }
        await LoadMonth();
    }

    async Task LoadMonth()
    {
        runs = await S.Send(new ListPayrollRuns());
        // `view` is null when no run matches cy/cm. Otherwise that run's full details are fetched
        // by its id.
        view = runs.FirstOrDefault(InCurrentMonth) is { } row ? await S.Send(new GetPayrollRun(row.Id)) : null;
        label.Text = Fmt.T(Jalali.MonthName(cm) + Lit.mbl() + Soldalin.Domain.PersianText.Digits(cy.ToString(System.Globalization.CultureInfo.InvariantCulture)));

        // The badge has three states: no run, a posted run, and a run that is still open.
        var (txt, bg, fg) = view is null
            ? (Lit.rig(), Lit.mda(), Lit.mbv())
            : view.IsPosted
                ? (Lit.rif(), Lit.mcx(), Lit.mct())
                : (Lit.okt(), Lit.mcy(), Lit.miv());
        state.Content = new Border { Background = Ui.B(bg), CornerRadius = new CornerRadius(3), Padding = new Thickness(10, 4, 10, 4), Uid = Lit.rih(), Child = new TextBlock { Text = txt, FontWeight = FontWeights.Bold, Foreground = Ui.B(fg), FontSize = 12.5 } };

        // Both panels are cleared before rebuilding, so repeated loads do not stack rows or
        // buttons.
        table.Children.Clear(); acts.Children.Clear();
        bool edit = S.Can(StdKey.nch());

        if (view is null)
        {
            table.Children.Add(new StackPanel { Margin = new Thickness(22, 28, 22, 18), Children = { new TextBlock { Text = Fmt.T(Lit.ria() + Jalali.MonthName(cm) + Lit.rii()), FontWeight = FontWeights.SemiBold, Margin = new Thickness(0, 0, 0, 6) }, new TextBlock { Text = Lit.rij(), Foreground = Ui.B(Lit.mbv()), TextWrapping = TextWrapping.Wrap } } });
            // An empty month shows only a message. The create button appears only with the `nch`
            // permission.
            if (edit) acts.Children.Add(Lists.Action(Lit.mio(), Lit.rik(), Lit.maq(), Create, primary: true));
            return;
        }

        // `shown` keeps this load's view for the button lambdas, even if `view` is replaced later.
        var shown = view;
        // Rows are clickable only while the run is not posted and the user holds `nch`.
        foreach (var l in shown.Lines) table.Children.Add(LineRow(l, !shown.IsPosted && edit));
        table.Children.Add(Totals(shown));

        acts.Children.Add(Lists.Action(Lit.mie(), Lit.ril(), Lit.maq(), () => Printing.Payslips(shown)));
        acts.Children.Add(Lists.Action(Lit.mic(), Lit.rim(), Lit.maq(), Export));
        acts.Children.Add(Lists.Action(Lit.mwx(), Lit.rin(), Lit.maq(), SsoDisk));
        // The post button follows the same rule as row editing.
        if (edit && !shown.IsPosted) acts.Children.Add(Lists.Action(Lit.mkx(), Lit.rio(), Lit.maq(), Post, primary: true));
    }

    async Task Edit(PayrollLineView l)
    {
        // The run is read once. The dialog callback sends the update against `run.Id` with the
        // values from the four boxes.
        var run = view;
        if (run is null) return;
        var days = new NumberBox(l.WorkedDays); var otH = new NumberBox(l.OvertimeHours);
        var bonus = new AmountBox(l.Bonus); var loans = new AmountBox(l.Loans);
        UIElement body = Ui.V(10, Ui.T(Fmt.T(l.EmployeeName + Lit.mij() + Jalali.MonthName(run.JalaliMonth)), 13.5, true, Tone.Normal),
            Ui.Form(2, (Lit.rhw(), days), (Lit.rhx(), otH), (Lit.rhy() + S.UnitName + Lit.mce(), bonus), (Lit.rhz() + S.UnitName + Lit.mce(), loans)));
        if (!Dialogs.Form(Lit.ria() + l.EmployeeName, body, async () =>
            await S.Send(new UpdatePayrollLine(run.Id, new PayrollInput(l.EmployeeId, days.Value, otH.Value, bonus.Rial, loans.Rial))), 560, StdKey.mhs())) return;
        await LoadMonth();
    }

    async Task Export() { if (view is null) return; var run = view; var dir = Dialogs.PickFolder(); if (dir is null) return; Dialogs.Info(Lit.rib() + await S.Send(new ExportInsuranceList(run.Id, dir))); }

    async Task SsoDisk()
    {
        var run = view;
        if (run is null) return;
        // The disk data is requested before the folder is picked. Cancelling the picker discards
        // it without writing anything.
        var disk = await S.Send(new ExportSsoDisk(run.Id));
        var dir = Dialogs.PickFolder();
        if (dir is null) return;
        // Two files are written under fixed names into the chosen folder.
        await File.WriteAllBytesAsync(Path.Combine(dir, Lit.rhn()), disk.Workshop);
        await File.WriteAllBytesAsync(Path.Combine(dir, Lit.rho()), disk.Workers);

        var lines = new List<string> { Fmt.T(Lit.rhp() + Jalali.MonthName(run.JalaliMonth) + Lit.rhq()), dir,
            Fmt.T(Fmt.N(disk.People) + Lit.rhr() + Fmt.MoneyUnit(disk.Insured)),
            Fmt.T(Lit.rhs() + Fmt.MoneyUnit(disk.WorkerShare) + Lit.rht() + Fmt.MoneyUnit(disk.EmployerShare) + Lit.rhu() + Fmt.MoneyUnit(disk.Unemployment)) };
        // Warnings are added after a blank line and a heading, one prefixed line each.
        if (disk.Warnings.Count > 0) { lines.Add(Lit.maq()); lines.Add(Lit.rhv()); lines.AddRange(disk.Warnings.Select(w => Lit.pfv() + Fmt.T(w))); }
        Dialogs.Info(string.Join(Lit.nut(), lines));
    }

    async Task Post()
    {
        var run = view;
        // The confirmation shows the run's month and `TotalNet`. Declining leaves the run
        // unposted.
        if (run is null || !Dialogs.Confirm(Fmt.T(Lit.ric() + Jalali.MonthName(run.JalaliMonth) + Lit.rid() + Fmt.MoneyUnit(run.TotalNet) + Lit.rie()))) return;
        await S.Send(new PostPayrollRun(run.Id));
        // After reloading, `IsPosted` is set, which removes the post button and makes rows
        // read-only.
        await LoadMonth();
    }

    static Grid NewGrid()
    {
        var g = new Grid();
        // The zero width becomes a 1* column with a minimum of 170. Every other column gets its
        // fixed width with no minimum.
        foreach (var w in W) g.ColumnDefinitions.Add(new() { Width = w == 0 ? new(1, GridUnitType.Star) : new(w), MinWidth = w == 0 ? 170 : 0 });
        return g;
    }

    /// <summary>
    /// With `blank` set, a zero amount shows the `mcp` text in the `mbv` brush instead of a
    /// formatted 0. The last column gets a 22 right margin to match the header.
    /// </summary>
    static TextBlock Cell(long v, int col, string ink = "Ink", bool bold = false, bool blank = false) => new TextBlock
    {
        Text = blank && v == 0 ? Lit.mcp() : Fmt.Money(v), Foreground = Ui.B(v == 0 & blank ? StdKey.mbv() : ink),
        FontWeight = bold ? FontWeights.Bold : FontWeights.Normal,
        HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, col == W.Length - 1 ? 22 : 8, 0)
    }.Also(t => Grid.SetColumn(t, col));

    Border LineRow(PayrollLineView l, bool edit)
    {
        var g = NewGrid();
        // Column 0 shows the name with the position below it. An empty position shows the `mcp`
        // text.
        g.Children.Add(new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(22, 0, 8, 0), Children =
            { new TextBlock { Text = Fmt.T(l.EmployeeName), FontWeight = FontWeights.Bold }, new TextBlock { Text = Fmt.T(l.Position.Length > 0 ? l.Position : Lit.mcp()), FontSize = 12, Foreground = Ui.B(Lit.mbv()) } } });
        // Overtime text is added only when the hours are above zero. The days are drawn in a
        // different brush when WorkedDays is below 30.
        g.Children.Add(new TextBlock { Text = Fmt.T(Fmt.Qty(l.WorkedDays) + Lit.mrm()) + (l.OvertimeHours > 0 ? Fmt.T(Lit.qfd() + Fmt.Qty(l.OvertimeHours) + Lit.mro()) : Lit.maq()), FontSize = 12.5, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(8, 0, 8, 0), Foreground = Ui.B(l.WorkedDays < 30 ? Lit.miv() : Lit.mcg()) }.Also(t => Grid.SetColumn(t, 1)));
        g.Children.Add(Cell(l.Base, 2, Lit.mcg()));
        // Column 3 combines overtime, benefits and bonus. Column 5 combines loans and income tax.
        // The tooltip lists each of these parts separately.
        g.Children.Add(Cell(l.Overtime + l.Benefits + l.Bonus, 3, Lit.mcg()));
        g.Children.Add(Cell(l.InsuranceEmployee, 4, Lit.mcv()));
        g.Children.Add(Cell(l.Loans + l.IncomeTax, 5, Lit.mcv(), blank: true));
        g.Children.Add(Cell(l.Net, 6, Lit.mcg(), bold: true));

        var row = new Border
        {
            BorderBrush = Ui.B(Lit.nmc()), BorderThickness = new Thickness(0, 0, 0, 1), MinHeight = 48,
            Uid = Lit.qfe(), Cursor = edit ? Cursors.Hand : null, Background = Brushes.Transparent, Padding = new Thickness(0, 6, 0, 6),
            Child = g, ToolTip = Fmt.T($"{Lit.qff()}{Fmt.Money(l.Base)}{Lit.qfg()}{Fmt.Money(l.Benefits)}{Lit.mrn()}{Fmt.Money(l.Overtime)}{Lit.qfh()}{Fmt.Money(l.Bonus)}{Lit.qfi()}{Fmt.Money(l.IncomeTax)}{Lit.qfj()}{Fmt.Money(l.Loans)}")
        };
        // The click handler is attached only to editable rows, so read-only rows do nothing when
        // clicked.
        if (edit) row.MouseLeftButtonUp += async (_, _) => await Ui.Run(() => Edit(l));
        return row;
    }

    // جمع سطری.
    static Border Totals(PayrollView v)
    {
        // Column 1 (days) is left empty. Each money column is summed over the lines with the same
        // formula the rows use.
        var g = NewGrid();
        g.Children.Add(new TextBlock { Text = Lit.mii(), FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(22, 0, 8, 0) });
        g.Children.Add(Cell(v.Lines.Sum(l => l.Base), 2, Lit.mcg(), bold: true));
        g.Children.Add(Cell(v.Lines.Sum(l => l.Overtime + l.Benefits + l.Bonus), 3, Lit.mcg(), bold: true));
        g.Children.Add(Cell(v.Lines.Sum(l => l.InsuranceEmployee), 4, Lit.mcg(), bold: true));
        g.Children.Add(Cell(v.Lines.Sum(l => l.Loans + l.IncomeTax), 5, Lit.mcg(), bold: true));
        // The net cell uses `TotalNet` from the view rather than a sum of `Net` over the lines.
        g.Children.Add(Cell(v.TotalNet, 6, Lit.mhq(), bold: true));
        return new Border { Background = Ui.B(Lit.mda()), BorderBrush = Ui.B(Lit.mcg()), BorderThickness = new Thickness(0, 1.5, 0, 0), MinHeight = 48, Child = g, Uid = StdKey.qfk() };
    }
}
