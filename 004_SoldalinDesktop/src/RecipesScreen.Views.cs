/*
 * Opens the create or edit dialog for a parts list. It holds a lookup for the finished good, one
 * row per part line with quantity and waste boxes, a button to add lines, and the auto-issue
 * checkbox. Every row's controls are also kept in the lines list, and saving reads from that list.
 * Only rows with an item and a positive quantity are sent in SavePartsList. Once the dialog
 * completes, the returned id becomes the selection and the screen reloads.
 */
using System.Windows;
using System.Windows.Controls;
using Soldalin.App.Inventory;
using Soldalin.Domain;

namespace Soldalin.Desktop;

public sealed partial class RecipesScreen
{
    private async Task EditAsync(PartsListView? p = null)
    {
        var name = new LookupBox(Loc.Core.Parts.Pick) { Uid = "parts.item" };
        if (p is not null) name.Set(p.ItemId, Fmt.T(p.ItemName));
        // A new list starts with auto-issue ticked; an edited one keeps its own setting.
        var auto = new CheckBox { Content = Loc.Core.Parts.AutoIssue, IsChecked = p?.AutoIssue ?? true, Margin = new Thickness(0, 8, 0, 0) };

        var lines = new List<(LookupBox what, NumberBox qty, NumberBox waste)>();
        var table = new StackPanel();
        // Each call builds one grid row and registers its three controls in lines; the grid only
        // displays them, and the save reads the tuples.
        void Line(Guid? what = null, string label = "", decimal quantity = 0, decimal waste = 0)
        {
            var w = new LookupBox(Loc.Core.Parts.Pick) { Uid = "parts.one" };
            if (what is { } id) w.Set(id, Fmt.T(label));
            var q = new NumberBox(quantity) { MinWidth = 0, Width = 90, TextAlignment = TextAlignment.Center, Uid = "parts.qty" };
            var z = new NumberBox(waste) { MinWidth = 0, Width = 70, TextAlignment = TextAlignment.Center, Uid = "parts.waste" };
            lines.Add((w, q, z));

            var row = new Grid { Margin = new Thickness(0, 0, 0, 8) };
            row.ColumnDefinitions.Add(new() { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new() { Width = GridLength.Auto });
            row.ColumnDefinitions.Add(new() { Width = GridLength.Auto });
            q.Margin = new Thickness(8, 0, 8, 0);
            Grid.SetColumn(q, 1);
            Grid.SetColumn(z, 2);
            row.Children.Add(w);
            row.Children.Add(q);
            row.Children.Add(z);
            table.Children.Add(row);
        }

        foreach (var line in p?.Lines ?? [])
            Line(line.ItemId, line.ItemName, line.Quantity, line.Waste);
        if (lines.Count == 0) Line(null, Loc.Core.Ui.Blank);   // a new list opens with one ready to fill

        // The add button's callback appends a blank row right away and returns a completed task.
        var add = Lists.Adder(Loc.Core.Parts.AddLine, () => { Line(null, Loc.Core.Ui.Blank); return Task.CompletedTask; });

        var body = Ui.V(10,
            Ui.Form(1, (Loc.Core.Parts.FinishedGood, name)),
            new TextBlock { Text = Loc.Core.Parts.Intro, FontSize = 12, Foreground = Ui.B(Theme.InkMuted) },
            table, add, auto);

        Guid? saved = null;
        // If the form returns false, the method stops here, leaving the selection and loaded data
        // unchanged.
        if (!Dialogs.Form(p is null ? Loc.Core.Parts.NewList : Loc.Core.Parts.EditList, body, async () =>
        {
            // Without a chosen finished good, the save throws instead of sending anything.
            if (name.Value is not { } itemId) throw new DomainException(DomainErrors.Recipes.ItemRequired, Loc.Core.Catalogue.Item);
            // Rows with no item or a quantity of zero or less are dropped, such as an untouched
            // blank starter row.
            var parts = lines.Where(l => l.what.Value.HasValue && l.qty.Value > 0)
                             .Select(l => new PartsLineDto(l.what.Value!.Value, l.qty.Value, Loc.Core.Ui.Blank, l.waste.Value))
                             .ToList();
            // The name a finished good is written down under is the good's own — so it cannot drift from it.
            saved = await S.Send(new SavePartsList(p?.Id, itemId, name.Label, 0, parts, Loc.Core.Ui.Blank, auto.IsChecked == true));
        }, 620, Loc.Core.Ui.Save, false)) return;

        // The id returned by the save becomes the selection, so Reload opens the list just
        // written.
        _selectedId = saved;
        await Reload();
    }
}
