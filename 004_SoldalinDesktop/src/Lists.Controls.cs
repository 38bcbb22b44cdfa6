/*
 * Builds the WPF controls that list screens assemble into toolbars and small forms: action and
 * icon buttons, a debounced search box, pill switches, segmented selectors, a column chooser,
 * filter chips, switches, hints and rules. Each factory is static and makes new controls on every
 * call. State such as the chosen segment, the debounce timer or the set of hidden columns lives in
 * locals captured by the event handlers, so each returned control carries its own copy. The
 * stateful controls share one pattern: a local Paint redraws from the current state, is wired to
 * the change events, and runs once before returning. Rounded supplies the template used by Chip,
 * Toggle, Adder and Bare.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace Soldalin.Desktop;

/// <summary>The shared toolbar controls every list screen builds its toolbar from, so all
/// lists render them the same way.</summary>
public static class Lists
{
    /// <summary>An action button: icon, caption and an optional keycap, primary or danger styled.</summary>
    public static Button Action(string icon, string text, string keys, Func<Task> click, bool primary = false, bool danger = false)
    {
        // Primary takes precedence over danger when both flags are true; the button style chosen
        // at the return uses the same order.
        var tone = primary ? d.api.meq() : danger ? d.api.mcv() : d.api.mcg();
        var stack = new StackPanel { Orientation = Orientation.Horizontal };
        stack.Children.Add(Ui.IconText(icon, text, Ui.B(tone)));
        // An empty keys string means no keycap is shown. A null string would throw here on Length.
        if (keys.Length > 0)
        {
            // The keycap ink and its backing differ on a primary button, where the keycap sits on
            // a filled plate rather than a transparent one.
            var key = Key(keys, primary ? d.api.mcw() : d.api.mbv()).Also(t => t.FontWeight = FontWeights.SemiBold);
            stack.Children.Add(new Border
            {
                Margin = new Thickness(10, 0, 0, 0), Padding = new Thickness(5, 1, 5, 1), CornerRadius = new CornerRadius(3),
                VerticalAlignment = VerticalAlignment.Center, Background = primary ? Ui.B(d.api.mbw()) : Brushes.Transparent, Child = key,
            });
        }
        // The content is replaced by the icon-and-keycap stack after Ui.Btn returns. MinHeight 38
        // matches Icon's default size, so mixed toolbar rows keep one height.
        return Ui.Btn(d.api.maq(), click, primary ? d.api.mdb() : danger ? d.api.mdc() : d.api.mei()).Also(b =>
        {
            b.Content = stack;
            b.MinHeight = 38;
            b.Margin = new Thickness(0, 0, 8, 0);
        });
    }

    /// <summary>A square icon-only button: refresh, new-page, print.</summary>
    public static Button Icon(string icon, string tip, Func<Task> click, double size = 38) =>
        Ui.Btn(d.api.maq(), click, d.api.mei()).Also(b =>
        {
            b.Content = Ui.Icon(icon, Ui.B(d.api.mcg()), 17);
            b.ToolTip = tip;
            // With the default size of 38, the button is 40 wide and exactly 38 high. Height is
            // fixed as well as MinHeight, so the square does not grow with its content.
            b.Width = size + 2;
            b.MinHeight = size;
            b.Height = size;
            b.Padding = new Thickness(0);
            b.Margin = new Thickness(0, 0, 8, 0);
        });

    /// <summary>A plain vertical rule between toolbar groups.</summary>
    public static Border Separator() => new()
    {
        Width = 1, Background = Ui.B(d.api.mhx()), Margin = new Thickness(4, 6, 12, 6),
    };

    /// <summary>A framed search box with a magnifier: it fires after a short pause so it
    /// never reloads mid-word, and shows its hint until it has text.</summary>
    public static (Border Box, TextBox Text) Search(string hint, Func<Task> changed, double width = 320)
    {
        // One timer serves both the debounce and the firing. Each keystroke restarts it, so
        // changed runs only after typing pauses for 300 ms. For example, three letters typed 100
        // ms apart cause a single call 300 ms after the last one.
        var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
        var text = new TextBox
        {
            Style = new Style(typeof(TextBox)),
            BorderThickness = new Thickness(0),
            Background = Brushes.Transparent,
            VerticalContentAlignment = VerticalAlignment.Center,
            Padding = new Thickness(0),
        };
        // The hint ignores hit testing, so clicks on it go through to the textbox.
        var shown = Ui.T(hint, 13, false, Tone.Muted, false).Also(t => t.IsHitTestVisible = false);
        void Debounce(object? sender, EventArgs e)
        {
            // The hint's visibility is updated on every edit, immediately and without waiting for
            // the pause. Only the changed callback is delayed.
            shown.Visibility = text.Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
            timer.Stop();
            timer.Start();
        }

        timer.Tick += async (_, _) =>
        {
            // Stopping inside Tick makes the timer fire once per pause. Without it, changed would
            // repeat every 300 ms until the next keystroke.
            timer.Stop();
            await Ui.Run(changed);
        };
        text.TextChanged += Debounce;
        // The hint is added before the textbox, so the textbox draws on top of it. Its transparent
        // background lets the hint show through.
        var input = new Grid();
        input.Children.Add(shown);
        input.Children.Add(text);
        var icon = Ui.Icon(d.api.mik(), Ui.B(d.api.mbv()));
        icon.Margin = new Thickness(0, 0, 8, 0);
        var row = new DockPanel();
        // The magnifier docks left, and the input, as the last child, fills the rest of the row.
        DockPanel.SetDock(icon, Dock.Left);
        row.Children.Add(icon);
        row.Children.Add(input);
        var frame = new Border
        {
            Background = Ui.B(d.api.meq()), BorderBrush = Ui.B(d.api.mep()), BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(4), Padding = new Thickness(12, 0, 12, 0), Height = 36, Child = row,
        };
        // The 3 px outer border stays transparent when unfocused. That keeps its space reserved,
        // so the layout does not shift when the focus ring appears.
        var box = new Border
        {
            BorderThickness = new Thickness(3), CornerRadius = new CornerRadius(6),
            BorderBrush = Brushes.Transparent, Width = width,
            Child = frame, Margin = new Thickness(0, 0, 10, 0), Cursor = Cursors.IBeam,
        };
        text.IsKeyboardFocusedChanged += (_, _) =>
        {
            // On focus, the outer ring becomes a semi-transparent colour (alpha 140 of 255) and
            // the inner frame switches to the highlight tone.
            box.BorderBrush = text.IsKeyboardFocused ? new SolidColorBrush(Color.FromArgb(140, 0xF6, 0xC4, 0x4A)) : Brushes.Transparent;
            frame.BorderBrush = Ui.B(text.IsKeyboardFocused ? d.api.mhq() : d.api.mep());
        };
        // A click anywhere in the framed area, including the padding and the magnifier, moves
        // focus into the textbox.
        box.MouseLeftButtonDown += (_, _) => text.Focus();
        // Both parts are returned so the caller can place the frame and read or clear the text.
        return (box, text);
    }

    /// <summary>A connected pill switch between sibling screens: the active one is filled,
    /// and one that can neither be opened nor is active is left out.</summary>
    public static Border Switch(params (string Title, Func<Screen>? Open, bool Active)[] screens)
    {
        var row = new StackPanel { Orientation = Orientation.Horizontal };
        foreach (var (title, open, active) in screens)
        {
            // An entry that is neither active nor openable is dropped. An active entry with no
            // Open still shows, filled, but does nothing when clicked.
            if (!active && open is null) continue;
            // Focusable is false so that clicking a pill does not pull keyboard focus away from
            // the list.
            var pill = new Button
            {
                Content = Fmt.T(title), BorderThickness = new Thickness(0), MinHeight = 34,
                Padding = new Thickness(14, 0, 14, 0), Focusable = false,
                Background = active ? Ui.B(d.api.mhq()) : Brushes.Transparent,
                Foreground = active ? Brushes.White : Ui.B(d.api.mcg()),
                FontWeight = active ? FontWeights.Bold : FontWeights.Normal,
            };
            // Open is called on every click, so each click builds a fresh screen and passes it to
            // S.Shell.Open.
            if (open is not null) pill.Click += (_, _) => S.Shell.Open(open());
            row.Children.Add(pill);
        }
        // ClipToBounds stops a filled pill at either end from painting over the frame's rounded
        // corners.
        return new Border
        {
            BorderBrush = Ui.B(d.api.mep()), BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(4),
            Background = Ui.B(d.api.meq()), ClipToBounds = true, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 10, 0),
            Child = row,
        };
    }

    /// <summary>A connected row of options of which one is on: clicking another one paints it
    /// filled and reports its value.</summary>
    public static Border Segments<T>(IEnumerable<(string Label, T Value)> items, T selected, Func<T, Task> changed)
    {
        var row = new StackPanel { Orientation = Orientation.Horizontal };
        // The selected argument is only the starting value. Click handlers overwrite the captured
        // current value, and Paint reads it. If selected matches no item, nothing is filled until
        // the first click.
        var current = selected;
        var buttons = new List<(T Value, Button Button)>();
        // Paint recolours every button from current, comparing with the default equality comparer.
        // Items that share a value are therefore filled together.
        void Paint()
        {
            foreach (var (value, b) in buttons)
            {
                var on = EqualityComparer<T>.Default.Equals(value, current);
                b.Background = on ? Ui.B(d.api.mhq()) : Brushes.Transparent;
                b.Foreground = on ? Brushes.White : Ui.B(d.api.mcg());
                b.FontWeight = on ? FontWeights.Bold : FontWeights.Normal;
            }
        }
        foreach (var (label, value) in items)
        {
            var b = new Button
            {
                Content = Fmt.T(label), BorderThickness = new Thickness(0), MinHeight = 34,
                Padding = new Thickness(14, 0, 14, 0), Focusable = false,
            };
            // A click on the option already on does nothing, so no reload runs for it.
            b.Click += async (_, _) =>
            {
                if (EqualityComparer<T>.Default.Equals(value, current)) return;
                // The state and the colours update before changed is awaited, so the new choice
                // shows at once even if the reload is slow.
                current = value;
                Paint();
                await Ui.Run(() => changed(value));
            };
            buttons.Add((value, b));
            row.Children.Add(b);
        }
        // The first paint runs after all buttons exist, so the starting value is filled on first
        // render.
        Paint();
        return new Border
        {
            BorderBrush = Ui.B(d.api.mep()), BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(4),
            Background = Ui.B(d.api.meq()), ClipToBounds = true, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 10, 0),
            Child = row,
        };
    }

    /// <summary>A toolbar button listing a table's columns to show or hide; the hidden ones
    /// are remembered on this device under <paramref name="key"/>.</summary>
    public static Button ColumnChooser<T>(Table<T> table, string key) where T : class
    {
        // The stored key is "columns:" plus the caller's key. Two tables given the same key share
        // one set of hidden columns.
        var pref = "columns:" + key;
        // Hidden column titles are stored joined by '|'. A missing preference gives an empty set,
        // and empty segments are dropped, so a stored "A|B" becomes the set {A, B}.
        var hidden = (Prefs.Get(pref) ?? "").Split('|', StringSplitOptions.RemoveEmptyEntries).ToHashSet();
        void Apply()
        {
            foreach (var column in table.Columns)
            {
                var title = Table<T>.TitleOf(column);
                // Columns with an empty title are never shown or hidden here, and they are left
                // out of the menu as well.
                if (title.Length > 0) column.Visibility = hidden.Contains(title) ? Visibility.Collapsed : Visibility.Visible;
            }
        }
        // Columns may be added after the chooser, so the saved choice is applied again on load.
        table.Loaded += (_, _) => Apply();
        // Apply runs once now for the columns that already exist, in addition to running on load.
        Apply();
        // The button is declared before it is assigned so the click lambda can use it as the
        // menu's anchor. The lambda runs only on a click, which happens after the assignment.
        Button button = null!;
        button = Icon("M3 4h18v16H3zM9 4v16M15 4v16", "ستون‌ها", () =>
        {
            // The menu is rebuilt on every click, so it lists the table's current columns and
            // their current check states.
            var menu = new ContextMenu { PlacementTarget = button, Placement = PlacementMode.Bottom };
            foreach (var column in table.Columns)
            {
                var title = Table<T>.TitleOf(column);
                if (title.Length == 0) continue;
                // A checked item means the column is visible. StaysOpenOnClick lets the user
                // change several columns without reopening the menu.
                var item = new MenuItem { Header = title, IsCheckable = true, IsChecked = !hidden.Contains(title), StaysOpenOnClick = true };
                item.Click += (_, _) =>
                {
                    // A checkable item has already flipped IsChecked when Click runs, so a checked
                    // item is removed from the hidden set. The whole set is saved on each click
                    // and then reapplied.
                    if (item.IsChecked) hidden.Remove(title); else hidden.Add(title);
                    Prefs.Set(pref, string.Join('|', hidden));
                    Apply();
                };
                menu.Items.Add(item);
            }
            menu.IsOpen = true;
            // Opening the menu is synchronous, so a completed task is returned.
            return Task.CompletedTask;
        });
        return button;
    }

    /// <summary>A pill filter that opens a picker on click, filled while filtering.</summary>
    public static Button FeltPill(string text, string icon, bool on, Action? open = null)
    {
        var button = new Button
        {
            Content = Ui.IconText(icon, text, Ui.B(on ? d.api.mil() : d.api.meq()), 14).Also(s =>
                ((TextBlock)s.Children[1]).FontWeight = FontWeights.Bold),
            Background = Ui.B(on ? d.api.mdx() : d.api.mim()), BorderBrush = Ui.B(on ? d.api.mdx() : d.api.min()),
            MinHeight = 34, Padding = new Thickness(14, 0, 14, 0), Margin = new Thickness(0, 0, 8, 0), Focusable = false,
        };
        // With no open action the pill is display-only, and clicking it does nothing.
        if (open is not null) button.Click += (_, _) => open();
        return button;
    }

    /// <summary>A button template: a border of the given radius that takes its fill, stroke,
    /// thickness and padding from the control, around vertically centred content.</summary>
    public static ControlTemplate Rounded(double radius = 6)
    {
        // The template binds the border's fill, stroke, thickness and padding to the templated
        // control. Setting Background on the button later, as Chip, Adder and Bare do, therefore
        // recolours this border.
        var border = new FrameworkElementFactory(typeof(Border));
        border.SetValue(Border.CornerRadiusProperty, new CornerRadius(radius));
        border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(Control.BackgroundProperty));
        border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(Control.BorderBrushProperty));
        border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(Control.BorderThicknessProperty));
        border.SetValue(Border.PaddingProperty, new TemplateBindingExtension(Control.PaddingProperty));
        border.SetValue(UIElement.SnapsToDevicePixelsProperty, true);
        var content = new FrameworkElementFactory(typeof(ContentPresenter));
        content.SetValue(FrameworkElement.HorizontalAlignmentProperty, new TemplateBindingExtension(Control.HorizontalContentAlignmentProperty));
        // Content is always centred vertically. Its horizontal placement follows the control's
        // HorizontalContentAlignment.
        content.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
        border.AppendChild(content);
        // Targeting ButtonBase lets the same template serve both Button and ToggleButton.
        return new ControlTemplate(typeof(System.Windows.Controls.Primitives.ButtonBase)) { VisualTree = border };
    }

    /// <summary>A filter chip: a rounded pill on a toggle, repainted with a bold caption and
    /// a check icon while on.</summary>
    public static System.Windows.Controls.Primitives.ToggleButton Chip(string text, string? icon, bool on)
    {
        // A radius of 15 on a 30-high chip makes fully rounded ends.
        var chip = new System.Windows.Controls.Primitives.ToggleButton
        {
            Template = Rounded(15), Height = 30, Padding = new Thickness(10, 0, 10, 0),
            Margin = new Thickness(0, 0, 6, 6), BorderThickness = new Thickness(1), Cursor = Cursors.Hand,
            IsChecked = on, HorizontalContentAlignment = HorizontalAlignment.Center,
        };
        void Paint()
        {
            var isChecked = chip.IsChecked == true;
            var ink = Ui.B(isChecked ? d.api.mcw() : d.api.mcg());
            // While checked, the check glyph replaces the given icon. An unchecked chip with a
            // null icon gets a plain text block.
            var glyph = isChecked ? d.api.mor() : icon;
            // Content is rebuilt on every paint rather than edited in place.
            chip.Content = glyph is null
                ? new TextBlock { Text = Fmt.T(text), Foreground = ink, FontWeight = isChecked ? FontWeights.Bold : FontWeights.Normal, VerticalAlignment = VerticalAlignment.Center }
                : Ui.IconText(glyph, Fmt.T(text), ink, 12).Also(s => ((TextBlock)s.Children[1]).FontWeight = isChecked ? FontWeights.Bold : FontWeights.Normal);
            chip.Background = Ui.B(isChecked ? d.api.mbw() : d.api.meq());
            chip.BorderBrush = Ui.B(isChecked ? d.api.mhq() : d.api.mep());
        }
        // Checked and Unchecked fire for both user clicks and code that sets IsChecked, so the
        // look always follows the state.
        chip.Checked += (_, _) => Paint();
        chip.Unchecked += (_, _) => Paint();
        // IsChecked is set in the initializer before the handlers exist, so this call paints the
        // initial state.
        Paint();
        return chip;
    }

    /// <summary>A switch: a track whose thumb slides to the on side and a caption naming the
    /// state, painted in the danger tone when on if asked to.</summary>
    public static System.Windows.Controls.Primitives.ToggleButton Toggle(bool on, string onText, string offText, bool danger = false)
    {
        // The track is 38 by 22 with radius 11, which gives round ends. The 16 px thumb with 3 px
        // side margins moves 16 px when its alignment switches from left to right.
        var thumb = new Ellipse { Width = 16, Height = 16, Fill = Brushes.White, Margin = new Thickness(3, 0, 3, 0), VerticalAlignment = VerticalAlignment.Center };
        var track = new Border { Width = 38, Height = 22, CornerRadius = new CornerRadius(11), Child = thumb, VerticalAlignment = VerticalAlignment.Center };
        var caption = new TextBlock { FontWeight = FontWeights.SemiBold, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(10, 0, 0, 0) };
        var toggle = new System.Windows.Controls.Primitives.ToggleButton
        {
            Template = Rounded(0), Background = Brushes.Transparent, BorderThickness = new Thickness(0), Padding = new Thickness(0),
            MinHeight = 36, Cursor = Cursors.Hand, HorizontalAlignment = HorizontalAlignment.Left, IsChecked = on,
            Content = new StackPanel { Orientation = Orientation.Horizontal, Children = { track, caption } },
        };
        void Paint()
        {
            var isChecked = toggle.IsChecked == true;
            // The track colour takes one of three tones: the danger tone when on and danger, the
            // highlight when on, and a neutral tone when off.
            track.Background = Ui.B(isChecked ? (danger ? d.api.mcv() : d.api.mhq()) : d.api.mep());
            thumb.HorizontalAlignment = isChecked ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            caption.Text = Fmt.T(isChecked ? onText : offText);
            // When on, the caption takes the danger tone only if danger was requested; otherwise
            // it uses the normal ink. When off, it uses the muted tone.
            caption.Foreground = Ui.B(isChecked ? (danger ? d.api.mcv() : d.api.mcg()) : d.api.mbv());
        }
        toggle.Checked += (_, _) => Paint();
        toggle.Unchecked += (_, _) => Paint();
        Paint();
        return toggle;
    }

    /// <summary>A keycap's text: small and bold, always left to right with European digits.</summary>
    public static TextBlock Key(string text, string ink) => new TextBlock
    {
        Text = text, FontSize = 11, FontWeight = FontWeights.Bold, Foreground = Ui.B(ink),
        FlowDirection = FlowDirection.LeftToRight, VerticalAlignment = VerticalAlignment.Center,
    }.Also(k => NumberSubstitution.SetSubstitution(k, NumberSubstitutionMethod.European));

    /// <summary>A textbox with a hint that shows while it is empty.</summary>
    public static Grid Hinted(TextBox box, string hint, out TextBlock shown)
    {
        shown = new TextBlock
        {
            Text = Fmt.T(hint), Foreground = Ui.B(d.api.mbv()), IsHitTestVisible = false,
            VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(11, 0, 11, 0),
        };
        // Lambdas cannot capture an out parameter, so the hint is copied into a local for the
        // handler.
        var hintBlock = shown;
        box.TextChanged += (_, _) => hintBlock.Visibility = box.Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        // The initial visibility covers a textbox that already holds text when it is wrapped.
        shown.Visibility = box.Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        var grid = new Grid();
        grid.Children.Add(box);
        // The hint is added after the textbox, so it draws on top. Because it ignores hit testing,
        // clicks still reach the textbox.
        grid.Children.Add(shown);
        return grid;
    }

    /// <summary>A dashed add-a-row slot with a plus.</summary>
    public static Button Adder(string text, Func<Task> click)
    {
        // The caption is bold and inset 10 px from each side, centred over the dashed outline.
        var plus = Ui.IconText(d.api.mio(), Fmt.T(text), Ui.B(d.api.mhq()), 14).Also(s =>
        {
            ((TextBlock)s.Children[1]).FontWeight = FontWeights.SemiBold;
            s.Margin = new Thickness(10, 0, 10, 0);
            s.VerticalAlignment = VerticalAlignment.Center;
        });
        // The dash pattern, 4 on and 3 off, is counted in stroke widths. At thickness 1 that is 4
        // px of line and 3 px of gap.
        var frame = new Rectangle
        {
            Stroke = Ui.B(d.api.mhq()), StrokeThickness = 1, StrokeDashArray = [4, 3],
            RadiusX = 4, RadiusY = 4, SnapsToDevicePixels = true,
        };
        var button = Ui.Btn(d.api.maq(), click, d.api.mei()).Also(b =>
        {
            b.Template = Rounded(4);
            // The grid overlays the caption on the rectangle, which stretches to fill the button.
            b.Content = new Grid { Children = { frame, plus } };
            b.Background = Brushes.Transparent;
            b.BorderThickness = new Thickness(0);
            b.Height = 32;
            b.Padding = new Thickness(0);
            b.Margin = new Thickness(0, 0, 8, 8);
            b.Cursor = Cursors.Hand;
        });
        // The hover fill works through Rounded's background binding. Leaving restores
        // transparency, whatever fill was there before.
        button.MouseEnter += (_, _) => button.Background = Ui.B(d.api.mbw());
        button.MouseLeave += (_, _) => button.Background = Brushes.Transparent;
        return button;
    }

    /// <summary>A bare icon button whose tint and tooltip name what it does.</summary>
    public static Button Bare(string icon, string tip, string ink, Func<Task> click)
    {
        var button = Ui.Btn(d.api.maq(), click, d.api.mei()).Also(b =>
        {
            // Rounded(4) replaces the default button chrome, so only the background set here and
            // on hover shows.
            b.Template = Rounded(4);
            b.Content = Ui.Icon(icon, Ui.B(ink), 15);
            b.Background = Brushes.Transparent;
            b.BorderThickness = new Thickness(0);
            b.Width = 34;
            b.Height = 34;
            b.ToolTip = tip;
            b.Cursor = Cursors.Hand;
            b.Padding = new Thickness(0);
            b.HorizontalContentAlignment = HorizontalAlignment.Center;
        });
        // The hover fill is added on enter and cleared to transparent on leave.
        button.MouseEnter += (_, _) => button.Background = Ui.B(d.api.mda());
        button.MouseLeave += (_, _) => button.Background = Brushes.Transparent;
        return button;
    }

    /// <summary>A bare checkbox that reports its new state on every click.</summary>
    public static CheckBox Check(string text, Func<bool, Task> changed)
    {
        var box = new CheckBox
        {
            Content = Fmt.T(text), VerticalAlignment = VerticalAlignment.Center,
            VerticalContentAlignment = VerticalAlignment.Center,
            Margin = new Thickness(4, 0, 14, 0),
        };
        // Click fires only for user clicks, after the box has toggled. `IsChecked == true` turns
        // the null third state into false.
        box.Click += async (_, _) => await Ui.Run(() => changed(box.IsChecked == true));
        return box;
    }

    /// <summary>An inline key glossary: keycap, meaning, a separator between pairs.</summary>
    public static StackPanel Keys(IEnumerable<(string Key, string Meaning)> keys)
    {
        var row = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        foreach (var (key, meaning) in keys)
        {
            // A separator is added before every pair except the first, so separators appear only
            // between pairs.
            if (row.Children.Count > 0)
                row.Children.Add(new TextBlock { Text = d.api.mij(), FontSize = 12, Foreground = Ui.B(d.api.mbv()) });
            // Each keycap is made with Key and then enlarged to 12 px SemiBold, with a small gap
            // before its meaning.
            row.Children.Add(Key(key, d.api.mcg()).Also(t =>
            {
                t.FontSize = 12;
                t.FontWeight = FontWeights.SemiBold;
                t.Margin = new Thickness(0, 0, 4, 0);
            }));
            row.Children.Add(new TextBlock { Text = Fmt.T(meaning), FontSize = 12, Foreground = Ui.B(d.api.mbv()) });
        }
        return row;
    }

    /// <summary>The same glossary, pairs given one by one.</summary>
    public static StackPanel Keys(params (string Key, string Meaning)[] keys) => Keys((IEnumerable<(string Key, string Meaning)>)keys);

    /// <summary>A horizontal dashed rule.</summary>
    public static Line Dashed() => new()
    {
        X1 = 0, X2 = 1, Stretch = Stretch.Fill, Height = 1, Stroke = Ui.B(d.api.mhx()), StrokeThickness = 1,
        StrokeDashArray = [4, 3], SnapsToDevicePixels = true,
    };

    /// <summary>The "new …" caption for a singular noun: the joining suffix depends on whether
    /// the word ends in ا or و, in ه, or in another letter.</summary>
    public static string NewOf(string singular)
    {
        // Trimming first means trailing spaces cannot hide the final letter from the checks below.
        var word = singular.Trim();
        // The ending ا or و is checked first, then ه. Any other ending gets the third suffix.
        var suffix = word.EndsWith('ا') || word.EndsWith('و') ? d.api.mbp() : word.EndsWith('ه') ? d.api.mip() : d.api.maq();
        // The result is the word, then the chosen joining suffix, then the fixed tail from
        // d.api.miq().
        return word + suffix + d.api.miq();
    }
}
