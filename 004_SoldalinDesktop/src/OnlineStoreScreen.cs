/*
 * Shows online-store orders in a paged, status-filtered table, with a right-hand panel holding the
 * store's connection settings and the selected order's details. Reload drives the screen: it
 * fetches the store view and one page of orders for the current filter and page, rebuilds the
 * filter chips and the settings panel, then picks a row and renders its detail. Selection changes,
 * filter clicks, page turns and the action buttons all lead back into Reload or ShowDetail.
 * _detailVersion is shared by overlapping ShowDetail calls so that only the newest call writes
 * into the detail panel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Net.Http;
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using Clipboard = System.Windows.Clipboard;
using Orientation = System.Windows.Controls.Orientation;
using Panel = System.Windows.Controls.Panel;
using Screen = Soldalin.Desktop.Screen;
using StackPanel = System.Windows.Controls.StackPanel;
using TextBox = System.Windows.Controls.TextBox;
using WindowStartupLocation = System.Windows.WindowStartupLocation;
using WpfOrSys = System.Windows.Window;
using Soldalin.App.Sales;
using Soldalin.Desktop.Properties;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// سفارش‌های سایت فروشگاه: فهرست سفارش‌ها با فیلتر وضعیت، و در کنار آن وضعیت اتصال
/// فروشگاه و جزئیات سفارش انتخاب‌شده.
/// </summary>
public sealed class OnlineStoreScreen : Screen
{
    /// <summary>
    /// Order rows for the current page; the columns and the open action are set up in the
    /// constructor.
    /// </summary>
    private readonly Table<StoreOrderRow> _table = new();
    /// <summary>
    /// Page size 100; Page and Size go into each ListStoreOrders request, and Total is set from the
    /// returned page so the sheet can show the page count.
    /// </summary>
    private readonly Pager _pager = new(100);
    private readonly ListSheet _sheet;

    /// <summary>
    /// Upper half of the right-hand panel: store status and settings, cleared and rebuilt by
    /// BuildToolbar on every Reload.
    /// </summary>
    private readonly StackPanel _toolbar = new() { Margin = new(20, 18, 20, 6) };
    /// <summary>
    /// Null until the first Reload finishes; BuildFilters and BuildToolbar return early while it is
    /// null.
    /// </summary>
    private OnlineStoreView? _store;
    /// <summary>
    /// Null means all statuses; set only by the filter chips and passed to ListStoreOrders.
    /// </summary>
    private StoreOrderStatus? _filter;
    /// <summary>
    /// Lower half of the right-hand panel, cleared and refilled by each ShowDetail call.
    /// </summary>
    private readonly StackPanel _detail = new() { Margin = new(20, 6, 20, 18) };
    /// <summary>
    /// Bumped at the start of every ShowDetail call. If row A (version 1) and then row B (version
    /// 2) are selected before A's order fetch returns, A's call sees 1 != 2 after the await and
    /// stops, so B's detail is not overwritten.
    /// </summary>
    private int _detailVersion;

    public override string Heading => Properties.Resources.OnlineStore;

    public OnlineStoreScreen()
    {
        // The customer column falls back to the mobile number when the name is empty. The status
        // column shows Rejected in the Bad tone for any row with a non-empty Error unless it is
        // cancelled, but its icon always follows Status.
        _table.Col("شماره سفارش", r => r.Number, 80, false, false, false, true)
            .Col("تاریخ", r => Fmt.Date(r.Date), 100)
            .Col("مشتری", r => r.Customer.Length > 0 ? r.Customer : r.Mobile, null, false, true, true)
            .Col($"مبلغ ({S.UnitName})", r => Fmt.Money(r.Total), null, true)
            .Col("پرداخت", r => r.Paid ? Properties.Resources.Paid : Properties.Resources.Unpaid, 80)
            .Col("شماره فاکتور", r => r.InvoiceNumber, 90, false, false, false, true)
            .Col("وضعیت", r => r.Error.Length > 0 && r.Status != StoreOrderStatus.Cancelled ? Properties.Resources.Rejected : OnlineStoreScreen.StatusText(r.Status), 150,
                false, false, false, false, false, null, null,
                r => r.Error.Length > 0 && r.Status != StoreOrderStatus.Cancelled ? Tone.Bad : OnlineStoreScreen.StatusTone(r.Status),
                r => OnlineStoreScreen.StatusIcon(r.Status));
        // Rows with no InvoiceId have nothing to open, so the open action does nothing for them.
        _table.OnOpen = r => { if (r.InvoiceId is { } id) S.Shell.Open(new InvoiceScreen(null, id)); };
        _table.SelectionChanged += OnSelectionChanged;

        // TurnPage is the sheet's page-change callback, so paging goes through the pager check
        // before any reload.
        _sheet = new ListSheet(_table, (Shortcuts.ListRefresh, Properties.Resources.Refresh), (Shortcuts.ListOpen, Properties.Resources.Open))
        {
            Turn = TurnPage,
        };
        _sheet.Title.Text = "سفارش‌های فروشگاه";
        // Runs Retry: a manual sync followed by a reload, whether or not the sync succeeds.
        _sheet.Actions.Children.Add(Lists.Action(Icon.Sync, "ارسال فوری سفارش‌ها", "", async () => await Retry(), primary: true));

        // The toolbar sits above the detail inside one scroll area, in a fixed 380-wide sheet
        // docked right. The list sheet is added last, so with DockPanel's default last-child fill
        // it takes the remaining width.
        var split = new StackPanel();
        split.Children.Add(_toolbar);
        split.Children.Add(_detail);
        var sheet = Screen.Sheet(Ui.Scroll(split));
        sheet.Width = 380;
        sheet.Margin = new(0, 4, 18, 18);
        sheet.VerticalAlignment = VerticalAlignment.Stretch;
        var body = new DockPanel();
        DockPanel.SetDock(sheet, Dock.Right);
        body.Children.Add(sheet);
        body.Children.Add(_sheet.Root);
        Content = body;
    }

    /// <summary>
    /// Reloads in a fixed order: store view first, because BuildFilters and BuildToolbar read
    /// _store, then the order page, then the selection and detail.
    /// </summary>
    public override async Task Reload()
    {
        _store = await S.Send(new GetOnlineStore());
        var page = await S.Send(new ListStoreOrders(_filter, _pager.Page, _pager.Size));
        // The selected Id is read before Fill replaces the rows, so the same order can be
        // reselected after the refresh.
        var keep = _table.Selected?.Id;
        _table.Fill(page.Items);
        _pager.Total = page.Total;
        // Shows the total across all pages, not the number of rows on this page.
        _sheet.Count.Text = Fmt.T(Fmt.N(page.Total) + " سفارش");
        _sheet.Pages(_pager.Page, _pager.Pages);
        BuildFilters();
        BuildToolbar();

        // Selection preference: the previously selected order if it is still on this page, else
        // the first Refused order, else the first row. On an empty page pick is null, the index
        // becomes -1 and ShowDetail shows the select-an-order prompt.
        var pick = page.Items.FirstOrDefault(r => r.Id == keep)
            ?? page.Items.FirstOrDefault(r => r.Status == StoreOrderStatus.Refused)
            ?? page.Items.FirstOrDefault();
        _table.SelectedIndex = pick is null ? -1 : page.Items.ToList().IndexOf(pick);
        await ShowDetail(pick);
    }

    /// <summary>
    /// Statuses outside the four known ones show an em dash.
    /// </summary>
    private static string StatusText(StoreOrderStatus status) => status switch
    {
        StoreOrderStatus.Waiting => Properties.Resources.Waiting,
        StoreOrderStatus.Booked => Properties.Resources.Created,
        StoreOrderStatus.Refused => Properties.Resources.Rejected,
        StoreOrderStatus.Cancelled => Properties.Resources.Cancelled,
        _ => "\u2014",
    };

    /// <summary>
    /// Cancelled and any other status fall to Muted.
    /// </summary>
    private static Tone StatusTone(StoreOrderStatus status) => status switch
    {
        StoreOrderStatus.Booked => Tone.Good,
        StoreOrderStatus.Refused => Tone.Bad,
        StoreOrderStatus.Waiting => Tone.Warn,
        _ => Tone.Muted,
    };

    /// <summary>
    /// Cancelled and any other status use the return icon.
    /// </summary>
    private static string StatusIcon(StoreOrderStatus status) => status switch
    {
        StoreOrderStatus.Waiting => Icon.Clock,
        StoreOrderStatus.Booked => Icon.Check,
        StoreOrderStatus.Refused => Icon.Warn,
        _ => Icon.Return,
    };

    /// <summary>
    /// Builds one chip per status from the store's counts. It returns before clearing, so the
    /// previous chips stay when counts are missing.
    /// </summary>
    private void BuildFilters()
    {
        var counts = _store?.Counts;
        if (counts is null) return;
        _sheet.Filters.Children.Clear();
        // Five chips: All (null status) plus one for each status, each with its count from the
        // store view.
        var chips = new[]
        {
            (Title: Properties.Resources.All, Icon: Icon.List, Status: (StoreOrderStatus?)null, Count: counts.All),
            (Title: Properties.Resources.Rejected, Icon: Icon.Warn, Status: (StoreOrderStatus?)StoreOrderStatus.Refused, Count: counts.Refused),
            (Title: Properties.Resources.Waiting, Icon: Icon.Clock, Status: (StoreOrderStatus?)StoreOrderStatus.Waiting, Count: counts.Waiting),
            (Title: Properties.Resources.Created, Icon: Icon.Check, Status: (StoreOrderStatus?)StoreOrderStatus.Booked, Count: counts.Booked),
            (Title: Properties.Resources.Cancelled, Icon: Icon.Return, Status: (StoreOrderStatus?)StoreOrderStatus.Cancelled, Count: counts.Cancelled),
        };
        foreach (var (title, icon, status, count) in chips)
        {
            var on = _filter == status;
            // A status chip with a zero count is hidden, unless it is the active filter, so an
            // empty active filter stays visible and can be left. The All chip is always shown.
            if (!on && status is not null && count == 0) continue;
            var badge = new Border
            {
                Background = Ui.B(on ? Theme.Primary : Theme.Border),
                CornerRadius = new(9),
                Padding = new(8, 1, 8, 1),
                Margin = new(8, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Child = new TextBlock
                {
                    Text = Fmt.N(count),
                    FontSize = 11.5,
                    FontWeight = FontWeights.Bold,
                    Foreground = on ? Brushes.White : Ui.B(Theme.Muted),
                },
            };
            // The cast assumes the icon-text panel's second child is its label; the active chip's
            // label is bolded and the count badge is appended after it.
            var content = Ui.IconText(icon, title, Ui.B(on ? Theme.Ink : Theme.Muted), 14).Also(p =>
            {
                ((TextBlock)p.Children[1]).FontWeight = on ? FontWeights.Bold : FontWeights.Normal;
                p.Children.Add(badge);
            });
            var button = new Button
            {
                Content = content,
                Background = Brushes.Transparent,
                BorderBrush = Ui.B(Theme.Primary),
                BorderThickness = new(0, 0, 0, on ? 2.5 : 0),
                MinHeight = 38,
                Padding = new(10, 0, 10, 0),
                Margin = new(0, 0, 6, 0),
                Focusable = false,
                Uid = Properties.Resources.FilterByStatus,
            };
            // Picking a chip resets to page 1, so the new filter is never asked for a page number
            // carried over from the old one.
            button.Click += async (_, _) => { _filter = status; _pager.Page = 1; await Ui.Run(Reload); };
            _sheet.Filters.Children.Add(button);
        }
    }

    /// <summary>
    /// Builds one label/value row. The value is docked right and wraps at 210. When ltr is set, the
    /// value is shown as given, without Fmt.T, and laid out left-to-right; this is used for
    /// reference numbers.
    /// </summary>
    private static UIElement DetailLine(string label, string value, bool ltr = false)
    {
        var line = new DockPanel { Margin = new(0, 0, 0, 7) };
        var text = new TextBlock
        {
            Text = ltr ? value : Fmt.T(value),
            FontSize = 12.5,
            FontWeight = FontWeights.SemiBold,
            TextWrapping = TextWrapping.Wrap,
            MaxWidth = 210,
            Margin = new(12, 0, 0, 0),
        };
        if (ltr) text.FlowDirection = FlowDirection.LeftToRight;
        DockPanel.SetDock(text, Dock.Right);
        line.Children.Add(text);
        line.Children.Add(new TextBlock { Text = label, FontSize = 12.5, Foreground = Ui.B(Theme.Muted) });
        return line;
    }

    /// <summary>
    /// A full-width button. Its style is compared against the PrimaryBtn and DangerBtn resource
    /// strings: primary gets an accent background and OnPrimary text, danger gets Bad text and
    /// border, and any other value, including "", gives a plain button.
    /// </summary>
    private static Button IconAction(string icon, string label, Func<Task> action, string style = "")
    {
        var button = Ui.Btn(label, action);
        button.Content = Ui.IconText(icon, label, Ui.B(style == Properties.Resources.PrimaryBtn ? Theme.OnPrimary : style == Properties.Resources.DangerBtn ? Theme.Bad : Theme.Ink), 15)
            .Also(p => ((TextBlock)p.Children[1]).FontWeight = FontWeights.SemiBold);
        button.HorizontalAlignment = HorizontalAlignment.Stretch;
        button.HorizontalContentAlignment = HorizontalAlignment.Center;
        button.MinHeight = 40;
        button.Margin = new(0, 0, 0, 8);
        if (style == Properties.Resources.PrimaryBtn)
        {
            button.Background = Ui.B(Theme.Accent);
            button.BorderBrush = Ui.B(Theme.Accent);
        }
        if (style == Properties.Resources.DangerBtn)
            button.BorderBrush = Ui.B(Theme.Bad);
        return button;
    }

    /// <summary>
    /// Rebuilds the store panel from _store. The pill, the detail rows and the warnings reflect
    /// whether the store is enabled, has a key and has a server URL. The action buttons depend on
    /// permissions and the plugin URL.
    /// </summary>
    private void BuildToolbar()
    {
        _toolbar.Children.Clear();
        var store = _store;
        if (store is null) return;
        // A non-empty KeyHint is the only sign that a key exists.
        var configured = store.KeyHint.Length > 0;
        // The pill status is chosen in this order. Disabled gives NotActive/Muted. Enabled without
        // a key gives BadKey/Warn. Enabled with a key but no server URL gives AddServerUrl/Bad.
        // Otherwise it is Automatic/Good. The key check is made before the URL check.
        var (statusText, tone) = store.Enabled
            ? !configured
                ? (Properties.Resources.BadKey, Tone.Warn)
                : store.ServerUrl.Length is 0
                    ? (Properties.Resources.AddServerUrl, Tone.Bad)
                    : (Properties.Resources.Automatic, Tone.Good)
            : (Properties.Resources.NotActive, Tone.Muted);
        var pill = new DockPanel { Margin = new(0, 0, 0, 12) };
        var pillStatus = Ui.Pill(statusText, tone).Also(p => p.Uid = GlyphLabel.SyncedTooltip);
        DockPanel.SetDock(pillStatus, Dock.Right);
        pill.Children.Add(pillStatus);
        pill.Children.Add(new TextBlock { Text = "فروشگاه", FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 21 });
        _toolbar.Children.Add(pill);
        // The site row and the URL text appear only when a server URL is set; otherwise the
        // ServerUrlMissing warning is added further down.
        if (store.ServerUrl.Length > 0)
        {
            var openSite = new Button
            {
                Content = Ui.IconText(Icon.Web, Properties.Resources.OpenSite, Ui.B(Theme.Accent), 13)
                    .Also(p => ((TextBlock)p.Children[1]).Foreground = Ui.B(Theme.Accent)),
                Background = Brushes.Transparent,
                BorderThickness = new(0),
                MinHeight = 0,
                Padding = new(0),
                Focusable = false,
                ToolTip = "باز کردن صفحهٔ مدیریت فروشگاه",
            };
            // Clicking copies the server URL to the clipboard.
            openSite.Click += (_, _) => Clipboard.SetText(store.ServerUrl);
            var siteLine = new DockPanel { Margin = new(0, 0, 0, 7) };
            DockPanel.SetDock(openSite, Dock.Right);
            siteLine.Children.Add(openSite);
            siteLine.Children.Add(new TextBlock { Text = "نشانی سایت", FontSize = 12.5, Foreground = Ui.B(Theme.Muted) });
            _toolbar.Children.Add(siteLine);
            _toolbar.Children.Add(new TextBlock
            {
                Text = store.ServerUrl,
                FlowDirection = FlowDirection.LeftToRight,
                FontFamily = new("Consolas"),
                FontSize = 12.5,
                Margin = new(0, 0, 0, 9),
                TextWrapping = TextWrapping.Wrap,
                Uid = Properties.Resources.OpenAdmin,
            });
        }
        // With a key, shows the KeyExists text, the hint and the key's creation time; otherwise
        // shows NotEntered.
        _toolbar.Children.Add(OnlineStoreScreen.DetailLine("کلید فروشگاه", configured ? Properties.Resources.KeyExists + store.KeyHint + " — " + Fmt.Time(store.KeyCreatedAt) : Properties.Resources.NotEntered));
        // Only the exact value "Sku" selects the barcode wording; any other SkuField value shows
        // the name wording.
        _toolbar.Children.Add(OnlineStoreScreen.DetailLine("سنجهٔ موجودی", store.SkuField == "Sku" ? Properties.Resources.BarcodeMetric : Properties.Resources.NameMetric));
        _toolbar.Children.Add(OnlineStoreScreen.DetailLine("فهرست بها", store.PriceListName.Length > 0 ? store.PriceListName : Properties.Resources.Base));
        _toolbar.Children.Add(OnlineStoreScreen.DetailLine("محل برداشت از موجودی", store.WarehouseName));
        _toolbar.Children.Add(OnlineStoreScreen.DetailLine("حساب ثبت فاکتور", store.CashAccountName.Length > 0 ? store.CashAccountName : Properties.Resources.Default));
        _toolbar.Children.Add(OnlineStoreScreen.DetailLine("تعداد کالای رديف", Fmt.N(store.Listed)));
        _toolbar.Children.Add(OnlineStoreScreen.DetailLine("آخرین رديف:هماهنگ‌سازی", Fmt.Time(store.LastSync)));
        // The missing-cash-account warning is shown only for an enabled store, while the
        // missing-URL warning shows regardless of Enabled.
        if (store.Enabled && store.CashAccountName.Length is 0)
            _toolbar.Children.Add(Ui.T(Properties.Resources.NoAccount, 12.5, false, Tone.Warn, true).Also(t => t.Margin = new(0, 2, 0, 8)));
        if (store.ServerUrl.Length is 0)
            _toolbar.Children.Add(Ui.T(Properties.Resources.ServerUrlMissing, 12.5, false, Tone.Bad, true).Also(t => t.Margin = new(0, 2, 0, 8)));
        _toolbar.Children.Add(Lists.Dashed().Also(l => l.Margin = new(0, 6, 0, 12)));

        if (S.Can(Capability.StoreManage))
        {
            // Before any key exists, the button reads Register and is styled primary; afterwards
            // it reads NewKeyRegister in the plain style.
            var newKey = OnlineStoreScreen.IconAction(Icon.NewKey, configured ? Properties.Resources.NewKeyRegister : Properties.Resources.Register, NewKey, configured ? "" : Properties.Resources.PrimaryBtn).Also(b => b.Uid = Properties.Resources.NewKeyHelp);
            _toolbar.Children.Add(newKey);
        }
        if (store.PluginUrl.Length > 0)
        {
            // UseShellExecute lets the operating system open the plugin URL with its default
            // handler.
            _toolbar.Children.Add(OnlineStoreScreen.IconAction(Icon.Download, "دانلود فرا", () => { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(store.PluginUrl) { UseShellExecute = true }); return Task.CompletedTask; }, ""));
        }
        if (S.Can(Capability.StoreManage))
            _toolbar.Children.Add(OnlineStoreScreen.IconAction(Icon.Settings, Properties.Resources.StoreSettings, () => { S.Shell.Open(new SettingsScreen()); return Task.CompletedTask; }, ""));
    }

    /// <summary>
    /// Creates a new store key, then tries a manual sync so the store picks it up, shows the key
    /// once, and refreshes both this screen and the shell status.
    /// </summary>
    private async Task NewKey()
    {
        // اگر کلیدی بود هشدار فوری: سایت قدیمی با کلید قدیمی کار نمی‌کند.
        if (_store is { KeyHint.Length: > 0 } && !Dialogs.Confirm(Properties.Resources.NewKeyNote)) return;
        var secret = await S.Send(new NewStoreKey()); // this plaintext lives only on screen
        // A sync failing with one of the three caught exception types does not stop the key from
        // being shown; it only switches the dialog note from NewKeyDone to NewKeyPending.
        var synced = true;
        try
        {
            await S.Send(new Soldalin.App.Company.RunSync(Manual: true));
        }
        catch (Exception ex) when (ex is DomainException or HttpRequestException or TaskCanceledException)
        {
            synced = false;
        }
        OnlineStoreScreen.ShowKey(secret, synced);
        await Reload();
        if (S.Shell is { } shell) await shell.RefreshStatus();
    }

    /// <summary>
    /// Fixed-width, non-resizable dialog whose height follows its content. It shows the key
    /// read-only for copying.
    /// </summary>
    private static void ShowKey(string key, bool synced)
    {
        var window = Ui.Win(Properties.Resources.KeyTitle, new Border(), 560, 260);
        window.SizeToContent = SizeToContent.Height;
        window.ResizeMode = ResizeMode.NoResize;
        var box = new TextBox { Text = key, IsReadOnly = true, FlowDirection = FlowDirection.LeftToRight, FontFamily = new("Consolas"), FontSize = 13, Padding = new(8), TextWrapping = TextWrapping.Wrap, Uid = Properties.Resources.CopyKey };
        var copy = Ui.Primary(Properties.Resources.Copy);
        // The button caption changes to Copied after the key is put on the clipboard.
        copy.Click += (_, _) => { Clipboard.SetText(key); copy.Content = Properties.Resources.Copied; };
        var close = Ui.Btn(Properties.Resources.CloseP);
        close.IsCancel = true;
        close.Click += (_, _) => window.Close();
        window.Content = new Border { Padding = new(20), Child = Ui.V(12,
            Ui.T(Properties.Resources.CopyBody, 13.5, false, Tone.Normal, true),
            box,
            Ui.T(synced ? Properties.Resources.NewKeyDone : Properties.Resources.NewKeyPending, 12.5, false, Tone.Muted, true),
            Ui.H(8, copy, close) ) };
        Dialogs.Show(window);
    }

    /// <summary>
    /// The finally block reloads and refreshes the shell status even when the sync throws. The
    /// exception still reaches the caller after that.
    /// </summary>
    private async Task Retry()
    {
        try
        {
            await S.Send(new Soldalin.App.Company.RunSync(Manual: true));
        }
        finally
        {
            await Reload();
            if (S.Shell is { } shell) await shell.RefreshStatus();
        }
    }

    /// <summary>
    /// Renders one order: its heading and status, any problems, contact and payment rows, item
    /// lines and totals, then the action buttons allowed for it. A null row shows only the
    /// selection prompt.
    /// </summary>
    private async Task ShowDetail(StoreOrderRow? row)
    {
        var version = ++_detailVersion;
        _detail.Children.Clear();
        _detail.Children.Add(Lists.Dashed().Also(l => l.Margin = new(0, 0, 0, 14)));
        if (row is null)
        {
            _detail.Children.Add(new TextBlock { Text = Properties.Resources.SelectOrder, TextWrapping = TextWrapping.Wrap, Foreground = Ui.B(Theme.Muted), FontSize = 13 });
            return;
        }
        var view = await S.Send(new GetStoreOrder(row.Id));
        // A newer ShowDetail call started while this one was waiting, so its result is dropped.
        if (version != _detailVersion) return;

        // An order counts as invalid when GetStoreOrder reports problems and the order is not
        // cancelled. Invalid turns the heading red, shows Rejected, and is required for the retry
        // and dismiss buttons.
        var invalid = view.Problems.Count > 0 && row.Status != StoreOrderStatus.Cancelled;
        _detail.Children.Add(new TextBlock { Text = Fmt.T("سفارش " + row.Number), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 19 });
        // Good, Warn and Muted map to their theme colours. Any other tone, including the Bad that
        // StatusTone gives a Refused order without problems, uses Ink.
        var tone = invalid ? Theme.Bad
            : OnlineStoreScreen.StatusTone(row.Status) switch
            {
                Tone.Good => Theme.Good,
                Tone.Warn => Theme.Warn,
                Tone.Muted => Theme.Muted,
                _ => Theme.Ink,
            };
        _detail.Children.Add(Ui.IconText(OnlineStoreScreen.StatusIcon(row.Status), invalid ? Properties.Resources.Rejected : OnlineStoreScreen.StatusText(row.Status), Ui.B(tone), 15).Also(p =>
        {
            p.Margin = new(0, 6, 0, 10);
            ((TextBlock)p.Children[1]).FontWeight = FontWeights.Bold;
        }));
        // Each problem becomes its own red-bordered block, formatted by RichLine.
        foreach (var problem in view.Problems)
            _detail.Children.Add(new Border
            {
                Background = Ui.B(Theme.BadSoft),
                BorderBrush = Ui.B(Theme.Bad),
                BorderThickness = new(3, 0, 0, 0),
                Padding = new(14, 10, 14, 10),
                Margin = new(0, 0, 0, 10),
                Uid = Properties.Resources.UnlinkItemsNote,
                Child = OnlineStoreScreen.RichLine(problem),
            });
        _detail.Children.Add(OnlineStoreScreen.DetailLine("تاریخ", Fmt.Date(row.Date)));
        _detail.Children.Add(OnlineStoreScreen.DetailLine("مشتری", row.Customer.Length > 0 ? row.Customer : "\u2014"));
        if (row.Mobile.Length > 0)
            _detail.Children.Add(OnlineStoreScreen.DetailLine(Properties.Resources.MobileP, row.Mobile));
        if (view.Address.Length > 0)
            _detail.Children.Add(OnlineStoreScreen.DetailLine("نشانی", view.Address));
        // Combines the paid state with the payment method when one is given, separated by a dash.
        _detail.Children.Add(OnlineStoreScreen.DetailLine("پرداخت", (row.Paid ? "پرداخت شده" : "در انتظار پرداخت") + (view.PaymentMethod.Length > 0 ? " — " + view.PaymentMethod : "")));
        if (view.Reference.Length > 0)
            _detail.Children.Add(OnlineStoreScreen.DetailLine("شمارهٔ پیگیری", view.Reference, ltr: true));
        if (row.InvoiceNumber.Length > 0)
            _detail.Children.Add(OnlineStoreScreen.DetailLine("فاکتور فروش", row.InvoiceNumber));
        if (view.ReturnNumber.Length > 0)
            _detail.Children.Add(OnlineStoreScreen.DetailLine("فاکتور برگشت از فروش", view.ReturnNumber));

        var lines = new StackPanel { Margin = new(0, 8, 0, 8) };
        // A line is linked when ItemName is non-empty. A linked line shows the item name with a
        // muted SKU. An unlinked line shows the store's own Name, with the SKU in red followed by
        // the NotLinked label.
        foreach (var l in view.Lines)
        {
            var linked = l.ItemName.Length > 0;
            var line = new DockPanel { Margin = new(0, 0, 0, 6) };
            var price = new TextBlock { Text = Fmt.T(Fmt.Qty(l.Quantity) + " × " + Fmt.Money(l.UnitPrice)), FontSize = 12.5, Foreground = Ui.B(Theme.Muted), Margin = new(12, 0, 0, 0) };
            DockPanel.SetDock(price, Dock.Right);
            line.Children.Add(price);
            line.Children.Add(new StackPanel().Also(ns =>
            {
                ns.Children.Add(new TextBlock { Text = Fmt.T(linked ? l.ItemName : l.Name), FontSize = 13, FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
                ns.Children.Add(new StackPanel { Orientation = Orientation.Horizontal }.Also(sp =>
                {
                    // The SKU is laid out left-to-right with European digits, so it reads the same
                    // as in the store.
                    sp.Children.Add(new TextBlock { Text = l.Sku, FontSize = 11.5, Foreground = Ui.B(linked ? Theme.Muted : Theme.Bad), FlowDirection = FlowDirection.LeftToRight }.Also(p => NumberSubstitution.SetSubstitution(p, NumberSubstitutionMethod.European)));
                    sp.Children.Add(new TextBlock { Text = linked ? "" : Properties.Resources.NotLinked, FontSize = 11.5, Foreground = Ui.B(Theme.Bad) });
                }));
            }));
            lines.Children.Add(line);
        }
        _detail.Children.Add(lines);
        // Shipping is shown only when it is non-zero; the order amount row always follows.
        if (view.Shipping != 0)
            _detail.Children.Add(OnlineStoreScreen.DetailLine("هزینهٔ ارسال", Fmt.MoneyUnit(view.Shipping)));
        _detail.Children.Add(OnlineStoreScreen.DetailLine("مبلغ سفارش", Fmt.MoneyUnit(row.Total)));
        if (view.Note.Length > 0)
            _detail.Children.Add(OnlineStoreScreen.DetailLine("یادداشت مشتری", view.Note));
        _detail.Children.Add(Lists.Dashed().Also(l => l.Margin = new(0, 6, 0, 12)));
        // Retry and dismiss are offered only to users who can create sales documents, and only for
        // invalid orders.
        var canDecide = S.Can(Capability.SalesDocumentCreate) && invalid;
        if (canDecide)
            _detail.Children.Add(OnlineStoreScreen.IconAction(Icon.Sync, Properties.Resources.RetryOrder, () => Acknowledge(row), Properties.Resources.PrimaryBtn).Also(b => b.Uid = Properties.Resources.RetryOrderHelp));
        if (row.InvoiceId is { } inv)
            _detail.Children.Add(OnlineStoreScreen.IconAction(Icon.Versions, Properties.Resources.Open, () => { S.Shell.Open(new InvoiceScreen(null, inv)); return Task.CompletedTask; }, ""));
        if (view.ReturnInvoiceId is { } back)
            _detail.Children.Add(OnlineStoreScreen.IconAction(Icon.Return, "باز کردن فاکتور برگشت", () => { S.Shell.Open(new InvoiceScreen(null, back)); return Task.CompletedTask; }, ""));
        if (canDecide)
            _detail.Children.Add(OnlineStoreScreen.IconAction(Icon.Dismiss, "رد سفارش", () => DismissRow(row), Properties.Resources.DangerBtn));
    }

    private static TextBlock RichLine(string text)
    {
        var block = new TextBlock { TextWrapping = TextWrapping.Wrap, FontSize = 13 };
        var start = text.IndexOf('\u202A');
        var end = text.IndexOf('\u202C');
        if (start < 0 || end < start)
        {
            block.Text = Fmt.T(text);
            return block;
        }
        block.Inlines.Add(new Run(Fmt.T(text.Substring(0, start))));
        var ltr = new Run(text.Substring(start + 1, end - start - 1)) { FlowDirection = FlowDirection.LeftToRight };
        NumberSubstitution.SetSubstitution(ltr, NumberSubstitutionMethod.European);
        block.Inlines.Add(ltr);
        block.Inlines.Add(new Run(Fmt.T(text.Substring(end + 1))));
        return block;
    }

    /// <summary>
    /// Marks the order for retry, then runs the manual sync and reload through Retry.
    /// </summary>
    private async Task Acknowledge(StoreOrderRow row)
    {
        await S.Send(new RetryStoreOrder(row.Id));
        await Retry();
    }

    /// <summary>
    /// Asks for confirmation, naming the order number; on decline nothing is sent.
    /// </summary>
    private async Task DismissRow(StoreOrderRow row)
    {
        if (!Dialogs.Confirm("سفارش " + row.Number + Properties.Resources.DismissConfirm)) return;
        await S.Send(new DismissStoreOrder(row.Id));
        await Reload();
    }

    /// <summary>
    /// An async void event handler; Ui.Run wraps the detail load for this event.
    /// </summary>
    private async void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        await Ui.Run(ShowSelected);
    }

    /// <summary>
    /// Passes the current selection, which can be null and then shows the prompt.
    /// </summary>
    private Task ShowSelected() => ShowDetail(_table.Selected);

    /// <summary>
    /// When the pager rejects the requested page, Turn returns false and no reload happens.
    /// </summary>
    private Task TurnPage(int page)
    {
        if (!_pager.Turn(page)) return Task.CompletedTask;
        return Reload();
    }
}
