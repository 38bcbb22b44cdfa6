/*
 * Builds a WPF screen for entering opening balances as rows of account, party, debit and credit,
 * with a totals bar and a save button. Reload fetches the chart of accounts and the fiscal years,
 * then loads the earliest existing opening voucher (leaving out cash lines) or starts with one
 * empty row. Every amount change in a LineRow calls RefreshTotals, which recomputes the sums, the
 * balance status and whether saving is enabled. SaveAsync sends only rows that carry an amount,
 * asks before replacing an existing voucher, and then reloads. Rows read the accounts dictionary
 * filled by Reload to show account codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Soldalin.App.Accounting;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Button = System.Windows.Controls.Button;
namespace Soldalin.Desktop;
/// <summary>«ثبت سند افتتاحیه»: مانده‌های آغازین به صورت چند ردیفِ بدهکار و بستانکارِ یک سند.
/// تاریخِ پیش‌فرضش آغازِ سال مالیِ فعال است.
/// </summary>
public sealed class OpeningVoucherScreen : Screen
{
    private readonly JalaliDateBox date = new(null, false);
    private readonly TextBlock fiscalYearNote = Ui.T(S.Dict.NeedData, 12.5, color: Tone.Muted);
    private readonly StackPanel lineHost = new();
    /// <summary>
    /// Kept in step with lineHost: each LineRow here has its Root in lineHost, and AddLine and
    /// RemoveLine always change both together.
    /// </summary>
    private readonly List<LineRow> lines = [];
    private readonly Border statusBox = new()
    {
        CornerRadius = new(4), Padding = new(12, 7, 12, 7),
        VerticalAlignment = VerticalAlignment.Center, Uid = S.Dict.OpeningVoucherStatus,
    };
    private readonly TextBlock totalDebit = Pillar(S.Dict.OpeningVoucherTotalDebit);
    private readonly TextBlock totalCredit = Pillar(S.Dict.OpeningVoucherTotalCredit);
    private readonly Button save;
    /// <summary>
    /// Chart nodes keyed by Id, replaced on every Reload. Rows look up account codes here, so
    /// before the first Reload every code lookup falls back to NeedData.
    /// </summary>
    private Dictionary<Guid, ChartNode> accounts = [];
    /// <summary>
    /// True when an opening voucher already existed at the last Reload, so that SaveAsync asks for
    /// confirmation before sending a replacement.
    /// </summary>
    private bool stateLocked;
    public override string Heading => S.Dict.OpeningVoucher;
    /// <summary>
    /// Column widths shared by the header, every row and the totals bar, so all of them line up.
    /// The columns are code, account, party, debit, credit and remove. A width of 0 means the
    /// column takes the remaining space (the account column).
    /// </summary>
    private static readonly double[] Cols = [90, 0, 210, 170, 170, 52];
    /// <summary>
    /// Template with only a ContentPresenter, so a button drawn with it shows its content without
    /// the usual button chrome.
    /// </summary>
    private static readonly ControlTemplate BareButton = new(typeof(Button))
    {
        VisualTree = new FrameworkElementFactory(typeof(ContentPresenter)),
    };
    /// <summary>خانهٔ جمعِ یک ستون در نوارِ پایینِ فرم.</summary>
    private static TextBlock Pillar(string t) => new()
    {
        FontWeight = FontWeights.Bold, FontSize = 14,
        VerticalAlignment = VerticalAlignment.Center, Margin = new(8, 0, 8, 0), Uid = t,
    };
    /// <summary>نقشهٔ یک ردیف (همان ستون‌های سطرها).</summary>
    private static Grid GridRow()
    {
        var g = new Grid();
        foreach (var w in Cols)
            g.ColumnDefinitions.Add(new() { Width = w == 0 ? new(1, GridUnitType.Star) : new(w) });
        return g;
    }
    private static void At(Grid g, UIElement e, int col)
    {
        Grid.SetColumn(e, col);
        g.Children.Add(e);
    }
    public OpeningVoucherScreen()
    {
        date.Width = 150;
        var header = new StackPanel
        {
            Children = { fiscalYearNote, Ui.H1(Heading) },
        };
        var top = new DockPanel();
        var books = VoucherListScreen.Books(2);
        DockPanel.SetDock(books, Dock.Right);
        top.Children.Add(books);
        var titleRow = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Children =
            {
                header,
                new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    VerticalAlignment = VerticalAlignment.Bottom,
                    Margin = new(24, 0, 0, 4),
                    Children =
                    {
                        Ui.T(S.Dict.Date, 12.5, color: Tone.Muted).Also(t => t.Margin = new(0, 0, 8, 0)),
                        date,
                    },
                },
            },
        };
        top.Children.Add(titleRow);

        var head = GridRow();
        var titles = new[] { S.Dict.Debit, S.Dict.Account, S.Dict.Person, S.Dict.Money + S.UnitName + S.Dict.UnitClose, S.Dict.CreditAmount + S.UnitName + S.Dict.UnitClose, S.Dict.NeedData };
        for (var i = 0; i < titles.Length; i++)
        {
            var col = i;
            // The first title gets a left margin of 22 to match the left margin of each row's code
            // text.
            At(head, Ui.T(titles[i], 12.5, true, Tone.Muted, false).Also(t => t.Margin = new(col == 0 ? 22 : 8, 0, 8, 0)), i);
        }

        var addLine = new Button
        {
            Content = Ui.IconText(S.I.Add, S.Dict.NewRow, Ui.B(Tone.Accent), 14),
            Template = BareButton, Cursor = Cursors.Hand, Focusable = false,
            HorizontalAlignment = HorizontalAlignment.Left, Margin = new(22, 10, 0, 10), MinHeight = 0, Uid = S.Dict.OpeningVoucherAddLine,
        };
        // Appends an empty row.
        addLine.Click += (_, _) => AddLine(null);

        var body = new StackPanel { Children = { lineHost, addLine } };

        save = Ui.Btn(S.Dict.NeedData, () => SaveAsync(), Tone.Primary);
        save.Content = Ui.IconText(S.I.Yes, S.Dict.OpeningVoucherSave, Ui.B(Tone.OnAccent), 15);
        save.MinHeight = 38;
        save.Uid = S.Dict.OpeningVoucherSaveUid;

        // نوارِ جمع‌ها با همان ستون‌های سطرها
        var pillars = GridRow();
        // The status box spans columns 0 to 2, which leaves the debit and credit totals in columns
        // 3 and 4, directly under the row amounts.
        At(pillars, statusBox.Also(b => { Grid.SetColumnSpan(b, 3); b.Margin = new(22, 0, 8, 0); b.HorizontalAlignment = HorizontalAlignment.Left; }), 0);
        At(pillars, totalDebit, 3);
        At(pillars, totalCredit, 4);

        var action = new DockPanel();
        DockPanel.SetDock(save, Dock.Right);
        var note = Ui.T(S.Dict.OpeningVoucherNote, 12, false, Tone.Muted, true);
        note.Margin = new(22, 0, 16, 0);
        action.Children.Add(save);
        action.Children.Add(note);

        // یک نقش: سرصفحهٔ ستون‌ها همواره در بالا می‌ماند و فقط بدنه پایین می‌رود
        var sheet = new DockPanel();
        // The title area and the column header dock to the top, so they stay put while only the
        // scrolled body moves.
        foreach (var e in new UIElement[]
        {
            new Border { Padding = new(22, 12, 22, 12), Child = top },
            new Border
            {
                Background = Ui.B(Tone.Bg),
                BorderBrush = Ui.B(Tone.Hairline),
                BorderThickness = new(0, 1.5, 0, 1.5),
                Height = 34,
                Child = head,
            },
        })
        {
            DockPanel.SetDock(e, Dock.Top);
            sheet.Children.Add(e);
        }
        var footer = new StackPanel
        {
            Background = Ui.B(Tone.Bg),
            Children =
            {
                new Border
                {
                    BorderBrush = Ui.B(Tone.Hairline),
                    BorderThickness = new(0, 1.5, 0, 0),
                    Padding = new(0, 10, 0, 10),
                    Child = pillars,
                },
                new Border
                {
                    BorderBrush = Ui.B(Tone.Divider),
                    BorderThickness = new(0, 1, 0, 0),
                    Padding = new(0, 10, 22, 10),
                    Child = action,
                },
            },
        };
        DockPanel.SetDock(footer, Dock.Bottom);
        sheet.Children.Add(footer);
        // Added last, so in the DockPanel the scrolled body fills whatever space the top and
        // bottom parts leave.
        sheet.Children.Add(Ui.Scroll(body));
        Content = Screen.Sheet(sheet);
    }
    public override async Task Reload()
    {
        accounts = (await S.Send(new GetChart())).ToDictionary(n => n.Id);
        // سالِ مالی پیش‌فرضِ تاریخ، سالِ فعال است؛ وگرنه جدیدترین سال
        var fiscal = (await S.Send(new ListFiscalYears()))
            .Where(f => !f.IsClosed).OrderBy(f => f.StartDate).FirstOrDefault(f => f.StartDate <= S.Today && f.EndDate >= S.Today)
            ?? (await S.Send(new ListFiscalYears())).OrderByDescending(f => f.StartDate).FirstOrDefault();
        fiscalYearNote.Text = fiscal is null ? S.Dict.NeedData : Fmt.T(fiscal.Title + S.Dict.Separator + Fmt.Date(fiscal.StartDate));
        // Rows are cleared before the reload fills them again, so rows are never duplicated across
        // reloads.
        lineHost.Children.Clear();
        lines.Clear();
        // Asks for the first page of up to 10 opening vouchers and keeps the one with the earliest
        // date. Only that voucher's lines are shown.
        var existing = (await S.Send(new ListVouchers(null, null, VoucherSource.Opening, null, null, 1, 10, null))).Items.OrderBy(v => v.Date).FirstOrDefault();
        stateLocked = existing is not null;

        // سطرهای حسابِ صندوق در بارگذاریِ سند نمایش داده نمی‌شوند
        var cashId = accounts.Values.FirstOrDefault(a => a.Name == S.Dict.Cash)?.Id;
        if (existing is not null)
        {
            var doc = await S.Send(new GetVoucher(existing.Id));
            date.Value = doc.Date;
            foreach (var l in doc.Lines.Where(l => l.Description != S.Dict.Cash && l.AccountId != cashId)) AddLine(l);
        }
        else
        {
            // A new voucher defaults to the fiscal year's start date, or to today when no year was
            // found.
            date.Value = fiscal?.StartDate ?? S.Today;
        }
        // Guarantees one editable row, even when every loaded line was a cash line.
        if (lines.Count == 0) AddLine(null);
        RefreshTotals();
    }
    private void AddLine(VoucherLineView? line)
    {
        var row = new LineRow(this, line);
        lines.Add(row);
        lineHost.Children.Add(row.Root);
        RefreshTotals();
    }
    private void RemoveLine(LineRow row)
    {
        lines.Remove(row);
        lineHost.Children.Remove(row.Root);
        // Removing the last row replaces it with a blank one, so the screen never has zero rows.
        if (lines.Count == 0) AddLine(null);
        RefreshTotals();
    }
    /// <summary>جمع‌ها و نوارِ تراز.</summary>
    private void RefreshTotals()
    {
        // Sums across every row, including blank ones, which add zero.
        var debit = lines.Sum(l => l.Debit.Rial);
        var credit = lines.Sum(l => l.Credit.Rial);
        totalDebit.Text = Fmt.Money(debit);
        totalCredit.Text = Fmt.Money(credit);

        // Example: a debit total of 500 and a credit total of 300 give a diff of 200. Since that
        // is above zero, the warning shows 200 with the ToCredit wording. With 300 and 500, the
        // diff is -200, so the text shows 200 with the ToDebit wording.
        var diff = debit - credit;
        string icon, text; Tone color, bg;
        if (debit == 0 && credit == 0)
            (icon, text, color, bg) = (S.I.Must, S.Dict.OpeningVoucherEmpty, Tone.Muted, Tone.Ground);
        else if (diff == 0)
            (icon, text, color, bg) = (S.I.Check, S.Dict.OpeningVoucherBalanced, Tone.Success, Tone.SuccessSoft);
        else
            (icon, text, color, bg) = (
                S.I.Info,
                S.Dict.OpeningVoucherCarry + Fmt.Money(Math.Abs(diff)) + S.Dict.IRR + (diff > 0 ? S.Dict.OpeningVoucherToCredit : S.Dict.OpeningVoucherToDebit) + S.Dict.OpeningVoucherCarryEnd,
                Tone.Warning, Tone.WarningSoft);

        statusBox.Background = Ui.B(bg);
        statusBox.Child = Ui.IconText(icon, text, Ui.B(color), 15).Also(s => { ((TextBlock)s.Children[1]).FontWeight = FontWeights.SemiBold; });
        // Saving is possible only when some amount is entered. The voucher does not have to
        // balance.
        save.IsEnabled = debit != 0 || credit != 0;
    }

    /// <summary>چند سطرِ سند و ردیفِ توازن برای صفحه.</summary>
    private async Task SaveAsync()
    {
        // Rows with both amounts at zero are dropped. Three rows with one left blank send two
        // lines.
        var real = lines.Where(l => l.Debit.Rial != 0 || l.Credit.Rial != 0).ToList();
        if (real.Count == 0) throw new DomainException(S.Dict.OpeningVoucherNeedsLine, nameof(real));
        // Declining the confirmation leaves the screen as it is and sends nothing.
        if (stateLocked && !Dialogs.Confirm(S.Dict.OpeningVoucherReplace)) return;
        // Each line carries its account, amounts, party and the Cash id kept from a loaded line.
        // New rows send a null Cash.
        await S.Send(new SaveOpeningVoucher(date.Need(S.Dict.Date), real.Select(l => new OpeningLine(l.Account.Need(S.Dict.Account), l.Debit.Rial, l.Credit.Rial, l.Party.Value, l.Cash)).ToList()));
        Dialogs.Info(S.Dict.OpeningVoucherSaved);
        // Reloading shows the voucher as stored and sets stateLocked again.
        await Reload();
    }
    /// <summary>یک سطرِ سند: بازسازیِ صفحهٔ «ثبت سند» در ابعاد و شکلِ یک‌ردیف.</summary>
    private sealed class LineRow
    {
        private readonly TextBlock code;
        /// <summary>
        /// Set while one amount is being zeroed by the other's handler, so the handlers skip the
        /// clearing step if that assignment raises Changed.
        /// </summary>
        private bool combined;
        public LookupBox Account
        {
            get;
        }
        /// <summary>طرفِ حساب.</summary>
        public LookupBox Party
        {
            get;
        }
        public AmountBox Debit
        {
            get;
        }
        public AmountBox Credit
        {
            get;
        }
        public Border Root
        {
            get;
        }
        public Guid? Cash
        {
            get;
        }
        public LineRow(OpeningVoucherScreen page, VoucherLineView? line)
        {
            Account = new LookupBox(S.Dict.ChooseAccount) { Uid = S.Dict.ResetPickerCurrent };
            Party = new LookupBox(S.Dict.Party);
            Debit = new AmountBox(0) { MinWidth = 0, Uid = S.Dict.IgnoreStock };
            Credit = new AmountBox(0) { MinWidth = 0, Uid = S.Dict.NewRowCenter };
            code = new TextBlock { Foreground = Ui.B(Tone.Muted), VerticalAlignment = VerticalAlignment.Center, Margin = new(22, 0, 8, 0) };
            // When a loaded line has a cash account, the party column shows that account's name
            // instead of a party picker. The id is then passed back on save.
            Cash = line?.CashAccountId;
            if (line is not null)
            {
                Account.Set(line.AccountId, Fmt.T(line.AccountName));
                if (line.PartyId is { } pid) Party.Set(pid, Fmt.T(line.PartyName));
                (Debit.Rial, Credit.Rial) = (line.Debit, line.Credit);
                code.Text = Fmt.T(line.AccountCode);
            }
            Account.Changed += () =>
            {
                // Shows the chart code of the chosen account, or NeedData when nothing is chosen
                // or the id is not in page.accounts.
                code.Text = Account.Value is { } id && page.accounts.TryGetValue(id, out var c) ? Fmt.T(c.Code) : S.Dict.NeedData;
            };

            Debit.Changed += () =>
            {
                // A row holds only one side. Example: with a credit of 1000 already entered,
                // typing a debit of 400 zeroes the credit, so the row counts as a 400 debit.
                if (!combined && Debit.Rial != 0 && Credit.Rial != 0)
                {
                    combined = true;
                    Credit.Rial = 0;
                    combined = false;
                }
                page.RefreshTotals();
            };
            Credit.Changed += () =>
            {
                // Mirrors the debit handler: a nonzero credit clears a nonzero debit.
                if (!combined && Credit.Rial != 0 && Debit.Rial != 0)
                {
                    combined = true;
                    Debit.Rial = 0;
                    combined = false;
                }
                page.RefreshTotals();
            };
            var remove = new Button
            {
                Content = Ui.Icon(S.I.Parent, Ui.B(Tone.TextMuted), 15), ToolTip = S.Dict.NeedRowTitle,
                Width = 34, Height = 32, MinHeight = 0, Padding = new(0), Focusable = false, VerticalAlignment = VerticalAlignment.Center,
            };
            // Removes this row from the page, and RemoveLine keeps at least one row.
            remove.Click += (_, _) => page.RemoveLine(this);

            var grid = GridRow();
            At(grid, code, 0);
            At(grid, Account.Also(b => b.Margin = new(4, 0, 4, 0)), 1);
            // line is never null here, because Cash is only set from a non-null line.
            At(grid, Cash is not null
                ? Ui.IconText(S.I.Cash, line!.CashAccountName, Ui.B(Tone.Muted), 14).Also(s => { s.Margin = new(12, 0, 4, 0); s.VerticalAlignment = VerticalAlignment.Center; })
                : Party.Also(b => b.Margin = new(4, 0, 4, 0)), 2);
            At(grid, Debit.Also(b => b.Margin = new(4, 0, 4, 0)), 3);
            At(grid, Credit.Also(b => b.Margin = new(4, 0, 4, 0)), 4);
            At(grid, remove, 5);
            Root = new Border
            {
                BorderBrush = Ui.B(Tone.HairlineLite),
                BorderThickness = new(0, 0, 0, 1),
                Padding = new(0, 5, 0, 5),
                Child = grid,
            };
        }
    }
}
