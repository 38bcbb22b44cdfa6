/*
 * A WPF screen that shows a permission matrix, with one row per catalog permission under its group
 * heading and one column per role. Reload fetches the roles, the permission catalog and the users,
 * copies each role's permissions into `_selected`, and then calls `Layout` to rebuild every
 * control. Checkbox clicks change only `_selected` and record the role in `_changed`;
 * `MarkChanged` then refreshes that role's header count, the group's three-state box and the save
 * button. `Assign` saves every changed role and reloads. `Edit` and `Remove` first ask before they
 * drop unsaved edits, because they also end in `Reload`.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Soldalin.App;
using Soldalin.App.Company;

namespace Soldalin.Desktop;

public sealed class RolesScreen : Screen
{
    /// <summary>
    /// Ordered by Reload with administrator roles first, then system roles, then custom roles;
    /// column index + 1 in every grid row matches a role's position here.
    /// </summary>
    private IReadOnlyList<RoleRow> _roles = [];
    private IReadOnlyList<PermissionInfo> _catalog = [];
    /// <summary>
    /// Working copy of each role's permission keys, keyed by role id; checkboxes are built from it
    /// and write back to it, and Assign sends it.
    /// </summary>
    private readonly Dictionary<Guid, HashSet<string>> _selected = [];
    /// <summary>
    /// Ids of roles with unsaved edits; this set drives the save button and ConfirmDiscard.
    /// </summary>
    private readonly HashSet<Guid> _changed = [];
    /// <summary>
    /// Count of active users per role id; a role with no active users has no entry and reads as 0
    /// through GetValueOrDefault.
    /// </summary>
    private Dictionary<Guid, int> _levels = [];
    /// <summary>
    /// These three lookups are filled by Layout so click handlers can reach the cells of other
    /// rows.
    /// </summary>
    private readonly Dictionary<Guid, TextBlock> _headCounts = [];
    private readonly Dictionary<(Guid Id, string Group), CheckBox> _groupBoxes = [];
    private readonly Dictionary<(Guid Id, string Key), CheckBox> _boxes = [];
    /// <summary>
    /// Fixed width of every role column; the first (label) column has a minimum width of 220
    /// instead.
    /// </summary>
    private const double RoleColumn = 128;
    private readonly Grid _grid = new();
    private readonly StackPanel _body = new();
    private readonly Button _saveAll;

    public override string Heading => T.ui.pja;

    public RolesScreen()
    {
        var title = new TextBlock { Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, VerticalAlignment = VerticalAlignment.Center };
        var meta = new TextBlock
        {
            Text = T.ui.pjb, FontSize = 12.5, Foreground = Ui.B(T.color.ink_400),
            VerticalAlignment = VerticalAlignment.Center, Margin = new(14, 0, 0, 0),
        };
        var add = Lists.Action(Glyph.Plus, T.ui.qgd, Shortcuts.ListNew, () => Edit(null));
        var intro = new DockPanel { Margin = new(22, 16, 22, 14) };
        DockPanel.SetDock(add, Dock.Right);
        if (S.Can(Perm.TeamManage)) intro.Children.Add(add);
        intro.Children.Add(new StackPanel { Orientation = Orientation.Horizontal, Children = { title, meta } });

        var head = new Border
        {
            Background = Ui.B(T.color.surface), BorderBrush = Ui.B(T.color.ink_800),
            BorderThickness = new(0, 1.5, 0, 1.5), MinHeight = 48, Child = _grid,
        };
        // Created here so RefreshSaveState can enable or dim it; the button and the keyboard
        // shortcut below both call Assign.
        _saveAll = Lists.Action(Glyph.Check, T.ui.pjc, Shortcuts.Label(T.ui.mho, T.ui.mek), Assign);
        var save = new DockPanel { Margin = new(22, 12, 22, 12) };
        DockPanel.SetDock(_saveAll, Dock.Right);
        save.Children.Add(_saveAll);
        save.Children.Add(Ui.IconText(Glyph.ShieldUser, T.ui.pjd, Ui.B(T.color.ink_400)).Also(panel =>
        {
            panel.VerticalAlignment = VerticalAlignment.Center;
            ((TextBlock)panel.Children[1]).FontSize = 12.5;
        }));

        Content = Screen.Sheet(new DockPanel
        {
            Children =
            {
                intro.Also(panel => DockPanel.SetDock(panel, Dock.Top)), head.Also(panel => DockPanel.SetDock(panel, Dock.Top)),
                new Border { Background = Ui.B(T.color.surface), Child = new StackPanel { Children = { Lists.Dashed(), save } } }.Also(panel => DockPanel.SetDock(panel, Dock.Bottom)),
                Ui.Scroll(_body),
            },
        });
        // The save shortcut works from anywhere on the screen. The new-role shortcut is skipped
        // while a TextBox has focus, and it needs the same TeamManage check that shows the add
        // button.
        PreviewKeyDown += async (_, e) =>
        {
            if (Shortcuts.Is(e, T.ui.mho, T.ui.mek)) { e.Handled = true; await Ui.Run(() => Assign()); }
            else if (Keyboard.FocusedElement is not TextBox && S.Can(Perm.TeamManage) && Shortcuts.Is(e, T.ui.mdm, T.ui.mjn)) { e.Handled = true; await Ui.Run(() => Edit(null)); }
        };
    }

    /// <summary>
    /// Builds one body row with the same column layout as the header grid so cells line up; it
    /// reads _roles, so it must run after Reload sets them.
    /// </summary>
    private Grid Row()
    {
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new() { MinWidth = 220 });
        foreach (var _ in _roles) grid.ColumnDefinitions.Add(new() { Width = new(RoleColumn) });
        return grid;
    }

    public override async Task Reload()
    {
        // True sorts first under OrderByDescending, then system roles get key 0 and custom roles
        // key 1; e.g. [custom, system, administrator] becomes [administrator, system, custom].
        _roles = (await S.Send(new ListRoles())).OrderByDescending(row => row.IsAdministrator).ThenBy(row => !row.IsSystem ? 1 : 0).ToList();
        _catalog = await S.Send(new GetPermissionCatalog());
        var people = (await S.Send(new ListUsers())).Where(user => user.IsActive);
        // Only active users are grouped, so inactive members are left out of each role's count.
        _levels = people.GroupBy(user => user.RoleId).ToDictionary(group => group.Key, group => group.Count());
        _selected.Clear();
        // Administrator roles start with the whole catalog whatever they store; other roles get a
        // new set copied from role.Permissions, so clicks never change the RoleRow.
        foreach (var role in _roles) _selected[role.Id] = role.IsAdministrator ? _catalog.Select(item => item.Key).ToHashSet() : [.. role.Permissions];
        // Clearing here means any unsaved edits are dropped on every reload.
        _changed.Clear();
        Layout();
    }

    private void Layout()
    {
        // Cleared before rebuilding so handlers and updates never reach controls from a previous
        // layout.
        _headCounts.Clear(); _groupBoxes.Clear(); _boxes.Clear();
        _grid.Children.Clear(); _grid.ColumnDefinitions.Clear();
        _grid.ColumnDefinitions.Add(new() { MinWidth = 220 });
        foreach (var _ in _roles) _grid.ColumnDefinitions.Add(new() { Width = new(RoleColumn) });
        _grid.Children.Add(new TextBlock
        {
            Text = T.ui.pje, FontWeight = FontWeights.Bold,
            VerticalAlignment = VerticalAlignment.Center, Margin = new(22, 0, 8, 0),
        });
        for (var index = 0; index < _roles.Count; index++)
        {
            var role = _roles[index];
            var count = new TextBlock { FontSize = 11.5, Foreground = Ui.B(T.color.ink_400), HorizontalAlignment = HorizontalAlignment.Center };
            _headCounts[role.Id] = count;
            var label = new TextBlock { Text = Fmt.T(role.Name), FontWeight = FontWeights.Bold, HorizontalAlignment = HorizontalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis };
            var head = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new(4, 6, 4, 6), Children = { label, count } };
            // Edit and delete buttons appear only for non-system roles and only with TeamManage.
            if (!role.IsSystem && S.Can(Perm.TeamManage))
            {
                var actions = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };
                actions.Children.Add(Lists.Icon(Glyph.Pencil, T.ui.mcx, () => Edit(role), 24));
                actions.Children.Add(Lists.Icon(Glyph.Trash, T.ui.mcy, () => Remove(role), 24));
                head.Children.Add(actions);
            }
            Grid.SetColumn(head, index + 1);
            _grid.Children.Add(head);
            // Runs after `_headCounts` gets this role's TextBlock, which it looks up by id.
            UpdateHeadCount(role);
        }
        _body.Children.Clear();
        foreach (var rows in _catalog.GroupBy(item => item.Group))
        {
            var section = Row();
            section.Children.Add(new TextBlock
            {
                Text = Fmt.T(rows.Key), FontWeight = FontWeights.Bold,
                VerticalAlignment = VerticalAlignment.Center, Margin = new(22, 0, 8, 0),
            });
            for (var index = 0; index < _roles.Count; index++)
            {
                var role = _roles[index];
                // Captured by the group box's click handler so it knows every key in this group.
                var keys = rows.Select(item => item.Key).ToList();
                UIElement cell;
                if (role.IsAdministrator)
                {
                    // Administrator cells are a fixed badge with no checkbox, so the grid can
                    // never change an administrator role or add it to `_changed`.
                    cell = AdminBox();
                }
                else
                {
                    var box = new CheckBox
                    {
                        HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center,
                        IsThreeState = false, ToolTip = Fmt.T($"{T.ui.pjf}{rows.Key}{T.ui.pjg}{role.Name}"),
                        IsEnabled = S.Can(Perm.TeamManage),
                    };
                    _groupBoxes[(role.Id, rows.Key)] = box;
                    // Selects all keys of the group unless all are already selected, in which case
                    // it clears them. E.g. with 2 of 3 selected, all 3 are added and each item box
                    // is checked. MarkChanged then sets the box's own state from `_selected`.
                    box.Click += (_, _) =>
                    {
                        var allSelected = keys.All(_selected[role.Id].Contains);
                        foreach (var key in keys)
                        {
                            if (allSelected) _selected[role.Id].Remove(key);
                            else _selected[role.Id].Add(key);
                            if (_boxes.TryGetValue((role.Id, key), out var item)) item.IsChecked = !allSelected;
                        }
                        MarkChanged(role, rows.Key);
                    };
                    cell = box;
                    // The box was stored in `_groupBoxes` just above, so this lookup succeeds and
                    // sets the box's starting three-state value.
                    UpdateGroupBox(role, rows.Key);
                }
                Grid.SetColumn(cell, index + 1);
                section.Children.Add(cell);
            }
            _body.Children.Add(new Border
            {
                Background = Ui.B(T.color.surface_card), BorderBrush = Ui.B(T.color.ink_800),
                BorderThickness = new(0, 0, 0, 1), MinHeight = 34, Child = section, Uid = T.ui.pjh,
            });
            foreach (var item in rows)
            {
                var row = Row();
                row.Children.Add(new TextBlock { Text = Fmt.T(item.Label), VerticalAlignment = VerticalAlignment.Center, Margin = new(36, 0, 8, 0) });
                for (var index = 0; index < _roles.Count; index++)
                {
                    var role = _roles[index];
                    UIElement cell;
                    if (role.IsAdministrator) cell = AdminBox();
                    else
                    {
                        // Initial check state is read from `_selected` at build time; later
                        // changes from group clicks are pushed in through `_boxes`.
                        var box = new CheckBox { IsChecked = _selected[role.Id].Contains(item.Key), HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, IsEnabled = S.Can(Perm.TeamManage), Uid = T.ui.pji };
                        _boxes[(role.Id, item.Key)] = box;
                        box.Click += (_, _) =>
                        {
                            // Item clicks follow the box's new state, then MarkChanged refreshes
                            // this item's group box so it can move to partial, full or empty.
                            if (box.IsChecked == true) _selected[role.Id].Add(item.Key); else _selected[role.Id].Remove(item.Key);
                            MarkChanged(role, rows.Key);
                        };
                        cell = box;
                    }
                    Grid.SetColumn(cell, index + 1);
                    row.Children.Add(cell);
                }
                _body.Children.Add(new Border { BorderBrush = Ui.B(T.color.ink_800), BorderThickness = new(0, 0, 0, 1), MinHeight = 34, Child = row });
            }
        }
        // In the code shown, Layout runs only from Reload after `_changed` is cleared, so this
        // leaves the save button disabled.
        RefreshSaveState();
    }

    private static Border AdminBox() => new()
    {
        Width = 22, Height = 22, CornerRadius = new(3),
        Background = Ui.B(T.color.surface_card), BorderBrush = Ui.B(T.color.green_500), BorderThickness = new(1),
        HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center,
        Child = Ui.Icon(Glyph.ShieldUser, Ui.B(T.color.green_800), 12), ToolTip = T.ui.pjj,
    };

    /// <summary>
    /// Shows the role's active-user count and its selected-permission count, joined by fixed
    /// interface strings; it needs the TextBlock that Layout stores for the role.
    /// </summary>
    private void UpdateHeadCount(RoleRow role) => _headCounts[role.Id].Text = Fmt.T(Fmt.N(_levels.GetValueOrDefault(role.Id)) + T.ui.pjk + Fmt.N(_selected[role.Id].Count) + T.ui.pjl);

    /// <summary>
    /// Derives the group box from the working set: all keys selected gives true, none gives false,
    /// and some gives null (indeterminate); e.g. 1 of 3 gives null.
    /// </summary>
    private void UpdateGroupBox(RoleRow role, string group)
    {
        // Administrator roles have no group box, so they return here.
        if (!_groupBoxes.TryGetValue((role.Id, group), out var box)) return;
        var keys = _catalog.Where(item => item.Group == group).Select(item => item.Key).ToList();
        var selected = keys.Count(_selected[role.Id].Contains);
        box.IsChecked = selected == keys.Count ? true : selected == 0 ? false : null;
    }

    private void MarkChanged(RoleRow role, string group) { _changed.Add(role.Id); UpdateHeadCount(role); UpdateGroupBox(role, group); RefreshSaveState(); }

    private void RefreshSaveState()
    {
        _saveAll.IsEnabled = _changed.Count > 0;
        // With no changes the button is disabled and dimmed to 55% opacity.
        _saveAll.Opacity = _changed.Count > 0 ? 1 : .55;
    }

    /// <summary>
    /// Sends one SaveRole per changed role in column order, awaiting each before the next, with the
    /// role's current name and its working permission set. If a send throws, later roles are not
    /// sent and Reload does not run.
    /// </summary>
    private async Task Assign()
    {
        if (_changed.Count == 0) return;
        foreach (var role in _roles.Where(row => _changed.Contains(row.Id)))
            await S.Send(new SaveRole(role.Id, role.Name, [.. _selected[role.Id]]));
        await Reload();
    }

    /// <summary>
    /// Returns true without a prompt when there is nothing to lose.
    /// </summary>
    private bool ConfirmDiscard() => _changed.Count == 0 || Dialogs.Confirm(T.ui.pjm);

    /// <summary>
    /// A null role means create. The dialog sends the trimmed name with the role's stored
    /// permissions, or an empty list for a new role, not the working set, which is why unsaved
    /// edits must be confirmed first. Reload runs only when Dialogs.Form returns true.
    /// </summary>
    private async Task Edit(RoleRow? role)
    {
        if (!ConfirmDiscard()) return;
        var name = Ui.Input(role?.Name ?? T.ui.mal);
        if (!Dialogs.Form(role is null ? T.ui.qgd : T.ui.pjn, Ui.Form(1, (T.ui.pjo, name)), async () =>
                await S.Send(new SaveRole(role?.Id, name.Text.Trim(), role?.Permissions ?? [])), 420, T.ui.pjc, false)) return;
        await Reload();
    }

    /// <summary>
    /// Asks twice, first about unsaved edits and then about the deletion itself, before it sends
    /// DeleteRole and reloads.
    /// </summary>
    private async Task Remove(RoleRow role)
    {
        if (!ConfirmDiscard()) return;
        if (!Dialogs.Confirm(T.ui.pjp + role.Name + T.ui.pjq)) return;
        await S.Send(new DeleteRole(role.Id));
        await Reload();
    }
}
