using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Soldalin.Desktop;

/// Walks of the element tree.
public static class TreeTools
{
    /// The nearest element of type <typeparamref name="T"/> at or above <paramref name="child"/>
    /// (visual parents, then logical ones for text content); null when none.
    public static T? FindParent<T>(DependencyObject child) where T : DependencyObject
    {
        for (var at = child; at is not null; at = at is Visual or Visual3D ? VisualTreeHelper.GetParent(at) : LogicalTreeHelper.GetParent(at))
            if (at is T found) return found;
        return null;
    }
}
