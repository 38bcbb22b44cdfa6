/*
 * Builds the point-of-sale screen in code. On the left is a sheet with the search bar, a notice
 * bar, a peek panel, a quick-sell rail, a totals strip and a scrolling list of lines. On the right
 * is a column with the total card, a details card, the tendered-amount card, two payment tiles and
 * a grid of tool buttons. The constructor creates and nests these controls and wires search typing
 * through a 180 ms timer. It hooks the screen's key, mouse, size, visibility and load events, then
 * sets an initial size and calls Render. The controls are kept as readonly fields so other members
 * of this partial class can update them later, while the mutable fields hold the cart, matches,
 * selection, pay mode, devices and customer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Metadata;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Button = System.Windows.Controls.Button;
using Application = System.Windows.Application;
using TextBox    = System.Windows.Controls.TextBox;
using FontFamily = System.Windows.Media.FontFamily;
using Brushes    = System.Windows.Media.Brushes;

namespace Soldalin.Desktop;

public sealed partial class PosScreen : Screen
{
    public override string Heading => d.api.mzc();
    /// <summary>
    /// The box has no border, no padding and no minimum height because searchFrame supplies the
    /// visible border and the 56 px height. The box only has to fill the space it is given.
    /// </summary>
    private readonly TextBox searchBox = new TextBox
    {
        BorderThickness = new Thickness(0),
        Background      = Brushes.Transparent,
        FontSize        = 20,
        Padding         = new Thickness(0),
        MinHeight       = 0,
        VerticalContentAlignment = VerticalAlignment.Center,
        Uid = d.api.pmz(),
        ToolTip = d.api.pna()
    };
    private readonly TextBlock searchPlaceholder = Ui.T(d.api.pnb(), 20, false, Tone.Muted);
    /// <summary>
    /// searchRing always keeps a 4 px border around searchFrame and starts with a transparent
    /// brush. Giving it a visible brush later changes only its colour, not its size, so nothing
    /// around it moves.
    /// </summary>
    private readonly Border searchRing;
    private readonly Border searchFrame;
    private readonly Border searchBar;
    private readonly StackPanel peekPanel = new StackPanel();
    private readonly Border peekBorder;
    /// <summary>
    /// The notice bar starts collapsed, so it takes no space in the top stack until something makes
    /// it visible. Its 4 px left border is its only edge.
    /// </summary>
    private readonly Border noticeBar = new Border
    {
        Background      = Ui.B(d.api.mcz()),
        BorderBrush     = Ui.B(d.api.mcv()),
        BorderThickness = new Thickness(4, 0, 0, 0),
        Padding         = new Thickness(16, 10, 16, 10),
        Margin          = new Thickness(22, 0, 22, 10),
        Visibility      = Visibility.Collapsed,
        Uid = d.api.pnc()
    };
    private readonly Grid totalsStrip = new Grid();
    private readonly StackPanel linesPanel = new StackPanel();
    /// <summary>
    /// linesPlaceholder sits directly below linesPanel inside the same scrolled StackPanel, so it
    /// scrolls together with the lines.
    /// </summary>
    private readonly ContentControl linesPlaceholder = new ContentControl();
    private readonly ScrollViewer linesScroll;
    /// <summary>
    /// totalText is placed in a Viewbox that only shrinks. A long amount is scaled down to fit the
    /// card, but it never grows past 52 pt.
    /// </summary>
    private readonly TextBlock totalText = new TextBlock
    {
        FontFamily = Ui.Display,
        FontWeight = Ui.DisplayWeight,
        FontSize   = 52,
        Foreground = Ui.B(d.api.mdx()),
        Uid = d.api.pnd()
    };
    private readonly TextBlock totalCaption = new TextBlock { Foreground = Ui.B(d.api.nkq()), FontSize = 13 };
    private readonly Border totalCard;
    private readonly StackPanel detailsPanel = new StackPanel();
    private readonly Border detailsCard;
    private readonly Grid actionGrid = new Grid();
    private readonly Button firstActionButton;
    private readonly Button secondActionButton;
    private readonly Grid toolGrid = new Grid();
    private readonly Button topLeftButton;
    private readonly Button topMiddleButton;
    private readonly Button bottomMiddleButton;
    private readonly Button bottomLeftButton;
    private readonly System.Windows.Controls.Primitives.UniformGrid quickGrid = new System.Windows.Controls.Primitives.UniformGrid();
    private readonly Border quickRail;
    private readonly Border tenderCard;
    /// <summary>
    /// The flow direction is forced to left-to-right so the typed amount reads left to right even
    /// when the surrounding screen inherits right-to-left flow.
    /// </summary>
    private readonly TextBox tenderBox = new TextBox
    {
        FlowDirection = FlowDirection.LeftToRight,
        TextAlignment = TextAlignment.Center,
        FontSize      = 22,
        Height        = 44,
        VerticalContentAlignment = VerticalAlignment.Center,
        Uid = d.api.pne()
    };
    private readonly TextBlock tenderNote = new TextBlock
    {
        FontSize     = 11.5,
        Foreground   = Ui.B(d.api.mbv()),
        TextWrapping = TextWrapping.Wrap,
        Margin       = new Thickness(0, 6, 0, 0)
    };
    private readonly TextBlock tenderStatus = new TextBlock
    {
        FontSize          = 11.5,
        Foreground        = Ui.B(d.api.mbv()),
        VerticalAlignment = VerticalAlignment.Center
    };
    /// <summary>
    /// A MaxWidth of 150 with character ellipsis keeps a long button label from widening the tender
    /// button and squeezing the amount box.
    /// </summary>
    private readonly TextBlock tenderButtonText = new TextBlock
    {
        FontWeight   = FontWeights.Bold,
        TextTrimming = TextTrimming.CharacterEllipsis,
        MaxWidth     = 150
    };
    private readonly Button tenderButton;
    /// <summary>
    /// setup starts as an empty collection with false, so code that reads it before any real setup
    /// is loaded never sees null.
    /// </summary>
    private PosSetup setup = new([], false);
    private SaleItemInfo? pendingItem;
    private ScaleReader? scale;
    private PoleDisplay? poleDisplay;

    private readonly List<HeldSale> heldSales = [];
    private readonly ContentControl bottomContent = new ContentControl();

    private readonly Grid sideGrid = new Grid();
    private readonly Grid sheet;
    private readonly ColumnDefinition sideColumn = new ColumnDefinition { Width = new GridLength(420) };
    private readonly Border toast = new Border
    {
        Background = Ui.B(d.api.mdx()),
        Padding = new Thickness(18, 14, 18, 14),
        Opacity = 0,
        IsHitTestVisible = false,
        HorizontalAlignment = HorizontalAlignment.Right,
        VerticalAlignment = VerticalAlignment.Bottom,
        Margin = new Thickness(0, 0, 52, 40),
        RenderTransformOrigin = new Point(.5, .5),
        RenderTransform = new System.Windows.Media.RotateTransform(-1.5)
    };
    private readonly List<PosItemView> cart = [];
    /// <summary>
    /// In the constructor the timer's Tick is wired to OnSearchTimerTick. With this interval, the
    /// first tick arrives 180 ms after the timer is started.
    /// </summary>
    private readonly DispatcherTimer debounceTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(180) };
    private readonly CustomerDisplay customerDisplay = new CustomerDisplay();
    private List<PosItemMatch> matches = [];
    private string lastQuery = d.api.maq();
    private int payMode;
    /// <summary>
    /// Both row indexes use -1 to mean that no row is selected or marked.
    /// </summary>
    private int selectedIndex = -1;
    private int trippedRow = -1;
    private LookupOption? cashOption;
    private LookupOption? bankOption;
    private string cashLabel = d.api.maq();
    /// <summary>
    /// posDay starts with zero values until it is replaced.
    /// </summary>
    private PosDay posDay = new PosDay(0L, 0);
    /// <summary>
    /// Both ids start null.
    /// </summary>
    private Guid? registerId, customerId;
    private string customerName = d.api.pnf();
    private bool compact, shortScreen, busy;

    /// <summary>
    /// The readonly Border and Button fields that are not built in their initializers have to be
    /// assigned here. The screen's events are hooked only after Content is built, and the initial
    /// size is applied before the first Render.
    /// </summary>
    public PosScreen()
    {
        // Assigning a new empty Style stops any implicit TextBox style from resources applying to
        // the search box, so it keeps the bare look set above.
        searchBox.Style = new Style(typeof(TextBox));
        searchPlaceholder.IsHitTestVisible = false;
        searchBox.TextChanged += OnSearchTextChanged;
        searchBox.KeyDown += OnSearchKeyDown;
        debounceTimer.Tick += OnSearchTimerTick;

        // search bar
        var searchLayer = new Grid();
        // The placeholder is added before the box, so it is drawn underneath in the same cell. Its
        // IsHitTestVisible is false, which lets clicks pass through to the box.
        searchLayer.Children.Add(searchPlaceholder);
        searchLayer.Children.Add(searchBox);
        var scanIcon = Ui.Icon(d.api.muw(), Ui.B(d.api.mhq()), 26);
        scanIcon.Margin = new Thickness(0, 0, 12, 0);
        var searchHint = Ui.T(d.api.png(), 12, false, Tone.Muted);
        searchHint.Margin = new Thickness(12, 0, 0, 0);
        var searchRow = new DockPanel();
        DockPanel.SetDock(scanIcon, Dock.Left);
        DockPanel.SetDock(searchHint, Dock.Right);
        searchRow.Children.Add(scanIcon);
        searchRow.Children.Add(searchHint);
        // The last child of a DockPanel fills the remaining space, so the text area takes whatever
        // width the icon on the left and the hint on the right leave free.
        searchRow.Children.Add(searchLayer);
        searchFrame = new Border
        {
            Background        = Ui.B(d.api.meq()),
            BorderBrush       = Ui.B(d.api.mhq()),
            BorderThickness   = new Thickness(2),
            CornerRadius      = new CornerRadius(4),
            Padding           = new Thickness(16, 0, 16, 0),
            Height            = 56,
            Child             = searchRow
        };
        searchRing = new Border { BorderThickness = new Thickness(4), CornerRadius = new CornerRadius(7),
            BorderBrush = Brushes.Transparent, Child = searchFrame };
        searchBox.IsKeyboardFocusedChanged += OnSearchFocusChanged;
        searchBar = new Border
        {
            Padding         = new Thickness(22, 16, 22, 16),
            BorderBrush     = Ui.B(d.api.mcg()),
            BorderThickness = new Thickness(0, 0, 0, 1.5),
            Child           = searchRing
        };
        // The peek panel starts collapsed, like the notice bar and the quick rail, so the top
        // stack shows only the search bar at first.
        peekBorder = new Border
        {
            Background        = Ui.B(d.api.ong()),
            BorderBrush       = Ui.B(d.api.mhx()),
            BorderThickness   = new Thickness(0, 0, 0, 1),
            Child             = peekPanel,
            Visibility        = Visibility.Collapsed
        };
        // quick-sell button rail
        quickRail = new Border
        {
            Padding         = new Thickness(22, 10, 14, 10),
            BorderBrush     = Ui.B(d.api.nmc()),
            BorderThickness = new Thickness(0, 0, 0, 1),
            Child           = quickGrid,
            Visibility      = Visibility.Collapsed,
            Uid = d.api.pnh()
        };

        var strip = new Border
        {
            Background      = Ui.B(d.api.mda()),
            BorderBrush     = Ui.B(d.api.mcg()),
            BorderThickness = new Thickness(0, 0, 0, 1.5),
            Height          = 34,
            Child           = totalsStrip
        };
        // Horizontal scrolling is disabled so each line is measured to the sheet's width.
        // Focusable is false so clicking the list does not pull keyboard focus away from the
        // search box.
        linesScroll = new ScrollViewer { VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled, Focusable = false,
            Content = new StackPanel { Children = { linesPanel, linesPlaceholder } } };
        var linesArea = new DockPanel();
        DockPanel.SetDock(strip, Dock.Top);
        linesArea.Children.Add(strip);
        linesArea.Children.Add(linesScroll);
        var hints = new WrapPanel { VerticalAlignment = VerticalAlignment.Center };
        // The first hint joins two shortcut labels with a separator, so one hint covers a pair of
        // keys.
        hints.Children.Add(ShortcutHint($"{Shortcuts.Label(d.api.mze(), d.api.pjj())}{d.api.mbl()}{Shortcuts.Label(d.api.mze(), d.api.pjl())}", d.api.pni()));
        hints.Children.Add(ShortcutHint(Shortcuts.Label(d.api.mze(), d.api.mjo()), d.api.njc()));
        hints.Children.Add(ShortcutHint(d.api.mwf(), d.api.njx()));
        hints.Children.Add(ShortcutHint(Shortcuts.Label(d.api.mze(), d.api.pnj()), d.api.mez()));
        // The link button clears the sale, and its tooltip shows the matching key gesture.
        var moreButton = LinkButton(Ui.IconText(d.api.njb(), d.api.pnk(),
                    Ui.B(d.api.mcv()), 14), ClearSale);
        moreButton.ToolTip = Shortcuts.Gesture(d.api.mze(), d.api.pnl());
        var footerRow = new DockPanel();
        DockPanel.SetDock(moreButton, Dock.Right);
        footerRow.Children.Add(moreButton);
        footerRow.Children.Add(hints);
        var footer = new Border { Padding = new Thickness(22, 8, 22, 8), Child = footerRow };

        // The top stack holds, in order, the search bar, the notice bar, the peek panel and the
        // quick rail. The top and bottom stacks are docked first and linesArea is added last, so
        // the lines get all the height left between them.
        var top = Ui.V(0, searchBar, noticeBar, peekBorder, quickRail);
        var bottom = Ui.V(0, CustomerBar(), footer);
        var body = new DockPanel();
        DockPanel.SetDock(top, Dock.Top);
        DockPanel.SetDock(bottom, Dock.Bottom);
        body.Children.Add(top);
        body.Children.Add(bottom);
        body.Children.Add(linesArea);
        sheet = Screen.Sheet(body);

        // payment panel: total card, details, tendered amount, actions
        var totalHeader = new DockPanel();
        DockPanel.SetDock(totalCaption, Dock.Right);
        totalHeader.Children.Add(totalCaption);
        totalHeader.Children.Add(new TextBlock { Text = d.api.mql(), Foreground = Ui.B(d.api.nkq()),
            FontSize = 13 });
        // StretchDirection.DownOnly lets the total shrink to the card's width but never scales it
        // up.
        var totalBox = new Viewbox { StretchDirection = StretchDirection.DownOnly, HorizontalAlignment = HorizontalAlignment.Left,
            Child = totalText };
        var unitText = new TextBlock { Text = S.UnitName, Foreground = Ui.B(d.api.nkq()), FontSize = 13 };
        totalCard = new Border
        {
            Background = Ui.B(d.api.mim()),
            Padding    = new Thickness(18),
            Child      = Ui.V(2, totalHeader, totalBox, unitText),
            Effect     = (System.Windows.Media.Effects.Effect)global::System.Windows.Application.Current.FindResource(d.api.moh())
        };
        detailsCard = new Border
        {
            Background = Ui.B(d.api.mbx()),
            Padding    = new Thickness(18, 12, 18, 12),
            Child      = detailsPanel,
            Effect     = (System.Windows.Media.Effects.Effect)global::System.Windows.Application.Current.FindResource(d.api.moh())
        };
        tenderBox.KeyDown += OnEntryKeyDown;
        // The button is created with Search as its action, and its content is then replaced by an
        // icon plus tenderButtonText, so later code can change the label by setting that TextBlock
        // alone.
        tenderButton = Ui.Primary(d.api.maq(), Search);
        tenderButton.Content = new StackPanel
        {
            Orientation = System.Windows.Controls.Orientation.Horizontal,
            Children =
            {
                Ui.Icon(d.api.nld(), Brushes.White, 15).Also(v => v.Margin = new Thickness(0, 0, 10, 0)),
                tenderButtonText
            }
        };
        tenderButton.Height = 44;
        // The button is not focusable, so clicking it leaves keyboard focus in tenderBox.
        tenderButton.Focusable = false;
        tenderButton.Uid = d.api.pnm();
        var tenderHint = Ui.T(d.api.moe(), 13, false, Tone.Muted);
        tenderHint.Margin = new Thickness(8, 0, 10, 0);
        tenderHint.VerticalAlignment = VerticalAlignment.Center;
        // DockPanel places right-docked children from the outside in. The button ends up at the
        // far right, the hint sits to its left, and the amount box, added last, fills the rest.
        var tenderRow = new DockPanel();
        DockPanel.SetDock(tenderButton, Dock.Right);
        DockPanel.SetDock(tenderHint, Dock.Right);
        tenderRow.Children.Add(tenderButton);
        tenderRow.Children.Add(tenderHint);
        tenderRow.Children.Add(tenderBox);
        // The small button in the tender header opens ScaleSettings. tenderStatus is docked just
        // to its left with an 8 px gap.
        var dayButton = QtyButton(d.api.mhc(), d.api.pnn(), ScaleSettings);
        var tenderHeader = new DockPanel { Margin = new Thickness(0, 0, 0, 6) };
        DockPanel.SetDock(dayButton, Dock.Right);
        DockPanel.SetDock(tenderStatus, Dock.Right);
        tenderStatus.Margin = new Thickness(0, 0, 8, 0);
        tenderHeader.Children.Add(dayButton);
        tenderHeader.Children.Add(tenderStatus);
        tenderHeader.Children.Add(Ui.T(d.api.pno(), 13, true, Tone.Normal));
        tenderCard = new Border
        {
            Background = Ui.B(d.api.mbx()),
            Padding    = new Thickness(16, 10, 16, 10),
            Child      = Ui.V(0, tenderHeader, tenderRow, tenderNote),
            Visibility = Visibility.Collapsed,
            Uid = d.api.pnp(),
            Effect     = (System.Windows.Media.Effects.Effect)global::System.Windows.Application.Current.FindResource(d.api.moh())
        };
        firstActionButton = Tile(d.api.mhd(), d.api.mch(),
            Shortcuts.Label(d.api.mze(), d.api.pnq()), d.api.mdx(), d.api.mil(), PayCash);
        secondActionButton = Tile(d.api.nkl(), d.api.mci(),
            Shortcuts.Label(d.api.mze(), d.api.pnr()), d.api.mbx(), d.api.mcw(), PayCard);
        // Two equal star columns with a 12 px gap give the two payment tiles the same width. The
        // second tile goes in column 2.
        actionGrid.ColumnDefinitions.Add(new ColumnDefinition());
        actionGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12) });
        actionGrid.ColumnDefinitions.Add(new ColumnDefinition());
        Grid.SetColumn(secondActionButton, 2);
        actionGrid.Children.Add(firstActionButton);
        actionGrid.Children.Add(secondActionButton);

        topLeftButton = SailButton(d.api.mkq(), d.api.pns(), () => Task.CompletedTask);
        topMiddleButton = SailButton(d.api.nva(), d.api.pnt(), ToggleCustomerDisplay);
        var topRightButton = SailButton(d.api.mhc(), d.api.maq(), DeviceSettingsDialog);
        topRightButton.ToolTip = d.api.pnu();
        topRightButton.Uid = d.api.pnv();
        // The tool grid has two equal star columns with 10 px gaps and an auto-width last column,
        // so the settings button takes only the width it needs while the other buttons share the
        // rest.
        toolGrid.ColumnDefinitions.Add(new ColumnDefinition());
        toolGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10) });
        toolGrid.ColumnDefinitions.Add(new ColumnDefinition());
        toolGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10) });
        toolGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(topMiddleButton, 2);
        Grid.SetColumn(topRightButton, 4);
        toolGrid.Children.Add(topLeftButton);
        toolGrid.Children.Add(topMiddleButton);
        toolGrid.Children.Add(topRightButton);
        bottomMiddleButton = SailButton(d.api.npt(), d.api.pnw(), CloseShiftAsync);
        bottomMiddleButton.Uid = d.api.pnx();
        bottomLeftButton = SailButton(d.api.nrp(), d.api.pny(), Hold);
        bottomLeftButton.Uid = d.api.pnz();
        // Row 1 puts the Hold button under the first column and the close-shift button under the
        // second. The last column of row 1 is left empty.
        toolGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        toolGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        Grid.SetRow(bottomLeftButton, 1);
        Grid.SetRow(bottomMiddleButton, 1);
        Grid.SetColumn(bottomMiddleButton, 2);
        toolGrid.Children.Add(bottomLeftButton);
        toolGrid.Children.Add(bottomMiddleButton);

        // All seven side rows are auto-sized except row 5, which is set to star. Row 5 holds an
        // empty Border as a spacer between the tool grid and bottomContent.
        foreach (int row in Enumerable.Range(0, 7))
            sideGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        sideGrid.RowDefinitions[5].Height = new GridLength(1, GridUnitType.Star);
        var rows = new UIElement[] { totalCard, detailsCard, tenderCard, actionGrid, toolGrid,
            new Border(), bottomContent };
        // Each element's row equals its array index: 0 total, 1 details, 2 tender, 3 actions, 4
        // tools, 5 spacer, 6 bottom content.
        for (int i = 0; i < rows.Length; i++)
        {
            Grid.SetRow(rows[i], i);
            sideGrid.Children.Add(rows[i]);
        }
        // With Hidden, no scrollbar is drawn but the side column can still scroll when its content
        // is taller than the window.
        var sideScroll = new ScrollViewer { VerticalScrollBarVisibility = ScrollBarVisibility.Hidden,
            Focusable = false, Content = sideGrid };
        // The sheet takes the remaining width in column 0. Column 1 uses sideColumn, a field with
        // a starting width of 420, so other members can resize it.
        var layout = new Grid();
        layout.ColumnDefinitions.Add(new ColumnDefinition());
        layout.ColumnDefinitions.Add(sideColumn);
        layout.Children.Add(sheet);
        Grid.SetColumn(sideScroll, 1);
        layout.Children.Add(sideScroll);
        // The toast is added after the layout in the same cell, so it is drawn on top. Its zero
        // opacity and disabled hit testing keep it invisible and let clicks pass through to the
        // layout.
        Content = new Grid
        {
            Children = { layout, toast }
        };
        SizeChanged += ScreenSizeChanged;
        PreviewKeyDown += OnPreviewKeyDown;
        // The screen listens to the preview mouse-up event, so the handler runs when the button is
        // released, before child controls see it.
        PreviewMouseUp += OnScreenMouseDown;
        IsVisibleChanged += ScreenVisibleChanged;
        Loaded += ScreenLoaded;
        Unloaded += ScreenUnloaded;
        // A notice (a device that did not open) goes away when clicked.
        noticeBar.MouseLeftButtonDown += OnPanelMouseDown;
        // The layout is given a starting size of 1366 by 640 before any real SizeChanged has
        // fired, so the first Render works from a known size.
        ApplySize(new System.Windows.Size(1366, 640));
        Render();
    }

    private void FocusSearch()
    {
        // Focus is not moved when the screen is hidden, when the search box already has focus, or
        // when any TextBox, such as tenderBox, holds focus. It is also not moved while pendingItem
        // is set. For example, a click while the cashier is typing a tendered amount leaves the
        // cursor in tenderBox.
        if (!IsVisible || searchBox.IsKeyboardFocused || Keyboard.FocusedElement is TextBox || pendingItem != null) return;
        searchBox.Focus();
    }
}
