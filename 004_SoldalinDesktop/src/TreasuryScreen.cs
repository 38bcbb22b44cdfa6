/*
 * Lists the treasury documents of one Jalali month, filtered by kind through a row of pill buttons
 * and by a search box, and shown in pages. Month, filter and search changes all go through
 * FirstPage, which sets the page back to 1 before calling Reload. Reload sends ListTreasuryDocs
 * with the month range, kind filter, search text and page, then refreshes the table, count, pager,
 * summary totals and, if present, the side pane. Delete, the new-document menu and the side pane
 * exist only with TreasuryWrite permission. Print runs the same query without paging for the
 * report output.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Soldalin.App.Reports;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>فهرست اسناد خزانه.</summary>
public sealed class TreasuryScreen : Screen {
    /// <summary>
    /// Maps each kind to its title and icon. Title and the kind column look kinds up here with
    /// First, so a kind missing from this array throws InvalidOperationException. The order here
    /// also sets the order of the filter pills and of the new-document menu.
    /// </summary>
    public static readonly (string Title, TreasuryKind Kind, string Icon)[] Kinds = [
        (Strings.TreasuryReceiptCash, TreasuryKind.Receipt, Icons.ArrowD),
        (Strings.TreasuryPaymentCash, TreasuryKind.Payment, Icons.ArrowU),
        (Strings.TreasuryTransfer, TreasuryKind.Transfer, Icons.Transfer),
        (Strings.TreasuryCashReceipt, TreasuryKind.Income, Icons.ArrowD),
        (Strings.TreasuryCashIssue, TreasuryKind.Expense, Icons.ArrowU),
        (Strings.TreasuryCashWithdrawal, TreasuryKind.CapitalIn, Icons.Fingerprint),
        (Strings.TreasuryCashDeposit, TreasuryKind.CapitalOut, Icons.Inbox),
    ];

    public static string Title(TreasuryKind k) => Kinds.First(x => x.Kind == k).Title;

    /// <summary>تاریخ برای ردیف — امسال کوتاه، پارسال با سال.</summary>
    public static string Short(DateOnly day) =>
        Jalali.Year(day) == Jalali.Year(S.Today) ? Fmt.Date(day)[5..] : Fmt.Date(day);

    /// <summary>انواعی که جمعشان در «دریافت‌ها» می‌آید.</summary>
    static bool IsInflow(TreasuryKind kind) =>
        kind is TreasuryKind.Receipt or TreasuryKind.Income or TreasuryKind.CapitalIn;

    /// <summary>
    /// Transfer is tested first and is muted. Receipt, Income and CapitalIn are good, and every
    /// other kind is a warning.
    /// </summary>
    static Tone KindTone(TreasuryKind kind) => kind switch {
        TreasuryKind.Transfer => Tone.Muted,
        _ when IsInflow(kind) => Tone.Good,
        _ => Tone.Warn,
    };

    public override string Heading => Strings.TreasuryTitle;

    /// <summary>
    /// The displayed Jalali year and month. Move keeps jm within 1 to 12.
    /// </summary>
    int jy, jm;
    /// <summary>
    /// Null means all kinds; it is set only by the pill click handlers.
    /// </summary>
    TreasuryKind? filter;

    readonly TextBox search;
    readonly Table<TreasuryRow> table = new();
    readonly ListSheet sheet;
    /// <summary>
    /// Page and Size from this pager go into each list query, and Total comes back from its result.
    /// </summary>
    readonly Pager pager = new(100);
    /// <summary>
    /// Keeps each pill's kind, label and icon so RefreshPills can rebuild its content when the
    /// selection changes.
    /// </summary>
    readonly List<(Button Pill, TreasuryKind? Kind, string Title, string Icon)> pills = [];
    readonly TextBlock monthLabel = new () { FontSize = 13, FontWeight = FontWeights.SemiBold, VerticalAlignment = VerticalAlignment.Center, MinWidth = 96, TextAlignment = TextAlignment.Center, Uid = "FMQ" };
    readonly TreasuryPane pane;
    readonly Grid body = new();
    /// <summary>
    /// Starts fully transparent and ignores hit tests, so it never blocks clicks on the list
    /// beneath it; ShowToast only toggles Opacity.
    /// </summary>
    readonly Border toast = new () { Background = Ui.B(Theme.MintSoft), Padding = new Thickness(16, 12, 16, 12), Opacity = 0, IsHitTestVisible = false, HorizontalAlignment = System.Windows.HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Bottom, Margin = new Thickness(0, 0, 52, 96), RenderTransformOrigin = new Point(0.5, 0.5), RenderTransform = new RotateTransform(-1.5) };

    static readonly ControlTemplate PillTemplate = CreatePillTemplate();

    /// <summary>
    /// Draws a rounded border whose background and border brush are bound to the button's own
    /// properties through TemplatedParent. Because of this, RefreshPills restyles a pill just by
    /// setting Background and BorderBrush.
    /// </summary>
    static ControlTemplate CreatePillTemplate() {
        var bd = new FrameworkElementFactory(typeof(Border));
        bd.SetValue(Border.CornerRadiusProperty, new CornerRadius(15));
        bd.SetValue(Border.BorderThicknessProperty, new Thickness(1));
        bd.SetValue(Border.PaddingProperty, new Thickness(11, 0, 11, 0));
        bd.SetValue(HeightProperty, 30d);
        bd.SetBinding(Border.BackgroundProperty, new Binding(nameof(Control.Background))
            { RelativeSource = RelativeSource.TemplatedParent });
        bd.SetBinding(Border.BorderBrushProperty, new Binding(nameof(Control.BorderBrush))
            { RelativeSource = RelativeSource.TemplatedParent });
        var pr = new FrameworkElementFactory(typeof(ContentPresenter));
        pr.SetValue(VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center);
        bd.AppendChild(pr);
        return new ControlTemplate(typeof(Button)) { VisualTree = bd };
    }

    public TreasuryScreen() {
        // The screen opens on the current Jalali month.
        var (currentYear, currentMonth, _) = Jalali.Parts(S.Today);
        jy = currentYear;
        jm = currentMonth;

        // The date column keeps Fmt.Date's text from the sixth character on. All rows come from
        // the one month's range.
        table
            .Col(Strings.Number, (TreasuryRow a) => a.Number, 64, strong: true)
            .Col(Strings.Date, a => Fmt.Date(a.Date)[5..], 70)
            .Col(Strings.TreasuryKindCol, a => Title(a.Kind), 158, ink: (a) => KindTone(a.Kind),
                icon: (a) => Kinds.First(x => x.Kind == a.Kind).Icon)
            .Col(Strings.Counterpart, Counterparty, star: true)
            .Col(Strings.AmountOpen + S.UnitName + Strings.AmountClose, a => Fmt.Money(a.Total), 150, number: true, strong: true, ink: (a) => KindTone(a.Kind));
        // Opening a row shows a read-only detail dialog, not the editing pane.
        table.OnOpen = a => Ui.Run(() => ShowDoc(a.Id));

        var canWrite = S.Can(Permission.TreasuryWrite);
        // The Delete shortcut is listed only when the user can write, matching the guard in the
        // key handler.
        sheet = new ListSheet(table,
            canWrite
                ? new (string, string)[] { (Icons.Search, Strings.AdvancedSearch), (Shortcuts.ListOpen, Strings.Open),
                   (Shortcuts.ListDelete, Strings.Delete) }
                : new (string, string)[] { (Icons.Search, Strings.AdvancedSearch), (Shortcuts.ListOpen, Strings.Open) }) {
            Turn = TurnPage
        };

        sheet.Title.Text = Heading;

        var nav = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = System.Windows.VerticalAlignment.Center, Margin = new Thickness(0, 0, 8, 0) };
        nav.Children.Add(Lists.Icon(Icons.PrevDay, Strings.PreviousMonth, PrevMonth, 30));
        nav.Children.Add(monthLabel);
        nav.Children.Add(Lists.Icon(Icons.NextDay, Strings.NextMonth, NextMonth, 30));
        sheet.Actions.Children.Add(nav);

        // The button's own action does nothing; its Click handler opens the kind menu instead.
        if (canWrite) {
            sheet.Actions.Children.Add(Lists.Separator());
            var add = Lists.Action(Icons.Receive, Strings.NewTreasuryDoc, Icons.Plus,
                () => Task.CompletedTask, primary: false, danger: false);
            add.Click += (_, _) => ShowNewMenu(add);
            sheet.Actions.Children.Add(add);
        }

        // Print supplies the report data for the sheet's output action.
        sheet.Output(Heading, Print);

        // فیلتر نوع: همه و هر یک از انواع سند.
        var kinds = new (string Title, TreasuryKind? Kind, string Icon)[] { (Strings.All, null, Icons.Archive) }
            .Concat(Kinds.Select(k => (k.Title, ( TreasuryKind?)k.Kind, k.Icon)));
        // Builds one pill for All (null kind) followed by one for each entry of Kinds. A click
        // stores the kind, restyles every pill and reloads from page 1.
        foreach (var (label, kind, icon) in kinds) {
            var pill = new Button { Template = PillTemplate, Margin = new Thickness(0, 3, 6, 3), Focusable = false,
                Cursor = System.Windows.Input.Cursors.Hand, Uid = "FMR" };
            pill.Click += async (_, _) => {
                filter = kind;
                RefreshPills();
                await Ui.Run(FirstPage);
            };
            pills.Add((pill, kind, label, icon));
            sheet.Filters.Children.Add(pill);
        }
        // filter starts as null, so this first pass shows All as selected.
        RefreshPills();

        // Searching reloads from page 1, so a result count that shrinks cannot leave the pager on
        // a page past the end.
        var (wrap, box) = Lists.Search(Strings.SearchPlaceholderNumberParty, FirstPage, width: 210);
        wrap.Margin = new Thickness(4, 0, 0, 0);
        search = box;
        sheet.Filters.Children.Add(wrap);

        // پنجرهٔ جنبی
        if (canWrite) pane = new TreasuryPane(Saved);
        // The list takes the remaining width and the pane column sizes to its content.
        body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        body.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var list = (FrameworkElement)sheet.Root;
        body.Children.Add(list);
        // pane is only created with write permission, so every later use checks it for null.
        if (pane is not null) {
            list.Margin = new Thickness(18, 4, 11, 18);
            var side = (FrameworkElement)pane.Root;
            side.Margin = new Thickness(11, 4, 18, 18);
            Grid.SetColumn(side, 1);
            body.Children.Add(side);
            // Widens the pane to 540 once the screen is at least 1320 wide; otherwise it is 420.
            SizeChanged += (_, e) => side.Width = e.NewSize.Width >= 1320 ? 540 : 420;
        }

        // The toast shares the grid cell with body, so it is drawn on top of the list at the
        // bottom right.
        Content = new Grid { Children = { body, toast } };
        // Delete acts only when focus is inside the table and not in a TextBox, so typing in the
        // search box never deletes a document. Ctrl+New starts a receipt in the pane. Ctrl+Save
        // acts only while focus is inside the pane.
        PreviewKeyDown += async (_, e) => {
            // حذف سند برگزیده
            if (Shortcuts.Is(e, Keys.Delete, Keys.DeleteFa, false) && canWrite &&
                Keyboard.FocusedElement is not TextBox && table.IsKeyboardFocusWithin) {
                e.Handled = true;
                await Ui.Run(DeleteSelected);
            // سند تازه در پنجرهٔ جنبی
            } else if (Shortcuts.Is(e, Keys.Ctrl, Keys.New, false) && pane is not null) {
                e.Handled = true;
                pane.Start(receipt: true, focus: true);
            // ذخیره در پنجرهٔ جنبی
            } else if (Shortcuts.Is(e, Keys.Ctrl, Keys.Save, false) && pane is not null && pane.Root.IsKeyboardFocusWithin) {
                e.Handled = true;
                await Ui.Run(pane.Save);
            }
        };
    }

    /// <summary>
    /// Prefers Counterpart over PartyName and Description over Detail, then joins the non-empty
    /// parts. For example, who "X" with no note gives just "X", with no separator.
    /// </summary>
    static string Counterparty(TreasuryRow row) {
        var who = row.Counterpart.Length > 0 ? row.Counterpart : row.PartyName;
        var note = row.Description.Length > 0 ? row.Description : row.Detail;
        return string.Join(S.JoinSep, new[] { who, note }.Where(x => x.Length > 0));
    }

    /// <summary>
    /// A selected pill gets the accent background and border, card-coloured bold text; the others
    /// get the card background and normal text. The cast assumes IconText puts a TextBlock as its
    /// second child.
    /// </summary>
    void RefreshPills() {
        foreach (var (pill, kind, label, icon) in pills) {
            var selected = filter == kind;
            pill.Content = Ui.IconText(icon, label, selected ? Ui.B(Theme.Card) : Ui.B(Theme.Text), 14)
                .Also(p => ((TextBlock)p.Children[1]).FontWeight = selected ? FontWeights.Bold : FontWeights.Normal);
            pill.Background = Ui.B(selected ? Theme.Accent : Theme.Card);
            pill.BorderBrush = Ui.B(selected ? Theme.Accent : Theme.BorderSoft);
        }
    }

    /// <summary>«+ سند جدید» — منوی انتخاب نوع سند.</summary>
    void ShowNewMenu(Button button) {
        // Lists every kind except Receipt and Payment first, with an ellipsis. After a separator
        // come Receipt and Payment under their cash labels. Each item opens a modal TreasuryDialog
        // and reloads only when it returns true.
        var menu = new ContextMenu { PlacementTarget = button, Placement = PlacementMode.Bottom };
        foreach (var (title, kind, _) in Kinds.Where(k => k.Kind is not (TreasuryKind.Receipt or TreasuryKind.Payment)))
            AddItem(title + Strings.Ellipsis, kind);
        menu.Items.Add(new Separator());
        AddItem(Strings.CashReceipt, TreasuryKind.Receipt);
        AddItem(Strings.CashIssue, TreasuryKind.Payment);
        Ui.Rtl(menu);
        menu.IsOpen = true;
        return;

        void AddItem(string title, TreasuryKind kind) {
            var mi = new MenuItem { Header = title };
            mi.Click += async (_, _) => await Ui.Run(async () => {
                if (TreasuryDialog.Show(kind, Title(kind))) await Reload();
            });
            menu.Items.Add(mi);
        }
    }

    (DateOnly First, DateOnly Last) Range() =>
        (Jalali.FirstDayOfMonth(jy, jm), Jalali.LastDayOfMonth(jy, jm));

    /// <summary>
    /// Handles one-month steps only. jm 1 with -1 gives m 0, which becomes the previous year's
    /// month 12. jm 12 with +1 gives m 13, which becomes the next year's month 1.
    /// </summary>
    Task Move(int months) {
        var m = jm + months;
        (jy, jm) = m switch { 0 => (jy - 1, 12), 13 => (jy + 1, 1), _ => (jy, m) };
        return FirstPage();
    }

    Task PrevMonth() => Move(-1);

    Task NextMonth() => Move(1);

    /// <summary>
    /// Reloads only when the pager reports that the page actually changed.
    /// </summary>
    Task TurnPage(int by) => pager.Turn(by) ? Reload() : Task.CompletedTask;

    Task FirstPage() { pager.Page = 1; return Reload(); }

    /// <summary>
    /// The Receipts and Payment totals are summed only over the rows of the current page. When
    /// there is more than one page, a PagerTotalRows note is placed before them. Transfers count in
    /// neither total. For example, Receipt 500, Expense 200 and Transfer 300 show Receipts 500 and
    /// Payment 200.
    /// </summary>
    public override async Task Reload() {
        monthLabel.Text = Fmt.T($"{Jalali.MonthName(jm)}{S.Sep}{jy}");
        var (first, last) = Range();
        var res = await S.Send(new ListTreasuryDocs(filter, first, last, search.Text, pager.Page, pager.Size));
        table.Fill(res.Items);
        pager.Total = res.Total;
        sheet.Count.Text = Fmt.T(Fmt.N(res.Total) + Strings.Record);
        sheet.Pages(pager.Page, pager.Pages);
        var rows = res.Items;
        sheet.Summary.Children.Clear();
        if (pager.Pages > 1)
            sheet.Summary.Children.Add(Ui.T(Strings.PagerTotalRows, 12.5, tone: Tone.Muted)
                .Also(t => t.Margin = new Thickness(0, 0, 14, 0)));
        sheet.Summary.Children.Add(SummaryText(Strings.Receipts, rows.Where(a => IsInflow(a.Kind)).Sum(a => a.Total), Theme.Accent));
        sheet.Summary.Children.Add(SummaryText(Strings.Payment, rows.Where(a => a.Kind != TreasuryKind.Transfer && !IsInflow(a.Kind)).Sum(a => a.Total), Theme.Normal));
        // The pane is prepared again after every reload, including reloads started by its own
        // Saved callback.
        if (pane is not null) await pane.Prepare();
    }

    /// <summary>
    /// Asks for page 1 with a size of 100000, so the report holds the month's matching documents up
    /// to that count in one list. The subtitle shows the month and the total count.
    /// </summary>
    async Task<ReportResult> Print() {
        var (first, last) = Range();
        var res = await S.Send(new ListTreasuryDocs(filter, first, last, search.Text, 1, 100000));
        return new ReportResult(Heading,
            $"{Jalali.MonthName(jm)}{S.Sep}{jy}{Strings.CountOpen}{Fmt.N(res.Total)}{Strings.Record}",
            [
                new ReportColumn(Strings.DocNumber, ColumnKind.Text, false),
                new ReportColumn(Strings.Date, ColumnKind.Date, false),
                new ReportColumn(Strings.TreasuryKindCol, ColumnKind.Text, false),
                new ReportColumn(Strings.Counterpart, ColumnKind.Text, false),
                new ReportColumn(Strings.Total, ColumnKind.Money, true),
            ],
            res.Items.Select(a => new ReportRow(
                [a.Number, ListScreensExtensions.Stamp(a.Date), Title(a.Kind), Counterparty(a), ListScreensExtensions.Stamp(a.Total)],
                null, null, false)).ToList());
    }

    /// <summary>
    /// Builds one bold summary line of the form label, separator, money, in the given colour.
    /// </summary>
    static TextBlock SummaryText(string label, long amount, string color) => new () {
        Text = Fmt.T(label + S.Sep + Fmt.Money(amount)), FontSize = 13, FontWeight = FontWeights.Bold,
        Foreground = Ui.B(color), Margin = new Thickness(0, 0, 18, 0), VerticalAlignment = System.Windows.VerticalAlignment.Center,
    };

    /// <summary>
    /// table.Need supplies the selected row. Nothing is sent unless the user confirms, and the list
    /// reloads after a successful delete.
    /// </summary>
    async Task DeleteSelected() {
        var row = table.Need();
        if (Dialogs.Confirm(Strings.DeleteConfirm + Title(row.Kind) + S.Sep + Fmt.T(row.Number) + Strings.For)) {
            await S.Send(new DeleteTreasuryDoc(row.Id));
            await Reload();
        }
    }

    /// <summary>
    /// Fetches the full document and shows its lines in a read-only form. A line's reference falls
    /// back to its cheque number, and the party falls back to the account name. Any payment method
    /// not listed shows as Other.
    /// </summary>
    static async Task ShowDoc(Guid id) {
        var d = await S.Send(new GetTreasuryDoc(id));
        var lines = new Table<TreasuryLineView>()
            .Col(Strings.Method, a => a.Method switch {
                PaymentMethod.Cash => Strings.Cash,
                PaymentMethod.Cheque => Strings.Cheque,
                PaymentMethod.BankTransfer => Strings.TransferLine,
                PaymentMethod.Online => Strings.Card,
                PaymentMethod.CardPos => Strings.Pos,
                _ => Strings.Other,
            }, 90)
            .Col(Strings.Account, a => a.CashAccountName, star: true)
            .Col(Strings.Reference, a => a.Reference.Length > 0 ? a.Reference : a.ChequeNumber, 130);
        lines.Col(Strings.Total, a => Fmt.Money(a.Amount), number: true);
        lines.Height = 170;
        lines.Fill(d.Lines);
        Dialogs.Form(Title(d.Kind) + S.Sep + Fmt.T(d.Number),
            Ui.V(10,
                Ui.Form(2, (Strings.Date, Ui.T(Fmt.Date(d.Date))),
                    (Strings.Party, Ui.T(d.PartyName.Length > 0 ? d.PartyName : d.AccountName)),
                    (Strings.Total, Ui.T(Fmt.MoneyUnit(d.Total))),
                    (Strings.Description, Ui.T(d.Description, bold: true))),
                lines),
            () => Task.CompletedTask, width: 620, action: Strings.Close);
    }

    /// <summary>
    /// Shows a check icon and the text, then hides it again after 2400 milliseconds.
    /// </summary>
    async Task ShowToast(string text) {
        toast.Child = Ui.IconText(Icons.Check, text, Ui.B(Theme.Mint), 16)
            .Also(p => ((TextBlock)p.Children[1]).FontWeight = FontWeights.SemiBold);
        toast.Opacity = 1;
        await Task.Delay(2400);
        toast.Opacity = 0;
    }

    /// <summary>
    /// The pane calls this after saving. The list reloads first, and the toast is started without
    /// awaiting, so this returns without waiting out its 2.4 seconds.
    /// </summary>
    async Task Saved(string message) {
        await Reload();
        _ = ShowToast(message);
    }
}
