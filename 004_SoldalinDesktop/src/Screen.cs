using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Soldalin.Desktop;

/// One tab of the shell: a titled view the shell opens by <see cref="Key"/> and fills by
/// awaiting <see cref="Reload"/> once the tab is in view.
public abstract class Screen : UserControl
{
    protected Screen()
    {
        Focusable = true;
        Background = Brushes.Transparent;
    }

    /// The tab's title; read again after each reload, since it may name the loaded data.
    public abstract string Heading { get; }

    /// The tab's identity: opening a screen whose key is already open switches to that tab.
    /// One tab per screen type unless a screen names its own key (an invoice, a plan...).
    public virtual string Key => GetType().Name;

    /// Loads (or reloads) the screen's data. Screens that load once override
    /// <see cref="BeforeShow"/> instead.
    public virtual Task Reload() => BeforeShow();

    /// What a screen fetches before it is shown; the default fetches nothing.
    protected virtual Task BeforeShow() => Task.CompletedTask;

    /// The usual screen: a header strip (title, filters, totals) over its body on a sheet, and
    /// an optional bar under it.
    protected void Page(UIElement? top, UIElement body, UIElement? bottom = null)
    {
        if (top is FrameworkElement { Margin: var m } edge && m == default) edge.Margin = new Thickness(22, 16, 22, 4);
        Content = Ui.Layout(top, Sheet(body), bottom);
    }

    /// A screen that is one scrolling column: a form, its lines, its button.
    protected void ScrollPage(UIElement content)
    {
        if (content is FrameworkElement { Margin: var m } edge && m == default) edge.Margin = new Thickness(22, 16, 22, 18);
        Content = Ui.Scroll(content);
    }

    /// The paper a screen's content sits on: a panel-coloured card with a hairline edge and
    /// rounded corners, inside a grid the caller can size, dock and margin.
    public static Grid Sheet(UIElement content)
    {
        var grid = new Grid { Margin = new Thickness(18, 14, 18, 18) };
        // The shadow is cast by an empty card behind the content, so the text itself is not
        // drawn through the effect and stays crisp.
        grid.Children.Add(new Border
        {
            Background = Ui.B("Panel"),
            CornerRadius = new CornerRadius(6),
            Effect = (System.Windows.Media.Effects.Effect)Application.Current.FindResource("SheetShadow"),
        });
        grid.Children.Add(new Border
        {
            BorderBrush = Ui.B("Line"),
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(6),
            Child = content,
        });
        return grid;
    }
}
