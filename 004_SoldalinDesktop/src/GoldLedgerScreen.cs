/*
 * Shows gold accounts in a list on the left and the statement of the selected account on the
 * right, and opens a dialog for receiving gold. Reload fetches the accounts and then the statement
 * for the focused party, and renders both together. RenderAccounts rebuilds the list and ends by
 * calling DrawCard, so the list and the statement are always redrawn as a pair. Clicking an
 * account card changes _focused and runs a full Reload. Recording a receipt sends ReceiveGold,
 * moves the focus to the credited party and reloads. _accounts, _focused and _open carry this
 * state between calls.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>The gold ledger: every party with an open gold balance, and the statement of the
/// selected one.</summary>
public sealed class GoldLedgerScreen : Screen
{
    /// <summary>
    /// Replaced as a whole on each Reload; it starts empty, so a render before the first load shows
    /// the empty-list message.
    /// </summary>
    private IReadOnlyList<GoldAccountRow> _accounts = [];

    public override string Heading => loc.ncs();
    /// <summary>
    /// Built once in the constructor's layout; each render clears it and refills it.
    /// </summary>
    private readonly StackPanel _list = new();
    private readonly StackPanel _card = new() { Margin = new Thickness(22, 16, 22, 16) };
    /// <summary>
    /// Statement of the focused party; null when nothing is focused, and DrawCard then leaves the
    /// card blank.
    /// </summary>
    private GoldStatement? _open;
    /// <summary>
    /// PartyId of the highlighted account; it survives reloads for as long as that party is still
    /// listed.
    /// </summary>
    private Guid? _focused;

    public GoldLedgerScreen()
    {
        var toggle = new Border { Padding = new Thickness(18, 14, 18, 14), BorderBrush = Ui.B(loc.mcg()), BorderThickness = new Thickness(0, 0, 0, 1.5),
            Child = new TextBlock { Text = loc.oxr(), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20, Foreground = Ui.B(loc.mcw()) } };
        var left = new DockPanel { Background = Ui.B(loc.mbx()) };
        DockPanel.SetDock(toggle, Dock.Top);
        left.Children.Add(toggle);
        // Takes the parameterless Record overload, so the dialog opens with no account
        // preselected.
        var adder = Lists.Adder(loc.oxs(), Record);
        adder.Margin = new Thickness(14, 10, 14, 10);
        adder.HorizontalAlignment = HorizontalAlignment.Stretch;
        adder.HorizontalContentAlignment = HorizontalAlignment.Stretch;
        DockPanel.SetDock(adder, Dock.Bottom);
        left.Children.Add(adder);
        left.Children.Add(Ui.Scroll(_list));

        var right = new Grid { Margin = new Thickness(18, 6, 18, 18) };
        right.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(320) });
        right.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(22) });
        right.ColumnDefinitions.Add(new ColumnDefinition());
        // The same effect instance is applied to both panels.
        var lift = (Effect)Application.Current.FindResource(loc.men());
        var sheet = new Border { Child = new Border { Background = Ui.B(loc.mbx()), Child = Ui.Scroll(_card) }, Effect = lift };
        // Column 2 holds the statement; column 1 is a fixed 22-pixel gap, and the left panel stays
        // in column 0 by default.
        Grid.SetColumn(sheet, 2);
        right.Children.Add(new Border { Child = left, Effect = lift });
        right.Children.Add(sheet);
        Content = right;
    }

    /// <summary>
    /// The prefix depends on the sign and the grams come from the absolute value: -3.5 gets the mug
    /// prefix plus Grams(3.5), while 0 and positive values get the maq prefix. Callers that pass
    /// Math.Abs always get the maq branch.
    /// </summary>
    private static string Sign(decimal d) => (d < 0 ? loc.mug() : loc.maq()) + Fmt.Grams(Math.Abs(d));

    public override async Task Reload()
    {
        _accounts = await S.Send(new ListGoldAccounts());
        // Keeps the current focus while the party is still listed; otherwise focus falls to the
        // first account, or to null when the list is empty.
        if (_focused is null || _accounts.All(a => a.PartyId != _focused)) _focused = _accounts.FirstOrDefault()?.PartyId;
        // Fetches a statement only when some party is focused.
        _open = _focused is { } id ? await S.Send(new GetGoldStatement(id)) : null;

        // Renders only after both awaits, so the list and the card come from the same load.
        RenderAccounts();
    }

    private void RenderAccounts()
    {
        _list.Children.Clear();
        foreach (var a in _accounts)
        {
            // The direction of the balance is shown by colour and caption: positive, zero and
            // negative each get their own.
            bool on = a.PartyId == _focused, customer = a.Balance > 0;
            var amount = new TextBlock
            {
                Text = Fmt.T(Sign(Math.Abs(a.Balance)) + loc.oxt()),
                FontWeight = FontWeights.Bold,
                Foreground = Ui.B(a.Balance == 0 ? loc.mbv() : customer ? loc.mcv() : loc.mct())
            };
            var row = new DockPanel();
            DockPanel.SetDock(amount, Dock.Right);
            row.Children.Add(amount);
            row.Children.Add(new TextBlock { Text = Fmt.T(a.Name), FontWeight = FontWeights.Bold, TextTrimming = TextTrimming.CharacterEllipsis });
            var card = new Button
            {
                Template = Lists.Rounded(),
                Background = Ui.B(on ? loc.mda() : loc.mbx()),
                BorderBrush = Ui.B(on ? loc.mhq() : loc.nmc()),
                BorderThickness = new Thickness(on ? 4 : 0, 0, 0, 1),
                Padding = new Thickness(18, 10, 18, 10), HorizontalContentAlignment = HorizontalAlignment.Stretch,
                Cursor = System.Windows.Input.Cursors.Hand,
                Uid = loc.oxu(),
                Content = new StackPanel
                {
                    Children =
                    {
                        row,
                        new TextBlock { Text = a.Balance == 0 ? loc.owx() : customer ? loc.omm() : loc.oxv(), FontSize = 11.5, Foreground = Ui.B(loc.mbv()) }
                    }
                }
            };
            // A per-iteration copy, so each click handler captures its own row's party.
            var id = a.PartyId;
            // A click reloads all data rather than only moving the highlight.
            card.Click += async (_, _) => await Ui.Run(async () => { _focused = id; await Reload(); }, null);
            _list.Children.Add(card);
        }
        // The placeholder text is added only when there are no accounts.
        if (_accounts.Count == 0)
            _list.Children.Add(new TextBlock { Text = loc.oxw(), TextWrapping = TextWrapping.Wrap, Foreground = Ui.B(loc.mbv()), Margin = new Thickness(18) });

        DrawCard();
    }

    private void DrawCard()
    {
        _card.Children.Clear();
        var s = _open;
        // Returns after clearing, so no statement leaves an empty card.
        if (s is null) return;
        var title = new TextBlock { Text = Fmt.T(s.Name), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Foreground = Ui.B(loc.mcw()), VerticalAlignment = VerticalAlignment.Center };
        // The receive button passes this statement's party, so the dialog opens with it
        // preselected.
        var bar = Ui.H(8, Ui.Btn(loc.oxx(), () => Record(s.PartyId), loc.mei()).Also(b => b.Uid = loc.qvf()), Ui.Btn(loc.oxy(), () => Printing.GoldStatement(s), loc.mei()));
        var head = new DockPanel { Margin = new Thickness(0, 0, 0, 14) };
        DockPanel.SetDock(bar, Dock.Right);
        head.Children.Add(bar);
        head.Children.Add(title);
        _card.Children.Add(head);

        // Three summary tiles: the balance with a direction suffix, the value, and the date of the
        // final entry in Lines, with a placeholder when Lines is empty.
        var sums = new[]
        {
            (loc.oxz(), Fmt.T(Sign(Math.Abs(s.Balance)) + loc.oya() + (s.Balance > 0 ? loc.omm() : s.Balance < 0 ? loc.oml() : loc.maq())),
                (s.Balance > 0 ? loc.mcv() : loc.mct())),
            (loc.oyb(), Fmt.MoneyUnit(s.Value), loc.mcw()),
            (loc.oyc(), s.Lines.Count > 0 ? Fmt.Date(s.Lines[^1].Date) : loc.mcp(), loc.mcw())
        };
        // The three columns hold one tile each, in the order of sums.
        var row = new System.Windows.Controls.Primitives.UniformGrid { Columns = 3, Margin = new Thickness(0, 0, 0, 16) };
        foreach (var (h, v, fg) in sums)
            row.Children.Add(new Border
            {
                Background = Ui.B(loc.mda()), Padding = new Thickness(12, 8, 12, 8), Margin = new Thickness(0, 0, 10, 0),
                Child = new StackPanel
                {
                    Children =
                    {
                        new TextBlock { Text = h, FontSize = 11.5, Foreground = Ui.B(loc.mbv()) },
                        new TextBlock { Text = v, FontWeight = FontWeights.Bold, FontSize = 15, Foreground = Ui.B(fg), Uid = h == loc.oxz() ? loc.oyd() : loc.maq() }
                    }
                }
            });
        _card.Children.Add(row);

        // A thin hand-drawn statement grid.
        var g = new Grid();
        // Star widths split the space 1:3:1:1:1; at 700 pixels the description column gets 300 and
        // each of the others gets 100.
        double[] w = [1, 3, 1, 1, 1];
        foreach (var x in w) g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(x, GridUnitType.Star) });
        int r = 0;
        // Adds one row: a band spanning every column for the background and bottom rule, then one
        // text cell per column. r advances once per call, so rows appear in call order.
        void Cell(string[] cells, bool head = false)
        {
            g.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var band = new Border { Background = head ? Ui.B(loc.mda()) : System.Windows.Media.Brushes.Transparent, BorderBrush = Ui.B(head ? loc.mcg() : loc.nmc()), BorderThickness = new Thickness(0, 0, 0, head ? 1.5 : 1) };
            Grid.SetRow(band, r);
            Grid.SetColumnSpan(band, w.Length);
            g.Children.Add(band);
            for (int j = 0; j < cells.Length; j++)
            {
                var cell = new TextBlock
                {
                    Text = Fmt.T(cells[j]), Margin = new Thickness(10, 8, 10, 8), TextTrimming = TextTrimming.CharacterEllipsis,
                    FontSize = head ? 12 : 13, Foreground = Ui.B(head ? loc.mbv() : loc.mcg()),
                    FontWeight = !head && j == 4 ? FontWeights.Bold : FontWeights.Normal,
                    TextAlignment = j >= 2 ? TextAlignment.Right : TextAlignment.Left
                };
                Grid.SetRow(cell, r); Grid.SetColumn(cell, j);
                g.Children.Add(cell);
            }
            r++;
        }
        // Called first so the header lands at row 0.
        Cell([loc.mms(), loc.mna(), loc.oye(), loc.oyf(), loc.oyg()], head: true);
        foreach (var l in s.Lines)
            Cell([Fmt.Date(l.Date), l.Description, l.Debit == 0 ? loc.mcp() : Sign(l.Debit), l.Credit == 0 ? loc.mcp() : Sign(l.Credit), Sign(l.Balance)]);
        _card.Children.Add(g);

        _card.Children.Add(new Border
        {
            Background = Ui.B(loc.mbw()),
            Padding = new Thickness(12, 10, 12, 10), Margin = new Thickness(0, 16, 0, 0),
            Child = new TextBlock
            {
                Text = loc.oyh(),
                TextWrapping = TextWrapping.Wrap, FontSize = 12, Foreground = Ui.B(loc.mcw())
            }
        });
    }

    /// <summary>Receive gold: pieces in, each with a note, karat and weight, against the account
    /// chosen right here.</summary>
    private async Task Record(Guid? party)
    {
        // Preselected only when a party is passed and a statement is open.
        var accounts = new LookupBox(loc.mlb()) { Uid = loc.qvi() };
        if (party is { } id && _open is { } s) accounts.Set(id, Fmt.T(s.Name));
        // Karat is stored as a Func so it is read at submit time, after the user may have changed
        // the segment.
        var pieces = new List<(TextBox Note, NumberBox Value, Func<int> Karat)>();
        var list = new StackPanel();
        // One empty row is present when the dialog opens.
        AddRow();
        var add = Lists.Adder(loc.qvj(), () => { AddRow(); return Task.CompletedTask; });
        void AddRow()
        {
            // Each row has its own local, starting at 18, which the segment callback overwrites.
            var karat = 18;
            var note = Ui.Input(loc.qvg());
            var g = new NumberBox(0) { MinWidth = 0, Width = 100, TextAlignment = TextAlignment.Center, Uid = loc.qvh() };
            pieces.Add((note, g, () => karat));
            var row = new Grid { Margin = new Thickness(0, 0, 0, 8) };
            row.ColumnDefinitions.Add(new ColumnDefinition());
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            var seg = Lists.Segments(GoldMath.Karats.Select(k => (Text: PersianText.Number(k), Value: k)).ToList(), karat, k => { karat = k; return Task.CompletedTask; });
            seg.Margin = new Thickness(8, 0, 8, 0);
            Grid.SetColumn(seg, 1);
            Grid.SetColumn(g, 2);
            row.Children.Add(note); row.Children.Add(seg); row.Children.Add(g);
            list.Children.Add(row);
        }
        var sheet = Ui.V(10,
            Ui.Form(1, (loc.mez(), accounts)),
            new TextBlock { Text = loc.qvk(), FontSize = 12, Foreground = Ui.B(loc.mbv()) },
            list, add, Ui.Note(loc.qvl(), Tone.Muted));
        // Set inside the submit callback; it stays null if the form never submits.
        Guid? done = null;
        // Returns early, without changing focus or reloading, when Dialogs.Form returns false.
        if (!Dialogs.Form(loc.oxx(), sheet, async () =>
        {
            // Throws DomainException when no account is chosen, so nothing is sent.
            done = accounts.Value ?? throw new DomainException(loc.qnc(), loc.mbk());
            // Rows whose weight is not above zero are dropped: weights 2.5, 0 and 1 send two
            // pieces.
            var used = pieces.Where(x => x.Value.Value > 0).Select(x => new UsedGoldPiece(x.Note.Text, x.Karat(), x.Value.Value)).ToList();
            await S.Send(new ReceiveGold(done.Value, used, loc.maq()));
        }, 560, loc.mnk(), false))
            return;

        // Moves the focus to the credited party, so the reload shows its statement.
        _focused = done;
        await Reload();
    }

    /// <summary>
    /// Gives Lists.Adder a parameterless delegate that opens the dialog with no party.
    /// </summary>
    private Task Record() => Record(null);
}
