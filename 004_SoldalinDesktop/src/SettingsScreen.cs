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
using Soldalin.App.Company;
using Soldalin.App.Metadata;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>The app settings: the sections on the left, the open section's fields on the right,
/// saved together.</summary>
public sealed class SettingsScreen : Screen
{
    /// <summary>The sections, as the server described them.</summary>
    private IReadOnlyList<SettingsSection> sections = [];

    /// <summary>The section the right half is editing; `null` until one is chosen.</summary>
    private SettingsSection? open;

    /// <summary>The open section's boxes; empty until a section is open.</summary>
    private List<FieldEditor> boxes = [];

    /// <summary>The open section's values as the server last sent them; the boxes are filled
    /// from these.</summary>
    private Dictionary<string, string> saved = new();

    /// <summary>What the open section's boxes hold as it opens -- read against what they hold
    /// now to say whether anything has changed.</summary>
    private Dictionary<string, string> opened = new(StringComparer.Ordinal);

    /// <summary>Set while the section is being laid out into the panel, so the edits that
    /// makes don't repaint the actions.</summary>
    private bool loading;

    /// <summary>The search box over the section list.</summary>
    private readonly TextBox bar;

    /// <summary>The left half's list of sections.</summary>
    private readonly StackPanel sectionList = new();

    /// <summary>The open section's own title, and how many fields it has.</summary>
    private readonly TextBlock panelTitle = new() { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 24 };
    private readonly TextBlock panelNote = new() { FontSize = 12.5, Foreground = Ui.B(Ui.Keys.Stone), VerticalAlignment = VerticalAlignment.Bottom };

    /// <summary>The open section's boxes -- what fills the panel below its title.</summary>
    private readonly ContentControl panel = new() { Margin = new Thickness(26, 18, 26, 18) };

    /// <summary>The line beside the buttons saying how many changes are unsaved.</summary>
    private readonly StackPanel status = new() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };

    private readonly Button saveButton;
    private readonly Button resetButton;

    public override string Heading => S._("settings.heading");

    /// <summary>The left half's glyph for a settings section's key; the gear for anything else.</summary>
    private static string IconFor(string key) =>
        key switch
        {
            "company" => Ui.Icons.Company,
            "users" => Ui.Icons.Users,
            "kds" => Ui.Icons.Kitchen,
            "device" => Ui.Icons.Tablet,
            "hikvision" => Ui.Icons.Bank,
            "printer" => Ui.Icons.Receipt,
            _ => Ui.Icons.Settings,
        };

    public SettingsScreen()
    {
        var title = new TextBlock { Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 24, Foreground = Brushes.White, Margin = new Thickness(4, 0, 4, 14) };

        bar = new TextBox
        {
            MinHeight = 38,
            Background = Ui.B(Ui.Keys.SearchFill),
            BorderBrush = Ui.B(Ui.Keys.SearchLine),
            Foreground = Brushes.White,
            CaretBrush = Brushes.White,
            Padding = new Thickness(36, 0, 12, 0),
            VerticalContentAlignment = VerticalAlignment.Center,
        };

        // The search box's own placeholder, shown only while the box is empty.
        var hint = new TextBlock { Text = S._("settings.search"), Foreground = Ui.B(Ui.Keys.Muted), VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(36, 0, 12, 0), IsHitTestVisible = false };

        // Typing filters the list again.
        bar.TextChanged += (_, _) => { hint.Visibility = bar.Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed; ShowSections(); };

        // The magnifier, drawn over the box's left corner.
        var icon = UiExtensions.Also(Ui.Icon(Ui.Icons.Search, Ui.B(Ui.Keys.Muted), 15), viewbox =>
        {
            viewbox.HorizontalAlignment = HorizontalAlignment.Left;
            viewbox.Margin = new Thickness(12, 0, 0, 0);
            viewbox.IsHitTestVisible = false;
        });

        var searchGrid = new Grid { Margin = new Thickness(0, 0, 0, 14) };
        searchGrid.Children.Add(bar);
        searchGrid.Children.Add(hint);
        searchGrid.Children.Add(icon);

        // The left half's own column: the title, the search box, the sections below.
        var left = new DockPanel { Width = 250, Margin = new Thickness(18, 14, 9, 18) };
        DockPanel.SetDock(title, Dock.Top);
        left.Children.Add(title);
        DockPanel.SetDock(searchGrid, Dock.Top);
        left.Children.Add(searchGrid);
        left.Children.Add(Ui.Scroll(sectionList));

        // The right half's heading: a note over the section's title, its field count to the right.
        var note = new TextBlock { Text = S._("settings.fillBelow"), FontSize = 12, Foreground = Ui.B(Ui.Keys.Stone) };
        var header = new DockPanel { Margin = new Thickness(26, 18, 26, 14) };
        DockPanel.SetDock(panelNote, Dock.Right);
        header.Children.Add(panelNote);
        var headings = new StackPanel();
        headings.Children.Add(note);
        headings.Children.Add(panelTitle);
        header.Children.Add(headings);

        saveButton = Lists.Action(S._("settings.save"), S._("settings.savesTheirs"), Shortcuts.Label("Ctrl", Shortcuts.Accept), Save);
        // Reset refills the boxes from the values last read, with no trip to the server, so it
        // undoes only edits made since the last load or save.
        resetButton = Lists.Action(S._("settings.resetDevice"), S._("settings.resetDeviceSub"), "", () => { ShowPanel(); return Task.CompletedTask; });
        var actionRow = new DockPanel { Margin = new Thickness(26, 12, 26, 12) };
        var buttons = new StackPanel { Orientation = Orientation.Horizontal };
        buttons.Children.Add(resetButton);
        buttons.Children.Add(saveButton);
        DockPanel.SetDock(buttons, Dock.Right);
        actionRow.Children.Add(buttons);
        actionRow.Children.Add(status);
        var actions = new Border { Background = Ui.B(Ui.Keys.Cream) };
        var actionsStack = new StackPanel();
        actionsStack.Children.Add(Lists.Dashed());
        actionsStack.Children.Add(actionRow);
        actions.Child = actionsStack;

        // The card: the heading on top, the action strip at the bottom, the boxes scrolling between.
        var sheet = new DockPanel();
        var columns = new Border { BorderBrush = Ui.B(Ui.Keys.AccentHi), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = header };
        DockPanel.SetDock(columns, Dock.Top);
        sheet.Children.Add(columns);
        DockPanel.SetDock(actions, Dock.Bottom);
        sheet.Children.Add(actions);
        sheet.Children.Add(Ui.Scroll(panel));
        var card = Screen.Sheet(sheet);
        card.Margin = new Thickness(9, 14, 18, 18);

        // Anything typed or picked in a box repaints the unsaved count: nothing is saved by each box alone.
        panel.AddHandler(TextBoxBase.TextChangedEvent, new RoutedEventHandler((_, _) => ShowActions()));
        panel.AddHandler(Selector.SelectionChangedEvent, new RoutedEventHandler((_, _) => ShowActions()));
        // Clicks count too, for boxes that change their value by a button rather than by typing or
        // picking.
        panel.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler((_, _) => ShowActions()));

        var root = new DockPanel();
        DockPanel.SetDock(left, Dock.Left);
        root.Children.Add(left);
        root.Children.Add(card);
        Content = root;
        PreviewKeyDown += Gate;
    }

    /// <summary>One box for a field, filled from the open section's values.</summary>
    private FieldEditor Box(FieldDef field) => FieldEditor.Create(field, saved, false);

    public override async Task Reload()
    {
        sections = await S.Send<IReadOnlyList<SettingsSection>>(new ListSettingsSections());
        // Keeps the same section open across reloads by key. If that key is gone, or nothing was
        // open, the first section opens; with no sections at all open becomes null and the right
        // half is left as it was.
        open = sections.FirstOrDefault(section => section.Key == open?.Key) ?? sections.FirstOrDefault();

        ShowSections();
        await ShowOpenAsync();
    }

    /// <summary>Paints the left half's list: with a filter in place, only the sections whose
    /// title or any field's label matches it, each with how many of its fields matched.</summary>
    private void ShowSections()
    {
        var search = PersianText.Normalize(bar.Text).Trim();
        sectionList.Children.Clear();

        foreach (var section in sections)
        {
            // The label count runs only while a filter is in place, so with an empty search every
            // row shows and none carries a match count. Label and title are normalized the same
            // way as the search, and matched case-sensitively.
            var count = search.Length == 0 ? 0 : section.Fields.Count(field => PersianText.Normalize(field.Label).Contains(search, StringComparison.Ordinal));
            // A section whose title matches but none of whose labels do stays in the list with no
            // count beside it.
            if (search.Length > 0 && count == 0 && !PersianText.Normalize(section.Title).Contains(search, StringComparison.Ordinal)) continue;
            var of = section.Key == open?.Key;
            var row = UiExtensions.Also(Ui.IconText(IconFor(section.Key), section.Title, of ? Ui.B(Ui.Keys.AccentHi) : Brushes.White, 16), stack => ((TextBlock)stack.Children[1]).FontWeight = of ? FontWeights.Bold : FontWeights.Normal);

            if (count > 0)
                row.Children.Add(new TextBlock { Text = Fmt.T(S._("settings.matchesBefore") + Fmt.N(count) + S._("settings.matchesAfter")), FontSize = 11.5, Foreground = of ? Ui.B(Ui.Keys.Stone) : Ui.B(Ui.Keys.Muted), VerticalAlignment = VerticalAlignment.Center });

            var item = new Border { Background = of ? Ui.B(Ui.Keys.Accent) : Brushes.Transparent, CornerRadius = new CornerRadius(4), Padding = new Thickness(14, 10, 14, 10), Margin = new Thickness(0, 0, 0, 4), Cursor = Cursors.Hand, Child = row, Uid = "settings.section" };
            var key = section.Key;
            item.MouseLeftButtonUp += async (_, _) =>
            {
                // Clicking the open section does nothing, so its unsaved edits are never reloaded
                // away.
                if (key == open?.Key) return;
                // Declining keeps the current section and its edits; agreeing drops them, since
                // the new section's values replace the boxes.
                if (Pending() && !Dialogs.Confirm(S._("settings.confirmLose"))) return;

                // First, not FirstOrDefault: the key came from the same sections list the row was
                // drawn from, so it is always found while that list stands.
                open = sections.First(other => other.Key == key);
                // Repainted before the values load, so the highlight moves to the clicked row at
                // once.
                ShowSections();
                await Ui.Run(ShowOpenAsync);
            };

            sectionList.Children.Add(item);
        }
    }

    /// <summary>Reads the open section's values from the server, then lays out its fields.</summary>
    private async Task ShowOpenAsync()
    {
        if (open is null) return;

        var section = open;
        var values = await S.Send<Dictionary<string, string>>(new GetSettingsValues(section.Key));
        // Another section may have opened while these values were on their way.
        if (!ReferenceEquals(open, section)) return;
        saved = values;
        ShowPanel();
    }

    /// <summary>Shows the open section's fields on the right half, filled from the values last read.</summary>
    private void ShowPanel()
    {
        if (open is null) return;

        loading = true;
        panelTitle.Text = open.Title;
        // The note counts every field of the section, not how many matched the search.
        panelNote.Text = Fmt.T(Fmt.N(open.Fields.Count) + S._("settings.fields"));

        boxes = open.Fields.Select(Box).ToList();
        panel.Content = FieldEditor.Layout(boxes);
        // Read back from the boxes rather than copied from saved, so a box that shows a value
        // differently from how the server stored it does not count as a change the moment the
        // section opens.
        opened = FieldEditor.ReadAll(boxes);

        loading = false;
        ShowActions();
    }

    /// <summary>How many of the open section's boxes hold something other than what they
    /// opened with.</summary>
    private int DirtyCount()
    {
        if (boxes.Count == 0) return 0;

        // A missing or null value counts as empty on both sides, so a field that opened blank and
        // still reads blank is not dirty. Only keys the boxes report are compared; a key only in
        // opened never counts.
        return FieldEditor.ReadAll(boxes).Count(pair => (pair.Value ?? "") != (opened.GetValueOrDefault(pair.Key) ?? ""));
    }

    private bool Pending() => DirtyCount() > 0;

    /// <summary>Paints the unsaved count beside the buttons, and enables them only when
    /// there is something to save or undo.</summary>
    private void ShowActions()
    {
        // Skipped while ShowPanel builds the boxes: the routed TextChanged and SelectionChanged
        // events fired by filling them would otherwise count changes against an opened map not yet
        // read, and repaint the strip once per box. ShowPanel calls this once itself after
        // clearing the flag.
        if (loading) return;

        var count = DirtyCount();
        status.Children.Clear();
        status.Children.Add(count == 0
            ? UiExtensions.Also(
                Ui.IconText(Ui.Icons.Check, S._("settings.noChanges"), Ui.B(Ui.Keys.Olive), 15),
                stack => ((TextBlock)stack.Children[1]).FontWeight = FontWeights.SemiBold)
            : UiExtensions.Also(
                Ui.IconText(Ui.Icons.Receipt, Fmt.T(Fmt.N(count) + S._("settings.unsaved")), Ui.B(Ui.Keys.Sienna), 15),
                stack => ((TextBlock)stack.Children[1]).FontWeight = FontWeights.SemiBold));

        status.Uid = count == 0 ? S._("settings.saveThisDevice") : S._("settings.saveUnsavedChanges");

        // Both buttons follow the same count: with nothing changed there is nothing to save and
        // nothing to reset.
        saveButton.IsEnabled = resetButton.IsEnabled = count > 0;
        saveButton.Opacity = resetButton.Opacity = count > 0 ? 1 : 0.55;
    }

    /// <summary>Saves the open section's edits, reads the app info again, and reloads the section.</summary>
    private async Task Save()
    {
        // Also guards the Ctrl+Enter path, which reaches here even while the save button is
        // disabled.
        if (open is null || !Pending()) return;

        // Every box of the section is sent, changed or not, not only the dirty ones.
        var keys = FieldEditor.ReadAll(boxes);
        await S.Send<Done>(new SaveSettingsValues(open.Key, keys));

        // The app info is read again after a save because settings edits may change what it holds.
        S.Info = await S.Send<AppInfo>(new GetAppInfo());

        // Reads the values back from the server and relays the panel, so opened matches what was
        // stored and the unsaved count drops to zero.
        await ShowOpenAsync();
    }

    private async void Gate(object s, KeyEventArgs e)
    {
        // Hooked on PreviewKeyDown, so the shortcut is caught before a focused box handles the key
        // itself; every other key passes through.
        if (!Shortcuts.Is(e, "Ctrl", Shortcuts.Accept)) return;
        // Marked handled before the save starts so the keystroke never also reaches the focused
        // box.
        e.Handled = true;
        await Ui.Run(Save);
    }
}
