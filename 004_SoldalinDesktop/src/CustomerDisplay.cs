using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// A borderless customer-facing window showing the current item and the total,
/// maximized on the secondary monitor when there is one. Lives for the app's lifetime.
public sealed class CustomerDisplay
{
    readonly TextBlock item = new()
    {
        FontSize = 42, Foreground = Brushes.White,
        HorizontalAlignment = HorizontalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis,
    };
    readonly TextBlock total = new()
    {
        FontSize = 110, FontWeight = FontWeights.Bold, Foreground = Brushes.White,
    };
    Window? win;

    public bool IsOpen => win is not null;

    public void Toggle()
    {
        // A second call closes the window and clears the field, so IsOpen goes false and the next
        // call builds a fresh window around the same two text blocks.
        if (win is not null)
        {
            win.Close(); win = null;
            // Release the two text blocks from the old panels so the next window can host them.
            (item.Parent as Panel)?.Children.Remove(item);
            if (total.Parent is Viewbox old) old.Child = null;
            return;
        }
        var hero = new Viewbox
        {
            StretchDirection = StretchDirection.DownOnly,   // shrink to fit, never enlarge
            Margin = new Thickness(40, 0, 40, 0),           // keep it clear of the window edges
            Child = total,
        };
        var content = new Grid
        {
            Background = Ui.B(Theme.Ink),
            Children = { new StackPanel
            {
                VerticalAlignment = VerticalAlignment.Center,
                Children = { item, hero },
            } },
        };
        win = Ui.Win(Theme.CustomerDisplay, content, 1024, 600);
        win.WindowStyle = WindowStyle.None;
        win.ResizeMode = ResizeMode.NoResize;
        win.WindowStartupLocation = WindowStartupLocation.Manual;
        win.ShowActivated = false;     // toggling never steals the cashier's focus
        win.Owner = S.Shell?.Window;
        // The secondary monitor when there is one; otherwise a small offset from the corner.
        bool secondary = SystemParameters.VirtualScreenWidth > SystemParameters.PrimaryScreenWidth;
        // Placing the window just past the primary screen's width assumes the secondary monitor
        // sits to its right.
        win.Left = secondary ? SystemParameters.PrimaryScreenWidth : 60;
        win.Top = secondary ? 0 : 60;
        win.Show();
        // Maximizing only after Show lets the window maximize on the monitor it was placed on.
        if (secondary) win.WindowState = WindowState.Maximized;
    }

    /// <summary>
    /// Only sets the two texts, so it works while the window is closed and the next Toggle shows
    /// the latest values.
    /// </summary>
    public void Show(string item, long total)
    {
        this.item.Text = $"{Fmt.T(item)}";
        this.total.Text = $"{Fmt.Money(total)}{Theme.Dash}{S.UnitName}";
    }
}
