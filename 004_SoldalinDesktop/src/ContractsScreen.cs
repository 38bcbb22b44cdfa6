/*
 * Builds a two-pane contract screen. The left pane lists contract rows, each with a kind pill, a
 * client and terms line, and a progress bar. The right card shows the selected contract's stats
 * and its milestone table. Reload fetches the list, keeps the current selection or falls back to
 * the first row, fetches that contract's detail and calls Draw, which rebuilds both panes from
 * _contracts and _view. Row clicks, milestone state clicks and a successful Save all change
 * _selected or the data and then call Reload, so every change redraws from freshly fetched data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using Soldalin.App;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.Desktop;

public sealed class ContractsScreen : Screen
{
    /// <summary>
    /// Detail of the selected contract. It is null when nothing is selected, and then Draw leaves
    /// the detail pane empty.
    /// </summary>
    private ContractView? _view;
    /// <summary>
    /// Kept across reloads. Reload replaces it only when it is null or no longer among the fetched
    /// rows.
    /// </summary>
    private Guid? _selected;
    public override string Heading => d.api.nbz();
    /// <summary>
    /// Built once and cleared and refilled on every Draw, so the constructor's layout never has to
    /// be rebuilt.
    /// </summary>
    private readonly StackPanel _rows = new();
    private readonly StackPanel _detail = new() { Margin = new System.Windows.Thickness(22, 16, 22, 16) };
    /// <summary>
    /// Starts empty so Draw and the list code can run before the first Reload without null checks.
    /// </summary>
    private IReadOnlyList<ContractRow> _contracts = Array.Empty<ContractRow>();

    public ContractsScreen()
    {
        var head = new Border { Padding = new System.Windows.Thickness(18, 14, 18, 14), BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new System.Windows.Thickness(0, 0, 0, 1.5),
            Child = new TextBlock { Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20, Foreground = Ui.B(d.api.mcw()) } };
        var left = new DockPanel { Background = Ui.B(d.api.mbx()) };
        DockPanel.SetDock(head, Dock.Top); left.Children.Add(head);
        // The add button exists only when S.Can returns true for this key. The same check gates
        // the milestone state buttons in Draw.
        if (S.Can(d.api.oyt()))
        {
            // Calls Save with no contract, so the dialog opens in create mode.
            var ad = Lists.Adder(d.api.puh(), () => Save());
            ad.Margin = new System.Windows.Thickness(14, 10, 14, 10); ad.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch; ad.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch;
            // The head docks top and the adder docks bottom before the scroll view is added. A
            // DockPanel's last child fills the remaining space by default, so the row list must be
            // added last.
            DockPanel.SetDock(ad, Dock.Bottom); left.Children.Add(ad);
        }
        left.Children.Add(Ui.Scroll(_rows));
        var grid = new Grid { Margin = new System.Windows.Thickness(18, 6, 18, 18) };
        // A fixed 320-wide list column, a 22-wide gap, and the detail card taking the rest.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(320) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(22) });
        grid.ColumnDefinitions.Add(new ColumnDefinition());
        // FindResource throws when the key is not found. The same effect instance is applied to
        // both panes.
        var fx = (Effect)System.Windows.Application.Current.FindResource(d.api.men());
        var card = new Border { Effect = fx, Child = new Border { Background = Ui.B(d.api.mbx()), Child = Ui.Scroll(_detail) } };
        Grid.SetColumn(card, 2);
        // No column is set here, so the list pane lands in column 0.
        grid.Children.Add(new Border { Effect = fx, Child = left });
        grid.Children.Add(card);
        Content = grid;
    }

    public override async Task Reload()
    {
        _contracts = await S.Send(new ListContracts());
        // If the selected contract vanished, All is true and the selection moves to the first row.
        // An empty list makes it null.
        if (_selected is null || _contracts.All(c => c.Id != _selected)) _selected = _contracts.FirstOrDefault()?.Id;
        // Detail is fetched only for a selected id. Otherwise _view is cleared so the detail pane
        // empties.
        _view = _selected is { } id ? await S.Send(new GetContract(id)) : null;
        Draw();
    }

    /// <summary>
    /// Maps a milestone state to the text, icon and color keys of its state button. Every state
    /// other than InProgress and Delivered takes the default branch.
    /// </summary>
    private static (string, string, string) StateLook(MilestoneState s) => s switch
    {
        MilestoneState.InProgress => (d.api.okc(), d.api.nrp(), d.api.mcu()),
        MilestoneState.Delivered => (d.api.pui(), d.api.mkr(), d.api.mct()),
        _ => (d.api.puj(), d.api.nrp(), d.api.mbv())
    };

    private void Draw()
    {
        // Both panes are rebuilt from scratch each time, so no element survives between draws.
        _rows.Children.Clear();
        foreach (var row in _contracts)
        {
            // The selected row gets a different background and a 4-unit left border instead of
            // none.
            var sel = row.Id == _selected;
            var g = new DockPanel();
            var kind = Ui.Pill(ContractHandlers.KindName(row.Kind), Tone.Normal); DockPanel.SetDock(kind, Dock.Right); g.Children.Add(kind);
            g.Children.Add(new TextBlock { Text = Fmt.T(row.Title), FontWeight = System.Windows.FontWeights.Bold, TextTrimming = TextTrimming.CharacterEllipsis, VerticalAlignment = System.Windows.VerticalAlignment.Center });
            var b = new Button
            {
                Template = Lists.Rounded(0), Background = Ui.B(sel ? d.api.mda() : d.api.mbx()),
                BorderBrush = Ui.B(sel ? d.api.mhq() : d.api.nmc()), BorderThickness = new System.Windows.Thickness(sel ? 4 : 0, 0, 0, 1),
                Padding = new System.Windows.Thickness(18, 10, 18, 10), HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch,
                Cursor = System.Windows.Input.Cursors.Hand, Uid = d.api.puk()
            };
            var gap = new StackPanel();
            gap.Children.Add(g);
            gap.Children.Add(new TextBlock { Text = Fmt.T($"{row.Client}{d.api.mij()}{row.Terms}"), FontSize = 11.5, Foreground = Ui.B(d.api.mbv()), TextTrimming = TextTrimming.CharacterEllipsis, Margin = new System.Windows.Thickness(0, 3, 0, 0) });
            // The fill width is Progress percent of a fixed 250, independent of the row's real
            // width. For example, Progress 40 gives 100.
            gap.Children.Add(new Border { Height = 5, CornerRadius = new CornerRadius(3), Background = Ui.B(d.api.nmc()), Margin = new System.Windows.Thickness(0, 6, 0, 0), Child = new Border { Height = 5, CornerRadius = new CornerRadius(3), Background = Ui.B(d.api.mhq()), HorizontalAlignment = System.Windows.HorizontalAlignment.Left, Width = 250 * (double)row.Progress / 100 } });
            b.Content = gap;
            // Each click handler captures this row's id.
            var id = row.Id;
            // The click only changes _selected. Reload then refetches the detail and redraws both
            // panes.
            b.Click += async (_, _) => await Ui.Run(async () => { _selected = id; await Reload(); }, null);
            _rows.Children.Add(b);
        }
        // Placeholder text when the list is empty.
        if (_contracts.Count == 0) _rows.Children.Add(new TextBlock { Text = d.api.pul(), TextWrapping = TextWrapping.Wrap, Foreground = Ui.B(d.api.mbv()), Margin = new System.Windows.Thickness(18) });

        _detail.Children.Clear();
        if (_view is not { } v) return;
        var top = new DockPanel { Margin = new System.Windows.Thickness(0, 0, 0, 4) };
        // Passing the current view makes Save open the dialog pre-filled in edit mode.
        var acts = Ui.H(8, Ui.Btn(d.api.njz(), () => Save(v), d.api.mei()).Also(x => x.Uid = d.api.rcp()));
        DockPanel.SetDock(acts, Dock.Right); top.Children.Add(acts);
        var name = new TextBlock { Text = Fmt.T(v.Title), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Foreground = Ui.B(d.api.mcw()) };
        top.Children.Add(name); _detail.Children.Add(top);
        _detail.Children.Add(new TextBlock { Text = Fmt.T($"{v.Client}{d.api.mij()}{v.Number}{d.api.mij()}{v.Terms}"), FontSize = 12, Foreground = Ui.B(d.api.mbv()), Margin = new System.Windows.Thickness(0, 0, 0, 14) });
        var totalH = v.Milestones.Sum(m => m.EstimatedHours); var usedH = v.Milestones.Sum(m => m.ActualHours);
        var stats = new UniformGrid { Columns = 4, Margin = new System.Windows.Thickness(0, 0, 0, 16) };
        // Four tiles. The first shows the monthly fee, the hourly rate or the total value,
        // depending on kind. The third changes color when actual hours exceed the estimate. The
        // fourth shows delivered as a rounded percentage of value, e.g. 300 of 1200 gives 25, and
        // skips the division when value is 0.
        foreach (var (l, t, c) in new[] { (d.api.pum(), v.Kind == ContractKind.Monthly ? $"{Fmt.MoneyUnit(v.MonthlyFee)}{d.api.puo()}" : v.Kind == ContractKind.Hourly ? $"{Fmt.MoneyUnit(v.HourlyRate)}{d.api.pun()}" : Fmt.MoneyUnit(v.Value), d.api.mcw()), (d.api.okd(), Fmt.MoneyUnit(v.Delivered), d.api.mct()), (d.api.pup(), Fmt.T($"{Fmt.Qty(totalH)}{d.api.mvc()}{Fmt.Qty(usedH)}"), usedH > totalH ? d.api.mcv() : d.api.mcw()), (d.api.puq(), v.Value == 0 ? d.api.mcp() : Fmt.Pct(Math.Round(v.Delivered * 100m / v.Value, 0)), d.api.mcw()) })
        {
            stats.Children.Add(new Border { Background = Ui.B(d.api.mda()), Padding = new System.Windows.Thickness(12, 8, 12, 8), Margin = new System.Windows.Thickness(0, 0, 10, 0), Child = new StackPanel
            {
                Children = { new TextBlock { Text = l, FontSize = 11.5, Foreground = Ui.B(d.api.mbv()) }, new TextBlock { Text = t, FontWeight = System.Windows.FontWeights.Bold, FontSize = 14.5, Foreground = Ui.B(c), TextTrimming = TextTrimming.CharacterEllipsis } }
            } });
        }
        _detail.Children.Add(stats);

        // Star weights shared by the header and every milestone row, so their columns line up.
        double[] cols = [2.2, 1, 1.8, 1.3, 1.5];
        // For each index, custom may supply an element. A null result falls back to a text cell
        // that is right-aligned in column 3 and bold in column 0 of body rows.
        Grid TableLine(string[] texts, Func<int, UIElement?>? custom = null, bool header = false)
        {
            var g = new Grid();
            foreach (var w in cols) g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(w, GridUnitType.Star) });
            for (var i = 0; i < texts.Length; i++)
            {
                UIElement c = custom?.Invoke(i) ?? new TextBlock { Text = Fmt.T(texts[i]), FontSize = header ? 12 : 13, Foreground = Ui.B(header ? d.api.mbv() : d.api.mcg()), VerticalAlignment = System.Windows.VerticalAlignment.Center, TextAlignment = i == 3 ? TextAlignment.Right : TextAlignment.Left, FontWeight = !header && i == 0 ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal };
                // Custom elements get the same cell padding as text cells, with taller padding in
                // body rows than in the header.
                if (c is FrameworkElement f) f.Margin = new System.Windows.Thickness(6, header ? 6 : 9, 6, header ? 6 : 9);
                Grid.SetColumn(c, i); g.Children.Add(c);
            }
            return g;
        }
        _detail.Children.Add(new Border { Background = Ui.B(d.api.mda()), BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new System.Windows.Thickness(0, 0, 0, 1.5), Child = TableLine([d.api.pur(), d.api.pus(), d.api.put(), d.api.mcd() + S.UnitName + d.api.mce(), d.api.nnm()], header: true) });
        foreach (var m in v.Milestones)
        {
            var over = m.ActualHours > m.EstimatedHours;
            // The used fraction is capped at 1, so an overrun fills the 120-wide bar without
            // spilling past it. For example, 6 of 8 hours gives a width of 90. An estimate of zero
            // or less gives 0 and avoids dividing by zero.
            var pct = m.EstimatedHours <= 0 ? 0d : (double)Math.Min(1, m.ActualHours / m.EstimatedHours);
            var hoursBox = new StackPanel { VerticalAlignment = System.Windows.VerticalAlignment.Center, Children =
                {
                    new TextBlock { Text = Fmt.T($"{Fmt.Qty(m.EstimatedHours)}{d.api.mvc()}{Fmt.Qty(m.ActualHours)}"), Foreground = Ui.B(over ? d.api.mcv() : d.api.mcg()) },
                    new Border { Width = 120, Height = 5, CornerRadius = new CornerRadius(3), Background = Ui.B(d.api.nmc()), HorizontalAlignment = System.Windows.HorizontalAlignment.Left, Margin = new System.Windows.Thickness(0, 4, 0, 0), Child = new Border { Height = 5, CornerRadius = new CornerRadius(3), Background = Ui.B(over ? d.api.mcv() : d.api.mhq()), HorizontalAlignment = System.Windows.HorizontalAlignment.Left, Width = 120 * pct } }
                } };
            var (text, icon, color) = StateLook(m.State);
            var stateBtn = new Button
            {
                Template = Lists.Rounded(4), Background = System.Windows.Media.Brushes.Transparent, BorderThickness = new System.Windows.Thickness(0),
                Cursor = S.Can(d.api.oyt()) && !m.Billed ? System.Windows.Input.Cursors.Hand : System.Windows.Input.Cursors.Arrow,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left,
                Content = Ui.IconText(icon, m.Billed ? text + d.api.puu() : text, Ui.B(color), 13),
                ToolTip = m.Billed ? null : d.api.puv(),
                Uid = d.api.puw(),
                IsEnabled = S.Can(d.api.oyt()) && !m.Billed
            };
            // Steps to the next enum value and wraps from Delivered to NotStarted. This relies on
            // the states being consecutive values with Delivered last.
            var next = m.State == MilestoneState.Delivered ? MilestoneState.NotStarted : (MilestoneState)((int)m.State + 1);
            // The state change is sent first and the screen then reloads, so the button reflects
            // the stored state.
            stateBtn.Click += async (_, _) => await Ui.Run(async () => { await S.Send(new SetMilestoneState(m.Id, next)); await Reload(); }, null);
            _detail.Children.Add(new Border
            {
                BorderBrush = Ui.B(d.api.nmc()), BorderThickness = new System.Windows.Thickness(0, 0, 0, 1), Uid = d.api.pux(),
                Child = TableLine([m.Title, Fmt.Date(m.DueDate), d.api.maq(), Fmt.Money(m.Amount), d.api.maq()], i => i switch
                {
                    2 => hoursBox,
                    4 => stateBtn,
                    _ => null
                })
            });
        }
        // Placeholder when the contract has no milestones.
        if (v.Milestones.Count == 0) _detail.Children.Add(new TextBlock { Text = d.api.puy(), Foreground = Ui.B(d.api.mbv()), Margin = new System.Windows.Thickness(6, 12, 6, 12) });
    }

    /// <summary>
    /// Serves both create and edit. The form starts from existing when given, and the dialog's
    /// submit step sends one SaveContract request.
    /// </summary>
    private async Task Save(ContractView? existing = null)
    {
        var who = new LookupBox(d.api.mlb()) { Uid = d.api.rcs() };
        // Pre-fills the party lookup with the existing id and its display text.
        if (existing is not null) who.Set(existing.PartyId, Fmt.T(existing.Client));
        var title = Ui.Input(existing?.Title ?? d.api.maq()).Also(x => x.Uid = d.api.rcq());
        var terms = Ui.Input(existing?.Terms ?? d.api.maq());
        var kind = existing?.Kind ?? ContractKind.Project;
        var rate = new AmountBox(existing?.HourlyRate ?? 0);
        var fee = new AmountBox(existing?.MonthlyFee ?? 0);
        // The billing day defaults to 1 for new contracts.
        var day = new NumberBox(existing?.BillingDay ?? 1) { MinWidth = 0, Width = 70 };
        // Holds the editors of every milestone line in display order. The submit step reads them
        // back from this list.
        var edits = new List<(TextBox T, JalaliDateBox D, NumberBox N, AmountBox A)>();
        var msWrap = new StackPanel();
        void AddMilestone(MilestoneView? m = null)
        {
            var tb = Ui.Input(m?.Title ?? d.api.maq()).Also(x => x.Uid = d.api.rcr());
            // A new milestone's due date defaults to 30 days after S.Today.
            var due = new JalaliDateBox(m?.DueDate ?? S.Today.AddDays(30), false);
            var hours = new NumberBox(m?.EstimatedHours ?? 0m) { MinWidth = 0, Width = 70, TextAlignment = TextAlignment.Center };
            var amount = new AmountBox(m?.Amount ?? 0) { MinWidth = 0, Width = 140 };
            edits.Add((tb, due, hours, amount));
            var line = new Grid { Margin = new System.Windows.Thickness(0, 0, 0, 8) };
            line.ColumnDefinitions.Add(new ColumnDefinition());
            for (var i = 0; i < 3; i++) line.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            foreach (var (el, col) in new (FrameworkElement, int)[] { (tb, 0), (due, 1), (hours, 2), (amount, 3) })
            {
                el.Margin = new System.Windows.Thickness(col == 0 ? 0 : 8, 0, 0, 0);
                Grid.SetColumn(el, col);
                line.Children.Add(el);
            }
            msWrap.Children.Add(line);
        }
        // Only updates the local kind, which the submit lambda captures when it builds the DTO.
        Task SetKind(ContractKind k) { kind = k; return Task.CompletedTask; }
        foreach (var m in existing?.Milestones ?? Array.Empty<MilestoneView>()) AddMilestone(m);
        // Guarantees at least one blank milestone line when there is nothing to edit.
        if (edits.Count == 0) AddMilestone();
        var form = Ui.V(10,
            Ui.Form(2, (d.api.rct(), who), (d.api.rcu(), title), (d.api.rcv(), terms), (d.api.maq(), new Border())),
            Lists.Segments([(d.api.rcw(), ContractKind.Project), (d.api.oug(), ContractKind.Monthly), (d.api.rcx(), ContractKind.Hourly)], kind, SetKind),
            Ui.Form(3, (d.api.rcy() + S.UnitName + d.api.mce(), rate), (d.api.rcz() + S.UnitName + d.api.mce(), fee), (d.api.rda(), day)),
            new TextBlock { Text = d.api.rdb() + S.UnitName + d.api.mce(), FontSize = 12, Foreground = Ui.B(d.api.mbv()) },
            msWrap,
            Lists.Adder(d.api.rdc(), () => { AddMilestone(); return Task.CompletedTask; }));
        Guid? savedId = null;
        // Returns without touching the selection when the dialog reports false.
        if (!Dialogs.Form(existing is null ? d.api.puh() : d.api.rdd(), form, async () =>
        {
            // Submitting without a chosen party throws a DomainException instead of sending the
            // request.
            var pid = who.Value ?? throw new DomainException(d.api.rle(), d.api.mbk());
            // Lines whose title is blank after trimming are dropped, so the default blank line
            // creates no milestone. The due date is read through Need only for the kept lines.
            var mss = edits.Where(r => r.T.Text.Trim().Length > 0).Select(r => new MilestoneDto(r.T.Text, r.D.Need(d.api.pus()), r.N.Value, r.A.Rial)).ToList();
            // A null contract id, as in create mode, marks a new contract. The billing day is cast
            // to int, which drops any fraction.
            savedId = await S.Send(new SaveContract(new ContractDto(existing?.Id, pid, title.Text, kind, terms.Text, rate.Rial, fee.Rial, (int)day.Value, mss)));
        }, 760, d.api.mhs(), false)) return;
        // Selecting the saved id makes the following Reload show the created or edited contract.
        _selected = savedId;
        await Reload();
    }
}
