/*
 * Builds a two-card screen that shows and controls the LAN server. The left card holds an on/off
 * checkbox, a status banner, and rows for mode, listening addresses and port. The right card lists
 * each LanClient with its device, user, address, time and connection state. Paint rebuilds both
 * cards from LanServer's current state; it runs after Reload, every 15 seconds while the screen is
 * loaded, and after each toggle. Toggling validates the port, starts or stops the server and
 * stores the choice through Host.SetLocalValue, which Reload reads back.
 */
namespace Soldalin.Desktop;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using Soldalin.Domain;

public sealed class NetworkScreen : Screen
{
    /// <summary>
    /// Paint sets IsChecked to mirror LanServer.IsRunning, and SwitchServer reads it as the
    /// requested state after a click.
    /// </summary>
    readonly CheckBox onSwitch = new() {
        Content = d.api.nud(), VerticalAlignment = VerticalAlignment.Center,
        VerticalContentAlignment = VerticalAlignment.Center,
        FontWeight = FontWeights.SemiBold,
    };
    readonly ContentControl state = new();
    readonly StackPanel addresses = new() {
        Margin = new Thickness(0, 14, 0, 0),
    };
    /// <summary>
    /// A single NumberBox kept for the screen's lifetime; each Paint moves it into a fresh row, so
    /// its typed value survives repaints.
    /// </summary>
    readonly NumberBox port = new();
    readonly StackPanel list = new();
    readonly TextBlock count = new() { FontSize = 12.5, Foreground = Ui.B(d.api.mbv()), VerticalAlignment = VerticalAlignment.Center };
    /// <summary>
    /// The periodic Paint keeps client times and states current; Loaded and Unloaded start and stop
    /// it so an unloaded screen does not repaint.
    /// </summary>
    readonly DispatcherTimer timer = new() { Interval = TimeSpan.FromSeconds(15) };
    /// <summary>
    /// Toggle returns early while this is true; Reload and Paint raise it around their own writes
    /// to the port box and checkbox.
    /// </summary>
    bool loading;

    public override string Heading => d.api.ndt();

    public NetworkScreen()
    {
        onSwitch.Click += Toggle;
        port.MinWidth = 110;
        port.HorizontalAlignment = HorizontalAlignment.Left;

        var left = new DockPanel { Margin = new Thickness(0, 0, 0, 12) };
        // Docked to the right, the checkbox sits beside the heading, and the heading, added last,
        // fills the rest of the line.
        DockPanel.SetDock(onSwitch, Dock.Right);
        left.Children.Add(onSwitch);
        left.Children.Add(new TextBlock {
            Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20
        });
        var note = new TextBlock {
            Text = d.api.nui(),
            FontSize = 12.5, Foreground = Ui.B(d.api.mbv()), TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 14, 0, 0),
        };
        var stack = new StackPanel { Margin = new Thickness(20, 16, 20, 18) };
        stack.Children.Add(left);
        stack.Children.Add(state);
        stack.Children.Add(addresses);
        stack.Children.Add(note);

        var card = Screen.Sheet(stack);
        var gridLeft = new Grid
        {
            Width = 420, Margin = new Thickness(18, 14, 9, 18),
            VerticalAlignment = VerticalAlignment.Top
        };
        gridLeft.Children.Add(card);

        var head = new DockPanel { Margin = new Thickness(22, 16, 22, 12) };
        DockPanel.SetDock(count, Dock.Right);
        head.Children.Add(count);
        head.Children.Add(new TextBlock {
            Text = d.api.nuj(), FontWeight = FontWeights.Bold, FontSize = 15
        });
        var inner = new DockPanel();
        var rule = new Border { Height = 1.5, Background = Ui.B(d.api.mcg()) };
        // Docking the header and rule to the top leaves the scrolled client list, added last, to
        // fill the remaining height.
        foreach (UIElement ele in new UIElement[] { head, rule })
        {
            DockPanel.SetDock(ele, Dock.Top);
            inner.Children.Add(ele);
        }
        inner.Children.Add(Ui.Scroll(list));
        var right = Screen.Sheet(inner);
        right.Margin = new Thickness(9, 14, 18, 18);

        var gridRight = new DockPanel();
        // The settings card keeps a fixed 420 width on the right, and the client list card takes
        // whatever width is left.
        DockPanel.SetDock(gridLeft, Dock.Right);
        gridRight.Children.Add(gridLeft);
        gridRight.Children.Add(right);
        Content = gridRight;

        timer.Tick += (_, _) => Paint();
        Loaded += (_, _) => timer.Start();
        Unloaded += (_, _) => timer.Stop();
    }

    public override async Task Reload()
    {
        loading = true;
        // A stored value that parses as an int is used as is, e.g. "8080" gives 8080; a missing or
        // non-numeric value falls back to LanServer.DefaultPort. The range is only checked later,
        // in SwitchServer.
        port.Value = await Host.LocalValue(d.api.pyn(), d.api.maq()) is { } saved && int.TryParse(saved, out var parsed)
            ? parsed
            : LanServer.DefaultPort;
        loading = false;
        Paint();
    }

    /// <summary>
    /// Converts a UTC time to local time, formats it with the invariant culture and passes it
    /// through PersianText.Digits. When the local date equals S.Today only the clock is returned;
    /// otherwise the formatted date and a separator come first.
    /// </summary>
    static string ClockOf(DateTime utc)
    {
        var local = utc.ToLocalTime();
        var clock = Soldalin.Domain.PersianText.Digits(local.ToString(d.api.mcq(), CultureInfo.InvariantCulture));
        return DateOnly.FromDateTime(local) == S.Today ? clock : Fmt.Date(DateOnly.FromDateTime(local)) + d.api.mbl() + clock;
    }

    /// <summary>
    /// Rebuilds every element from scratch rather than updating them, so each call reflects the
    /// current server state and client list.
    /// </summary>
    void Paint()
    {
        var running = LanServer.IsRunning;
        loading = true;
        onSwitch.IsChecked = running;
        loading = false;
        var clients = LanServer.Clients;
        // The banner shows connected clients and the remainder as disconnected, e.g. 5 clients
        // with 3 connected shows 3 and 2.
        var connected = clients.Count(client => client.Connected);

        state.Content = new Border
        {
            Background = Ui.B(running ? d.api.mbw() : d.api.mda()),
            CornerRadius = new CornerRadius(3), Padding = new Thickness(14, 12, 14, 12),
            Uid = d.api.nuk(),
            Child = new DockPanel {
                Children = {
                    Ui.Icon(d.api.mvv(), Ui.B(running ? d.api.mhq() : d.api.mbv()), 22).Also(it => {
                        it.Margin = new Thickness(0, 0, 12, 0);
                        DockPanel.SetDock(it, Dock.Left);
                    }),
                    new StackPanel {
                        Children = {
                            new TextBlock {
                                Text = running ? d.api.num() : d.api.nul(),
                                FontWeight = FontWeights.Bold,
                                Foreground = Ui.B(running ? d.api.mhq() : d.api.mcg())
                            },
                            new TextBlock {
                                Text = Fmt.T(running ? $"{Fmt.N(connected)}{d.api.nuo()}{Fmt.N(clients.Count - connected)}{d.api.nup()}" : d.api.nun()),
                                FontSize = 12.5, TextWrapping = TextWrapping.Wrap,
                                Margin = new Thickness(0, 3, 0, 0)
                            },
                        }
                    },
                }
            }
        };

        // Row appends to this panel, so it must be cleared first or each repaint would stack
        // another set of rows.
        addresses.Children.Clear();
        Row(d.api.nuq(), new TextBlock {
            Text = S.IsRemote ? d.api.nus() : d.api.nur(), FontWeight = FontWeights.Bold
        });

        // Sorting by RankAddress puts the best-ranked address first, which is the one the copy
        // button uses; OrderBy is stable, so ties keep LanServer's order.
        var ips = LanServer.Addresses().OrderBy(ip => RankAddress(ip)).ToList();
        // This local shadows the port field, hence this.port for the NumberBox below; the box's
        // value is truncated to int.
        int port = (int)this.port.Value;
        // With no addresses a single message is shown; otherwise each entry is address, separator
        // and port, joined into one string.
        var shown = ips.Count == 0 ? d.api.nuu() : string.Join(d.api.nut(), ips.Select(ip => $"{ip}{d.api.nkd()}{port}"));
        // Left-to-right flow and European digit substitution keep addresses and ports in Latin
        // digits and their natural order, whatever the surrounding flow direction.
        var list = new TextBlock { Text = shown, FontWeight = FontWeights.Bold, FlowDirection = FlowDirection.LeftToRight, TextAlignment = TextAlignment.Right, };
        NumberSubstitution.SetSubstitution(list, NumberSubstitutionMethod.European);

        // The button is collapsed when there are no addresses, so its handler, which reads ips[0],
        // can only be clicked when the list is non-empty.
        var key = new Button {
            Content = Ui.IconText(d.api.nst(), d.api.nsu(), Ui.B(d.api.mhq()), 14),
            Background = Brushes.Transparent, BorderThickness = new Thickness(0), MinHeight = 0, Padding = new Thickness(0), Focusable = false,
            Margin = new Thickness(0, 0, 10, 0), Visibility = ips.Count > 0 ? Visibility.Visible : Visibility.Collapsed,
            VerticalAlignment = VerticalAlignment.Top
        };
        // Copies the first address with the port captured at paint time, not the port box's later
        // value.
        key.Click += (_, _) => Clipboard.SetText($"{ips[0]}{d.api.nkd()}{port}");
        Row(d.api.nuv(), new StackPanel { Orientation = Orientation.Horizontal, Children = { list, key } });
        Row(d.api.nuw(), this.port);

        // this.list is the client panel field; the local list above is the address text block.
        this.list.Children.Clear();
        count.Text = Fmt.T(Fmt.N(clients.Count) + d.api.nux());
        foreach (var client in clients)
            this.list.Children.Add(Row(client));

        // With no clients a single placeholder line is shown, and its text depends on whether the
        // server is running.
        if (clients.Count == 0)
            this.list.Children.Add(new TextBlock {
                Text = running ? d.api.nuz() : d.api.nuy(),
                Foreground = Ui.B(d.api.mbv()), TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(22, 18, 22, 18)
            });
    }

    void Row(string label, FrameworkElement it)
    {
        // Detaching from any earlier Panel parent lets the persistent port box be added again:
        // after Clear it still belongs to the old row's DockPanel, and a WPF element may have only
        // one logical parent.
        var row = new DockPanel { Margin = new Thickness(0, 0, 0, 0) };
        (it.Parent as Panel)?.Children.Remove(it);
        it.VerticalAlignment = VerticalAlignment.Center;
        // The value is docked right, so the label, added last, fills the rest of the row.
        DockPanel.SetDock(it, Dock.Right);
        row.Children.Add(it);
        row.Children.Add(new TextBlock { Text = label, Foreground = Ui.B(d.api.mbv()), VerticalAlignment = VerticalAlignment.Center });
        addresses.Children.Add(new Border {
            BorderBrush = Ui.B(d.api.nmc()),
            BorderThickness = new Thickness(0, 0, 0, 1), Padding = new Thickness(0, 10, 0, 10), Child = row
        });
    }

    /// <summary>
    /// Builds one client row in five columns: icon, name and user, address, time, and status.
    /// Connected clients show FirstUtc after one prefix, disconnected ones LastUtc after another,
    /// both through ClockOf.
    /// </summary>
    static Border Row(LanClient client) => new() {
        BorderBrush = Ui.B(d.api.nmc()),
        BorderThickness = new Thickness(0, 0, 0, 1), MinHeight = 46, Padding = new Thickness(0, 6, 0, 6), Uid = d.api.nvg(),
        Child = new Grid {
            ColumnDefinitions = {
                new() { Width = new GridLength(44) }, new(),
                new() { Width = new GridLength(150) },
                new() { Width = new GridLength(150) },
                new() { Width = new GridLength(90) },
            },
            Children = {
                Ui.Icon(d.api.nva(), Ui.B(client.Connected ? d.api.mcg() : d.api.mbv()), 17).Also(it => {
                    it.Margin = new Thickness(18, 0, 0, 0);
                    it.VerticalAlignment = VerticalAlignment.Center;
                }),
                new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0), Children = {
                    new TextBlock {
                        // An empty device or user name is replaced with fallback text, so the row
                        // never shows a blank name.
                        Text = client.Device.Length > 0 ? client.Device : d.api.nvb(),
                        FontWeight = FontWeights.Bold, Foreground = Ui.B(client.Connected ? d.api.mcg() : d.api.mbv())
                    },
                    new TextBlock { Text = client.User.Length > 0 ? Fmt.T(client.User) : d.api.nvc(), FontSize = 12, Foreground = Ui.B(d.api.mbv()) }
                } }.Also(it => Grid.SetColumn(it, 1)),
                new TextBlock {
                    Text = client.Address, FlowDirection = FlowDirection.LeftToRight,
                    HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(8, 0, 8, 0)
                }.Also(it => {
                    // The same substitution as the address list keeps client addresses in Latin
                    // digits.
                    NumberSubstitution.SetSubstitution(it, NumberSubstitutionMethod.European);
                    Grid.SetColumn(it, 2);
                }),
                new TextBlock {
                    Text = Fmt.T(client.Connected ? d.api.mse() + ClockOf(client.FirstUtc) : d.api.nvd() + ClockOf(client.LastUtc)),
                    Foreground = Ui.B(d.api.mbv()), VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0)
                }.Also(it => Grid.SetColumn(it, 3)),
                new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 18, 0),
                    Children = {
                        new Ellipse { Width = 8, Height = 8, Fill = Ui.B(client.Connected ? d.api.mct() : d.api.mcv()), Margin = new Thickness(0, 0, 6, 0), VerticalAlignment = VerticalAlignment.Center },
                        new TextBlock { Text = client.Connected ? d.api.nvf() : d.api.nve(),
                            FontWeight = FontWeights.SemiBold, Foreground = Ui.B(client.Connected ? d.api.mct() : d.api.mcv()) }
                    }
                }.Also(it => Grid.SetColumn(it, 4)),
            }
        }
    };

    /// <summary>
    /// Returns 0 for addresses with the first prefix, 1 for the second and 2 for all others, using
    /// ordinal comparison; lower ranks sort first in Paint.
    /// </summary>
    static int RankAddress(string ip) => ip.StartsWith(d.api.qmb(), StringComparison.Ordinal) ? 0 : ip.StartsWith(d.api.qmc(), StringComparison.Ordinal) ? 1 : 2;

    /// <summary>
    /// An async void click handler; it does nothing while loading is set and otherwise hands
    /// ApplySwitch to Ui.Run.
    /// </summary>
    async void Toggle(object sender, RoutedEventArgs e)
    {
        if (loading)
            return;
        await Ui.Run(ApplySwitch, null);
    }

    /// <summary>
    /// Paint runs in finally, so the checkbox is reset to LanServer.IsRunning even when switching
    /// throws; for example, an invalid port leaves the box unchecked again.
    /// </summary>
    async Task ApplySwitch()
    {
        try
        {
            await SwitchServer();
        }
        finally
        {
            Paint();
        }
    }

    async Task SwitchServer()
    {
        var value = (int)port.Value;
        // The checkbox already holds its new state when the click arrives, so checked means start
        // and unchecked means stop.
        var running = onSwitch.IsChecked == true;
        if (running)
        {
            // Valid ports are 1024 to 65535 inclusive; 80 or 70000 throw before the server is
            // touched, and nothing is stored.
            if (value is < 1024 or > 65535)
                throw new DomainException(d.api.qmd(), d.api.mbk());
            await LanServer.Start(value);
            // The on flag and the port are stored only after Start completes, so a failed start
            // leaves the saved values unchanged.
            await Host.SetLocalValue(d.api.pym(), d.api.nin());
            await Host.SetLocalValue(d.api.pyn(), value.ToString(CultureInfo.InvariantCulture));
        }
        else
        {
            await LanServer.Stop();
            // Only the on flag is changed; the stored port stays so Reload shows it next time.
            await Host.SetLocalValue(d.api.pym(), d.api.obo());
        }
    }
}
