/*
 * Collects one or more payment lines (method, account, amount, details) for a receipt or a payout
 * and reports their live sum. PaymentLines owns the list of Row objects and the panel that shows
 * them. Each Row builds its own grid and calls back into the owner through Remove and Notify, so
 * adding a line, removing one or editing an amount raises Changed. Tender chips add a line seeded
 * with the part of Due that Total does not yet cover. Read turns every row with a non-zero amount
 * into a PaymentLineDto, while each row suggests a default account asynchronously unless the user
 * has picked one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Soldalin.App.Company;
using Soldalin.App.Metadata;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.Desktop;

public sealed partial class PaymentLines : System.Windows.Controls.UserControl
{
    // innermost: StackPanel (zero height when empty) > line grid > add-row
    private readonly System.Windows.Controls.StackPanel stack = new();
    /// <summary>
    /// Handed to every row; on a receipt, a cheque or promissory-note line gets no account, because
    /// its Account box is cleared and disabled.
    /// </summary>
    private readonly bool receiving;
    /// <summary>
    /// Kept in the same order as the row roots in stack; Total, Read and SetFirstAmount all walk
    /// this list.
    /// </summary>
    private readonly List<Row> rows = [];

    /// <summary>
    /// Backing delegate for Changed, invoked by AddRow, Remove and Notify.
    /// </summary>
    private Action? changed;

    public event Action? Changed
    {
        add => changed += value;
        remove => changed -= value;
    }

    /// <summary>Sum of all filled lines, live.</summary>
    public long Total => rows.Sum(r => r.Amount.Rial);

    /// <summary>The amount still to cover — seeds a new empty line and the tender chips.</summary>
    public long Due { get; set; }

    public PaymentLines(bool receiving, long initialAmount = 0)
    {
        this.receiving = receiving;
        Due = initialAmount;

        // Four labels for columns 0 to 3 of the shared grid; the remove column has no header. The
        // third label embeds the display unit name from S.UnitName.
        var labels = new[] { d.api.mcb(), d.api.mcc(), d.api.mcd() + S.UnitName + d.api.mce(), d.api.mcf() };
        var head = Row.Line();
        for (var i = 0; i < labels.Length; i++)
            head.Children.Add(Row.Cell(new System.Windows.Controls.TextBlock { Text = labels[i], FontSize = 12, Foreground = Ui.B(d.api.mbv()) }, i));

        // header outside `stack` so clearing rows doesn't clear the labels
        var header = new System.Windows.Controls.Border
        {
            BorderBrush = Ui.B(d.api.mcg()),
            BorderThickness = new(0, 0, 0, 1),
            Padding = new(0, 0, 0, 4),
            Child = head,
        };

        // Each chip adds a line of its method seeded with Math.Max(0, Due - Total): with Due
        // 500,000 and lines totalling 350,000 the new line gets 150,000, and once the lines reach
        // or pass Due it gets 0.
        var chips = new System.Windows.Controls.WrapPanel { Margin = new(0, 10, 0, 0) };
        foreach (var (name, kind) in Methods(receiving))
            chips.Children.Add(Lists.Adder(name, () => { AddRow(kind, Math.Max(0, Due - Total)); return System.Threading.Tasks.Task.CompletedTask; }));

        Content = new System.Windows.Controls.StackPanel { Children = { header, stack, chips } };
        // The starting Cash line takes initialAmount, which is also the starting value of Due.
        AddRow(PaymentMethod.Cash, initialAmount); // one line by default
    }

    /// <summary>
    /// Cash, bank transfer and card are always offered; cheque and promissory note are added only
    /// when S.Has reports the module as fitting the guild and covered by a trial or the license.
    /// </summary>
    internal static List<(string Name, PaymentMethod Kind)> Methods(bool receiving)
    {
        var ways = new List<(string, PaymentMethod)> { (d.api.mch(), PaymentMethod.Cash), (d.api.mci(), PaymentMethod.BankTransfer), (d.api.mcj(), PaymentMethod.CardPos) };
        if (S.Has(d.api.mck())) ways.AddRange([(d.api.mcl(), PaymentMethod.Cheque), (d.api.mcm(), PaymentMethod.PromissoryNote)]);
        return ways;
    }

    /// <summary>
    /// Changed fires after the row is in both the list and the panel, so a listener reading Total
    /// already sees the new amount.
    /// </summary>
    void AddRow(PaymentMethod kind, long amount)
    {
        var row = new Row(this, receiving, kind, amount);
        rows.Add(row);
        stack.Children.Add(row.Root);
        changed?.Invoke();
    }

    /// <summary>
    /// Called from a row's remove button. Nothing keeps a last line, so the list can become empty.
    /// </summary>
    internal void Remove(Row row)
    {
        rows.Remove(row);
        stack.Children.Remove(row.Root);
        changed?.Invoke();
    }

    internal void Notify()
    {
        changed?.Invoke();
    }

    /// <summary>The action pays off a specific obligation: set the line's amount to the full balance (a single full payment).</summary>
    public void SetFirstAmount(long rial)
    {
        // Only acts when exactly one line exists; with zero lines or a split payment the call
        // leaves every amount as it is.
        if (rows.Count == 1) rows[0].Amount.Rial = rial;
    }

    /// <summary>Default cash-desk: prefills this action's own desk so a payout's source, or a receipt's drawer, is chosen on the screen rather than quietly seeded at save. Only ever set on a fresh screen — one with no human account chosen; if the cashier picks one, their choice stands.</summary>
    public void SetDefaultCashAccount(Guid id, string name)
    {
        // Fills only rows with no account. The row's search-based suggestion re-checks
        // accountChosen after its await, so it will not replace an account set here.
        foreach (var r in rows)
            if (r.Account.Value is null)
                r.Account.Set(id, name);
    }

    /// <summary>The lines with a non-zero amount, as payment lines.</summary>
    public IReadOnlyList<PaymentLineDto> Read() =>
        rows.Where(r => r.Amount.Rial != 0).Select(r => r.ToDto()).ToList();

    internal sealed partial class Row
    {
        /// <summary>
        /// Lists the methods from Methods(receiving); Ui.Val reads the selected PaymentMethod back
        /// out of it.
        /// </summary>
        private readonly System.Windows.Controls.ComboBox kindBox;
        private readonly System.Windows.Controls.TextBox reference = Ui.Input(d.api.maq(), null);
        private readonly System.Windows.Controls.TextBlock referenceHint;
        private readonly System.Windows.Controls.TextBox number = LatinInput();
        private readonly System.Windows.Controls.TextBox bank = Ui.Input(d.api.maq(), null);
        private readonly JalaliDateBox dueDate = new(null, true);
        private readonly System.Windows.Controls.TextBox serial = LatinInput();
        /// <summary>
        /// One-row grid holding number, bank, due date and serial; Refresh shows it only for cheque
        /// and promissory-note lines.
        /// </summary>
        private readonly System.Windows.Controls.Primitives.UniformGrid instrument = new() { Rows = 1, Margin = new(0, 6, 0, 0) };
        private readonly System.Windows.FrameworkElement bankCell;
        private readonly System.Windows.FrameworkElement serialCell;
        private readonly bool receiving;
        /// <summary>
        /// True while the Account box holds a value (set by OnAccountChanged); SeedAccount stops
        /// early while it is set.
        /// </summary>
        private bool accountChosen;

        public System.Windows.FrameworkElement Root { get; }
        public AmountBox Amount { get; }
        public LookupBox Account { get; } = new(d.api.mmj());

        /// <summary>The line grid: method, account, amount, details, remove.</summary>
        public static System.Windows.Controls.Grid Line()
        {
            // Five columns: a fixed 150 for the method, star widths 1.1, 1 and 1.3 for account,
            // amount and details, and a fixed 34 for the remove button. The header uses the same
            // grid so its labels line up with every row.
            var grid = new System.Windows.Controls.Grid();
            foreach (var width in new[]
            {
                new System.Windows.GridLength(150),
                new System.Windows.GridLength(1.1, System.Windows.GridUnitType.Star),
                new System.Windows.GridLength(1, System.Windows.GridUnitType.Star),
                new System.Windows.GridLength(1.3, System.Windows.GridUnitType.Star),
                new System.Windows.GridLength(34),
            })
                grid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = width });
            return grid;
        }

        public static System.Windows.FrameworkElement Cell(System.Windows.FrameworkElement element, int column)
        {
            System.Windows.Controls.Grid.SetColumn(element, column);
            // Columns 0 to 3 get a right gap of 10 and column 4 gets none; any margin already on
            // the element is replaced.
            if (column < 4) element.Margin = new(0, 0, 10, 0);
            return element;
        }

        /// <summary>
        /// Left-to-right entry for cheque numbers and serials, with the text still aligned right.
        /// </summary>
        static System.Windows.Controls.TextBox LatinInput() =>
            Ui.Input(d.api.maq(), null).Also(t =>
            {
                t.FlowDirection = System.Windows.FlowDirection.LeftToRight;
                t.TextAlignment = System.Windows.TextAlignment.Right;
            });

        public Row(PaymentLines owner, bool receiving, PaymentMethod kind, long amount)
        {
            this.receiving = receiving;
            // Subscribed before any seeding runs, so every later change to the box updates
            // accountChosen.
            Account.Changed += OnAccountChanged;

            var ways = Methods(receiving);
            // A requested method that is not offered, such as a cheque when the module is
            // unavailable, falls back to Cash.
            kindBox = Ui.Combo(ways, ways.Any(w => w.Kind == kind) ? kind : PaymentMethod.Cash);

            Amount = new AmountBox(amount)
            {
                MinWidth = 0,
                FontWeight = System.Windows.FontWeights.Bold,
                BorderBrush = Ui.B(d.api.mhq()),
                BorderThickness = new(1.5),
                Uid = d.api.nja(),
            };
            // Amount edits raise the owner's Changed, which keeps Total live for listeners.
            Amount.Changed += owner.Notify;

            var remove = Lists.Bare(d.api.njb(), d.api.njc(), d.api.mcv(), () => { owner.Remove(this); return Task.CompletedTask; });
            remove.VerticalAlignment = System.Windows.VerticalAlignment.Top;

            // The hint block is kept so Refresh can relabel it for each method.
            var referenceCell = Lists.Hinted(reference, d.api.maq(), out referenceHint);
            instrument.Children.Add(Lists.Hinted(number, d.api.njd(), out _).Also(g => g.Margin = new(0, 0, 6, 0)));
            // Bank and serial cells are kept as fields because only cheques show them, while
            // promissory notes show just number and due date.
            bankCell = Lists.Hinted(bank, d.api.mli(), out _).Also(g => g.Margin = new(0, 0, 6, 0));
            instrument.Children.Add(bankCell);
            instrument.Children.Add(dueDate.Also(b =>
            {
                b.Margin = new(0, 0, 6, 0);
                b.ToolTip = d.api.mqw();
            }));
            serialCell = Lists.Hinted(serial, d.api.nje(), out _);
            instrument.Children.Add(serialCell);

            var details = new System.Windows.Controls.StackPanel { Children = { referenceCell, instrument } };

            var line = Line();
            line.Children.Add(Cell(kindBox, 0));
            line.Children.Add(Cell(Account, 1));
            line.Children.Add(Cell(Amount, 2));
            line.Children.Add(Cell(details, 3));
            line.Children.Add(Cell(remove, 4));
            line.Margin = new(0, 8, 0, 8);
            // Top alignment keeps the short controls level when the details column grows taller
            // for instruments.
            kindBox.VerticalAlignment = Account.VerticalAlignment = Amount.VerticalAlignment = System.Windows.VerticalAlignment.Top;

            // Root stacks the line grid and a dashed separator; the owner adds and removes this
            // whole element.
            Root = new System.Windows.Controls.StackPanel { Children = { line, Lists.Dashed() } };

            // On a method change the layout is updated first, then a new account suggestion is
            // started.
            kindBox.SelectionChanged += (_, _) =>
            {
                Refresh();
                Ui.Run(SeedAccount, null);
            };
            Refresh();
            Ui.Run(SeedAccount, null);
        }

        /// <summary>Suggests an account for the chosen method unless one was already picked.</summary>
        private async Task SeedAccount()
        {
            if (accountChosen) return;
            var kind = Ui.Val<PaymentMethod>(kindBox);
            // On a receipt a cheque or note line carries no account, so any value in the box is
            // cleared and nothing is suggested.
            if (receiving && IsInstrument)
            {
                Account.Clear();
                return;
            }

            // A cash line uses the session's own cash account when one is set, labelled from a
            // lookup, with a fixed fallback text when the lookup returns nothing.
            if (kind == PaymentMethod.Cash && S.Session.DefaultCashAccountId is Guid own)
            {
                var option = await S.Send<LookupOption?>(new LookupLabel(d.api.mmj(), own));
                Account.Set(own, Fmt.T(option?.Label ?? d.api.maq()));
                return;
            }

            // Otherwise the first account matching a role filter is suggested; cash and the other
            // methods search with different role values.
            var role = kind == PaymentMethod.Cash ? d.api.obo() : d.api.nin();
            var found = await S.Send<IReadOnlyList<LookupOption>>(new LookupSearch(d.api.mmj(), null, 1, new Dictionary<string, string> { [d.api.obn()] = role }));
            var first = found.FirstOrDefault();
            // Checked again after the await so an account the user picked while the search ran is
            // kept.
            if (first is not null && !accountChosen)
                Account.Set(Guid.Parse(first.Id), Fmt.T(first.Label));
        }

        /// <summary>An account the user picks stays: later suggestions leave it alone. Clearing the
        /// box lets the next suggestion in again.</summary>
        private void OnAccountChanged() => accountChosen = Account.Value is not null;

        private bool IsInstrument => Ui.Val<PaymentMethod>(kindBox) is PaymentMethod.Cheque or PaymentMethod.PromissoryNote;

        private void Refresh()
        {
            var kind = Ui.Val<PaymentMethod>(kindBox);
            instrument.Visibility = IsInstrument ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            bankCell.Visibility = serialCell.Visibility = kind == PaymentMethod.Cheque ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            // Cash lines take no reference; every other method enables it and shows its own hint.
            reference.IsEnabled = kind != PaymentMethod.Cash;
            referenceHint.Text = kind switch
            {
                PaymentMethod.Cash => d.api.mcp(),
                PaymentMethod.BankTransfer => d.api.mmt(),
                PaymentMethod.CardPos => d.api.njf(),
                _ => d.api.njg(),
            };
            // A receipt by cheque disables the account box, while a payout by cheque keeps it
            // enabled.
            Account.IsEnabled = !receiving || !IsInstrument;
        }

        public PaymentLineDto ToDto()
        {
            var kind = Ui.Val<PaymentMethod>(kindBox);
            // Non-instrument lines carry the trimmed reference on the line itself and no cheque
            // data.
            if (!IsInstrument)
                return new PaymentLineDto(kind, Amount.Rial, Account.Value, reference.Text.Trim(), null, null, null);

            // Promissory notes map to InstrumentType.PromissoryNote and every other instrument
            // line to Cheque.
            var type = kind == PaymentMethod.PromissoryNote ? InstrumentType.PromissoryNote : InstrumentType.Cheque;
            // The cheque number is converted to Latin digits before trimming, and the line's
            // reference text moves into the cheque while the line itself gets a fixed text.
            var cheque = new ChequeDto(
                PersianText.LatinDigits(number.Text).Trim(),
                bank.Text.Trim(),
                dueDate.Need(d.api.mqw()),
                type,
                d.api.maq(),
                reference.Text.Trim(),
                null,
                serial.Text);
            return new PaymentLineDto(kind, Amount.Rial, Account.Value, d.api.maq(), cheque, null, null);
        }
    }
}
