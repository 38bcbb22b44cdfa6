/*
 * Builds and runs the main application window: a top bar with the program title, right-hand
 * actions and a menu bar that adapts to its width, an optional license or update banner, and a tab
 * control holding one tab per screen key. Navigation entries come from Links, filtered by Shows
 * and grouped by group name, and RepopulateMenubar lays them out whenever the menu bar's border
 * resizes. Menu clicks, quick open and shortcuts all go through Open, which reuses the existing
 * tab for a screen key. byKey and _selectedHeaderByTabKey link open tabs to their screens and to
 * the highlighted menu header. When S.IsRemote is false, the constructor also starts background
 * jobs, the LAN server and an update check, and job events redraw the bell and the sync badge
 * through RefreshStatus. Closing goes through exitProgram and OnClose, which either shows the
 * start window again or shuts the application down.
 */
using System.IO;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Soldalin.App.Company;
using Soldalin.App.Inventory;
using Soldalin.Domain;
using Velopack;
using Velopack.Sources;
using static Soldalin.Desktop.Ui;

namespace Soldalin.Desktop;

/// <summary>
/// The desktop window: a menu bar over a tabbed workspace, so clerks keep several documents open.
/// </summary>
public sealed class ShellWindow
{
    /// <summary>
    /// Holds one TabItem per open screen. It is added last to the main DockPanel, so it fills the
    /// space under the header.
    /// </summary>
    private readonly TabControl tabs = new();
    /// <summary>
    /// Open tabs keyed by Screen.Key, so opening the same key again selects the existing tab
    /// instead of adding a second one. CloseTab removes the entry together with its tab.
    /// </summary>
    private readonly Dictionary<string, TabItem> byKey = new();
    /// <summary>
    /// The window passed in at construction. OnClose calls Show on it after a sign-out instead of
    /// shutting the application down.
    /// </summary>
    private readonly Window start;
    /// <summary>
    /// Created only when S.IsRemote is false. It stays null in remote sessions, which is why
    /// OnClose disposes it with a null-conditional call.
    /// </summary>
    private readonly BackgroundJobs? jobs;
    /// <summary>
    /// Text of the sync status line in the user menu. RebuildStatusWidgets rewrites it, and
    /// _syncMenuItem is visible only while this text is non-empty.
    /// </summary>
    private readonly TextBlock syncBadge = T(I18n.S.Blank, 12, false, Tone.Muted);
    /// <summary>
    /// Notification button. Bell rebuilds its Content with the unread count each time the status
    /// widgets refresh.
    /// </summary>
    private readonly Button bell;
    /// <summary>
    /// One slot under the top bar, shared by the license banner from RefreshBanner and the update
    /// offer from CheckForUpdates. The update offer is placed only when the slot is empty, and
    /// RefreshBanner overwrites whatever is there.
    /// </summary>
    private readonly ContentControl banner = new();
    /// <summary>
    /// Set once an update is found. Its click downloads the release and then applies it and
    /// restarts.
    /// </summary>
    private Button? updateButton;
    /// <summary>
    /// Holds the group headers that fit, plus an optional More header. RepopulateMenubar rebuilds
    /// its items as a whole.
    /// </summary>
    private readonly Menu _menuBar = new() { Style = StyleOf("layoutVertical") };
    /// <summary>
    /// A separate Menu for the user item, so it can sit among the right-hand actions. IsMainMenu
    /// false keeps WPF from treating it as the window's Alt-key main menu.
    /// </summary>
    private readonly Menu _userMenu = new() { Style = StyleOf("layoutVertical"), IsMainMenu = false };
    /// <summary>
    /// ClipToBounds keeps headers that do not fit from drawing over the rest of the top bar. Its
    /// ActualWidth is the width budget RepopulateMenubar fills.
    /// </summary>
    private readonly Border _menuBarBorder = new() { ClipToBounds = true };
    /// <summary>
    /// Holds the trial or reminder chip. RefreshBanner swaps its Content and sets it to null when
    /// neither applies.
    /// </summary>
    private readonly ContentControl _chipHost = new() { VerticalAlignment = VerticalAlignment.Center };
    /// <summary>
    /// Disabled user-menu entry that only displays syncBadge. It stays collapsed until a non-empty
    /// sync status text is produced.
    /// </summary>
    private readonly MenuItem _syncMenuItem;
    /// <summary>
    /// Visible links grouped by Group. They are computed once in the constructor from Menu(), so
    /// the menu reflects the filters as they stood when this shell was built.
    /// </summary>
    private readonly List<IGrouping<string, NavLink>> _navGroups;
    /// <summary>
    /// Pairs each top-level header with the group keys it stands for: one key for an ordinary
    /// header, and every overflow key for More. SyncHeaderGroupSelection reads these pairs to tag
    /// the highlighted header.
    /// </summary>
    private readonly List<(MenuItem header, HashSet<string> keys)> _headerGroups = new();
    /// <summary>
    /// Group name recorded per screen key. It decides which top-level header is highlighted while
    /// that screen's tab is selected.
    /// </summary>
    private readonly Dictionary<string, string> _selectedHeaderByTabKey = new();
    /// <summary>
    /// Reused for every quick-open call. StaysOpen false lets a click outside close it, and its
    /// PlacementTarget also serves as the anchor the quick-open shortcut needs.
    /// </summary>
    private readonly Popup quickOpenPopup = new() { StaysOpen = false, Placement = PlacementMode.Bottom, AllowsTransparency = true };
    /// <summary>
    /// Number of group headers currently built. It starts at -1, which no computed count can equal,
    /// so the first RepopulateMenubar call always builds the menu.
    /// </summary>
    private int _visibleCount = -1;
    /// <summary>
    /// Set by exitProgram just before closing, so OnClose can tell a sign-out from the user closing
    /// the window.
    /// </summary>
    private bool alreadyClosing;
    /// <summary>
    /// Becomes true on the banner's dismiss click and is never reset. Later RefreshBanner calls
    /// therefore keep the trial or reminder banner hidden, while the read-only banner ignores this
    /// flag.
    /// </summary>
    private bool bannerDismissed;

    /// <summary>
    /// The WPF window built in the constructor. ShellWindow does not derive from Window; it only
    /// wraps one.
    /// </summary>
    public Window Window { get; }

    /// <summary>Every screen the desktop offers, grouped for the menu bar.</summary>
    public static IReadOnlyList<NavLink> Links() =>
    [
        new(I18n.S.Dashboard, I18n.S.Home, () => new DashboardScreen(), null, null, false, null),
        new(I18n.S.Dashboard, I18n.S.Notifications, () => new NotificationsScreen(), null, null, false, null),
        new(I18n.S.SalesGroup, I18n.S.SalesInvoices, () => new InvoiceListScreen(InvoiceKind.Sale), Operations.SalesCreate, null, false, null),
        new(I18n.S.SalesGroup, I18n.S.SalesReturns, () => new InvoiceListScreen(InvoiceKind.SaleReturn), Operations.SalesCreate, null, false, null),
        new(I18n.S.SalesGroup, I18n.S.Proformas, () => new InvoiceListScreen(InvoiceKind.Proforma), Operations.SalesCreate, null, false, null),
        new(I18n.S.SalesGroup, I18n.S.SalesOrders, () => new InvoiceListScreen(InvoiceKind.SaleOrder), Operations.SalesCreate, null, false, null),
        new(I18n.S.SalesGroup, I18n.S.Pos, () => new PosScreen(), Operations.Pos, ModuleCodes.Pos, false, null),
        new(I18n.S.SalesGroup, I18n.S.Campaigns, () => new CampaignsScreen(), Operations.SalesCreate, null, false, null),
        new(I18n.S.SalesGroup, I18n.S.OnlineStore, () => new OnlineStoreScreen(), Operations.SalesCreate, ModuleCodes.OnlineStore, false, null),
        new(I18n.S.SalesGroup, I18n.S.BuildBoard, () => new BuildBoardScreen(), Operations.SalesCreate, null, false, new[] { GuildKeys.Computer, GuildKeys.Repair, GuildKeys.ItServices }),
        new(I18n.S.SalesGroup, I18n.S.Prescriptions, () => new PrescriptionScreen(), Operations.Prescriptions, ModuleCodes.Pharmacy, false, new[] { GuildKeys.Optics }),
        new(I18n.S.SalesGroup, I18n.S.Customers, () => new EntityScreen(Entities.Party, I18n.S.Customers, new Dictionary<string, string> { [Entities.KindColumn] = "1" }, new Dictionary<string, string> { [Entities.KindColumn] = "1" }), Operations.Parties, null, false, null),
        new(I18n.S.SalesGroup, I18n.S.Services, () => new EntityScreen(Entities.Product, I18n.S.Services, null, null), Operations.Inventory, null, false, new[] { GuildKeys.Services }),
        new(I18n.S.PurchasesGroup, I18n.S.PurchaseInvoices, () => new InvoiceListScreen(InvoiceKind.Purchase), Operations.SalesCreate, null, false, null),
        new(I18n.S.PurchasesGroup, I18n.S.PurchaseReturns, () => new InvoiceListScreen(InvoiceKind.PurchaseReturn), Operations.SalesCreate, null, false, null),
        new(I18n.S.PurchasesGroup, I18n.S.PurchaseOrders, () => new InvoiceListScreen(InvoiceKind.PurchaseOrder), Operations.SalesCreate, null, false, null),
        new(I18n.S.PurchasesGroup, I18n.S.Suppliers, () => new EntityScreen(Entities.Party, I18n.S.Suppliers, new Dictionary<string, string> { [Entities.KindColumn] = Entities.SupplierKind }, new Dictionary<string, string> { [Entities.KindColumn] = Entities.SupplierKind }), Operations.Parties, null, false, null),
        new(I18n.S.InstallmentsGroup, I18n.S.Plans, () => new PlansScreen(), Operations.Installments, ModuleCodes.Installments, false, null),
        new(I18n.S.InstallmentsGroup, I18n.S.Collections, () => new CollectionsScreen(), Operations.Installments, ModuleCodes.Installments, false, null),
        new(I18n.S.InstallmentsGroup, I18n.S.Calendar, () => new CalendarScreen(), Operations.Installments, ModuleCodes.Installments, false, null),
        new(I18n.S.TreasuryGroup, I18n.S.Treasury, () => new TreasuryScreen(), Operations.Treasury, null, false, null),
        new(I18n.S.TreasuryGroup, I18n.S.CashBalances, () => new CashBalancesScreen(), Operations.Treasury, null, false, null),
        new(I18n.S.TreasuryGroup, I18n.S.Cheques, () => new ChequesScreen(ChequeDirection.Received), Operations.Cheques, ModuleCodes.Cheques, false, null),
        new(I18n.S.TreasuryGroup, I18n.S.BankAccounts, () => new EntityScreen(Entities.BankAccount, null, null, null), Operations.Treasury, null, false, null),
        new(I18n.S.TreasuryGroup, I18n.S.ChequeBooks, () => new EntityScreen(Entities.ChequeBook, null, null, null), Operations.Cheques, ModuleCodes.Cheques, false, null),
        new(I18n.S.TreasuryGroup, I18n.S.Reconciliation, () => new ReconciliationScreen(), Operations.Accounting, null, false, null),
        new(I18n.S.TreasuryGroup, I18n.S.Shifts, () => new ShiftsScreen(), Operations.Treasury, ModuleCodes.Pos, false, null),
        new(I18n.S.InventoryGroup, I18n.S.Products, () => new EntityScreen(Entities.Product, null, null, null), Operations.Inventory, null, false, null),
        new(I18n.S.InventoryGroup, I18n.S.Categories, () => new EntityScreen(Entities.Category, null, null, null), Operations.Inventory, null, false, null),
        new(I18n.S.InventoryGroup, I18n.S.Units, () => new EntityScreen(Entities.Unit, null, null, null), Operations.Inventory, null, false, null),
        new(I18n.S.InventoryGroup, I18n.S.Warehouses, () => new EntityScreen(Entities.Warehouse, null, null, null), Operations.Inventory, null, false, null),
        new(I18n.S.InventoryGroup, I18n.S.Brands, () => new EntityScreen(Entities.Brand, null, null, null), Operations.Inventory, null, false, null),
        new(I18n.S.InventoryGroup, I18n.S.CurrencyRates, () => new CurrencyRatesScreen(), Operations.Inventory, null, false, null),
        new(I18n.S.InventoryGroup, I18n.S.BulkPrice, () => new BulkPriceScreen(), Operations.PriceEdit, null, false, null),
        new(I18n.S.InventoryGroup, I18n.S.Bundles, () => new EntityScreen(Entities.Bundle, null, null, null), Operations.Inventory, ModuleCodes.AdvancedInventory, false, null),
        new(I18n.S.InventoryGroup, I18n.S.Transfers, () => new TransferScreen(), Operations.Warehouse, ModuleCodes.MultiWarehouse, false, null),
        new(I18n.S.InventoryGroup, I18n.S.OpeningStock, () => new OpeningStockScreen(), Operations.Warehouse, ModuleCodes.AdvancedInventory, false, null),
        new(I18n.S.InventoryGroup, I18n.S.StockCount, () => new StockCountScreen(), Operations.Warehouse, ModuleCodes.AdvancedInventory, false, null),
        new(I18n.S.InventoryGroup, I18n.S.Consignment, () => new ConsignmentScreen(ConsignmentDirection.In), Operations.StockMoves, ModuleCodes.AdvancedInventory, false, null),
        new(I18n.S.InventoryGroup, I18n.S.SerialScan, () => new SerialScanScreen(SerialScanMode.Opening), Operations.Warehouse, ModuleCodes.Serials, false, null),
        new(I18n.S.InventoryGroup, I18n.S.Serials, () => new SerialsScreen(), Operations.StockMoves, ModuleCodes.Serials, false, null),
        new(I18n.S.InventoryGroup, I18n.S.SerialInquiry, () => new SerialInquiryScreen(null), Operations.StockMoves, ModuleCodes.Serials, false, null),
        new(I18n.S.InventoryGroup, I18n.S.Labels, () => new LabelsScreen(), Operations.Inventory, null, false, null),
        new(I18n.S.InventoryGroup, I18n.S.Variants, () => new VariantsScreen(), Operations.Inventory, ModuleCodes.AdvancedInventory, false, null),
        new(I18n.S.InventoryGroup, I18n.S.Kardex, () => new KardexScreen(), Operations.Inventory, ModuleCodes.Pharmacy, false, null),
        new(I18n.S.AccountingGroup, I18n.S.Vouchers, () => new VoucherListScreen(), Operations.Accounting, null, false, null),
        new(I18n.S.AccountingGroup, I18n.S.Chart, () => new ChartScreen(), Operations.Accounting, null, false, null),
        new(I18n.S.AccountingGroup, I18n.S.CostCenters, () => new EntityScreen(Entities.CostCenter, null, null, null), Operations.Accounting, null, false, null),
        new(I18n.S.AccountingGroup, I18n.S.OpeningVoucher, () => new OpeningVoucherScreen(), Operations.AccountingSetup, null, false, null),
        new(I18n.S.AccountingGroup, I18n.S.FiscalYears, () => new FiscalYearsScreen(), Operations.FiscalYears, null, false, null),
        new(I18n.S.ReportsGroup, I18n.S.Reports, () => new ReportsScreen(), null, null, false, null),
        new(I18n.S.ReportsGroup, I18n.S.DeviceProfit, () => new DeviceProfitScreen(), Operations.ReportsView, ModuleCodes.Serials, false, new[] { GuildKeys.Mobile, GuildKeys.Repair }),
        new(I18n.S.Services, I18n.S.Handover, () => new HandoverScreen(), Operations.Service, ModuleCodes.Service, false, new[] { GuildKeys.Repair }),
        new(I18n.S.Services, I18n.S.Contracts, () => new ContractsScreen(), Operations.Service, null, false, new[] { GuildKeys.Services, GuildKeys.ItServices }),
        new(I18n.S.Services, I18n.S.Timesheet, () => new TimesheetScreen(), Operations.Service, null, false, new[] { GuildKeys.Services, GuildKeys.ItServices }),
        new(I18n.S.Services, I18n.S.Billing, () => new BillingScreen(), Operations.SalesCreate, null, false, new[] { GuildKeys.Services, GuildKeys.ItServices }),
        new(I18n.S.Services, I18n.S.Tickets, () => new TicketsScreen(), Operations.Service, ModuleCodes.Service, false, null),
        new(I18n.S.Services, I18n.S.Technicians, () => new EntityScreen(Entities.Technician, null, null, null), Operations.Service, ModuleCodes.Service, false, null),
        new(I18n.S.Services, I18n.S.PartsLists, () => new PartsListsScreen(), Operations.Inventory, ModuleCodes.AdvancedInventory, false, new[] { GuildKeys.Mobile, GuildKeys.Repair }),
        new(I18n.S.HrGroup, I18n.S.Employees, () => new EntityScreen(Entities.Employee, null, null, null), Operations.Hr, ModuleCodes.Payroll, false, null),
        new(I18n.S.HrGroup, I18n.S.Payroll, () => new PayrollScreen(), Operations.Hr, ModuleCodes.Payroll, false, null),
        new(I18n.S.HrGroup, I18n.S.Assets, () => new AssetsScreen(), Operations.Assets, ModuleCodes.Assets, false, null),
        new(I18n.S.IndustryGroup, I18n.S.GoldItems, () => new EntityScreen(Entities.GoldItem, null, null, null), Operations.Inventory, ModuleCodes.Gold, false, null),
        new(I18n.S.IndustryGroup, I18n.S.Gold, () => new GoldScreen(), Operations.SalesCreate, ModuleCodes.Gold, false, null),
        new(I18n.S.IndustryGroup, I18n.S.GoldInvoice, () => new GoldInvoiceScreen(), Operations.GoldSales, ModuleCodes.Gold, false, null),
        new(I18n.S.IndustryGroup, I18n.S.GoldLedger, () => new GoldLedgerScreen(), Operations.SalesCreate, ModuleCodes.Gold, false, null),
        new(I18n.S.IndustryGroup, I18n.S.Tables, () => new EntityScreen(Entities.Table, null, null, null), Operations.Pos, ModuleCodes.Restaurant, false, null),
        new(I18n.S.IndustryGroup, I18n.S.Restaurant, () => new RestaurantScreen(), Operations.Pos, ModuleCodes.Restaurant, false, null),
        new(I18n.S.IndustryGroup, I18n.S.Recipes, () => new RecipesScreen(), Operations.Inventory, ModuleCodes.Restaurant, false, null),
        new(I18n.S.IndustryGroup, I18n.S.Vehicles, () => new EntityScreen(Entities.Vehicle, null, null, null), Operations.Parties, ModuleCodes.Distribution, false, null),
        new(I18n.S.IndustryGroup, I18n.S.Routes, () => new RoutesScreen(), Operations.SalesCreate, ModuleCodes.Distribution, false, null),
        new(I18n.S.IndustryGroup, I18n.S.Dispatch, () => new DispatchScreen(), Operations.SalesCreate, ModuleCodes.Distribution, false, null),
        new(I18n.S.IndustryGroup, I18n.S.Commission, () => new CommissionScreen(), Operations.ReportsView, ModuleCodes.Distribution, false, null),
        new(I18n.S.TaxGroup, I18n.S.Tax, () => new TaxScreen(), Operations.Tax, ModuleCodes.Tax, false, null),
        new(I18n.S.SystemGroup, I18n.S.Users, () => new UsersScreen(), Operations.Users, null, false, null),
        new(I18n.S.SystemGroup, I18n.S.Roles, () => new RolesScreen(), Operations.Users, null, false, null),
        new(I18n.S.SystemGroup, I18n.S.Settings, () => new SettingsScreen(), Operations.Settings, null, false, null),
        new(I18n.S.SystemGroup, I18n.S.CustomFields, () => new CustomFieldsScreen(), Operations.Settings, null, false, null),
        new(I18n.S.SystemGroup, I18n.S.Templates, () => new TemplatesScreen(), Operations.Settings, null, false, null),
        new(I18n.S.SystemGroup, I18n.S.Backup, () => new BackupScreen(), Operations.Backup, null, true, null),
        new(I18n.S.SystemGroup, I18n.S.Import, () => new ImportScreen(), Operations.Import, null, true, null),
        new(I18n.S.SystemGroup, I18n.S.License, () => new LicenseScreen(), null, null, true, null),
        new(I18n.S.SystemGroup, I18n.S.Sync, () => new SyncScreen(), Operations.SyncView, ModuleCodes.Sync, true, null),
        new(I18n.S.SystemGroup, I18n.S.Network, () => new NetworkScreen(), Operations.Settings, ModuleCodes.Lan, true, null),
        new(I18n.S.SystemGroup, I18n.S.Branches, () => new EntityScreen(Entities.Branch, null, null, null), Operations.Branches, null, false, null),
    ];

    /// <summary>
    /// Looks the key up in application resources. FindResource throws when the key is missing, so
    /// every style name used here must exist in the app's resource dictionaries.
    /// </summary>
    private static Style StyleOf(string key) => (Style)Application.Current.FindResource(key);

    /// <summary>Build the window; <paramref name="start"/> is the login window, shown again on sign-out.</summary>
    public ShellWindow(Window start)
    {
        this.start = start;
        S.Shell = this;

        // Starts with a count of 0, so no badge is drawn until RebuildStatusWidgets has read the
        // unread notifications.
        bell = new Button
        {
            Style = StyleOf("nav.Ghost.Button"),
            ToolTip = I18n.S.Notifications,
            Content = Bell(0), Padding = new Thickness(9, 4, 9, 4)
        };
        // Each click constructs a new NotificationsScreen, but Open selects the existing tab if
        // one with the same key is already open.
        bell.Click += (_, _) => Open(new NotificationsScreen());

        // The Border passed to Win is only a placeholder; window.Content is replaced by mainRow
        // once the layout is assembled below.
        var window = Win(I18n.S.AppTitle, new Border(), 1280, 800);
        window.Background = B(Tone.Surface);
        // Opens maximized. MinWidth and MinHeight limit how far the window can shrink after it is
        // restored.
        window.WindowState = WindowState.Maximized;
        window.MinWidth = 900; window.MinHeight = 560;
        Window = window;

        // GroupBy keeps groups in the order their first link appears in Links, and keeps links
        // within a group in list order. The order of Links is therefore the order of the menu.
        _navGroups = Menu().GroupBy(l => l.Group).ToList();

        // Must be assigned before RightActions runs, because RightActions adds this item to the
        // user menu; calling it earlier would find the readonly field still unset.
        _syncMenuItem = new MenuItem
        {
            Header = syncBadge,
            IsEnabled = false,
            Style = StyleOf("nav.ItemBox"),
            Visibility = Visibility.Collapsed
        };

        // Program title near the edge, then the actions, then the menu bar filling the rest.
        var programNameText = new TextBlock
        {
            Text = I18n.S.AppTitle,
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 27,
            Foreground = Brushes.White,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(20, 0, 10, 3)
        };
        // LastChildFill gives the last child added, the menu bar border, whatever width is left
        // between the title on the left and the actions on the right. The add order below
        // therefore matters.
        var topBar = new DockPanel
        {
            Background = B(Tone.Accent),
            Height = 56,
            LastChildFill = true
        };
        DockPanel.SetDock(programNameText, Dock.Left);
        topBar.Children.Add(programNameText);
        var actions = RightActions();
        DockPanel.SetDock(actions, Dock.Right);
        topBar.Children.Add(actions);

        // Inside a Border so its width decides how many menu headers fit.
        _menuBarBorder.Child = _menuBar;
        // Every resize re-runs the fit calculation, including the first layout pass.
        // RepopulateMenubar skips the rebuild when the number of fitting headers has not changed.
        _menuBarBorder.SizeChanged += (_, _) => RepopulateMenubar();
        topBar.Children.Add(_menuBarBorder);

        var mainRow = new DockPanel();
        // The banner sits under the top bar in the same docked header, so showing or clearing it
        // moves the tabs down or up.
        var header = new StackPanel { Children = { topBar, banner } };
        DockPanel.SetDock(header, Dock.Top);
        mainRow.Children.Add(header);
        // Added last, so the DockPanel's default LastChildFill gives the tab control all the space
        // below the header.
        mainRow.Children.Add(tabs);
        window.Content = mainRow;

        // SelectionChanged is a bubbling routed event, so selection changes in list boxes or combo
        // boxes inside a screen also reach this handler.
        tabs.SelectionChanged += (_, e) =>
        {
            // Only changes raised by the tab control itself re-sync the header highlight.
            if (e.OriginalSource == tabs)
                SyncHeaderGroupSelection();
        };
        // Runs before the first tab opens, so the license chip and banner are in place from the
        // start.
        RefreshBanner();
        // The dashboard opens under the Dashboard group, which is also the fallback group
        // SyncHeaderGroupSelection uses.
        Open(new DashboardScreen(), I18n.S.Dashboard);
        // PreviewKeyDown tunnels from the window down to the focused element, so shell shortcuts
        // see a key before any screen control can handle it.
        window.PreviewKeyDown += ToolClick;
        window.Closed += OnClose;

        // Remote sessions skip background jobs, the LAN server and the update check. exitProgram
        // and OnClose follow the same split: the LAN server is stopped only locally, and jobs is
        // disposed only if it exists.
        if (!S.IsRemote)
        {
            jobs = new BackgroundJobs();
            // Both handlers only call RefreshStatus.
            jobs.SyncFinished += OnSyncFinished;
            jobs.NoticesRaised += OnNoticesRaised;
            // Start is called after both events are subscribed, so a notification raised right
            // away still reaches the handlers.
            jobs.Start();
            Ui.Run(StartLanServer);
            // Not awaited. The constructor returns while the check runs, and the update offer
            // appears in the banner later if one is found.
            CheckForUpdates();
        }
        // Runs in both remote and local sessions, so the bell count is filled even without
        // background jobs. The sync part is skipped inside RebuildStatusWidgets for remote
        // sessions.
        RefreshStatus();
    }

    /// Sign out: close this window; the Closed handler shows the login window again.
    private void exitProgram()
    {
        // Must be set before Window.Close, because Close raises Closed during the call and OnClose
        // reads this flag to choose Show over Shutdown.
        alreadyClosing = true;
        if (!S.IsRemote)
        {
            // Stopped only when not remote, matching the constructor, which starts the LAN server
            // only in that case.
            LanServer.Stop();
        }

        Window.Close();
    }

    /// Starts the LAN server when the module is on and the local setting enables it.
    private static async Task StartLanServer()
    {
        // The server starts only if S.Has reports the Lan module and the local LanEnabled value
        // equals "1". A LanPort value that does not parse as an int, such as text or a blank
        // value, falls back to LanServer.DefaultPort.
        if (S.Has(ModuleCodes.Lan) && await Host.LocalValue(SettingKeys.LanEnabled, I18n.S.Blank) == "1")
            await LanServer.Start(int.TryParse(await Host.LocalValue(SettingKeys.LanPort, I18n.S.Blank), out var port) ? port : LanServer.DefaultPort);
    }

    /// Redraw the bell and the sync badge on the UI thread.
    public async Task RefreshStatus() => await Ui.Run(RebuildStatusWidgets);

    // --- Bell badge + sync badge. ---
    private async Task RebuildStatusWidgets()
    {
        // Only unread notifications are requested. notifications.Count drives both the badge
        // number and the tooltip.
        var notifications = await S.Send(new ListNotifications(OnlyUnread: true, 100));

        bell.Content = Bell(notifications.Count);
        // With zero unread, the tooltip is the plain Notifications label. Otherwise the formatted
        // count sits between the two label parts.
        bell.ToolTip = notifications.Count > 0 ? Fmt.T(I18n.S.NotificationsCount + Fmt.N(notifications.Count) + I18n.S.NotificationsCountClose) : I18n.S.Notifications;

        // --- Sync badge — module enabled and the operation granted, local companies only ---
        if (S.IsRemote || !S.Has(ModuleCodes.Sync) || !S.Can(Operations.SyncView))
            return;

        // Reached only after the guard above, so remote sessions and users without the module or
        // SyncView never send GetSyncStatus.
        var syncRow = await S.Send(new GetSyncStatus());
        // There are three outcomes. Enabled with a non-empty LastError shows the failure label.
        // Enabled without an error shows the last sync time, plus a pending part only when
        // PendingChanges is above zero (3 pending adds the prefix, 3 and the suffix). Disabled
        // uses I18n.S.Blank.
        syncBadge.Text = Fmt.T(syncRow.Enabled
            ? syncRow.LastError is { Length: > 0 }
                ? I18n.S.SyncFailedLabel
                : I18n.S.SyncLastSync + Fmt.Time(syncRow.LastSyncUtc) + (syncRow.PendingChanges > 0 ? I18n.S.SyncPendingPrefix + Fmt.N(syncRow.PendingChanges) + I18n.S.SyncPendingToSend : I18n.S.Blank)
            : I18n.S.Blank);
        // The menu line is visible only when the formatted text has at least one character, so an
        // empty status hides the item instead of leaving a blank entry.
        _syncMenuItem.Visibility = syncBadge.Text.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Draws the bell icon in a Grid and overlays a rounded badge only for a positive count. A
    /// count of zero returns the bare icon.
    /// </summary>
    private static UIElement Bell(int count)
    {
        var icon = new Grid { Children = { Icon(AppIcon.Bell, B(Tone.Icon), 18) } };
        if (count > 0)
        {
            // The negative left and top margins pull the badge over the icon's top-left corner
            // instead of reserving space beside it. Counts above 99 are capped by Math.Min, so 150
            // unread shows 99.
            icon.Children.Add(new Border
            {
                Background = B(Tone.Alert),
                CornerRadius = new CornerRadius(8),
                MinWidth = 16,
                Height = 16,
                Padding = new Thickness(4, 0, 4, 0),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(-9, -8, 0, 0),
                Child = new TextBlock
                {
                    Text = PersianText.Number(Math.Min(count, 99)),
                    FontSize = 10.5,
                    FontWeight = FontWeights.Bold,
                    Foreground = B(Tone.OnAccent),
                    HorizontalAlignment = HorizontalAlignment.Center
                }
            });
        }
        return icon;
    }

    /// Trial/renewal chip in the top bar and the license banner under it.
    public void RefreshBanner()
    {
        // Trial status only counts in local sessions; a remote session is never treated as a trial
        // here.
        var trial = S.License.Status == LicenseStatus.Trial && !S.IsRemote;
        // A reminder is looked up only when there is no local trial and the session is local. In
        // remote mode reminder is therefore always null, so no chip and no trial or reminder
        // banner appear.
        var reminder = trial || S.IsRemote ? null : LicenseReminder.For(S.License, S.Today);

        Button? chip;
        // A trial takes precedence over any reminder. The trial chip shows the days left, and a
        // missing TrialDaysLeft becomes 0 through GetValueOrDefault.
        if (trial)
            chip = Chip(AppIcon.Key, I18n.S.TrialChipPrefix + Fmt.N(S.License.TrialDaysLeft.GetValueOrDefault()) + I18n.S.TrialChipSuffix, I18n.S.ActivateLicense, OpenLicense);
        else
            chip = reminder is null ? null : Chip(reminder.Renewal ? AppIcon.Key : AppIcon.Warning, reminder.Chip, reminder.Headline, OpenLicense).Also(b => b.Uid = "licenseChip");
        // Null clears the chip host when neither a trial nor a reminder applies.
        _chipHost.Content = chip;

        // A read-only license overrides everything below. Its banner shows even after a dismiss,
        // and remote sessions pass null in place of the activate button.
        if (S.License.IsReadOnly)
        {
            var readOnlyRow = H(10,
                IconText(AppIcon.Lock, S.License.StatusText + I18n.S.ReadOnlySuffix, B(Tone.Danger), 16),
                S.IsRemote ? null : Btn(I18n.S.ActivateLicense, OpenLicenseAsync, Tone.Primary));
            readOnlyRow.Margin = new Thickness(18, 8, 18, 4);
            banner.Content = new Border { Background = B(Tone.DangerSoft), Child = readOnlyRow };
            return;
        }

        // Parsed as (!trial && reminder is null) || bannerDismissed. Having nothing to show, or a
        // dismissed banner, clears the slot, which also removes an update offer CheckForUpdates
        // may have placed there.
        if (!trial && reminder is null || bannerDismissed)
        {
            banner.Content = null;
            return;
        }

        string headline, advice;
        // With no reminder, reaching this point means a local trial, so trial wording is used.
        // When TrialConfirmBy is set, it is converted to local time and shown as a date in the
        // advice; otherwise the generic trial advice is used.
        if (reminder is null)
        {
            headline = Fmt.T(I18n.S.TrialBannerPrefix + Fmt.N(S.License.TrialDaysLeft.GetValueOrDefault()) + I18n.S.TrialBannerSuffix);
            advice = S.License.TrialConfirmBy is { } confirmBy
                ? Fmt.T(I18n.S.TrialConfirmPrefix + Fmt.Date(DateOnly.FromDateTime(confirmBy.ToLocalTime())) + I18n.S.TrialConfirmSuffix)
                : I18n.S.TrialAdvice;
        }
        else
        {
            headline = reminder.Headline;
            advice = reminder.Advice;
        }

        var text = new TextBlock
        {
            Foreground = B(Tone.OnAccent),
            VerticalAlignment = VerticalAlignment.Center,
            TextWrapping = TextWrapping.Wrap,
            Uid = "licenseBannerText"
        };
        // The headline is bold, followed by the separator and the advice in normal weight, all in
        // one wrapping TextBlock.
        text.Inlines.Add(new Run(headline) { FontWeight = FontWeights.Bold });
        text.Inlines.Add(new Run(I18n.S.BannerSeparator + advice));

        var message = new DockPanel { VerticalAlignment = VerticalAlignment.Center };
        // A warning icon appears only for a reminder that is not a renewal; trial and renewal
        // cases both get the key icon.
        var icon = Icon(reminder is not null && !reminder.Renewal ? AppIcon.Warning : AppIcon.Key, B(Tone.OnAccent), 17)
            .Also(v => v.Margin = new Thickness(0, 0, 10, 0));
        DockPanel.SetDock(icon, Dock.Left);
        message.Children.Add(icon);
        message.Children.Add(text);

        // The content is replaced right after creation with an icon and label. The label reads
        // Activate for a trial and License for a reminder.
        var act = Btn(I18n.S.Blank, OpenLicenseAsync, Tone.Primary);
        act.Content = IconText(AppIcon.Activate, reminder is null ? I18n.S.Activate : I18n.S.License, Brushes.White, 15);
        act.Background = B(Tone.Accent);
        act.BorderBrush = B(Tone.Accent);
        act.MinHeight = 32;
        act.Padding = new Thickness(14, 2, 14, 2);
        act.Margin = new Thickness(14, 0, 14, 0);

        var dismiss = new Button
        {
            Content = Icon(AppIcon.Close, B(Tone.OnAccent), 16),
            Background = Brushes.Transparent,
            BorderThickness = new Thickness(0),
            MinHeight = 28,
            Width = 30,
            Padding = new Thickness(0),
            ToolTip = I18n.S.DismissBanner
        };
        // Dismissing only sets the flag and redraws. Because nothing resets the flag, the trial or
        // reminder banner stays hidden for the rest of this window's life.
        dismiss.Click += (_, _) =>
        {
            bannerDismissed = true;
            RefreshBanner();
        };

        var buttons = new StackPanel { Orientation = Orientation.Horizontal, Children = { act, dismiss } };
        var row = new DockPanel { Margin = new Thickness(18, 6, 18, 6) };
        // The buttons are docked right and added first, so the message, added last, fills the
        // remaining width and can wrap.
        DockPanel.SetDock(buttons, Dock.Right);
        row.Children.Add(buttons);
        row.Children.Add(message);
        banner.Content = new Border { Background = B(Tone.Alert), Child = row };
    }

    /// <summary>
    /// Shared by the license chip and the company chip. The tooltip goes through Fmt.T, the text is
    /// used as given, and a click just calls onClick.
    /// </summary>
    private static Button Chip(string icon, string text, string tip, Action onClick)
    {
        var chip = new Button
        {
            Style = StyleOf("nav.Chip.Button"),
            Content = IconText(icon, text, B(Tone.OnAccent), 14),
            ToolTip = Fmt.T(tip),
            Margin = new Thickness(0, 0, 8, 0),
            VerticalAlignment = VerticalAlignment.Center
        };
        chip.Click += (_, _) => onClick();
        return chip;
    }

    // Top-bar actions: license chip, company, quick open, notifications, user menu.
    private StackPanel RightActions()
    {
        // The company chip shows the guild code and company name, with the fiscal year in its
        // tooltip. A click opens Settings only when S.Can grants Operations.Settings; otherwise it
        // does nothing.
        var guild = Guilds.Current;
        var company = Chip(Guilds.Icon(guild.Key), guild.Code + I18n.S.CodeSeparator + S.Info.CompanyName,
            S.Info.CompanyName + I18n.S.CompanySeparator + guild.Title + I18n.S.Dash + S.Info.FiscalYearTitle,
            () =>
            {
                if (S.Can(Operations.Settings))
                    Open(new SettingsScreen(), I18n.S.SystemGroup);
            });
        company.Uid = "companyChip";
        // Relies on the shape IconText returned. Only a StackPanel with exactly two children and a
        // TextBlock second gets the name capped at 170 with an ellipsis; any other shape leaves it
        // untrimmed.
        if (company.Content is StackPanel { Children: { Count: 2 } parts } && parts[1] is TextBlock name)
        {
            name.MaxWidth = 170;
            name.TextTrimming = TextTrimming.CharacterEllipsis;
        }

        var search = new Button
        {
            Style = StyleOf("nav.Ghost.Button"),
            Content = Icon(AppIcon.Search, B(Tone.Icon), 17),
            ToolTip = I18n.S.QuickOpenTip,
            Padding = new Thickness(9, 4, 9, 4),
            Margin = new Thickness(0, 0, 8, 0),
            VerticalAlignment = VerticalAlignment.Center
        };
        search.Click += (_, _) => ShowQuickOpen(search);
        // Set when the actions are built, so the quick-open shortcut in ToolClick has an anchor
        // before the search button is ever clicked.
        quickOpenPopup.PlacementTarget = search;

        // User menu order: the fiscal year as a disabled line, a remote-mode line only when
        // S.IsRemote, the sync status line, then change password and sign out.
        var user = new MenuItem
        {
            Header = IconText(AppIcon.User, S.Session.DisplayName, null, 16),
            Style = StyleOf("nav.ItemBox")
        };
        user.Items.Add(new MenuItem
        {
            Header = Fmt.T(S.Info.FiscalYearTitle),
            IsEnabled = false,
            Style = StyleOf("nav.ItemBox")
        });
        if (S.IsRemote)
        {
            user.Items.Add(new MenuItem
            {
                Header = I18n.S.RemoteMode,
                IsEnabled = false,
                Style = StyleOf("nav.ItemBox")
            });
        }
        user.Items.Add(_syncMenuItem);
        var changePassword = new MenuItem { Header = I18n.S.ChangePassword, Style = StyleOf("nav.ItemBox") };
        changePassword.Click += async (_, _) => await ChangePassword();
        var signOut = new MenuItem { Header = I18n.S.SignOut, Style = StyleOf("nav.ItemBox") };
        // Sign-out goes through exitProgram, which flags the close so the login window comes back.
        signOut.Click += (_, _) => exitProgram();
        user.Items.Add(changePassword);
        user.Items.Add(signOut);
        _userMenu.Items.Add(user);

        bell.Margin = new Thickness(0, 0, 4, 0);
        bell.VerticalAlignment = VerticalAlignment.Center;

        var hCenterContent = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(6, 0, 10, 0) };
        // The order of this array is the on-screen order of the right-hand actions.
        foreach (var ctrl in new UIElement[] { _chipHost, company, search, bell, _userMenu })
            hCenterContent.Children.Add(ctrl);
        return hCenterContent;
    }

    /// <summary>
    /// Top-level headers, link entries and the disabled group captions inside More all share this
    /// one style.
    /// </summary>
    private static MenuItem NavHeader(string t) => new() { Header = Fmt.T(t), Style = StyleOf("nav.ItemBox") };

    private MenuItem NavEntry(NavLink l)
    {
        var item = NavHeader(l.Title);
        // Each click builds a fresh screen from the link's factory and passes the link's group, so
        // Open can highlight the right header. If a screen with the same key is already open, its
        // tab is selected instead.
        item.Click += (_, _) => Open(l.Open(), l.Group);
        return item;
    }

    /// <summary>
    /// Measures the header text in bold 13.5, right to left, using the culture named by
    /// FarsiLanguageCode, then adds a fixed 22 and 13. RepopulateMenubar compares sums of these
    /// widths with the bar width.
    /// </summary>
    private static double MeasureHeader(string text) =>
        new FormattedText(text, System.Globalization.CultureInfo.GetCultureInfo(I18n.S.FarsiLanguageCode),
            FlowDirection.RightToLeft, new Typeface(Ui.Font, FontStyles.Normal, FontWeights.Bold, FontStretches.Normal),
            13.5, Brushes.Black, 1.0).WidthIncludingTrailingWhitespace + 22 + 13;

    /// Fill the menu bar with as many group headers as fit; the rest go under "More".
    private void RepopulateMenubar()
    {
        var barWidth = _menuBarBorder.ActualWidth;
        if (barWidth <= 0)
            return; // Layout not ready; the next SizeChanged pass repopulates.

        // One measured width per group, in menu order.
        var widths = _navGroups.Select(group => MeasureHeader(group.Key)).ToList();
        var visible = _navGroups.Count;
        // If the total fits, every header is shown and no More header is built. A total exactly
        // equal to the bar width still counts as fitting.
        if (widths.Sum() > barWidth)
        {
            // On overflow, the More header's width is reserved first, then groups are taken from
            // the front while they still fit. For a 500-wide bar with More at 60 and widths 100,
            // 120, 90, 110, 130 (sum 550), the running total goes 160, 280, 370, 480; adding 130
            // would reach 610, so four headers show and the last group moves under More.
            var moreWidth = MeasureHeader(I18n.S.More);
            visible = 0;
            while (visible < _navGroups.Count && moreWidth + widths[visible] <= barWidth)
                moreWidth += widths[visible++];
        }

        if (visible == _visibleCount) return; // identical to what is already built

        _visibleCount = visible;
        // Both lists are cleared together, so _headerGroups never refers to headers that are no
        // longer in the bar.
        _menuBar.Items.Clear();
        _headerGroups.Clear();
        foreach (var group in _navGroups.Take(visible))
        {
            var header = NavHeader(group.Key);
            foreach (var link in group)
                header.Items.Add(NavEntry(link));
            _menuBar.Items.Add(header);
            // An ordinary header stands for exactly its own group key.
            _headerGroups.Add((header, new HashSet<string> { group.Key }));
        }
        if (visible < _navGroups.Count)
        {
            var rest = NavHeader(I18n.S.More);
            // Inside More, each hidden group gets a disabled caption followed by its links,
            // flattening all overflow groups into one drop-down.
            foreach (var group in _navGroups.Skip(visible))
            {
                rest.Items.Add(new MenuItem
                {
                    Header = Fmt.T(group.Key),
                    IsEnabled = false,
                    Style = StyleOf("nav.ItemBox")
                });
                foreach (var link in group)
                    rest.Items.Add(NavEntry(link));
            }
            _menuBar.Items.Add(rest);

            // More stands for every hidden group, so a tab from any of them highlights More.
            _headerGroups.Add((rest, _navGroups.Skip(visible).Select(g => g.Key).ToHashSet()));
        }
        // The headers were just recreated, so the selected tag has to be applied to the new items.
        SyncHeaderGroupSelection();
    }

    /// Mark the top-level menu the open tab's group lives under — either its own entry, or "More".
    private void SyncHeaderGroupSelection()
    {
        // Uses the group recorded for the selected tab's screen. It falls back to I18n.S.Dashboard
        // when nothing is selected, the content is not a Screen, or no group was recorded for its
        // key.
        var selected = tabs.SelectedItem is TabItem { Content: Screen screen } && _selectedHeaderByTabKey.TryGetValue(screen.Key, out var g) ? g : I18n.S.Dashboard;
        // Every header is rewritten on each call. Since each group key sits in only one header's
        // set, at most one header ends up tagged "selected".
        foreach (var (header, keys) in _headerGroups)
            header.Tag = keys.Contains(selected) ? "selected" : null;
    }

    /// Quick open: search every screen by title or group and open the pick.
    private void ShowQuickOpen(UIElement anchor)
    {
        // Searches the already filtered _navGroups, so quick open offers only the links the menu
        // shows.
        var links = _navGroups.SelectMany(g => g).ToList();
        var search = Input(I18n.S.Blank);
        search.MinWidth = 320;
        var results = new ListBox
        {
            MaxHeight = 360,
            DisplayMemberPath = "Label",
            BorderThickness = new Thickness(0), Background = Brushes.Transparent
        };
        // An empty query lists every link. Otherwise a link matches when its Title or Group
        // contains the trimmed, PersianText.Normalize-d query, using string.Contains, which
        // compares ordinally. The first result is preselected, or none when nothing matches.
        void Filter()
        {
            var q = PersianText.Normalize(search.Text.Trim());
            results.ItemsSource = links.Where(l => q.Length == 0 || l.Title.Contains(q) || l.Group.Contains(q)).Select(l => new Choice<NavLink>(Fmt.T(l.Title + I18n.S.Dash + l.Group), l)).ToList();
            results.SelectedIndex = results.Items.Count > 0 ? 0 : -1;
        }
        // Does nothing without a selection. Otherwise it closes the popup, then opens the link the
        // same way the menu does, passing the link's group.
        void Go()
        {
            if (results.SelectedItem is not Choice<NavLink> c)
                return;

            quickOpenPopup.IsOpen = false;
            Open(c.Value.Open(), c.Value.Group);
        }
        search.TextChanged += (_, _) => Filter();
        // Handled on the search box's own PreviewKeyDown, so arrow keys and Enter steer the list
        // while keyboard focus stays in the box.
        search.PreviewKeyDown += (_, e) =>
        {
            switch (e.Key)
            {
                case Key.Enter: Go(); e.Handled = true; break;
                // Down stops at the last item; with three results, index 2 stays 2.
                case Key.Down: results.SelectedIndex = Math.Min(results.SelectedIndex + 1, results.Items.Count - 1); results.ScrollIntoView(results.SelectedItem); e.Handled = true; break;
                // Up stops at the first item, index 0.
                case Key.Up: results.SelectedIndex = Math.Max(results.SelectedIndex - 1, 0); results.ScrollIntoView(results.SelectedItem); e.Handled = true; break;
                case Key.Escape: quickOpenPopup.IsOpen = false; e.Handled = true; break;
            }
        };
        // Releasing the mouse over the list opens the current selection, so a single click picks
        // an entry.
        results.MouseLeftButtonUp += (_, _) => Go();
        // Runs once before the popup opens, so the list is already filled for the empty query.
        Filter();

        // A new panel, text box and list are built on every call; only the popup itself is reused.
        var panel = new Border
        {
            Background = B(Tone.Bg), BorderBrush = B(Tone.BorderStrong), BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(4),
            Padding = new Thickness(10), Margin = new Thickness(8, 4, 8, 14), Effect = (Effect)Application.Current.FindResource("dropShadow"),
            Child = V(8, T(I18n.S.QuickOpen, 12.5, tone: Tone.Muted), search, results)
        };
        Rtl(panel);
        TextElement.SetFontFamily(panel, Ui.Font);
        // The anchor is updated on every call, and the shortcut later reopens the popup at this
        // same target.
        quickOpenPopup.PlacementTarget = anchor;
        quickOpenPopup.Child = panel;
        quickOpenPopup.IsOpen = true;
        // Focus goes to the search box so typing filters at once.
        search.Focus();
    }

    /// Looks for an update at the company's cloud address; offers it in the banner when one is found.
    private async Task CheckForUpdates()
    {
        // HTTP, cancellation or timeout, I/O and invalid-operation failures end the check quietly
        // through the exception filter; any other exception type is not caught.
        try
        {
            // Without a stored cloud address, or with one CloudAddress.IsSafe rejects, no update
            // source is contacted.
            var cloud = await Host.LocalValue(SettingKeys.CloudAddress, I18n.S.Blank);
            if (cloud is null || !CloudAddress.IsSafe(cloud))
                return;

            // Trailing slashes are trimmed so joining the address with UpdatesPath does not
            // produce a doubled slash.
            var manager = new UpdateManager(new SimpleWebSource(cloud.TrimEnd('/') + CloudAddress.UpdatesPath, null, 30));
            // When the app is not running from a Velopack installation, IsInstalled is false and
            // no update is checked.
            if (!manager.IsInstalled)
                return;

            // A null result means no newer release is available.
            var update = await manager.CheckForUpdatesAsync();
            if (update is null)
                return;

            // The button downloads the release first, then applies it and restarts the app.
            updateButton = Primary(I18n.S.InstallUpdate, async () =>
            {
                await manager.DownloadUpdatesAsync(update);
                manager.ApplyUpdatesAndRestart(update);
            });
            // Only an empty banner slot is filled, so a license banner keeps priority; a later
            // RefreshBanner can still replace or clear this offer.
            if (banner.Content is null)
            {
                banner.Content = new Border
                {
                    Background = B(Tone.AccentSoft),
                    Padding = new Thickness(12, 6, 12, 2),
                    Child = H(10, T(I18n.S.UpdateReady, 13.5, false, Tone.Normal), updateButton)
                };
            }
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or IOException or InvalidOperationException)
        {
        }
    }

    /// The menu, filtered to what this user, company and guild may see.
    public static IEnumerable<NavLink> Menu() => Links().Where(Shows);

    /// <summary>
    /// A link shows only when all four hold: it has no permission or S.Can grants it, it has no
    /// module or S.Has is true for it, it is not local-only or the session is local, and
    /// Guilds.Shows accepts it. The Sync link, for example, needs SyncView, the Sync module and a
    /// local session.
    /// </summary>
    private static bool Shows(NavLink l) =>
        (l.Permission is null || S.Can(l.Permission)) &&
        (l.Module is null || S.Has(l.Module)) &&
        (!l.LocalOnly || !S.IsRemote) &&
        Guilds.Shows(l);

    /// <summary>
    /// Opening without a group lets the new tab inherit the group of the currently selected tab.
    /// </summary>
    public void Open(Screen screen) => Open(screen, null);

    /// Open a screen as a tab (or switch to its open one).
    public void Open(Screen screen, string? group)
    {
        // Recorded before the existing-tab check, so reopening an open screen from another menu
        // moves its highlight. With a null group, the selected tab's recorded group is reused,
        // falling back to Dashboard; a screen opened from inside an Inventory tab therefore
        // highlights Inventory.
        _selectedHeaderByTabKey[screen.Key] = group ?? (tabs.SelectedItem is TabItem { Content: Screen s } && _selectedHeaderByTabKey.TryGetValue(s.Key, out var g) ? g : I18n.S.Dashboard);

        // When a tab with this key exists, the screen instance passed in is dropped; the existing
        // tab and its screen are kept and selected.
        if (byKey.TryGetValue(screen.Key, out var open))
        {
            tabs.SelectedItem = open;
            SyncHeaderGroupSelection();
            return;
        }

        // The title starts from the screen's Heading and is capped at 190 wide with an ellipsis.
        var title = new TextBlock { Text = Fmt.T(screen.Heading), VerticalAlignment = VerticalAlignment.Center, MaxWidth = 190, TextTrimming = TextTrimming.CharacterEllipsis };
        var close = new Button
        {
            Content = Icon(AppIcon.Close, B(Tone.Icon), 11), Padding = new Thickness(4), MinHeight = 0,
            BorderThickness = new Thickness(0), Background = Brushes.Transparent, Margin = new Thickness(0, 0, 8, 0),
            ToolTip = I18n.S.CloseTab, IsTabStop = false
        };
        var header = new StackPanel { Orientation = Orientation.Horizontal, Children = { title, close } };
        var item = new TabItem { Header = header, Content = screen };
        // The close button captures this key and item, so it always removes its own tab, whichever
        // tab is selected.
        close.Click += (_, _) => CloseTab(screen.Key, item);
        byKey[screen.Key] = item;
        tabs.Items.Add(item);
        tabs.SelectedItem = item;
        // Data loads after the tab is already shown and selected, and the title is set again
        // afterwards from Heading as it stands after Reload.
        Ui.Run(async () =>
        {
            await screen.Reload();
            title.Text = Fmt.T(screen.Heading);
        });
    }

    public void Retitle(Screen screen)
    {
        // Relies on the header built in Open: a StackPanel whose first child is the title
        // TextBlock. A screen without an open tab is ignored.
        if (byKey.TryGetValue(screen.Key, out var item) && item.Header is StackPanel h && h.Children[0] is TextBlock t)
            t.Text = Fmt.T(screen.Heading);
    }

    /// Remove a tab by its open key — shared by the close button and by the close shortcut.
    private void CloseTab(string key, TabItem item)
    {
        // The key is removed along with the tab, so a later Open with the same key builds a fresh
        // tab and screen.
        byKey.Remove(key);
        tabs.Items.Remove(item);
    }

    public void CloseCurrent(Screen screen)
    {
        // Does nothing when the screen's key has no open tab.
        if (byKey.TryGetValue(screen.Key, out var item))
            CloseTab(screen.Key, item);
    }

    /// <summary>Close this shell and go back to the login window — after a restore, so every screen reads the restored data.</summary>
    public void RestartAfterRestore()
    {
        // Takes the same path as sign-out, so the Closed handler shows the login window instead of
        // shutting down.
        exitProgram();
    }

    /// Shell shortcuts: close the tab in view, new sale invoice, quick open — wherever focus sits.
    private void ToolClick(object sender, KeyEventArgs e)
    {
        // The checks run in this order: close tab, new sale, quick open. Each matching branch
        // marks the key handled and returns, so one key press triggers at most one action.
        if (Shortcuts.Is(e, ShortcutScopes.Shell, ShortcutKeys.CloseTab, false) && tabs.SelectedItem is TabItem { Content: Screen current })
        {
            CloseCurrent(current);
            e.Handled = true;
            return;
        }

        // Without SalesCreate the new-sale shortcut is ignored and the key is left unhandled for
        // the focused control.
        if (Shortcuts.Is(e, ShortcutScopes.Shell, ShortcutKeys.NewSale, false) && S.Can(Operations.SalesCreate))
        {
            // Opened under the sales group, so the Sales header, or More if Sales overflowed, is
            // highlighted.
            Open(new InvoiceScreen(InvoiceKind.Sale, null, null), I18n.S.SalesGroup);
            e.Handled = true;
            return;
        }

        // Needs an anchor; RightActions sets one at build time, and ShowQuickOpen updates it on
        // every call.
        if (Shortcuts.Is(e, ShortcutScopes.Shell, ShortcutKeys.QuickOpen, false) && quickOpenPopup.PlacementTarget is { } anchor)
        {
            ShowQuickOpen(anchor);
            e.Handled = true;
        }
    }

    private static async Task ChangePassword()
    {
        // The dialog call itself is synchronous; the async signature only lets the Click handler
        // await this method.
        PasswordDialog.Show(false, I18n.S.Blank);
        await Task.CompletedTask;
    }

    /// Window closed: back to the login window on sign-out, otherwise the app ends.
    private void OnClose(object? sender, EventArgs e)
    {
        // Jobs are disposed on both paths, and the null-conditional call covers remote sessions
        // that never created them.
        jobs?.Dispose();
        // True only after exitProgram, so sign-out and RestartAfterRestore return to the login
        // window; any other close ends the application.
        if (alreadyClosing)
        {
            start.Show();
            return;
        }
        Application.Current.Shutdown();
    }

    /// Sync finished — redraw the badges.
    private void OnSyncFinished() => RefreshStatus();

    /// New notices raised — redraw the badges.
    private void OnNoticesRaised() => RefreshStatus();

    /// <summary>
    /// Opened under the system group, so the System header, or More if it overflowed, is
    /// highlighted.
    /// </summary>
    private void OpenLicense() => Open(new LicenseScreen(), I18n.S.SystemGroup);

    /// <summary>
    /// Task-returning wrapper for button helpers that take an async callback; it returns an already
    /// completed task right after opening the tab.
    /// </summary>
    private Task OpenLicenseAsync()
    {
        OpenLicense();
        return Task.CompletedTask;
    }
}
