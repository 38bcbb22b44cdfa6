/*
 * Builds the start window in code: a left pane of action buttons for adding a company and a right
 * pane listing the companies that Host.Companies returns, each drawn as a card with a coloured
 * mark, an industry line, the last login and the sync state. The list state is the _companies
 * snapshot plus the _selected index. Reload rebuilds the snapshot, and Select redraws every card,
 * so any change of selection rebuilds the whole list. Opening a company calls Host.OpenCompany and
 * then shows a login card in an overlay; a successful sign-in stores the session on S, hides this
 * window and shows a ShellWindow. Each add-company flow returns a path, or null on cancel, and
 * funnels through OpenAsync.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using System.Windows.Threading;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.Domain;
using SessionInfo = Soldalin.App.SessionInfo;

namespace Soldalin.Desktop;

/// <summary>Opening screen: the list of companies and the ways to add one.</summary>
public sealed class StartScreen
{
    /// <summary>
    /// Six colours for the company mark. Card indexes into them with a hash of the path, so the
    /// same company keeps the same colour across reloads.
    /// </summary>
    private static readonly string[] Palette = [d.api.moy(), d.api.mxo(), d.api.mxp(), d.api.mxq(), d.api.mxr(), d.api.mxs()];

    private readonly StackPanel _list = new();
    private readonly ScrollViewer _scroll;
    /// <summary>
    /// Name of the selected company, shown beside the open button. Select resets it to the
    /// d.api.maq() text when the list is empty.
    /// </summary>
    private readonly TextBlock _selectedName = Ui.T(d.api.maq(), 13, false, Tone.Muted, false);
    private readonly Button _openButton;
    /// <summary>
    /// Full-window layer that holds the login card. OnKey and OnVisibleChanged read its Visibility
    /// to tell whether a login is in progress. Its background has alpha 153 of 255, about 60%
    /// opaque, so the screen behind stays faintly visible.
    /// </summary>
    private readonly Grid _overlay = new() { Visibility = Visibility.Collapsed, Background = new SolidColorBrush(Color.FromArgb(153, 0x06, 0x1E, 0x1B)) };
    /// <summary>
    /// Snapshot built by Reload, one entry per known company. Card is null when CompanyCards.Read
    /// gave nothing, and Card then draws fallback text. Positions here match the children of _list.
    /// </summary>
    private List<(CompanyEntry Entry, CompanyCard? Card)> _companies = [];
    /// <summary>
    /// Index into _companies of the highlighted company. Select sets it and uses it to index the
    /// list when the list is not empty.
    /// </summary>
    private int _selected;

    public Window Window { get; }

    public StartScreen()
    {
        // ── Detail pane ─────────────────────────────────────────────────────
        var title = new TextBlock
        {
            Text = d.api.mvj(),
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 64,
            Foreground = Brushes.White,
        };
        var tagline = new TextBlock
        {
            Text = d.api.mvk(),
            Foreground = Ui.B(d.api.mvl()),
            FontSize = 15,
            LineHeight = 28,
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 10, 0, 0),
        };

        // Each button runs its async handler through Ui.Btn. Only the first one passes true, which
        // gives it the primary style and colours.
        var actions = Ui.V(10,
            ActionButton(d.api.mvm(), d.api.mvn(), d.api.mvo(), true, NewCompanyAsync),
            ActionButton(d.api.mvp(), d.api.mvq(), d.api.mvr(), false, DemoAsync),
            ActionButton(d.api.mvs(), d.api.mvt(), d.api.mvu(), false, JoinAsync),
            ActionButton(d.api.mvv(), d.api.mvw(), d.api.mvx(), false, ConnectAsync),
            ActionButton(d.api.mvy(), d.api.mvz(), d.api.mwa(), false, OpenFileAsync));

        // Falls back to 1.0 when the assembly carries no version. Only Major and Minor go into the
        // text below.
        var version = typeof(StartScreen).Assembly.GetName().Version ?? new Version(1, 0);
        var copyright = new TextBlock
        {
            Text = Fmt.T($"{d.api.mwb()}{version.Major}{d.api.mwc()}{version.Minor}{d.api.mwd()}"),
            Foreground = Ui.B(d.api.mvl()),
            FontSize = 12,
            Margin = new Thickness(0, 14, 0, 0),
        };

        var left = Ui.V(0, title, tagline);
        var right = Ui.V(0, actions, copyright);

        // Title and tagline dock to the top and actions to the bottom. The empty Border added last
        // fills the gap between them, because DockPanel stretches its last child.
        var detail = new DockPanel { Margin = new Thickness(44, 48, 8, 40) };
        DockPanel.SetDock(left, Dock.Top);
        DockPanel.SetDock(right, Dock.Bottom);
        detail.Children.Add(left);
        detail.Children.Add(right);
        detail.Children.Add(new Border());

        // ── List pane ───────────────────────────────────────────────────────
        var heading = new TextBlock
        {
            Text = d.api.mwe(),
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 26,
            Foreground = Ui.B(d.api.mcw()),
            VerticalAlignment = VerticalAlignment.Center,
        };
        // Hint row showing the keys for moving through the list and for opening, matching the keys
        // OnKey handles.
        var keys = Lists.Keys([(d.api.mwf(), d.api.mwg()), (Shortcuts.ListOpen, d.api.mwh())]);
        var headerRow = new DockPanel();
        DockPanel.SetDock(keys, Dock.Right);
        headerRow.Children.Add(keys);
        headerRow.Children.Add(heading);

        // Assigned here rather than at the field because its content is built inline. Select turns
        // it on and off with the list.
        _openButton = new Button
        {
            Style = (Style)Application.Current.FindResource(d.api.mei()),
            Background = Ui.B(d.api.mdx()),
            BorderBrush = Ui.B(d.api.mdx()),
            MinHeight = 42,
            Padding = new Thickness(20, 0, 20, 0),
            Content = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Children =
                {
                    new TextBlock
                    {
                        Text = d.api.mwh(),
                        FontFamily = Ui.Display,
                        FontWeight = Ui.DisplayWeight,
                        FontSize = 18,
                        Foreground = Ui.B(d.api.mil()),
                        VerticalAlignment = VerticalAlignment.Center,
                    },
                    new TextBlock
                    {
                        Text = Shortcuts.ListOpen,
                        FontSize = 11,
                        FontWeight = FontWeights.Bold,
                        Foreground = Ui.B(d.api.mil()),
                        FlowDirection = FlowDirection.LeftToRight,
                        VerticalAlignment = VerticalAlignment.Center,
                        Margin = new Thickness(10, 0, 0, 0),
                    },
                },
            },
        };
        _openButton.Click += OnOpenClick;

        var openRow = new DockPanel();
        DockPanel.SetDock(_openButton, Dock.Right);
        openRow.Children.Add(_openButton);
        openRow.Children.Add(_selectedName);

        // Scroll host for _list. Select calls BringIntoView on the selected card to move this
        // viewer.
        _scroll = new ScrollViewer
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            Padding = new Thickness(16, 10, 16, 10),
            Content = _list,
        };

        var header = new Border
        {
            Padding = new Thickness(26, 20, 26, 18),
            BorderBrush = Ui.B(d.api.mcg()),
            BorderThickness = new Thickness(0, 0, 0, 1.5),
            Child = headerRow,
        };
        var footer = Ui.V(0,
            Lists.Dashed(),
            new Border
            {
                Padding = new Thickness(26, 14, 26, 14),
                Child = openRow,
            });

        var list = new DockPanel();
        DockPanel.SetDock(header, Dock.Top);
        DockPanel.SetDock(footer, Dock.Bottom);
        list.Children.Add(header);
        list.Children.Add(footer);
        // Added last so the scroll area fills the space between the docked header and footer.
        list.Children.Add(_scroll);

        var sheet = Screen.Sheet(list);
        sheet.Margin = new Thickness(8, 36, 44, 36);

        // ── Shell ───────────────────────────────────────────────────────────
        var grid = new Grid { ColumnDefinitions = { new() { Width = new GridLength(380) }, new() } };
        grid.Children.Add(detail);
        Grid.SetColumn(sheet, 1);
        grid.Children.Add(sheet);

        // The main grid and _overlay share one cell of the root Grid. The overlay is added second,
        // so it draws on top and catches input while visible.
        Window = Ui.Win(d.api.mvj(), new Grid { Background = Ui.B(d.api.mem()) }.Also(g => { g.Children.Add(grid); g.Children.Add(_overlay); }), 1180, 720);
        Window.Background = Ui.B(d.api.mem());
        Window.MinWidth = 960;
        Window.MinHeight = 600;
        // Lets code that only holds the Window reach this StartScreen instance.
        Window.Tag = this;
        // PreviewKeyDown tunnels, so list keys are seen before the focused control can consume
        // them.
        Window.PreviewKeyDown += OnPreviewKeyDown;
        Window.IsVisibleChanged += OnVisibleChanged;

        // With a null path, Reload finds index -1, and Select gets Math.Max(0, -1) = 0, the first
        // company.
        Reload(null);
    }

    /// <summary>
    /// While the login overlay shows, only Escape is handled, closing it. Every other key returns
    /// unhandled so it reaches the login fields. Otherwise Up and Down move the selection one step,
    /// and the open shortcut opens the selected company.
    /// </summary>
    private async Task OnKey(KeyEventArgs e)
    {
        if (_overlay.Visibility == Visibility.Visible)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                CloseLogin();
            }
            return;
        }

        switch (e.Key)
        {
            case Key.Up:
                e.Handled = true;
                // Clamped at the top: with _selected at 0, Up stays at 0.
                Select(Math.Max(_selected - 1, 0));
            break;
            case Key.Down:
                e.Handled = true;
                // Clamped at the bottom: with three companies and _selected at 2, Down gives
                // Math.Min(3, 2) = 2.
                Select(Math.Min(_selected + 1, _companies.Count - 1));
            break;
            default:
                // The open shortcut works only when at least one company is listed. e.Handled is
                // set before the await, so routing sees it as handled.
                if (_companies.Count > 0 && Shortcuts.Is(e, d.api.mdm(), d.api.mdn(), false))
                {
                    e.Handled = true;
                    await OpenSelectedAsync();
                }
            break;
        }
    }

    /// <summary>Re-scans the known paths.</summary>
    private void Reload(string? path = null)
    {
        // Rereads the company list and each company's card on every call, so the cards reflect
        // current data.
        _companies = [.. Host.Companies().Select(e => (e, CompanyCards.Read(e.Path)))];
        // The path is matched case-insensitively. A null or unmatched path gives -1, and the
        // Math.Max below turns that into 0.
        var index = path is null ? -1 : _companies.FindIndex(c =>
            string.Equals(c.Entry.Path, path, StringComparison.OrdinalIgnoreCase));

        Select(Math.Max(0, index));
    }

    /// <summary>
    /// Sets the selection and rebuilds every card, because each card's highlight is fixed when it
    /// is built from _selected. A selection change therefore costs a full redraw of the list.
    /// </summary>
    private void Select(int index)
    {
        _selected = index;
        _list.Children.Clear();

        // Empty state: a centred icon and two lines of text in place of cards. The open button is
        // disabled, so nothing can be opened.
        if (_companies.Count == 0)
        {
            _list.Children.Add(new StackPanel { Margin = new Thickness(0, 70, 0, 0), HorizontalAlignment = HorizontalAlignment.Center }.Also(s =>
            {
                s.Children.Add(Ui.Icon(d.api.mvm(), Ui.B(d.api.mhq()), 40).Also(i => i.HorizontalAlignment = HorizontalAlignment.Center));
                s.Children.Add(Ui.T(d.api.mwi(), 16, true, Tone.Normal, false).Also(t =>
                {
                    t.HorizontalAlignment = HorizontalAlignment.Center;
                    t.Margin = new Thickness(0, 12, 0, 4);
                }));
                s.Children.Add(Ui.T(d.api.mwj(), 13, false, Tone.Muted, false).Also(t => t.HorizontalAlignment = HorizontalAlignment.Center));
            }));

            _selectedName.Text = d.api.maq();
            _openButton.IsEnabled = false;
            return;
        }

        // Card(i) is added in order, so child i of _list belongs to company i. The BringIntoView
        // lookup below relies on this.
        for (var i = 0; i < _companies.Count; i++)
        {
            _list.Children.Add(Card(i));
        }

        // Needs _selected inside the list. Callers pass clamped values or indices taken from the
        // list.
        _selectedName.Text = Fmt.T(_companies[_selected].Entry.Name);
        _openButton.IsEnabled = true;
        if (_list.Children[_selected] is FrameworkElement card)
        {
            card.BringIntoView();
        }
    }

    private UIElement Card(int index)
    {
        // card may be null when no card data was read for this entry.
        var (entry, card) = _companies[index];
        var name = Fmt.T(entry.Name);

        // Math.Abs cannot overflow here because Hash never returns int.MinValue. The mark shows
        // the first character of the name, or the d.api.mwk() text when the name is empty.
        var mark = new Border
        {
            Width = 44,
            Height = 44,
            CornerRadius = new CornerRadius(4),
            Background = (Brush)new BrushConverter().ConvertFrom(Palette[Math.Abs(Hash(entry.Path)) % Palette.Length])!,
            Child = new TextBlock
            {
                Text = name.Length > 0 ? name.Substring(0, 1) : d.api.mwk(),
                FontFamily = Ui.Display,
                FontWeight = Ui.DisplayWeight,
                FontSize = 22,
                Foreground = Brushes.White,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
            },
        };

        // The secondary line joins the industry, the fiscal year and the currency unit with the
        // d.api.mij() separator. Parts with zero length are dropped by the Where, so no doubled
        // separators appear. The year is formatted with the invariant culture and then passed
        // through PersianText.Digits.
        string industry;
        if (card is not null)
        {
            industry = string.Join(
                d.api.mij(),
                new[]
                {
                    card.Industry,
                    card.FiscalYear is { } year
                        ? d.api.mwl() + PersianText.Digits(year.ToString(CultureInfo.InvariantCulture))
                        : d.api.maq(),
                    card.Unit == CurrencyUnit.Toman
                        ? d.api.mwn() : d.api.mwm(),
                }.Where(s => s.Length > 0));
        }
        else
        {
            // Used when no card data exists for the entry.
            industry = d.api.mwo();
        }

        var info = Ui.V(2,
            Ui.T(name, 15, true, Tone.Normal, false),
            Ui.T(industry, 12, false, Tone.Muted, false));
        info.Margin = new Thickness(14, 0, 14, 0);

        // The UTC login time is converted to local time before its date is taken, so a login near
        // midnight UTC shows under the local day.
        var lastLogin = card?.LastLoginUtc is { } ll
            ? d.api.mwq() + Fmt.Date(DateOnly.FromDateTime(ll.ToLocalTime()))
            : d.api.mwp();
        var login = Ui.T(lastLogin, 12, false, Tone.Muted, false);

        // A null card makes card?.Sync null, and null falls to the default arm, as does any state
        // other than Synced and LocalOnly. Synced shows the local last-sync time when one is
        // known. LocalOnly shows the count of pending items through Fmt.N.
        var (icon, status, tint) = card?.Sync switch
        {
            SyncState.Synced =>
            (d.api.mwr(), card.LastSyncUtc is { } s
                ? d.api.mwt() + s.ToLocalTime().ToString(d.api.mcq())
                : d.api.mws(), d.api.mct()),

            SyncState.LocalOnly =>
            (d.api.mwu(), d.api.mwv() + Fmt.N(card.Pending)
            + d.api.mww()
            , d.api.mcu()),

            _ => (d.api.mwx(), d.api.mwy(), d.api.mbv()),
        };

        var syncLine = Ui.IconText(icon, status, Ui.B(tint), 12);
        ((TextBlock)syncLine.Children[1]).FontSize = 11.5;
        var meta = new StackPanel { VerticalAlignment = VerticalAlignment.Center }.Also(s =>
        {
            s.Children.Add(login); s.Children.Add(syncLine);
            login.HorizontalAlignment = syncLine.HorizontalAlignment = HorizontalAlignment.Left;
        });

        // Three columns: the mark and the meta column size to content, and the middle column with
        // the name stretches.
        var grid = new Grid
        {
            ColumnDefinitions =
            {
                new() { Width = GridLength.Auto },
                new(),
                new() { Width = GridLength.Auto },
            }
        };
        Grid.SetColumn(info, 1);
        Grid.SetColumn(meta, 2);
        grid.Children.Add(mark);
        grid.Children.Add(info);
        grid.Children.Add(meta);

        // The selected card gets a filled background and a 4-unit border on its first side; other
        // cards are transparent with no border.
        var selected = index == _selected;
        var cell = new Border
        {
            Padding = new Thickness(12, 14, 12, 14),
            Background = selected ? Ui.B(d.api.mda()) : Brushes.Transparent,
            Cursor = Cursors.Hand,
            BorderBrush = Ui.B(d.api.mdx()),
            BorderThickness = new Thickness(selected ? 4 : 0, 0, 0, 0),
            Child = grid,
            ToolTip = entry.Path,
            Uid = d.api.mwz(),
        };
        // A single click on a different card reselects it. A click on the card already selected
        // does nothing. A double-click opens the selected company through Ui.Run, which also wraps
        // OnOpenClick.
        cell.MouseLeftButtonDown += async (_, e) =>
        {
            if (e.ClickCount == 2)
            {
                await Ui.Run(OpenSelectedAsync, null);
            }
            else if (_selected != index)
            {
                Select(index);
            }
        };

        // Each card is wrapped with a dashed separator below it, and this wrapper is what becomes
        // the child of _list.
        return Ui.V(0, cell, Lists.Dashed());
    }

    /// <summary>
    /// String hash seeded with 17 and multiplied by 31 per character, wrapping on overflow. The
    /// text is lowercased first, so paths that differ only in case get the same colour, consistent
    /// with the case-insensitive match in Reload. Example: "a" gives 17 × 31 + 97 = 624.
    /// </summary>
    private static int Hash(string text)
    {
        var hash = 17;
        foreach (var ch in text.ToLowerInvariant())
            hash = unchecked((hash * 31) + ch);
        // int.MinValue is mapped to 0 because Math.Abs(int.MinValue) throws OverflowException.
        return hash != int.MinValue ? hash : 0;
    }

    /// <summary>
    /// Reloads with the new path selected so that OpenSelectedAsync opens it. Every caller in this
    /// class calls Host.Remember for the path before this runs.
    /// </summary>
    private async Task OpenAsync(string path)
    {
        Reload(path);
        await OpenSelectedAsync();
    }

    /// <summary>
    /// Throws a DomainException when there is nothing to open; the callers run it through Ui.Run.
    /// It opens the company with Host.OpenCompany before showing the login, and the local
    /// dispatcher from Host.Services handles that login.
    /// </summary>
    private async Task OpenSelectedAsync()
    {
        if (_companies.Count == 0)
        {
            throw new DomainException(d.api.pxr(), d.api.mbk());
        }

        var entry = _companies[_selected].Entry;
        await Host.OpenCompany(entry.Path);
        // The sample flag is true when the entry name equals d.api.pwq(), the same name
        // CreateDemoAsync gives the demo company.
        ShowLogin(Host.Services.GetRequiredService<LocalDispatcher>(), null, Fmt.T(entry.Name), entry.Name == d.api.pwq());
    }

    /// <summary>
    /// Puts a login card into _overlay. When remote is null, the login runs through the local
    /// dispatcher and the session is also stored on DesktopSession; otherwise it is sent through
    /// remote. bus is what gets stored on S.Bus. ConnectAsync passes its RemoteDispatcher as both
    /// arguments.
    /// </summary>
    public void ShowLogin(IDispatcher bus, RemoteDispatcher? remote, string company, bool sample)
    {
        // For the sample company the user box is prefilled with d.api.mxa(), the same default that
        // AskNewCompany offers.
        var user = new TextBox
        {
            Text = sample ? d.api.mxa() : d.api.maq(),
            FlowDirection = FlowDirection.LeftToRight,
            TextAlignment = TextAlignment.Right,
            Uid = d.api.mxb(),
        };
        var password = new PasswordBox { FlowDirection = FlowDirection.LeftToRight, MinHeight = 38, Uid = d.api.mxc() };
        var error = new StackPanel { Orientation = Orientation.Horizontal, Visibility = Visibility.Collapsed, Margin = new Thickness(0, 4, 0, 0) };
        var caps = Ui.T(d.api.mxd(), 12, false, Tone.Warn, false);
        caps.Visibility = Visibility.Collapsed;
        caps.FlowDirection = FlowDirection.RightToLeft;
        var loginLabel = new TextBlock
        {
            Text = d.api.mxe(),
            Foreground = Brushes.White,
            FontWeight = FontWeights.Bold,
            VerticalAlignment = VerticalAlignment.Center,
        };
        var loginButton = new Button
        {
            Style = (Style)Application.Current.FindResource(d.api.mdb()),
            MinHeight = 42,
            HorizontalContentAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 6, 0, 0),
            Uid = d.api.mxf(),
            Content = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Children =
                {
                    Ui.Icon(d.api.mxg(), Brushes.White, 16).Also(i => i.Margin = new Thickness(0, 0, 8, 0)),
                    loginLabel,
                },
            },
        };

        // The button and Enter in the password box both run the same SignIn.
        loginButton.Click += async (_, _) => await SignIn();
        password.KeyDown += async (_, e) =>
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                await SignIn();
            }
        };
        // Enter in the user box only moves focus to the password box; it does not sign in.
        user.KeyDown += (_, e) =>
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                password.Focus();
            }
        };
        // Once an error is showing, the first edit of the password hides the error and clears the
        // Tag that ShowError set.
        password.PasswordChanged += (_, _) =>
        {
            if (error.Visibility != Visibility.Visible)
            {
                return;
            }
            error.Visibility = Visibility.Collapsed;
            password.Tag = null;
        };
        password.KeyUp += (_, _) => UpdateCaps();
        password.GotKeyboardFocus += (_, _) => UpdateCaps();

        // Not focusable, so clicking it does not take focus from the login fields.
        var back = new Button
        {
            Content = Ui.Icon(d.api.mkv(), Ui.B(d.api.mcg()), 18),
            Background = Brushes.Transparent,
            BorderThickness = new Thickness(0),
            MinHeight = 30,
            Width = 34,
            Padding = new Thickness(0),
            ToolTip = d.api.mxh(),
            Focusable = false,
        };
        back.Click += (_, _) => CloseLogin();

        var title = new DockPanel();
        DockPanel.SetDock(back, Dock.Right);
        title.Children.Add(back);
        title.Children.Add(new TextBlock
        {
            Text = d.api.mxe(),
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 24,
            Foreground = Ui.B(d.api.mcw()),
        });

        var card = new Border
        {
            Width = 400,
            Background = Ui.B(d.api.mbx()),
            Padding = new Thickness(26),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Effect = (Effect)Application.Current.FindResource(d.api.moh()),
            Child = Ui.V(10,
                title,
                Ui.T(company, 13, false, Tone.Muted, false),
                sample
                    ? new Border
                    {
                        Background = Ui.B(d.api.mxi()),
                        Padding = new Thickness(12, 8, 12, 8),
                        Child = Ui.T(d.api.mxj(), 12.5, false, Tone.Normal, true),
                    }
                    : null,
                Ui.Form(1, new (string, UIElement)[] { (d.api.mxk(), user) }),
                Ui.V(4, Ui.T(d.api.mxl(), 12.5, false, Tone.Muted, false), password, error, caps),
                loginButton,
                Ui.T(d.api.mxm(), 12, false, Tone.Muted, false).Also(t => t.HorizontalAlignment = HorizontalAlignment.Center)),
        };

        // The overlay is cleared first, so only one login card exists at a time.
        _overlay.Children.Clear();
        _overlay.Children.Add(card);
        _overlay.Visibility = Visibility.Visible;
        // Focus is deferred to Input priority so it runs after the overlay has become visible. A
        // prefilled user name sends focus straight to the password.
        Window.Dispatcher.InvokeAsync(() =>
        {
            if (user.Text.Length > 0)
            {
                password.Focus();
                return;
            }
            user.Focus();
        }, DispatcherPriority.Input);

        // Replaces any earlier error content, marks the password box through its Tag, and selects
        // the whole password so that typing again overwrites it.
        void ShowError(string message)
        {
            error.Children.Clear();
            error.Children.Add(Ui.Icon(d.api.nef(), Ui.B(d.api.mcv()), 13).Also(i => i.Margin = new Thickness(0, 0, 6, 0)));
            error.Children.Add(Ui.T(message, 12, false, Tone.Bad, true));
            error.Visibility = Visibility.Visible;
            password.Tag = d.api.pwh();
            password.Focus();
            password.SelectAll();
        }

        void UpdateCaps()
        {
            caps.Visibility = Keyboard.IsKeyToggled(Key.CapsLock) ? Visibility.Visible : Visibility.Collapsed;
        }

        // Converts digits in the user name with PersianText.LatinDigits and trims it. An empty
        // name only returns focus to the user box and sends no request. The button is disabled and
        // relabelled while the request runs, and the finally block restores both on every exit,
        // including the early return for a declined password change.
        async Task SignIn()
        {
            var name = PersianText.LatinDigits(user.Text).Trim();
            if (name.Length == 0)
            {
                user.Focus();
                return;
            }

            loginButton.IsEnabled = false;
            loginLabel.Text = d.api.rdo();
            try
            {
                SessionInfo session;
                if (remote is not null)
                {
                    session = await remote.Send<SessionInfo>(new Login(name, password.Password), default);
                }
                else
                {
                    // The local path also records the session on DesktopSession; the remote path
                    // does not.
                    session = await Host.Services.GetRequiredService<LocalDispatcher>().Execute<SessionInfo>(new Login(name, password.Password), null, default);
                    Host.Services.GetRequiredService<DesktopSession>().Current = session;
                }

                // Bus, session and remote flag are stored on S before the two S.Send calls that
                // fetch AppInfo and LicenseStatusView.
                S.Bus = bus;
                S.Session = session;
                S.IsRemote = remote is not null;
                S.Info = await S.Send<AppInfo>(new GetAppInfo());
                S.License = await S.Send<LicenseStatusView>(new GetLicenseStatus());

                // If the session requires a new password and the password dialog does not return
                // true, the password is cleared and the user stays on the login card.
                if (session.MustChangePassword && !PasswordDialog.Show(true, password.Password))
                {
                    password.Clear();
                    return;
                }

                // The shell is created before CloseLogin reloads the list and this window hides.
                var shell = new ShellWindow(Window);
                CloseLogin();
                Window.Hide();
                shell.Window.Show();
            }
            catch (DomainException ex)
            {
                ShowError(ex.Message);
            }
            catch (HttpRequestException)
            {
                // HttpRequestException and TaskCanceledException, which HttpClient also raises
                // when its Timeout runs out, each show a fixed message. Exception types not listed
                // in these catch blocks are not caught here.
                ShowError(d.api.rdp());
            }
            catch (TaskCanceledException)
            {
                ShowError(d.api.rdq());
            }
            finally
            {
                loginButton.IsEnabled = true;
                loginLabel.Text = d.api.mxe();
            }
        }
    }

    /// <summary>
    /// Hides and empties the overlay, then reloads with the current company still selected by path,
    /// so the cards are read again. An empty list reloads with null.
    /// </summary>
    private void CloseLogin()
    {
        _overlay.Visibility = Visibility.Collapsed;
        _overlay.Children.Clear();
        Reload(_companies.Count > 0 ? _companies[_selected].Entry.Path : null);
    }

    /// <summary>
    /// primary picks the icon colour, the text colours and the style key. Ui.Btn receives run, and
    /// its Content is replaced by the icon-and-text DockPanel.
    /// </summary>
    private static Button ActionButton(string icon, string title, string hint, bool primary, Func<Task> run)
    {
        var glyph = Ui.Icon(icon, Ui.B(primary ? d.api.mhq() : d.api.mdx()), 18);
        glyph.Margin = new Thickness(0, 0, 12, 0);
        var text = Ui.V(1,
            new TextBlock
            {
                Text = title,
                FontWeight = FontWeights.Bold,
                Foreground = primary ? Ui.B(d.api.mcg()) : Brushes.White,
            },
            new TextBlock
            {
                Text = Fmt.T(hint),
                FontSize = 12,
                Foreground = primary ? Ui.B(d.api.mbv()) : Ui.B(d.api.mvl()),
                TextWrapping = TextWrapping.Wrap,
            });

        var content = new DockPanel();
        DockPanel.SetDock(glyph, Dock.Left);
        content.Children.Add(glyph);
        content.Children.Add(text);

        var button = Ui.Btn(d.api.maq(), run, primary ? d.api.mei() : d.api.mxn());
        button.Content = content;
        button.HorizontalAlignment = HorizontalAlignment.Stretch;
        button.HorizontalContentAlignment = HorizontalAlignment.Stretch;
        button.Padding = new Thickness(14, 11, 14, 11);
        if (!primary)
        {
            button.FontWeight = FontWeights.Normal;
        }
        return button;
    }

    /// <summary>
    /// Shows the new-company form and returns the path that Create stored in result. It returns
    /// null if Create did not finish before Dialogs.Show returned.
    /// </summary>
    private static async Task<string?> AskNewCompany()
    {
        // Offers the previous, current and next Jalali year. Example: for 1403 the choices are
        // 1402, 1403 and 1404, each labelled with its first and last day, and 1403 is preselected.
        var thisYear = Jalali.Parts(new SystemClock().Today).Item1;
        IndustryTemplate template;

        var name = Ui.Input(d.api.maq(), null).Also(t => t.Uid = d.api.pwf());
        var year = Ui.Combo<int>(
            new[] { thisYear - 1, thisYear, thisYear + 1 }.Select(y =>
                (Fmt.T(Fmt.Date(Jalali.FirstDayOfYear(y)) + d.api.msf() + Fmt.Date(Jalali.LastDayOfYear(y))), y)),
            thisYear);
        var taxId = Ui.Input(d.api.maq(), null).Also(t =>
        {
            t.FlowDirection = FlowDirection.LeftToRight;
            t.TextAlignment = TextAlignment.Right;
            t.Uid = d.api.pwg();
        });
        var unit = Ui.Combo<CurrencyUnit>(
            new[] { (d.api.mwm(), CurrencyUnit.Rial), (d.api.mwn(), CurrencyUnit.Toman) },
            CurrencyUnit.Rial);
        // VAT rate starts at 10 and sits beside a percent label in vatRow.
        var vatRate = new NumberBox(10m) { Uid = d.api.pxc() };
        var user = Ui.Input(d.api.mxa(), null).Also(t =>
        {
            t.FlowDirection = FlowDirection.LeftToRight;
            t.TextAlignment = TextAlignment.Right;
        });
        var password = new PasswordBox { Uid = d.api.pxd() };
        var confirm = new PasswordBox { Uid = d.api.pxe() };
        var withSamples = new CheckBox
        {
            Content = d.api.pxf(),
            IsChecked = true,
            VerticalAlignment = VerticalAlignment.Center,
            Uid = d.api.pxg(),
        };
        string? result = null;

        var vatRow = new DockPanel();
        var percent = new TextBlock
        {
            Text = d.api.mco(),
            Foreground = Ui.B(d.api.mbv()),
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(8, 0, 0, 0),
        };
        DockPanel.SetDock(percent, Dock.Right);
        vatRow.Children.Add(percent);
        vatRow.Children.Add(vatRate);

        var form = new StackPanel();
        form.Children.Add(Field(d.api.pxh(), name));
        form.Children.Add(Field(d.api.nbq(), year));
        form.Children.Add(Field(d.api.pxi(), taxId));
        form.Children.Add(Field(d.api.pxj(), unit));
        form.Children.Add(Field(d.api.pxk(), vatRow));
        form.Children.Add(new Border { Height = 1, Background = Ui.B(d.api.mhx()), Margin = new Thickness(0, 2, 0, 12) });
        form.Children.Add(Field(d.api.pxl(), user));
        form.Children.Add(Pair(Field(d.api.nod(), password), Field(d.api.pxm(), confirm)));

        // Starting template looked up by the key d.api.mzj(). It is applied by the Pick call below
        // once all tiles exist.
        template = Industries.Find(d.api.mzj());
        var tiles = new UniformGrid { Columns = 4, VerticalAlignment = VerticalAlignment.Top };
        var tileList = new List<(IndustryTemplate Template, Button Button, Viewbox Icon)>();
        var templateTitle = new TextBlock { FontWeight = FontWeights.Bold, Foreground = Ui.B(d.api.mcw()) };
        var brings = new WrapPanel { Margin = new Thickness(0, 8, 0, 8) };
        var samples = new TextBlock { FontSize = 12, Foreground = Ui.B(d.api.mcw()), TextWrapping = TextWrapping.Wrap };

        // One tile per industry template; each click handler captures its own industry. The Uid is
        // a fixed prefix plus the industry key.
        foreach (var industry in Industries.All)
        {
            var icon = Ui.Icon(Guilds.Icon(industry.Key), Ui.B(d.api.mbv()), 20);
            icon.Margin = new Thickness(0, 0, 10, 0);
            var text = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
            text.Children.Add(new TextBlock
            {
                Text = industry.Title,
                FontWeight = FontWeights.Bold,
                TextWrapping = TextWrapping.Wrap,
                LineHeight = 18,
            });
            // European number substitution keeps the digits of the industry code Latin.
            text.Children.Add(new TextBlock
            {
                Text = industry.Code,
                FontSize = 11,
                Foreground = Ui.B(d.api.mbv()),
            }.Also(t => NumberSubstitution.SetSubstitution(t, NumberSubstitutionMethod.European)));

            var content = new DockPanel();
            content.Children.Add(icon);
            content.Children.Add(text);
            DockPanel.SetDock(icon, Dock.Left);

            var tile = new Button
            {
                Template = Lists.Rounded(4),
                Content = content,
                MinHeight = 62,
                Padding = new Thickness(12, 6, 12, 6),
                Margin = new Thickness(0, 0, 8, 8),
                BorderThickness = new Thickness(1.5),
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                Cursor = Cursors.Hand,
                Uid = d.api.pxn() + industry.Key,
            };
            tile.Click += (_, _) => Pick(industry);
            tileList.Add((industry, tile, icon));
            tiles.Children.Add(tile);
        }

        var summary = new Border
        {
            Background = Ui.B(d.api.mbw()),
            Padding = new Thickness(16, 14, 16, 14),
            Child = new StackPanel { Children = { templateTitle, brings, samples } },
        };
        var right = new DockPanel { Margin = new Thickness(20, 16, 20, 16) };
        var pickLabel = FieldLabel(d.api.pxo());
        DockPanel.SetDock(pickLabel, Dock.Top);
        DockPanel.SetDock(summary, Dock.Bottom);
        summary.Margin = new Thickness(0, 12, 0, 0);
        right.Children.Add(pickLabel);
        right.Children.Add(summary);
        right.Children.Add(Ui.Scroll(tiles));

        // Must run after tileList is filled; otherwise no tile would get the highlighted colours.
        Pick(template);

        var window = Ui.Win(d.api.mvn(), new Border(), 1100, 680);
        // Height is capped at 94% of the work area. Example: a 700-unit work area gives
        // Math.Min(680, 658) = 658.
        window.Height = Math.Min(680, SystemParameters.WorkArea.Height * 0.94);

        var headerRow = new DockPanel();
        var hint = new TextBlock
        {
            Text = d.api.pxp(),
            FontSize = 12,
            Foreground = Ui.B(d.api.mbv()),
            VerticalAlignment = VerticalAlignment.Center,
        };
        DockPanel.SetDock(hint, Dock.Right);
        headerRow.Children.Add(hint);
        headerRow.Children.Add(new TextBlock
        {
            Text = d.api.mvn(),
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 26,
            Foreground = Ui.B(d.api.mcw()),
        });
        var header = new Border
        {
            Padding = new Thickness(24, 14, 24, 14),
            BorderBrush = Ui.B(d.api.mcg()),
            BorderThickness = new Thickness(0, 0, 0, 1.5),
            Child = headerRow,
        };

        var left = Ui.Scroll(new Border { Padding = new Thickness(20, 16, 20, 16), Child = form });
        var divider = new Line
        {
            Y1 = 0,
            Y2 = 1,
            Stretch = Stretch.Fill,
            Width = 1,
            Stroke = Ui.B(d.api.mhx()),
            StrokeThickness = 1,
            StrokeDashArray = new DoubleCollection { 4, 3 },
            HorizontalAlignment = HorizontalAlignment.Right,
        };

        var body = new Grid();
        body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(300) });
        body.ColumnDefinitions.Add(new ColumnDefinition());
        body.Children.Add(left);
        body.Children.Add(divider);
        Grid.SetColumn(right, 1);
        body.Children.Add(right);

        // IsCancel lets Escape close the window. Closing through this button leaves result null.
        var cancel = Ui.Btn(d.api.mel(), null, d.api.mei());
        cancel.MinHeight = 38;
        cancel.Padding = new Thickness(14, 0, 14, 0);
        cancel.Margin = new Thickness(0, 0, 10, 0);
        cancel.IsCancel = true;
        cancel.Click += (_, _) => window.Close();

        // IsDefault lets Enter run Create.
        var create = Ui.Btn(d.api.maq(), Create, d.api.mdb());
        create.Content = Ui.IconText(d.api.mvm(), d.api.pxq(), Brushes.White, 15)
            .Also(s => ((TextBlock)s.Children[1]).FontWeight = FontWeights.Bold);
        create.MinHeight = 38;
        create.Padding = new Thickness(18, 0, 18, 0);
        create.IsDefault = true;

        var buttons = new StackPanel { Orientation = Orientation.Horizontal, Children = { cancel, create } };
        var bar = new DockPanel { Margin = new Thickness(24, 12, 24, 12) };
        DockPanel.SetDock(buttons, Dock.Right);
        bar.Children.Add(buttons);
        bar.Children.Add(withSamples);

        var bottom = new Grid { Background = Ui.B(d.api.mda()) };
        bottom.Children.Add(bar);
        bottom.Children.Add(Lists.Dashed().Also(l => l.VerticalAlignment = VerticalAlignment.Top));

        window.Content = Ui.Layout(header, body, bottom);
        window.Loaded += (_, _) => name.Focus();
        Dialogs.Show(window);
        await Task.CompletedTask;
        return result;

        // Sets the template variable that Create reads, repaints every tile as on or off, and
        // fills the summary. Brings and Samples may be null and are treated as empty.
        void Pick(IndustryTemplate picked)
        {
            template = picked;
            foreach (var (item, button, glyph) in tileList)
            {
                var on = item.Key == picked.Key;
                button.BorderBrush = Ui.B(on ? d.api.mhq() : d.api.mby());
                button.Background = Ui.B(on ? d.api.mbw() : d.api.meq());
                ((System.Windows.Shapes.Path)glyph.Child).Stroke = Ui.B(on ? d.api.mhq() : d.api.mbv());
            }

            templateTitle.Text = Fmt.T(d.api.mbi() + picked.Title + d.api.pwi());
            brings.Children.Clear();
            foreach (var item in picked.Brings ?? Array.Empty<string>())
            {
                brings.Children.Add(new Border
                {
                    Height = 28,
                    CornerRadius = new CornerRadius(14),
                    Background = Ui.B(d.api.meq()),
                    BorderBrush = Ui.B(d.api.nkq()),
                    BorderThickness = new Thickness(1),
                    Padding = new Thickness(10, 0, 10, 0),
                    Margin = new Thickness(0, 0, 6, 6),
                    Child = Ui.IconText(d.api.mor(), item, Ui.B(d.api.mhq()), 12)
                        .Also(s => ((TextBlock)s.Children[1]).FontWeight = FontWeights.SemiBold),
                });
            }
            samples.Text = Fmt.T(d.api.pwj() + string.Join(d.api.mtd(), (picked.Samples ?? Array.Empty<SampleItem>()).Select(s => s.Name)));
        }

        // Checks run in order and stop at the first failure: a non-blank name, a non-blank user, a
        // password of at least 4 characters ("abc" fails, "abcd" passes), then a matching
        // confirmation. Each failure throws a DomainException. Only after all pass is a new path
        // created, opened and seeded in its own async scope.
        async Task Create()
        {
            if (string.IsNullOrWhiteSpace(name.Text))
            {
                throw new DomainException(d.api.rdr(), d.api.mbk());
            }
            if (user.Text.Trim().Length == 0)
            {
                throw new DomainException(d.api.rds(), d.api.mbk());
            }
            if (password.Password.Length < 4)
            {
                throw new DomainException(d.api.rdt(), d.api.mbk());
            }
            if (password.Password != confirm.Password)
            {
                throw new DomainException(d.api.rdu(), d.api.mbk());
            }

            var path = Host.NewCompanyPath();
            await Host.OpenCompany(path);
            await using (var scope = Host.Services.CreateAsyncScope())
            {
                var seeder = scope.ServiceProvider.GetRequiredService<CompanySeeder>();
                await seeder.Seed(new NewCompany(
                    name.Text.Trim(),
                    template.Key,
                    Ui.Val<int>(year),
                    user.Text.Trim(),
                    password.Password,
                    d.api.rdv(),
                    Ui.Val<CurrencyUnit>(unit),
                    taxId.Text,
                    vatRate.Value,
                    withSamples.IsChecked.GetValueOrDefault()), default);
                // Registers the company and sets result only after seeding succeeds, then closes
                // the window so AskNewCompany can return the path.
                Host.Remember(new CompanyEntry(name.Text.Trim(), path));
                result = path;
                window.Close();
            }
        }
    }

    /// <summary>
    /// Creates and fills the demo company behind a confirmation, showing a non-modal progress
    /// window owned by owner. It returns the new path, or null if the user declines.
    /// </summary>
    private static async Task<string?> CreateDemoAsync(Window owner)
    {
        if (!Dialogs.Confirm(d.api.pwm()))
        {
            return null;
        }

        var progress = Ui.Win(d.api.pwn(), new Border
        {
            Padding = new Thickness(24),
            Child = Ui.V(8, Ui.H2(d.api.pwo()), Ui.Note(d.api.pwp(), Tone.Muted)),
        }, 420, 160);
        progress.Owner = owner;
        progress.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        progress.ResizeMode = ResizeMode.NoResize;
        progress.Show();
        var path = Host.NewCompanyPath();

        List<string> active;
        try
        {
            // On any failure, SqliteConnection.ClearAllPools runs before the database file and its
            // two companion files (path plus each suffix) are deleted, and the exception is
            // rethrown. The outer finally closes the progress window whether or not this succeeds.
            try
            {
                await Host.OpenCompany(path);
                await using (var scope = Host.Services.CreateAsyncScope())
                {
                    await scope.ServiceProvider.GetRequiredService<CompanySeeder>().Seed(DemoCompany.Definition(new SystemClock().Today), default);
                }

                var demo = Host.Services.GetRequiredService<DemoCompany>();
                await demo.Fill(null, default);
                active = demo.ActiveStaff;
                Host.Remember(new CompanyEntry(d.api.pwq(), path));
            }
            catch
            {
                SqliteConnection.ClearAllPools();
                foreach (var file in new[] { path, path + d.api.nio(), path + d.api.nip() })
                {
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }
                throw;
            }
        }
        finally
        {
            progress.Close();
        }

        // Staff from DemoCompany.Staff whose names are not in ActiveStaff. The message below
        // leaves out either list when it is empty.
        var missing = DemoCompany.Staff.Select(s => s.Item1).Except(active).ToList();
        Dialogs.Info(d.api.pwr()
            + (active.Count > 0 ? d.api.pws() + string.Join(d.api.mtd(), active) + d.api.pwt() : d.api.maq())
            + (missing.Count > 0 ? d.api.nut() + string.Join(d.api.mtd(), missing) + d.api.pwu() : d.api.maq()));
        return path;
    }

    /// <summary>
    /// Asks for a source and a code and joins through Host.JoinFromCloud inside the form callback.
    /// The code is trimmed; the source is passed as typed. path stays null unless the callback
    /// completes, and the company is registered under the fixed name d.api.rdw().
    /// </summary>
    private static async Task<string?> AskJoin()
    {
        var source = Ui.Input(d.api.maq(), null);
        source.FlowDirection = FlowDirection.LeftToRight;
        var code = Ui.Input(d.api.maq(), null);
        code.FlowDirection = FlowDirection.LeftToRight;
        string? path = null;

        Dialogs.Form(d.api.mvt(), Ui.V(10,
            Ui.Note(d.api.pwy(), Tone.Muted),
            Ui.Form(1, new (string, UIElement)[] { (d.api.pwz(), source), (d.api.pxa(), code) })),
            async () =>
            {
                path = await Host.JoinFromCloud(source.Text, code.Text.Trim());
                Host.Remember(new CompanyEntry(d.api.rdw(), path));
            }, 520, d.api.pxb(), false);
        await Task.CompletedTask;
        return path;
    }

    /// <summary>
    /// Asks for a server address and builds a RemoteDispatcher. If the form does not run its
    /// callback to the end, remote stays null and no login is shown.
    /// </summary>
    private async Task ConnectAsync()
    {
        var address = Ui.Input(d.api.maq(), null);
        address.FlowDirection = FlowDirection.LeftToRight;
        RemoteDispatcher? remote = null;
        var server = d.api.maq();

        Dialogs.Form(d.api.mvw(), Ui.V(10,
            Ui.Note(d.api.pwv(), Tone.Muted),
            Ui.Form(1, new (string, UIElement)[] { (d.api.pww(), address) })),
            () =>
            {
                // Digits are converted with PersianText.LatinDigits and the text is trimmed; empty
                // input throws a DomainException.
                var text = PersianText.LatinDigits(address.Text).Trim();
                if (text.Length == 0)
                {
                    throw new DomainException(d.api.pwk(), d.api.mbk());
                }
                // Text without a ':' gets d.api.nkd() and LanServer.DefaultPort appended, so an
                // address typed without a port uses the default one.
                if (!text.Contains(':'))
                {
                    text = text + d.api.nkd() + LanServer.DefaultPort.ToString();
                }
                // The 30-second timeout surfaces in SignIn as a TaskCanceledException, which shows
                // its own message.
                remote = new RemoteDispatcher(new HttpClient
                {
                    BaseAddress = new Uri(d.api.pwl() + text),
                    Timeout = TimeSpan.FromSeconds(30),
                });
                server = text;
                return Task.CompletedTask;
            }, 480, d.api.nsb(), false);
        await Task.CompletedTask;

        if (remote is null)
        {
            return;
        }
        ShowLogin(remote, remote, Fmt.T(d.api.pwx() + server), false);
    }

    /// <summary>
    /// A null path means the dialog ended without creating a company, so nothing is opened.
    /// </summary>
    private async Task NewCompanyAsync()
    {
        var path = await AskNewCompany();
        if (path != null)
        {
            await OpenAsync(path);
        }
    }

    private async Task DemoAsync()
    {
        var path = await CreateDemoAsync(Window);
        if (path != null)
        {
            await OpenAsync(path);
        }
    }

    private async Task JoinAsync()
    {
        var path = await AskJoin();
        if (path != null)
        {
            await OpenAsync(path);
        }
    }

    /// <summary>
    /// The chosen file is registered under its name without extension before opening. Example:
    /// shop.db is listed as "shop".
    /// </summary>
    private async Task OpenFileAsync()
    {
        var path = Dialogs.PickFile(d.api.pwe(), false, null);
        if (path == null)
        {
            return;
        }
        Host.Remember(new CompanyEntry(System.IO.Path.GetFileNameWithoutExtension(path), path));
        await OpenAsync(path);
    }

    /// <summary>
    /// async void handler for the button. Errors from OpenSelectedAsync go through Ui.Run.
    /// </summary>
    private async void OnOpenClick(object sender, RoutedEventArgs e)
    {
        await Ui.Run(OpenSelectedAsync, null);
    }

    /// <summary>
    /// async void bridge from PreviewKeyDown to OnKey through Ui.Run. OnKey sets e.Handled before
    /// its first await.
    /// </summary>
    private async void OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        await Ui.Run(() => OnKey(e), null);
    }

    /// <summary>
    /// Runs on both hiding and showing, but only a visible window with no login overlay and a
    /// non-empty list reloads, and it keeps the current company selected.
    /// </summary>
    private void OnVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (Window.IsVisible && _overlay.Visibility != Visibility.Visible && _companies.Count > 0)
        {
            Reload(_companies[_selected].Entry.Path);
        }
    }

    internal static TextBlock FieldLabel(string text)
    {
        return new TextBlock
        {
            Text = text,
            FontSize = 12,
            Foreground = Ui.B(d.api.mbv()),
            Margin = new Thickness(0, 0, 0, 5),
        };
    }

    /// <summary>
    /// Label above the input with a 12-unit gap below, used for each row of the new-company form.
    /// </summary>
    internal static StackPanel Field(string label, UIElement input)
    {
        var field = new StackPanel { Margin = new Thickness(0, 0, 0, 12) };
        field.Children.Add(FieldLabel(label));
        field.Children.Add(input);
        return field;
    }

    /// <summary>
    /// Two equal columns. The first element's margin is replaced by 10 units on its right side and
    /// 12 at the bottom, separating it from the second.
    /// </summary>
    internal static Grid Pair(FrameworkElement first, FrameworkElement second)
    {
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition());
        grid.ColumnDefinitions.Add(new ColumnDefinition());
        first.Margin = new Thickness(0, 0, 10, 12);
        Grid.SetColumn(second, 1);
        grid.Children.Add(first);
        grid.Children.Add(second);
        return grid;
    }
}
