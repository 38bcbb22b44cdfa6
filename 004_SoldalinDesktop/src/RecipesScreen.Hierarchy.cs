/*
 * Draws the left column as one button per loaded parts list, setting the selected one apart with a
 * framed background and a 4-unit accent edge, then redraws the viewer. Selection runs in a loop: a
 * click stores the list's id and calls Reload, which fetches that list and comes back here to
 * redraw both columns.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Soldalin.Desktop;

public sealed partial class RecipesScreen
{
    /// <summary>Rebuild the hierarchy (and the viewer beside it) from the loaded lists.</summary>
    private void Render()
    {
        // Render runs after every reload and every step click, so clearing first keeps old buttons
        // from piling up.
        _shell.Children.Clear();

        foreach (var list in _lists)
        {
            var selected = list.Id == _selectedId;
            var button = new Button
            {
                Template = Lists.Rounded(0),
                Background = Ui.B(selected ? Theme.FieldFrame : Theme.Surface),
                BorderBrush = Ui.B(selected ? Theme.Accent : Theme.Divider),
                BorderThickness = new Thickness(selected ? 4 : 0, 0, 0, 1),
                Padding = new Thickness(18, 10, 18, 10),
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                Cursor = Cursors.Hand,
                Uid = "parts.list",
                Content = new StackPanel
                {
                    Children =
                    {
                        new TextBlock { Text = Fmt.T(list.ItemName), FontWeight = FontWeights.Bold, TextTrimming = TextTrimming.CharacterEllipsis },
                        new TextBlock { Text = Fmt.T(Fmt.N(list.Parts) + Loc.Get(Strings.Inventory.PartsCostJoin) + Fmt.Money(list.Cost)), FontSize = 11.5, Foreground = Ui.B(Theme.InkMuted) },
                    },
                },
            };
            // The click handler keeps only this id, then sets it as the selection and reloads.
            var id = list.Id;
            button.Click += async (_, _) => await Ui.Run(async () => { _selectedId = id; await Reload(); }, null);
            _shell.Children.Add(button);
        }
        // With no lists a muted note is shown instead, and RenderCurrent then just clears the
        // viewer because _current is null.
        if (_lists.Count == 0)
            _shell.Children.Add(new TextBlock { Text = Loc.Get(Strings.Inventory.NoList), TextWrapping = TextWrapping.Wrap, Foreground = Ui.B(Theme.InkMuted), Margin = new Thickness(18) });

        // The viewer is a child of the screen, so it stays put while the hierarchy scrolls.
        RenderCurrent();
    }
}
