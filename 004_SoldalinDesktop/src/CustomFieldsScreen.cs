/*
 * Admin screen for creating, editing, reordering and deleting custom-field definitions, grouped
 * into two sets keyed "inventory" and "document". Reload fetches up to 1000 rows in one request
 * and reopens the row being edited, or else the first row of the current set, or else a blank
 * new-field form. Edit and NewCommand load the form, then rebuild the type buttons, the preview
 * and the list, so every render reads the shared rows, typeKey, editingId and fieldType. Save and
 * Move send the changes and then call Reload, which redraws everything from fresh data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App;
using Soldalin.App.Metadata;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>Admin CRUD for custom-field definitions over the metadata entity routes.</summary>
public sealed class CustomFieldsScreen : Screen
{
    /// <summary>
    /// Every definition fetched by the last Reload, across both sets; each row maps Cf keys to
    /// string values, and Get stands in L.v for any missing key.
    /// </summary>
    private IReadOnlyList<Dictionary<string, string>> rows = Array.Empty<Dictionary<string, string>>();

    // Editor state behind the form.
    private static readonly (string Key, string Label)[] Sets = [("inventory", L.msXK), ("document", L.msZK)];
    /// <summary>
    /// The order here sets the button order in the three-column type grid; the Text entry's icon
    /// and label are also the fallback that RowButton uses for an unknown type.
    /// </summary>
    private static readonly (CustomFieldType Type, string Label, string Icon)[] Types =
    [
        (CustomFieldType.Text, L.msNx, Ico.Tag), (CustomFieldType.Number, L.msOy, Ico.Number),
        (CustomFieldType.Date, L.msu, Ico.Calendar), (CustomFieldType.Choice, L.msOz, Ico.List),
        (CustomFieldType.YesNo, L.msPA, Ico.Check)
    ];

    /// <summary>
    /// The set whose rows are listed and into which a new field is saved.
    /// </summary>
    private string typeKey = "inventory";
    /// <summary>
    /// Null means the form is creating a new field; otherwise it holds the id of the row being
    /// edited, which Save sends and then replaces with the id that comes back.
    /// </summary>
    private Guid? editingId;
    private CustomFieldType fieldType = CustomFieldType.Text;

    // UI.
    private readonly StackPanel setButtons = new() { Orientation = Orientation.Horizontal, Margin = new Thickness(22, 0, 22, 12) };
    private readonly StackPanel rowsPanel = new();
    private readonly TextBlock editorTitle = new() { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20 };
    private readonly TextBox nameBox = Ui.Input(L.v);
    private readonly TextBox keyBox = Ui.Input(L.v);
    private readonly UniformGrid typeButtons = new() { Columns = 3 };
    private readonly TextBox optionsBox = Ui.Input(L.v);
    private readonly FrameworkElement optionsRow;
    private readonly CheckBox requiredBox = new() { Content = L.msQC, VerticalContentAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 0, 10) };
    private readonly CheckBox activeBox = new() { Content = L.msQD, VerticalContentAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 0, 14) };
    private readonly StackPanel preview = new();
    private readonly Button deleteButton;

    public override string Heading => L.msIm;

    public CustomFieldsScreen()
    {
        // Header row of the list sheet, with the new-field action docked to the right.
        var newButton = Lists.Action(L.nm, L.oB, Shortcuts.ListNew, () => { NewCommand(); return Task.CompletedTask; }, true, false);
        var setHeader = new DockPanel { Margin = new Thickness(22, 16, 22, 14) };
        DockPanel.SetDock(newButton, Dock.Right);
        setHeader.Children.Add(newButton);
        setHeader.Children.Add(new TextBlock { Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, VerticalAlignment = VerticalAlignment.Center });
        var setRule = new Border { Height = 1.5, Background = Ui.B("#2C231A") };
        var setPanel = new DockPanel();
        // All three parts are docked to the top before the scrolling list is added, because a
        // DockPanel's last child fills whatever space is left.
        foreach (UIElement setPart in new UIElement[] { setHeader, setButtons, setRule })
        {
            DockPanel.SetDock(setPart, Dock.Top);
            setPanel.Children.Add(setPart);
        }
        setPanel.Children.Add(Ui.Scroll(rowsPanel));
        var listSheet = Screen.Sheet(setPanel);
        listSheet.Margin = new Thickness(18, 14, 9, 18);

        // The key box is forced to left-to-right, whatever direction the window uses.
        keyBox.FlowDirection = FlowDirection.LeftToRight;
        keyBox.ToolTip = L.msPB;
        optionsRow = Field(L.msRf, optionsBox);
        // These handlers keep the preview in step with the form as the user types or ticks.
        nameBox.TextChanged += (_, _) => Preview();
        optionsBox.TextChanged += (_, _) => Preview();
        requiredBox.Click += (_, _) => Preview();
        var form = new StackPanel { Margin = new Thickness(22, 18, 22, 18) };
        form.Children.Add(Field(L.msRg, nameBox));
        form.Children.Add(Field(L.msRh, keyBox));

        form.Children.Add(new StackPanel { Margin = new Thickness(0, 0, 0, 14), Children = { Label(L.msRi), typeButtons } });
        form.Children.Add(optionsRow);
        form.Children.Add(requiredBox);
        form.Children.Add(activeBox);
        var previewBox = new Border
        {
            Background = Ui.B("#F0E8DA"),
            CornerRadius = new CornerRadius(3),
            Padding = new Thickness(14, 12, 14, 14),
            Child = new StackPanel { Children = { Label(L.msSR), preview } }
        };
        form.Children.Add(previewBox);
        var editorArea = new DockPanel();

        // Delete starts out with no shortcut label; Edit shows it and NewCommand collapses it.
        deleteButton = Lists.Action(L.no, L.oD, L.v, Delete, false, true);
        var save = Lists.Action(L.np, L.oC, Shortcuts.Label(L.ms, S.t), Save, true, false);
        var actions = new Border
        {
            Background = Ui.B("#F0E8DA"),
            Child = new StackPanel
            {
                Children =
                {
                    Lists.Dashed(),
                    new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(22, 12, 22, 12), Children = { save, deleteButton } }
                }
            }
        };
        var editorRule = new Border { BorderBrush = Ui.B("#2C231A"), BorderThickness = new Thickness(0, 0, 0, 1.5), Padding = new Thickness(22, 18, 22, 14), Child = editorTitle };
        DockPanel.SetDock(editorRule, Dock.Top);
        editorArea.Children.Add(editorRule);
        DockPanel.SetDock(actions, Dock.Bottom);
        editorArea.Children.Add(actions);
        editorArea.Children.Add(Ui.Scroll(form));

        // The editor sheet has a fixed width of 390 and is docked to the right, added before the
        // list sheet so the list fills the rest of the width.
        var editorSheet = Screen.Sheet(editorArea);
        editorSheet.Width = 390;
        editorSheet.Margin = new Thickness(9, 14, 18, 18);
        var screen = new DockPanel();
        DockPanel.SetDock(editorSheet, Dock.Right);
        screen.Children.Add(editorSheet);
        screen.Children.Add(listSheet);
        Content = screen;
        // The save shortcut works from anywhere on the screen. The new-field shortcut is skipped
        // while a TextBox has focus, so that key press is left unhandled and reaches the box.
        PreviewKeyDown += async (_, args) =>
        {
            if (Shortcuts.Is(args, L.ms, S.t)) { args.Handled = true; await Ui.Run(Save); }
            else if (Keyboard.FocusedElement is not TextBox && Shortcuts.Is(args, L.mh, S.u)) { args.Handled = true; NewCommand(); }
        };
    }

    private static TextBlock Label(string text) => new()
    {
        Text = text,
        FontSize = 12.5,
        Foreground = Ui.B("#71665D"),
        Margin = new Thickness(0, 0, 0, 6)
    };

    private static StackPanel Field(string label, FrameworkElement input)
    {
        var panel = new StackPanel { Margin = new Thickness(0, 0, 0, 14) };
        panel.Children.Add(Label(label));
        panel.Children.Add(input);
        return panel;
    }

    /// <summary>
    /// Loads every row in one request, then keeps the current selection only if that row still
    /// exists in the current set. After a delete, or when the set is empty, this falls back to the
    /// first row or to a blank form.
    /// </summary>
    public override async Task Reload()
    {
        rows = (await S.Send(new ListEntities(CustomFieldEntities.Set, null, 1, 1000, null, false, null))).Rows;
        var selected = rows.FirstOrDefault(IsSelected) ?? SetRows().FirstOrDefault();

        if (selected is not null) Edit(selected);
        else NewCommand();
    }

    /// <summary>
    /// Rows of the current set sorted by their stored order, where an order that does not parse
    /// counts as 0, with ties broken by ordinal name comparison.
    /// </summary>
    private List<Dictionary<string, string>> SetRows() => rows
        .Where(InSet)
        .OrderBy(row => int.TryParse(Get(row, Cf.Order), out int value) ? value : 0)
        .ThenBy(row => Get(row, Cf.Name), StringComparer.Ordinal)
        .ToList();

    /// <summary>
    /// Rebuilds the set tabs and the row list from rows. Each tab's count covers all fetched rows
    /// of that set, not only the visible ones.
    /// </summary>
    private void RenderList()
    {
        setButtons.Children.Clear();
        foreach ((string key, string label) in Sets)
        {
            bool active = key == typeKey;
            var button = new Button
            {
                Content = Fmt.T(label + L.mq + Fmt.N(rows.Count(row => Get(row, Cf.Set) == key))),
                MinHeight = 34,
                Padding = new Thickness(14, 0, 14, 0),
                Margin = new Thickness(0, 0, 8, 0),
                Focusable = false,
                Background = Ui.B(active ? "#E5EFE9" : "#FFFCF7"),
                BorderBrush = Ui.B(active ? "#274E3F" : "#CFC1B0"),
                FontWeight = active ? FontWeights.Bold : FontWeights.Normal,
                Uid = L.msUa
            };
            // Switching sets opens the first row of the new set, or a blank form when it has none.
            button.Click += (_, _) =>
            {
                typeKey = key;
                var first = SetRows().FirstOrDefault();
                if (first is not null) Edit(first); else NewCommand();
            };
            setButtons.Children.Add(button);
        }

        rowsPanel.Children.Clear();
        List<Dictionary<string, string>> mine = SetRows();
        for (int index = 0; index < mine.Count; index++)
            rowsPanel.Children.Add(RowButton(mine, index));
        if (mine.Count == 0)
            rowsPanel.Children.Add(new TextBlock { Text = L.msRj, FontSize = 13, Foreground = Ui.B("#71665D"), Margin = new Thickness(22, 18, 22, 18) });
    }

    /// <summary>
    /// Builds one list row. The arrow lambdas capture mine and i, so they act on the list as it was
    /// when this row was built.
    /// </summary>
    private Border RowButton(List<Dictionary<string, string>> mine, int i)
    {
        Dictionary<string, string> row = mine[i];
        bool selected = Get(row, Cf.Id) == editingId?.ToString();
        // An unknown type value yields the default tuple, whose null Icon and Label fall back to
        // the Text entry's values below.
        var type = Types.FirstOrDefault(t => t.Type == FieldType(row));

        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(64) }); // order
        grid.ColumnDefinitions.Add(new ColumnDefinition());                               // name / key
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(130) }); // type
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100) }); // required
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100) }); // active

        var arrows = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(12, 0, 0, 0) };
        // Move arrows are added only when S.Can(Perm.EditCatalog) is true. The first row's up
        // arrow and the last row's down arrow are Hidden rather than Collapsed, so they still take
        // up space and the columns stay aligned.
        if (S.Can(Perm.EditCatalog))
        {
            arrows.Children.Add(Lists.Icon(Ico.Arrow, L.mr, () => Move(row, mine[i - 1]), 24).Also(button => button.Visibility = i > 0 ? Visibility.Visible : Visibility.Hidden));
            arrows.Children.Add(Lists.Icon(Ico.Mirror, L.mt, () => Move(row, mine[i + 1]), 24).Also(button => button.Visibility = i < mine.Count - 1 ? Visibility.Visible : Visibility.Hidden));
        }
        grid.Children.Add(arrows);

        var names = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0) };
        names.Children.Add(new TextBlock { Text = Fmt.T(Get(row, Cf.Name)), FontWeight = FontWeights.Bold });
        names.Children.Add(new TextBlock { Text = Get(row, Cf.Key), FontSize = 11.5, Foreground = Ui.B("#71665D"), HorizontalAlignment = HorizontalAlignment.Left });
        grid.Children.Add(names.Also(panel => Grid.SetColumn(panel, 1)));

        grid.Children.Add(Ui.IconText(type.Icon ?? Ico.Tag, type.Label ?? L.msNx, Ui.B("#2C231A"), 14).Also(panel =>
        {
            panel.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetColumn(panel, 2);
        }));
        bool required = Get(row, Cf.Required) == L.justtrue;
        grid.Children.Add(new TextBlock { Text = required ? L.msQC : L.msQE, Foreground = Ui.B(required ? "#8D3B19" : "#71665D"), VerticalAlignment = VerticalAlignment.Center }.Also(text => Grid.SetColumn(text, 3)));
        grid.Children.Add(new TextBlock { Text = Get(row, Cf.Active) == L.justtrue ? L.msi : L.v, Foreground = Ui.B("#71665D"), VerticalAlignment = VerticalAlignment.Center }.Also(text => Grid.SetColumn(text, 4)));

        var cell = new Border
        {
            Background = selected ? Ui.B("#E5EFE9") : System.Windows.Media.Brushes.Transparent,
            BorderBrush = selected ? Ui.B("#274E3F") : Ui.B("#E7DFD2"),
            BorderThickness = selected ? new Thickness(3, 0, 0, 1) : new Thickness(0, 0, 0, 1),
            MinHeight = 50,
            Cursor = Cursors.Hand,
            Child = grid,
            Uid = L.msUb
        };
        // Clicks that start inside the arrows panel do not open the row, so pressing a move arrow
        // does not also load the row into the editor.
        cell.MouseLeftButtonUp += (sender, arguments) =>
        {
            if (arguments.OriginalSource is not Visual visual || !arrows.IsAncestorOf(visual)) Edit(row);
        };
        return cell;
    }

    /// <summary>
    /// Swaps two rows of the current set and then renumbers the whole set from 1, sending a save
    /// only for rows whose stored order differs from the new position. For example, orders 1, 2, 5
    /// where the first two are swapped give B, A, C: B is saved as 1, A as 2, and C as 3 because
    /// "5" is not "3". Each save copies the row's own stored values through Values, so form edits
    /// that have not been saved are not sent.
    /// </summary>
    private async Task Move(Dictionary<string, string> one, Dictionary<string, string> other)
    {
        List<Dictionary<string, string>> mine = SetRows();
        int first = mine.IndexOf(one), second = mine.IndexOf(other);
        (mine[first], mine[second]) = (mine[second], mine[first]);
        for (int index = 0; index < mine.Count; index++)
            if (Get(mine[index], Cf.Order) != (index + 1).ToString(System.Globalization.CultureInfo.InvariantCulture))
                await S.Send(new SaveEntity(CustomFieldEntities.Set, Guid.Parse(Get(mine[index], Cf.Id)!), Values(mine[index], index + 1)));
        await Reload();
    }

    /// <summary>
    /// Rebuilds every type button on each call, so clicking a type moves the bold and green
    /// highlight to the new choice.
    /// </summary>
    private void RenderTypeButtons()
    {
        typeButtons.Children.Clear();
        foreach ((CustomFieldType type, string label, string icon) in Types)
        {
            bool active = type == fieldType;
            var button = new Button
            {
                Content = Ui.IconText(icon, label, Ui.B("#2C231A"), 15).Also(panel => ((TextBlock)panel.Children[1]).FontWeight = active ? FontWeights.Bold : FontWeights.Normal),
                MinHeight = 38,
                Margin = new Thickness(0, 0, 6, 6),
                Focusable = false,
                Uid = L.msUc,
                Background = Ui.B(active ? "#E5EFE9" : "#FFFCF7"),
                BorderBrush = Ui.B(active ? "#274E3F" : "#CFC1B0")
            };
            button.Click += (_, _) => { fieldType = type; RenderTypeButtons(); Preview(); };
            typeButtons.Children.Add(button);
        }

        // Options section only for dropdown fields.
        optionsRow.Visibility = fieldType == CustomFieldType.Choice ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Redraws a sample of the field as it would appear, using the current name, required flag,
    /// type and options.
    /// </summary>
    private void Preview()
    {
        preview.Children.Clear();
        // A blank name falls back to L.oR so the preview never shows an empty label.
        string name = nameBox.Text.Trim().Length > 0 ? nameBox.Text.Trim() : L.oR;
        // Indeterminate renders the same non-committal cue as "no".
        preview.Children.Add(new TextBlock
        {
            Text = Fmt.T(name + (requiredBox.IsChecked == true ? L.vB : L.v)),
            FontSize = 12.5,
            Foreground = Ui.B("#71665D"),
            Margin = new Thickness(0, 0, 0, 6)
        });
        // Options are split on both the Latin comma and the Arabic comma, with blanks dropped and
        // entries trimmed; for example "a، b,,c" gives a, b and c.
        string[] options = optionsBox.Text.Split([',', '،'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        FrameworkElement widget = fieldType switch
        {
            CustomFieldType.Number => new NumberBox(null),
            CustomFieldType.Date => new JalaliDateBox(null, true),
            CustomFieldType.Choice => Ui.Combo(options.Select(o => (Fmt.T(o), o)), options.FirstOrDefault() ?? L.v),
            CustomFieldType.YesNo => new CheckBox { Content = Fmt.T(name), VerticalContentAlignment = VerticalAlignment.Center },
            _ => Ui.Input(L.v)
        };
        // The sample widget cannot take focus or clicks, so the preview cannot be typed into or
        // toggled.
        widget.Focusable = false;
        widget.IsHitTestVisible = false;
        preview.Children.Add(widget);
    }

    /// <summary>
    /// Loads a stored row into the form. The key box becomes read-only, so a saved field keeps its
    /// key, and Values(null) later resends that same key.
    /// </summary>
    private void Edit(Dictionary<string, string> row)
    {
        editingId = Guid.Parse(Get(row, Cf.Id)!);
        editorTitle.Text = L.pU;
        nameBox.Text = Get(row, Cf.Name)!;
        keyBox.Text = Get(row, Cf.Key)!;
        optionsBox.Text = Get(row, Cf.Options)!;
        keyBox.IsReadOnly = true;
        fieldType = FieldType(row);
        requiredBox.IsChecked = Get(row, Cf.Required) == L.justtrue;
        activeBox.IsChecked = Get(row, Cf.Active) == L.justtrue;
        deleteButton.Visibility = Visibility.Visible;
        RenderTypeButtons();
        Preview();
        // The list is rendered last so the selection highlight uses the editingId set above.
        RenderList();
    }

    /// <summary>
    /// Clears the form into new-field mode with type Text and both boxes unticked, and hides Delete
    /// because there is no id to delete.
    /// </summary>
    private void NewCommand()
    {
        editingId = null;
        editorTitle.Text = L.oB;
        nameBox.Text = keyBox.Text = optionsBox.Text = L.v;
        keyBox.IsReadOnly = false;
        fieldType = CustomFieldType.Text;
        requiredBox.IsChecked = false;
        activeBox.IsChecked = false;
        deleteButton.Visibility = Visibility.Collapsed;
        RenderTypeButtons();
        Preview();
        RenderList();
        nameBox.Focus();
    }

    /// <summary>
    /// With a null row, every value is read from the form and typeKey, and options are kept only
    /// for the Choice type. With a row, its stored values are copied unchanged. An explicit order
    /// wins over both; for a null row with no order, the order is null and the caller must fill it
    /// in.
    /// </summary>
    private Dictionary<string, string> Values(Dictionary<string, string>? row, int? order = null) => new()
    {
        [Cf.Set] = row is null ? typeKey : Get(row, Cf.Set)!,
        [Cf.Key] = row is null ? PersianText.LatinDigits(keyBox.Text).Trim() : Get(row, Cf.Key)!,
        [Cf.Name] = row is null ? nameBox.Text.Trim() : Get(row, Cf.Name)!,
        [Cf.Type] = row is null ? ((int)fieldType).ToString(System.Globalization.CultureInfo.InvariantCulture) : Get(row, Cf.Type)!,
        [Cf.Options] = row is null ? fieldType == CustomFieldType.Choice ? optionsBox.Text.Trim() : L.v : Get(row, Cf.Options)!,
        [Cf.Required] = row is null ? requiredBox.IsChecked == true ? L.justtrue : L.justfalsenative : Get(row, Cf.Required)!,
        [Cf.Active] = row is null ? activeBox.IsChecked == true ? L.justtrue : L.justfalsenative : Get(row, Cf.Active)!,
        [Cf.Order] = order?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? (row is null ? null : Get(row, Cf.Order))!
    };

    /// <summary>
    /// Checks that a Choice field has options before anything is sent. It then sends the form's
    /// values, stores the returned id so that Reload reselects the saved row, and reloads.
    /// </summary>
    private async Task Save()
    {
        if (fieldType == CustomFieldType.Choice && optionsBox.Text.Trim().Length == 0)
            throw new DomainException(L.msSS, L.a);
        Dictionary<string, string> values = Values(null);
        // An edited field keeps its stored order. A new field goes after the highest parsed order
        // in the set, so orders 1 and 3 give 4, and an empty set gives 0 + 1 = 1.
        values[Cf.Order] = editingId is { } id
            ? Get(rows.First(r => Get(r, Cf.Id) == id.ToString()), Cf.Order)!
            : (SetRows().Select(row => int.TryParse(Get(row, Cf.Order), out int value) ? value : 0).DefaultIfEmpty(0).Max() + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
        editingId = await S.Send(new SaveEntity(CustomFieldEntities.Set, editingId, values));
        await Reload();
    }

    /// <summary>
    /// Does nothing when no row is being edited or the user declines the confirmation. Clearing
    /// editingId before Reload makes Reload open the set's first remaining row.
    /// </summary>
    private async Task Delete()
    {
        if (editingId is not { } id || !Dialogs.Confirm(L.qF + nameBox.Text + L.qG)) return;
        await S.Send(new DeleteEntity(CustomFieldEntities.Set, id));
        editingId = null;
        await Reload();
    }

    /// <summary>
    /// Requires a matching set as well as a matching id, so Reload does not reselect a row from the
    /// other set.
    /// </summary>
    private bool IsSelected(Dictionary<string, string> row) =>
        Get(row, Cf.Id) == editingId?.ToString() && Get(row, Cf.Set) == typeKey;

    private bool InSet(Dictionary<string, string> row) => Get(row, Cf.Set) == typeKey;

    /// <summary>
    /// Missing keys and null values both come back as L.v, so callers compare strings without null
    /// checks.
    /// </summary>
    private static string Get(Dictionary<string, string> row, string key) => row.GetValueOrDefault(key) ?? L.v;
    /// <summary>
    /// A type value that does not parse falls back to Text. A number that parses but is not a
    /// listed type is cast through unchanged.
    /// </summary>
    private static CustomFieldType FieldType(Dictionary<string, string> row) =>
        int.TryParse(Get(row, Cf.Type), out int value) ? (CustomFieldType)value : CustomFieldType.Text;
}
