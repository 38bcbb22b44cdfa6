/*
 * Builds a report screen with one input per report parameter, a run button, an actions bar and a
 * footer. It then shows the report's rows either as a table or, for one report key whose rows
 * contain a marker row, as two side-by-side collapsible sections. Each input is stored with a
 * getter, and RunAsync reads every getter into a key-to-string dictionary, awaits the RunReport
 * request and keeps the ReportResult. ShowSummary, export, print and the print shortcut all read
 * that stored result, so they only do work after a run. Reload can prefill empty from-dates and
 * run by itself when no required parameter lacks a preset.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App.Accounting;
using Soldalin.App.Company;
using Soldalin.App.Reports;
using Soldalin.Domain;

namespace Soldalin.Desktop;


public sealed class ReportScreen : Screen
{
    readonly ReportInfo report;
    readonly IReadOnlyDictionary<string, string>? presets;
    /// <summary>
    /// Each parameter paired with a getter that reads its control's current value as a string, or
    /// null when nothing is chosen; RunAsync calls every getter at run time, so later edits to the
    /// controls are picked up.
    /// </summary>
    readonly List<(ReportParam param, Func<string?> getter)> inputs = [];
    /// <summary>
    /// Null until the first successful run; export and the print button throw while it is null, and
    /// the print shortcut does nothing.
    /// </summary>
    ReportResult? result;
    readonly ContentControl body = new();
    readonly TextBlock stamp = Ui.T(d.api.maq(), 12, color: Tone.Muted);
    readonly ContentControl badge = new() { VerticalAlignment = VerticalAlignment.Bottom, Margin = new Thickness(12, 0, 0, 6) };
    readonly StackPanel countBar = new() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
    readonly StackPanel totalsBar = new() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
    /// <summary>
    /// Holds only the boxes of DateFrom parameters, which start empty, so that Reload can fill them
    /// with the start of the current fiscal year.
    /// </summary>
    readonly List<JalaliDateBox> dateBoxes = [];
    public ReportScreen(ReportInfo info, IReadOnlyDictionary<string, string>? preset = null)
    {
        report = info; presets = preset;
        // Parameters (WrapPanel so many fields wrap onto a second row instead of
        // squeezing to nothing).
        var paramsBar = new WrapPanel { VerticalAlignment = VerticalAlignment.Center };
        foreach (var param in info.Params)
        {
            // A preset value for this parameter key, if any, becomes the control's starting value.
            var (element, getter) = BuildInput(param, preset?.GetValueOrDefault(param.Key));
            inputs.Add((param, getter));
            // Yes/no parameters put the checkbox first with its label to the right, and skip the
            // label styling, width and date tracking below.
            if (param.Kind == ParamKind.YesNo)
            {
                paramsBar.Children.Add(new StackPanel
                {
                    Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(0, 4, 18, 4),
                    Children = { element, Ui.T(param.Label).Also(t => t.Margin = new Thickness(6, 0, 0, 0)) }
                });
                continue;
            }

            // Label joining the field; required fields are marked.
            var label = Ui.T($"{param.Label}{(param.Required ? d.api.mey() : d.api.maq())}", 12.5, color: Tone.Muted);
            label.Margin = new Thickness(0, 0, 8, 0);
            // Only from-dates are tracked; to-date boxes already start at today, so Reload has
            // nothing to fill for them.
            if (element is JalaliDateBox box && param.Kind == ParamKind.DateFrom) dateBoxes.Add(box);
            if (element is JalaliDateBox) element.Width = 150;
            else if (element is LookupBox) element.Width = 220;
            paramsBar.Children.Add(new StackPanel
            {
                Orientation = Orientation.Horizontal,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 4, 18, 4),
                Children = { label, element }
            });
        }
        // The run button is built before the parameter bar is added because a DockPanel docks its
        // children in order and lets the last child fill the rest; adding the bar last lets it
        // take the width left of the button.
        var runBtn = Lists.Action(d.api.mia(), d.api.nll(), Shortcuts.Label(d.api.nlm(), d.api.nln()), RunAsync, primary: true);
        runBtn.Margin = new Thickness(0);
        runBtn.Uid = d.api.nlo();
        var paramsRow = new DockPanel();
        DockPanel.SetDock(runBtn, Dock.Right); paramsRow.Children.Add(runBtn);
        paramsRow.Children.Add(paramsBar);

        var headingText = Ui.T($"{d.api.nlp()}{info.Group}", 12, color: Tone.Muted);
        var headingLeft = new StackPanel { Orientation = Orientation.Horizontal }; headingLeft.Children.Add(new StackPanel { Children = { headingText, Ui.H1(info.Title) } }); headingLeft.Children.Add(badge);
        var actionsBar = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        stamp.Margin = new Thickness(0, 0, 14, 0); stamp.VerticalAlignment = VerticalAlignment.Center;
        actionsBar.Children.Add(stamp);
        // Export is only offered when S.IsRemote is false; print is always offered.
        if (!S.IsRemote)
            actionsBar.Children.Add(Lists.Action(d.api.mic(), d.api.nlq(), d.api.maq(), ExportAsync));
        actionsBar.Children.Add(Lists.Action(d.api.mie(), d.api.moi(), Shortcuts.Label(d.api.nlm(), d.api.nlr()), PrintAsync).Also(b => b.Margin = new Thickness(0)));

        var head = new DockPanel();
        DockPanel.SetDock(actionsBar, Dock.Right); head.Children.Add(actionsBar); head.Children.Add(headingLeft);
        var bar = new DockPanel();
        DockPanel.SetDock(totalsBar, Dock.Right); bar.Children.Add(totalsBar); bar.Children.Add(countBar);
        var root = new DockPanel();
        // The header, parameter row and dashed rule are docked to the top in this order, then the
        // footer to the bottom, and body is added last so it fills the remaining space.
        foreach (var piece in new UIElement[] { new Border { Padding = new Thickness(22, 12, 22, 12), BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = head }, new Border { Padding = new Thickness(22, 8, 22, 8), Child = paramsRow }, Lists.Dashed() })
        { DockPanel.SetDock(piece, Dock.Top); root.Children.Add(piece); }
        var footer = new Border { Background = Ui.B(d.api.mda()), BorderBrush = Ui.B(d.api.mhx()), BorderThickness = new Thickness(0, 1, 0, 0), Padding = new Thickness(22, 9, 22, 9), MinHeight = 40, Child = bar };
        DockPanel.SetDock(footer, Dock.Bottom); root.Children.Add(footer);
        root.Children.Add(body);
        Content = Sheet(root);
        // Placeholder text stays in the body until RunAsync replaces it with the table or split
        // view.
        body.Content = Ui.T(d.api.nls(), 13.5, color: Tone.Muted).Also(t =>
        {
            t.Margin = new Thickness(22, 30, 22, 30);
            t.VerticalAlignment = VerticalAlignment.Top;
        });
        PreviewKeyDown += OnKeyDown;
    }

    public override string Heading => report.Title;
    /// <summary>
    /// Preset values are joined into the key, so the same report opened with different presets
    /// yields different keys, while an unpreset screen uses the report key alone.
    /// </summary>
    public override string Key => d.api.nlt() + report.Key + (presets is { Count: > 0 } ? d.api.nkd() + string.Join(d.api.nlu(), presets.Values) : d.api.maq());

    public override async Task Reload()
    {
        // Runs only when at least one from-date box is empty and the S.Can check on a fixed key
        // passes; the fiscal year chosen is the first whose start and end dates enclose today. If
        // none does, the boxes stay empty.
        if (dateBoxes.Any(b => b.Value is null) && S.Can(d.api.nak()))
        {
            var fy = (await S.Send(new ListFiscalYears())).FirstOrDefault(f => f.StartDate <= S.Today && f.EndDate >= S.Today);
            if (fy is not null) foreach (var box in dateBoxes.Where(b => b.Value is null)) box.Value = fy.StartDate;
        }
        // Auto-runs only when every required parameter has a preset; otherwise the user must press
        // run. For example, a report opened from Open with its one required key preset runs at
        // once.
        if (!report.Params.Any(NeedsInput)) await RunAsync();
    }

    static (FrameworkElement element, Func<string?> getter) BuildInput(ReportParam param, string? preset)
    {
        switch (param.Kind)
        {
            // From-dates start empty and to-dates start at today; the getter formats with the
            // invariant culture so the string does not depend on the user's locale.
            case ParamKind.DateFrom or ParamKind.DateTo:
                var box = new JalaliDateBox(param.Kind == ParamKind.DateTo ? S.Today : null, true);
                return (box, () => box.Value?.ToString(d.api.mcr(), CultureInfo.InvariantCulture));
            case ParamKind.Lookup:
                var lk = new LookupBox(param.LookupKey!);
                // A preset that is not a valid Guid is ignored and the lookup stays empty.
                if (Guid.TryParse(preset, out var g)) lk.Set(g, d.api.maq());
                return (lk, () => lk.Value?.ToString());
            case ParamKind.Choice:
                // For one particular choice key the options are shown as segments; selected is
                // captured by both the change callback and the getter, so the getter returns
                // whatever segment was picked last. Without a preset it defaults to the last
                // option's value.
                if (param.Key == d.api.nlv())
                {
                    var options = (param.Options ?? []).Select(o => (o.Label, o.Value)).ToList();
                    var selected = preset ?? options.LastOrDefault().Value ?? d.api.maq();
                    FrameworkElement segmentControl = Lists.Segments(options, selected, _ => { selected = _; return Task.CompletedTask; });
                    segmentControl.Margin = new Thickness(0);
                    return (segmentControl, () => selected);
                }
                // An extra option with a fixed value is put in front of the real options; the
                // getter maps an empty selection to null so an unchosen filter sends no value.
                var choice = Ui.Combo((param.Options ?? []).Select(o => (o.Label, o.Value)).Prepend((d.api.nlw(), d.api.maq())), preset ?? d.api.maq());
                choice.MinWidth = 140;
                return (choice, () => Ui.Val<string>(choice) is { Length: > 0 } value ? value : null);
            default:
                // Covers yes/no and any other kind. Without a preset the box is checked only for
                // one particular key; with a preset it is checked when the preset equals the same
                // string the getter returns, so a value read here round-trips through a preset.
                var check = new CheckBox { VerticalAlignment = VerticalAlignment.Center, IsChecked = preset is null ? param.Key == d.api.nlx() : preset == d.api.mew() };
                return (check, () => check.IsChecked == true ? d.api.mew() : null);
        }
    }

    async Task RunAsync()
    {
        // ToDictionary needs each parameter key to be unique; a duplicate key makes it throw
        // before the request is sent.
        var values = inputs.ToDictionary(p => p.param.Key, p => p.getter());
        result = await S.Send(new RunReport(report.Key, values));
        var now = DateTime.Now;
        // The stamp combines the company name, today's date, the current clock time and the unit
        // name, so it records when this result was produced.
        stamp.Text = Fmt.T($"{S.Info.CompanyName}{d.api.qiw()}{Fmt.Date(S.Today)}{d.api.nqj()}{now.ToString(d.api.mcq())}{d.api.qix()}{S.UnitName}");

        var table = new Table<ReportRow>
        {
            RowStyle = new Style(typeof(DataGridRow), (Style)FindResource(typeof(DataGridRow)))
            {
                // Rows are based on the app's DataGridRow style; when the bound property is true
                // the row turns bold with a highlighted background.
                Triggers =
                {
                    new DataTrigger { Binding = new Binding(d.api.qiy()), Value = true }
                        .Also(t =>
                        {
                            t.Setters.Add(new Setter(Control.FontWeightProperty, FontWeights.Bold));
                            t.Setters.Add(new Setter(Control.BackgroundProperty, Ui.B(d.api.mbw())));
                        })
                }
            }
        };
        for (int i = 0; i < result.Columns.Count; i++)
        {
            var col = result.Columns[i];
            var kind = col.Kind;
            Func<ReportRow, Tone>? tone = null;
            // Money columns whose title contains one of two marker strings get a fixed warning or
            // good tone; all other columns get no tone.
            if (kind == ColumnKind.Money && col.Title.Contains(d.api.omm(), StringComparison.Ordinal))
                tone = _ => Tone.Warn;
            else if (kind == ColumnKind.Money && col.Title.Contains(d.api.oml(), StringComparison.Ordinal))
                tone = _ => Tone.Good;
            // Copying i is needed because the lambda below runs later; capturing the loop variable
            // would make every column read the final index.
            int idx = i;
            // Rows shorter than the column list show an empty cell instead of throwing. Non-text,
            // non-date columns are laid out as numbers, a text second column is emphasised, and
            // the first column is starred only when there are more than two columns and its title
            // matches.
            table.Col(col.Title, r => idx >= r.Cells.Count ? d.api.maq() : Cell(Fmt.Cell(r.Cells[idx], kind), kind),
                number: kind is not (ColumnKind.Text or ColumnKind.Date), strong: i == 1 && kind == ColumnKind.Text,
                star: i == 0 && result.Columns.Count > 2 && col.Title == d.api.onv(), ink: tone);
        }
        table.Fill(result.Rows);
        table.OnOpen = Open;
        // The split view is used only for one report key and only when some row's first cell
        // equals the marker; otherwise the plain table is shown.
        body.Content = report.Key == d.api.nmq() && result.Rows.Any(r => r.Cells[0] == d.api.qir()) ? SplitView(result) : table;
        ShowSummary();
    }

    static Grid SplitView(ReportResult data)
    {
        var rows = data.Rows.ToList();
        // The marker row ends the first section and acts as its total; the last row is the second
        // section's total. With 10 rows and the marker at index 4, the first section gets rows 0–3
        // with row 4 as total, and the second gets Take(10-4-2 = 4), rows 5–8, with row 9 as
        // total.
        int split = rows.FindIndex(r => r.Cells[0] == d.api.qir());
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition());
        // A 1-pixel middle column holds the dividing border between the two sections.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1) });
        grid.ColumnDefinitions.Add(new ColumnDefinition());
        grid.Children.Add(Section(d.api.nly(), rows.Take(split).ToList(), rows[split], data.Columns));
        grid.Children.Add(new Border { Background = Ui.B(d.api.mhx()) }.Also(b => Grid.SetColumn(b, 1)));
        grid.Children.Add(Section(d.api.nlz(), rows.Skip(split + 1).Take(rows.Count - split - 2).ToList(), rows[^1], data.Columns).Also(p => Grid.SetColumn(p, 2)));
        return grid;
    }

    static string Cell(string text, ColumnKind kind) =>
        kind == ColumnKind.Money && text == Fmt.Money(0) ? d.api.mcp() : text;

    void ShowSummary()
    {
        if (result is null) return;
        // Heading rows are left out of both the row count and the column totals.
        var dataRows = result.Rows.Where(r => !r.IsHeading).ToList();
        countBar.Children.Clear();
        countBar.Children.Add(Ui.T(Fmt.T($"{Fmt.N(dataRows.Count)}{d.api.nmf()}"), 12.5, bold: true));
        var refType = result.Rows.FirstOrDefault(r => !r.IsHeading)?.RefType;
        // The reference label comes only from the first data row's RefType; unknown types or no
        // data rows give null and no label.
        var refLabel = refType == d.api.mnr() ? d.api.nmj()
            : refType == d.api.nmg() ? d.api.nmk()
            : refType == d.api.nmh() ? d.api.nml()
            : refType == d.api.nmi() ? d.api.nmm()
            : refType == d.api.mlb() ? d.api.nmn()
            : refType == d.api.nff() ? d.api.mqf()
            : null;
        if (refLabel is not null) countBar.Children.Add(Ui.T($"{d.api.nmo()}{refLabel}{d.api.nmp()}", 12.5, color: Tone.Muted));
        // For the split-view report the count and reference label are discarded and replaced by a
        // fixed text.
        if (report.Key == d.api.nmq()) { countBar.Children.Clear(); countBar.Children.Add(Ui.T(d.api.nmr(), 12.5, color: Tone.Muted)); }
        // The badge is cleared on every summary so a previous run's badge never survives; it is
        // set again below only when its condition holds.
        totalsBar.Children.Clear(); badge.Content = null;
        if (report.Key == d.api.nmq())
        {
            var first = result.Rows.FirstOrDefault(r => r.Cells[0] == d.api.qir());
            var last = result.Rows.LastOrDefault();
            // The badge is good when the second cell of the marker row matches the second cell of
            // the last row, compared as raw strings.
            if (first is not null && last is not null) badge.Content = Badge(first.Cells[1] == last.Cells[1]);
        }
        // Sums each column flagged Total over data rows only, parsing cells with Fmt.Dec; a
        // missing cell counts as 0.
        var totals = result.Columns.Select((c, i) => (c, i))
            .Where(x => x.c.Total)
            .Select(x => (x.c, sum: dataRows.Sum(r => x.i < r.Cells.Count ? Fmt.Dec(r.Cells[x.i]) : 0)))
            .ToList();
        // Only the last four totals are shown. Money sums are cast to long before formatting, so
        // any fraction is truncated; other kinds are formatted as quantities.
        foreach (var (c, n) in totals.TakeLast(4))
            totalsBar.Children.Add(Ui.T(Fmt.T($"{c.Title}{d.api.mbl()}{(c.Kind == ColumnKind.Money ? Fmt.Money((long)n) : Fmt.Qty(n))}"), 12.5, bold: true).Also(t =>
            {
                t.Margin = new Thickness(16, 0, 0, 0);
                t.Foreground = Ui.B(c.Title.Contains(d.api.omm()) ? d.api.miv() : c.Title.Contains(d.api.oml()) ? d.api.mhq() : d.api.mcg());
            }));
        // With several matching columns the last one's sum is used; LastOrDefault gives 0 when
        // there is none, which is why the Any checks below are needed before comparing.
        var debit = totals.Where(t => t.c.Title.Contains(d.api.omm())).Select(t => t.sum).LastOrDefault();
        var credit = totals.Where(t => t.c.Title.Contains(d.api.oml())).Select(t => t.sum).LastOrDefault();
        // For one report key, the badge compares the two sums exactly and shows good only when
        // they are equal.
        if (totals.Any(t => t.c.Title.Contains(d.api.omm())) && totals.Any(t => t.c.Title.Contains(d.api.oml())) && report.Key == d.api.nms())
            badge.Content = Badge(debit == credit);
    }

    static Border Badge(bool ok) => new()
    {
        Background = Ui.B(ok ? d.api.mcx() : d.api.mcz()), CornerRadius = new CornerRadius(4), Padding = new Thickness(8, 3, 8, 3),
        Child = Ui.IconText(d.api.nld(), ok ? d.api.nmv() : d.api.nmu(), Ui.B(ok ? d.api.mct() : d.api.mcv()), 13).Also(p => ((TextBlock)p.Children[1]).FontWeight = FontWeights.SemiBold),
        Uid = d.api.nmt()
    };

    static void Open(ReportRow row)
    {
        // Rows without a RefId do nothing; a RefType matching none of the branches below is also
        // ignored.
        if (row.RefId is not { } id) return;
        var type = row.RefType;
        if (type == d.api.nmh()) S.Shell.Open(new VoucherScreen(id));
        else if (type == d.api.nmg()) S.Shell.Open(new InvoiceScreen(null, id));
        else if (type == d.api.nmi()) S.Shell.Open(new PlanScreen(id));
        else if (type == d.api.mlb()) _ = Ui.Run(async () => await EntityForms.Edit(d.api.mlb(), id));
        else if (type == d.api.nff()) _ = Ui.Run(async () => await EntityForms.Edit(d.api.nff(), id));
        else if (type == d.api.mnr()) _ = Ui.Run(async () =>
        {
            var reports = await S.Send(new ListReports());
            // Looks up a specific report by key and opens it with this row's id as a preset, so
            // the new screen's required parameter is already filled and Reload can run it at once.
            if (reports.FirstOrDefault(a => a.Key == d.api.qis()) is { } info) S.Shell.Open(new ReportScreen(info, new Dictionary<string, string> { [d.api.mnr()] = id.ToString() }));
        });
    }

    async Task ExportAsync()
    {
        // Exporting before any run throws DomainException rather than writing an empty file.
        if (result is null) throw new DomainException(d.api.nmw(), d.api.mbk());
        // A cancelled file dialog returns null and nothing is exported; the confirmation appears
        // only after the export request completes.
        if (Dialogs.PickFile(d.api.qit(), true, report.Title + d.api.qiu()) is { } file)
        { await S.Send(new ExportReportToExcel(result, file, S.Unit)); Dialogs.Info(d.api.qiv()); }
    }

    Task PrintAsync()
    {
        Printing.Report(result ?? throw new DomainException(d.api.nmw(), d.api.mbk()));
        return Task.CompletedTask;
    }

    /// <summary>
    /// async void is required for an event handler; the run is wrapped in Ui.Run.
    /// </summary>
    async void OnKeyDown(object sender, KeyEventArgs e)
    {
        if (Shortcuts.Is(e, d.api.nlm(), d.api.nln(), false))
        {
            e.Handled = true;
            await Ui.Run(RunAsync);
        }
        else if (Shortcuts.Is(e, d.api.nlm(), d.api.nlr(), false) && result is not null)
        {
            // Unlike the print button, the shortcut is not marked handled when there is no result,
            // so the key press passes on.
            e.Handled = true;
            Printing.Report(result);
        }
    }

    /// <summary>
    /// A parameter blocks auto-run only when it is required and has no preset under its key; a null
    /// preset dictionary counts as no preset.
    /// </summary>
    bool NeedsInput(ReportParam param) => param.Required && presets?.ContainsKey(param.Key) != true;

    static Grid ColumnGrid(int columns)
    {
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition());
        // The first column takes the remaining width, and up to three fixed widths follow: 4
        // columns give star, 150, 150 and 76, 2 columns give star and 150, and 1 column gives only
        // the star column.
        foreach (var w in new[] { 150.0, 150, 76 }.Take(columns - 1))
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(w) });
        return grid;
    }

    static DockPanel Section(string first, IReadOnlyList<ReportRow> rows, ReportRow total, IReadOnlyList<ReportColumn> columns)
    {
        var grid = ColumnGrid(columns.Count);
        for (int i = 0; i < columns.Count; i++)
        {
            // The first header cell shows the section name instead of the column title; the other
            // titles have a fixed substring removed.
            string title = i == 0 ? first : columns[i].Title.Replace(d.api.nma(), d.api.maq());
            grid.Children.Add(Ui.T(title, 12.5, bold: true, color: i == 0 ? Tone.Normal : Tone.Muted)
                .Also(t => { t.Margin = new Thickness(i == 0 ? 22 : 8, 0, 8, 0); Grid.SetColumn(t, i); }));
        }
        var stack = new StackPanel();
        List<UIElement>? group = null;
        foreach (var row in rows)
        {
            // A data row is indented more deeply than headings and, if a heading has come before
            // it, is added to that heading's group so it can be collapsed with it.
            if (!row.IsHeading) { var line = new Border { BorderBrush = Ui.B(d.api.nmc()), BorderThickness = new Thickness(0, 0, 0, 1), MinHeight = 34, Child = RowGrid(row, false, columns) }; ((TextBlock)((Grid)line.Child).Children[0]).Margin = new Thickness(36, 0, 8, 0); group?.Add(line); stack.Children.Add(line); continue; }
            var members = new List<UIElement>();
            // group is reassigned, so each later data row joins the most recent heading; members
            // stays captured per heading for its click handler.
            group = members;
            var chevron = Ui.Icon(d.api.nmb(), Ui.B(d.api.mbv()), 14).Also(i => i.RenderTransformOrigin = new Point(.5, .5));
            var header = RowGrid(row, true, columns);
            ((TextBlock)header.Children[0]).Margin = new Thickness(6, 0, 8, 0);
            var groupRow = new Border { Background = Ui.B(d.api.mbw()), BorderBrush = Ui.B(d.api.nmc()), BorderThickness = new Thickness(0, 0, 0, 1), MinHeight = 38, Cursor = Cursors.Hand, Uid = d.api.nmd(), Child = new DockPanel { Children = { chevron.Also(i => DockPanel.SetDock(i, Dock.Left)), header }, Margin = new Thickness(16, 0, 0, 0) } };
            groupRow.MouseLeftButtonUp += (_, _) =>
            {
                // Members start visible, so the first click collapses them. An empty group gives
                // null here, so open is always true and only the chevron changes.
                var open = !(members.FirstOrDefault()?.Visibility == Visibility.Visible);
                foreach (var member in members) member.Visibility = open ? Visibility.Visible : Visibility.Collapsed;
                chevron.RenderTransform = new RotateTransform(open ? 0 : 90);
            };
            stack.Children.Add(groupRow);
        }
        // Stat row
        var statRow = RowGrid(total, true, columns);
        ((TextBlock)((Grid)statRow).Children[0]).Margin = new Thickness(22, 0, 8, 0);
        var box = new DockPanel();
        var statBar = new Border { Background = Ui.B(d.api.mda()), BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new Thickness(0, 0, 0, 1.5), Height = 36, Child = grid };
        DockPanel.SetDock(statBar, Dock.Top);
        box.Children.Add(statBar);
        // The section total is docked to the bottom and the column header to the top, and the
        // scroll view added last fills the space between, so both stay visible while rows scroll.
        var fakeBar = new Border { Background = Ui.B(d.api.mda()), BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new Thickness(0, 3, 0, 0), Padding = new Thickness(0, 10, 0, 10), Uid = d.api.nme(), Child = statRow };
        DockPanel.SetDock(fakeBar, Dock.Bottom); box.Children.Add(fakeBar);
        box.Children.Add(Ui.Scroll(stack));
        return box;
    }

    static Grid RowGrid(ReportRow row, bool bold, IReadOnlyList<ReportColumn> columns)
    {
        var grid = ColumnGrid(columns.Count);
        for (int i = 0; i < columns.Count; i++)
            grid.Children.Add(CellElement(row, i, bold, columns).Also(t => Grid.SetColumn(t, i)));
        return grid;
    }

    static UIElement CellElement(ReportRow row, int column, bool bold, IReadOnlyList<ReportColumn> columns)
    {
        // A cell beyond the row's length is null and renders as empty text.
        var raw = column < row.Cells.Count ? row.Cells[column] : null;
        var kind = columns[column].Kind;
        // Money cells are parsed as whole minor units; non-money or missing cells use 0, which
        // also drives the colour choice below.
        long cents = kind == ColumnKind.Money && raw is not null ? Fmt.Long(raw) : 0;
        string text;
        if (raw is null) text = d.api.maq();
        else if (kind == ColumnKind.Percent)
        {
            var pct = Fmt.Dec(raw);
            // Positive percentages get a fixed prefix; zero and negative values are shown as
            // formatted.
            text = (pct > 0 ? d.api.mix() : d.api.maq()) + Fmt.Pct(pct);
        }
        else if (kind != ColumnKind.Money) text = Fmt.Cell(raw, kind);
        else if (cents == 0) text = d.api.mcp();
        else text = cents > 0 ? Fmt.Money(cents) : d.api.nmx() + Fmt.Money(-cents) + d.api.mce();
        // Percent cells are coloured by sign; other cells use a fixed colour for negative money,
        // another for the third column or zero money, and a default otherwise.
        var label = new TextBlock { Text = Fmt.T(text), FontWeight = bold ? FontWeights.Bold : FontWeights.Normal, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0), Foreground = Ui.B(kind == ColumnKind.Percent ? (Fmt.Dec(raw) > 0 ? d.api.mct() : Fmt.Dec(raw) < 0 ? d.api.mcv() : d.api.mbv()) : cents < 0 ? d.api.mcv() : column == 2 || cents == 0 && kind == ColumnKind.Money ? d.api.mbv() : d.api.mcg()) };
        // Every column after the first is wrapped in a down-only Viewbox, so long values shrink to
        // fit their fixed width but never grow.
        return column == 0 ? label : new Viewbox { StretchDirection = StretchDirection.DownOnly, HorizontalAlignment = HorizontalAlignment.Left, Child = label };
    }
}
