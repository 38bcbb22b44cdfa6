using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Soldalin.Desktop;

/// <summary>
/// A scrolling list of repeatable rows for the form dialogs' collection fields: a grid header
/// labelled by column, then one <see cref="Add"/>ed row per entry with a trailing ✕.
/// </summary>
public sealed class EditRows : UserControl
{
    private readonly StackPanel rows = new();
    private readonly (string Label, double Width)[] columns;

    /// <summary>Column widths; 0 means fill the remaining space.</summary>
    public EditRows(params (string Label, double Width)[] columns)
    {
        this.columns = columns;
        // The header spans the same grid as the rows so its labels line up over them; the last
        // column is the ✕ slot, blank in the header.
        var header = BuildRow(columns.Select(c => Ui.T(c.Label, 12.5, false, Tone.Muted)).ToArray(), null);
        Content = Ui.V(2,
            header,
            rows); 
    }

    private Grid BuildRow(UIElement[] cells, UIElement? trailing)
    {
        var grid = new Grid { Margin = new Thickness(0, 0, 0, 3) };
        // Header and rows build identical column definitions, which is what keeps them aligned; a
        // 0 width becomes one star share.
        foreach (var column in columns)
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = column.Width > 0 ? new GridLength(column.Width) : new GridLength(1, GridUnitType.Star),
            });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(36) }); // the ✕ slot
        // Cells map to columns by index; passing more cells than labelled columns would put the
        // extra ones in the ✕ slot or beyond.
        for (var i = 0; i < cells.Length; i++)
        {
            if (cells[i] is FrameworkElement element)
                element.Margin = new Thickness(0, 0, 4, 0); // the gap between columns
            Grid.SetColumn(cells[i], i);
            grid.Children.Add(cells[i]);
        }
        if (trailing is not null)
        {
            // The ✕ goes one past the last labelled column, into the fixed 36-wide slot added
            // after them.
            Grid.SetColumn(trailing, columns.Length);
            grid.Children.Add(trailing);
        }
        return grid;
    }

    /// <summary>Adds a row (`removed` runs after it's removed).</summary>
    public Grid Add(UIElement[] cells, System.Action? removed = null)
    {
        // Declared before the handler so the lambda can capture it; it is assigned once BuildRow
        // returns, which is always before any click can fire.
        Grid row = null!;
        var remove = new Button { Content = Ui.AddRemoveIcon(false), Padding = new Thickness(0), Foreground = Ui.B(Tone.Danger), IsTabStop = false };
        // The row is removed before the callback runs, so a removed handler already sees the
        // shorter list.
        remove.Click += (_, _) => { rows.Children.Remove(row); removed?.Invoke(); };
        row = BuildRow(cells, remove);
        rows.Children.Add(row);
        return row;
    }

    /// <summary>Empties the list.</summary>
    public void Clear() => rows.Children.Clear();
}
