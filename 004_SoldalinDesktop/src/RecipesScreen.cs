using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Soldalin.App.Inventory;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// Parts Lists — a finished good plus the raw parts it consumes. A list can be marked to issue its parts
/// off the shelf when the good is sold.
/// </summary>
public sealed partial class RecipesScreen : Screen
{
    public override string Heading => Loc.Core.Nav.PartsShort;

    /// <summary>The parts-list tree — one button per list.</summary>
    private readonly StackPanel _shell = new();

    // The right column — the chosen list's own page.
    private readonly StackPanel _viewer = new() { Margin = new Thickness(22, 16, 22, 16) };

    private IReadOnlyList<PartsListRow> _lists = [];
    private PartsListView? _current;
    private Guid? _selectedId;
    /// <summary>
    /// The quantity to preview producing. The step buttons change it by 5 and never let it go below
    /// zero.
    /// </summary>
    private int _producing = 10;

    public RecipesScreen()
    {
        // The heading, on its own paper strip — so the tree's label sits there, apart from its buttons.
        var head = new Border
        {
            Padding = new Thickness(18, 14, 18, 14),
            BorderBrush = Ui.B(Theme.RuleStrong),
            BorderThickness = new Thickness(0, 0, 0, 1.5),
            Child = new TextBlock { Text = Loc.Core.Nav.PartsShort, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20, Foreground = Ui.B(Theme.Ink) },
        };
        Grid body;
        {
            // The hierarchy tree — a heading above the listing's buttons, in their own scroll.
            var tree = new DockPanel { Background = Ui.B(Theme.Surface) };
            // The heading is docked before the tree's other children, so it claims the top edge
            // first.
            DockPanel.SetDock(head, Dock.Top);
            tree.Children.Add(head);
            // Only users who may manage recipes get the button for creating a list.
            if (S.Can(Right.ManageRecipes))
            {
                var add = Lists.Adder(Loc.Core.Parts.NewList, () => EditAsync());
                add.Margin = new Thickness(14, 10, 14, 10);
                add.HorizontalAlignment = HorizontalAlignment.Stretch;
                add.HorizontalContentAlignment = HorizontalAlignment.Stretch;
                // The + rides at the foot of the tree — out of the listing, the way a file manager's does.
                DockPanel.SetDock(add, Dock.Bottom);
                tree.Children.Add(add);
            }
            // As the last child of the DockPanel, the scroll takes the remaining space.
            tree.Children.Add(Ui.Scroll(_shell));

            body = new Grid
            {
                Margin = new Thickness(18, 6, 18, 18),
                ColumnDefinitions =
                {
                    new() { Width = new GridLength(300) },
                    new() { Width = new GridLength(22) },
                    new(),
                },
            };

            // The viewer column — the list's own view.
            var viewer = new Border { Effect = (Effect)Application.Current.FindResource("ElevationCard") };
            viewer.Child = new Border { Background = Ui.B(Theme.Surface), Child = Ui.Scroll(_viewer) };
            // Column 1 is a fixed 22-unit gutter, so the viewer goes in column 2 and the tree
            // stays in column 0.
            Grid.SetColumn(viewer, 2);

            var treeHost = new Border { Effect = (Effect)Application.Current.FindResource("ElevationCard"), Child = tree };
            body.Children.Add(treeHost);
            body.Children.Add(viewer);
        }

        // The screen spreads over the two — the hierarchy on the left, the chosen list's own page on the right.
        Content = body;
    }

    public override async Task Reload()
    {
        // Inactive lists are fetched too, so they still show in the tree and stay editable.
        _lists = await S.Send(new ListPartsLists(Recipes: true));

        // Open a list: the one the user was on, else (or when it has gone) the first.
        if (_selectedId is null || _lists.All(Unselected)) _selectedId = _lists.FirstOrDefault()?.Id;
        // Fetch the full view only for the selected id. With no lists, _current stays null and the
        // viewer renders empty.
        _current = _selectedId is { } id ? await S.Send(new GetPartsList(id)) : null;
        Render();
    }
}
