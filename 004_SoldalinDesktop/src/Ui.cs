/*
 * Builds WPF elements in code (text blocks, stacks, cards, tiles, forms, buttons, dropdowns and
 * windows), with the larger helpers composed from the smaller ones here. Colors are looked up by
 * key through B, which parses a "#" color literal or finds an application resource, so most
 * helpers need Application.Current with the theme loaded. Shown text goes through Fmt.T, and Win
 * makes each window right-to-left with fa-IR digit substitution through Rtl. Buttons send their
 * async handlers through Run, which disables the button while the task runs and turns the
 * exception types it catches into an error dialog.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Soldalin.Desktop;

/// Small composition helpers so views read as what they are: chrome, forms,
/// numbers. Brushes come from the application's resource dictionaries.
public static class Ui
{
    // Fonts: the app face is Parastoo and the display face is Pinar, both
    // loaded from the bundled Fonts/ folder.
    static readonly Uri PackBase = new("pack://application:,,,/");
    /// <summary>
    /// The "#" fragment names a font family inside the Fonts/ folder, resolved against the pack
    /// base. Each face is built once in a static field and shared by every element that uses it.
    /// </summary>
    static readonly FontFamily AppFont =
        new(PackBase, "Fonts/#Parastoo");
    static readonly FontFamily DisplayFont =
        new(PackBase, "Fonts/#Pinar");
    /// <summary>
    /// Decided once, when Ui is first used: Normal weight if the display font file can be read from
    /// the application resources, Bold if not. PackBase must stay declared above these fields,
    /// because static initialisers run in textual order and HasPack reads it.
    /// </summary>
    static readonly System.Windows.FontWeight DisplayFontWeight =
        HasPack("Pinar.ttf") ? FontWeights.Normal : FontWeights.Bold;

    /// <summary>
    /// The body face. Win sets it on each window, so child elements inherit it unless they set
    /// their own, as H1 and Tile do.
    /// </summary>
    public static FontFamily Font => AppFont;

    /// The display face.
    public static FontFamily Display => DisplayFont;

    /// <summary>
    /// A null stream and an IOException both count as absent. No other exception type is caught, so
    /// any other failure passes out of the static initialiser that calls this.
    /// </summary>
    static bool HasPack(string file)
    {
        try { return Application.GetResourceStream(new Uri(PackBase, "Fonts/" + file)) is not null; }
        catch (System.IO.IOException) { return false; }
    }

    /// Normal when the display font file is bundled, Bold otherwise.
    public static System.Windows.FontWeight DisplayWeight => DisplayFontWeight;

    /// A 24px rounded-stroke path scaled to `size`. `stroke` defaults to the
    /// body ink; pass a theme brush to color it.
    public static Viewbox Icon(string path, Brush? stroke = null, double size = 16) => new()
    {
        Width = size,
        Height = size,
        FlowDirection = FlowDirection.LeftToRight,
        VerticalAlignment = VerticalAlignment.Center,
        Child = new Path
        {
            Data = Geometry.Parse(path),
            Stroke = stroke ?? B("Ink"),
            StrokeThickness = 2.0,
            Width = 24,
            Height = 24,
            StrokeStartLineCap = PenLineCap.Round,
            StrokeEndLineCap = PenLineCap.Round,
            StrokeLineJoin = PenLineJoin.Round,
        },
    };

    /// <summary>
    /// The same ink colors both the icon and the label. When ink is null, the label keeps the
    /// inherited foreground, while Icon falls back to the "Ink" brush. The 7-unit left margin keeps
    /// the label apart from the icon.
    /// </summary>
    public static StackPanel IconText(string path, string text, Brush? ink = null, double size = 16)
    {
        var label = new TextBlock
        {
            Text = Fmt.T(text),
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(7, 0, 0, 0),
        };
        if (ink is not null) label.Foreground = ink;
        return new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Children =
            {
                Icon(path, ink, size),
                label,
            },
        };
    }

    /// <summary>
    /// A key starting with "#" is a color literal, turned into a new brush on each call. Any other
    /// key is a resource key, and FindResource throws if the theme does not define it.
    /// </summary>
    public static Brush B(string key) => key.StartsWith('#')
        ? (Brush)new BrushConverter().ConvertFromString(key)!
        : (Brush)Application.Current.FindResource(key);

    /// The brush of a tone: every tone names its brush in Theme.xaml.
    public static Brush B(Tone tone) => B(tone.ToString());

    /// <summary>
    /// Only Good, Warn, Bad and Muted have their own ink, and Muted maps to "InkMuted" rather than
    /// to its own name as B(Tone) would. Every other tone, Normal included, falls back to "Ink".
    /// </summary>
    public static Brush Ink(Tone tone) => tone switch
    {
        Tone.Good => B("Good"),
        Tone.Warn => B("Warn"),
        Tone.Bad => B("Bad"),
        Tone.Muted => B("InkMuted"),
        _ => B("Ink"),
    };

    /// <summary>
    /// The wrap flag picks one of two behaviours: wrapping with no trimming, or a single line that
    /// ends in an ellipsis when too narrow. The bold flag gives SemiBold, not Bold.
    /// </summary>
    public static TextBlock T(string text, double size = 13.5, bool bold = false, Tone tone = Tone.Normal, bool wrap = false,
        bool italic = false)
        => new()
        {
            Text = Fmt.T(text),
            FontSize = size,
            FontWeight = bold ? FontWeights.SemiBold : FontWeights.Normal,
            FontStyle = italic ? FontStyles.Italic : FontStyles.Normal,
            Foreground = Ink(tone),
            TextWrapping = wrap ? TextWrapping.Wrap : TextWrapping.NoWrap,
            TextTrimming = wrap ? TextTrimming.None : TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center,
        };

    /// The same text block, for callers that name the tone <c>color</c>.
    public static TextBlock T(string text, double size, Tone color, bool bold = false, bool wrap = false)
        => T(text, size, bold, color, wrap);

    /// <summary>
    /// Starts from a 23-size block built by T, then replaces its family, weight and foreground. The
    /// Brand brush overrides the Ink(Normal) foreground that T set.
    /// </summary>
    public static TextBlock H1(string text)
    {
        var block = T(text, 23);
        block.FontFamily = Display;
        block.FontWeight = DisplayWeight;
        block.Foreground = B("Brand");
        return block;
    }

    /// <summary>
    /// Section heading: 15 size, SemiBold through T's bold flag, in the body ink.
    /// </summary>
    public static TextBlock H2(string text) => T(text, 15, bold: true);

    /// <summary>
    /// Wraps, and is muted unless the caller gives another tone.
    /// </summary>
    public static TextBlock Note(string text, Tone tone = Tone.Muted) => T(text, 12.5, tone: tone, wrap: true);

    /// <summary>
    /// Null children are dropped by OfType, so callers can pass conditional parts inline. The gap
    /// is added to the existing top margin of each child after the first. For example, V(8, a,
    /// null, b) stacks a then b, with 8 added to b's top margin. Only FrameworkElements get the
    /// gap.
    /// </summary>
    public static StackPanel V(double gap, params UIElement?[] children)
    {
        var panel = new StackPanel();
        foreach (var child in children.OfType<UIElement>())
        {
            if (panel.Children.Count > 0 && child is FrameworkElement fe)
                fe.Margin = new Thickness(fe.Margin.Left, fe.Margin.Top + gap, fe.Margin.Right, fe.Margin.Bottom);
            panel.Children.Add(child);
        }
        return panel;
    }

    /// <summary>
    /// Unlike V, the child's margin is replaced outright. Each FrameworkElement gets the gap on its
    /// right and 4 below it, which spaces the lines once the WrapPanel wraps.
    /// </summary>
    public static WrapPanel H(double gap, params UIElement?[] children)
    {
        var panel = new WrapPanel { VerticalAlignment = VerticalAlignment.Center };
        foreach (var child in children.OfType<UIElement>())
        {
            if (child is FrameworkElement fe) fe.Margin = new Thickness(0, 0, gap, 4);
            panel.Children.Add(child);
        }
        return panel;
    }

    /// <summary>
    /// The order of adding matters. Top and bottom are docked first, and the body is added last so
    /// that LastChildFill gives it all the remaining space. Added earlier, the body would take the
    /// default Left dock instead.
    /// </summary>
    public static DockPanel Layout(UIElement? top, UIElement body, UIElement? bottom = null)
    {
        var dock = new DockPanel { LastChildFill = true };
        if (top is not null) { DockPanel.SetDock(top, Dock.Top); dock.Children.Add(top); }
        if (bottom is not null) { DockPanel.SetDock(bottom, Dock.Bottom); dock.Children.Add(bottom); }
        dock.Children.Add(body);
        return dock;
    }

    /// <summary>
    /// Panel background, a 1-unit Line border and 8-unit rounded corners, with padding 16 unless
    /// the caller sets it.
    /// </summary>
    public static System.Windows.Controls.Border Card(UIElement child, double padding = 16) => new()
    {
        Background = B("Panel"),
        BorderBrush = B("Line"),
        BorderThickness = new Thickness(1),
        CornerRadius = new CornerRadius(8),
        Padding = new Thickness(padding),
        Child = child,
    };

    /// <summary>
    /// Each known tone picks a soft background key and a matching ink key. Any other tone gets the
    /// neutral pair. Left alignment keeps the pill as wide as its text instead of stretching across
    /// its parent.
    /// </summary>
    public static System.Windows.Controls.Border Pill(string text, Tone tone)
    {
        var (bg, fg) = tone switch
        {
            Tone.Good => ("GoodSoft", "Good"),
            Tone.Warn => ("WarnSoft", "Warn"),
            Tone.Bad => ("BadSoft", "Bad"),
            _ => ("NeutralSoft", "InkMuted"),
        };
        return new System.Windows.Controls.Border
        {
            Background = B(bg),
            CornerRadius = new CornerRadius(10),
            Padding = new Thickness(10, 1, 10, 2),
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Center,
            Child = new TextBlock { Text = Fmt.T(text), FontSize = 12, Foreground = B(fg) },
        };
    }

    /// <summary>
    /// A card with padding 12 that holds a muted label over a large value. The Viewbox is fixed at
    /// 36 high, so the 27-size value keeps its size until it is wider than the space, then scales
    /// down. A Normal tone draws the value in Brand rather than Ink.
    /// </summary>
    public static System.Windows.Controls.Border Tile(string label, string value, Tone tone = Tone.Normal) => Card(V(2,
        T(label, 12.5, tone: Tone.Muted),
        new Viewbox // the count is the hero — shrinks only as a last resort
        {
            // DownOnly: shrink to fit, never upscale.
            StretchDirection = StretchDirection.DownOnly,
            HorizontalAlignment = HorizontalAlignment.Left,
            Height = 36,
            Child = new TextBlock
            {
                Text = Fmt.T(value),
                FontSize = 27,
                FontFamily = Display,
                FontWeight = DisplayWeight,
                Foreground = tone == Tone.Normal ? B("Brand") : Ink(tone),
            },
        }
    ), 12);

    /// <summary>
    /// Each tile's margin is replaced with 8 on the right and 8 below, giving even gutters between
    /// grid cells. UniformGrid fills the rows across the given column count.
    /// </summary>
    public static UniformGrid Tiles(int columns, params UIElement[] tiles)
    {
        var grid = new UniformGrid { Columns = columns };
        foreach (var tile in tiles)
        {
            if (tile is FrameworkElement fe) fe.Margin = new Thickness(0, 0, 8, 8);
            grid.Children.Add(tile);
        }
        return grid;
    }

    /// <summary>
    /// The style is found by resource key and throws if the theme lacks it. When click is given,
    /// the handler awaits Run with the button as the busy element, so the button stays disabled
    /// until the task ends. Without click, the caller wires its own handler.
    /// </summary>
    public static Button Btn(string text, Func<Task>? click = null, string style = "ButtonBase")
    {
        var b = new Button
        {
            Content = Fmt.T(text),
            Style = (Style)Application.Current.FindResource(style),
            HorizontalAlignment = HorizontalAlignment.Left,
        };
        if (click is not null) b.Click += async (_, _) => await Run(click, b);
        return b;
    }

    /// A button styled by its tone: primary, danger, ghost, or the plain base.
    public static Button Btn(string text, Func<Task>? click, Tone tone) => Btn(text, click, tone switch
    {
        Tone.Primary or Tone.Accent => "ButtonPrimary",
        Tone.Danger or Tone.Bad => "ButtonDanger",
        Tone.Ghost => "ButtonGhost",
        _ => "ButtonBase",
    });

    /// <summary>
    /// Shorthands for the primary and danger styles, passing the click straight to Btn.
    /// </summary>
    public static Button Primary(string text, Func<Task>? click = null) => Btn(text, click, "ButtonPrimary");
    public static Button Danger(string text, Func<Task>? click = null) => Btn(text, click, "ButtonDanger");

    /// Errors become a sentence (server message, or the offline apology) — never
    /// a stack trace in a window nobody can act on.
    public static async Task Run(Func<Task> action, UIElement? busy = null)
    {
        // The element is disabled before the await and re-enabled in finally, so it comes back
        // even when the action throws. Exception types not listed below still propagate to the
        // caller after that.
        if (busy is not null) busy.IsEnabled = false;
        // A DomainException shows its own message. The other four caught types show a fixed
        // sentence, and an IOException also appends its message.
        try { await action(); }
        catch (Domain.DomainException e) { Dialogs.Error(e.Message); }
        catch (System.Net.Http.HttpRequestException) { Dialogs.Error("ارتباط با برنامه قطع شد. برنامه را ببندید و دوباره باز کنید."); }
        catch (TaskCanceledException) { Dialogs.Error("پاسخ از برنامه نرسید (زمان تمام شد). دوباره تلاش کنید."); }
        catch (System.IO.IOException e) { Dialogs.Error("عملیات ناتمام ماند (مشکل فایل): " + e.Message); }
        catch (UnauthorizedAccessException) { Dialogs.Error("دسترسی به فایل هدف در دسترس نیست."); }
        finally { if (busy is not null) busy.IsEnabled = true; }
    }

    /// <summary>
    /// Sets right-to-left flow and the fa-IR language on root, so layout mirrors and text is shaped
    /// for Persian.
    /// </summary>
    public static void Rtl(FrameworkElement root)
    {
        root.FlowDirection = FlowDirection.RightToLeft;
        root.Language = System.Windows.Markup.XmlLanguage.GetLanguage("fa-IR");
        // Persian digits: render the digits in the culture's native script.
        NumberSubstitution.SetCultureSource(root, NumberCultureSource.Override);
        // With the fa-IR culture override and NativeNational substitution, the ASCII digits set on
        // root render as Persian digit glyphs.
        NumberSubstitution.SetCultureOverride(root, new System.Globalization.CultureInfo("fa-IR"));
        NumberSubstitution.SetSubstitution(root, NumberSubstitutionMethod.NativeNational);
    }

    /// <summary>
    /// Builds a centered window with the panel background, body font and ink. Layout rounding and
    /// device-pixel snapping keep borders crisp.
    /// </summary>
    public static Window Win(string title, UIElement content, double width, double height)
    {
        var w = new Window
        {
            Title = Fmt.T(title),
            Width = width,
            Height = height,
            Content = content,
            Background = B("Panel"),
            FontFamily = Font,
            FontSize = 13.5,
            Foreground = B("Ink"),
            WindowStartupLocation = WindowStartupLocation.CenterScreen,
            UseLayoutRounding = true,
            SnapsToDevicePixels = true,
        };
        // Display formatting mode suits small text on screen. Rtl runs last, on the window itself,
        // so the window's content lays out right to left.
        TextOptions.SetTextFormattingMode(w, TextFormattingMode.Display);
        Rtl(w);
        return w;
    }

    /// <summary>
    /// Disabling the horizontal bar limits the content to the viewport width, so wrapping text
    /// wraps instead of widening the view. The vertical bar shows only when the content overflows.
    /// </summary>
    public static ScrollViewer Scroll(UIElement content) => new()
    {
        Content = content,
        VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
        HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
    };

    /// Form rows: `columns` label/field pairs per row, inside a single Grid so
    /// controls align. Labels always stack above their field.
    public static Grid Form(int columns, params (string Key, UIElement Field)[] fields)
    {
        // Columns must be at least 1, because the row count and the cell positions divide by it.
        var grid = new Grid();
        for (var i = 0; i < columns; i++)
            grid.ColumnDefinitions.Add(new ColumnDefinition());
        // Rounds up, so a partial last row still gets a row. For example, 5 fields in 2 columns
        // give (5 + 1) / 2 = 3 rows.
        var rows = (fields.Length + columns - 1) / columns;
        for (var r = 0; r < rows; r++)
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        for (var i = 0; i < fields.Length; i++)
        {
            var box = V(3, T(fields[i].Key, 12.5, tone: Tone.Muted), fields[i].Field);
            // The last column of each row has no trailing gap, and the others get 12. For example,
            // with 2 columns, field 3 lands in row 1, column 1, with a right margin of 0.
            box.Margin = new Thickness(0, 0, i % columns == columns - 1 ? 0 : 12, 10);
            Grid.SetRow(box, i / columns);
            Grid.SetColumn(box, i % columns);
            grid.Children.Add(box);
        }
        return grid;
    }

    /// <summary>
    /// The width is set only when given; otherwise the box sizes from its layout.
    /// </summary>
    public static TextBox Input(string text = "", double? width = null)
    {
        var box = new TextBox { Text = text };
        if (width is { } w) box.Width = w;
        return box;
    }

    /// <summary>
    /// MinLines sets the starting height and MaxHeight caps growth at 220. Past that cap the
    /// vertical scrollbar appears.
    /// </summary>
    public static TextBox MultiLine(string text = "", int lines = 3) => new()
    {
        Text = text,
        AcceptsReturn = true,
        TextWrapping = TextWrapping.Wrap,
        MinLines = lines,
        MaxHeight = 220,
        VerticalContentAlignment = VerticalAlignment.Top,
        VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
    };

    /// A dropdown of labelled values with <paramref name="selected"/> chosen (the first item
    /// when no value matches); read it back with <see cref="Val{T}"/>.
    public static ComboBox Combo<T>(IEnumerable<(string Label, T Value)> items, T selected)
    {
        // Each item is a Choice<T>, and DisplayMemberPath shows its Label while Val reads its
        // Value.
        var box = new ComboBox { DisplayMemberPath = nameof(Choice<T>.Label), MinWidth = 120, VerticalContentAlignment = VerticalAlignment.Center };
        foreach (var (label, value) in items)
        {
            var choice = new Choice<T>(Fmt.T(label), value);
            box.Items.Add(choice);
            // Only the first item equal to selected is chosen, because SelectedItem is no longer
            // null after that. Later duplicates stay unselected.
            if (box.SelectedItem is null && EqualityComparer<T>.Default.Equals(value, selected)) box.SelectedItem = choice;
        }
        // When no value matched, the first item is chosen. With no items, nothing is selected and
        // Val returns default.
        if (box.SelectedItem is null && box.Items.Count > 0) box.SelectedIndex = 0;
        return box;
    }

    /// The add (+) or remove (✕) glyph of a repeatable row.
    public static Viewbox AddRemoveIcon(bool add) => Icon(add ? "M12 5v14M5 12h14" : "M18 6 6 18M6 6l12 12", null, 14);

    /// <summary>
    /// The cast assumes the items were built by Combo with the same T. A box filled any other way
    /// makes this throw.
    /// </summary>
    public static T? Val<T>(this ComboBox box) => box.SelectedItem is null ? default : ((Choice<T>)box.SelectedItem).Value;

    /// Where the program's XAML resources live (Theme.xaml).
    public const string Xaml = "pack://application:,,,/Soldalin.Desktop;component/src/";

    /// The face for codes, keys and serials, which read left to right in Latin letters.
    public const string Latin = "Segoe UI";

    /// The invariant form of a date that is sent or stored as a code.
    public const string Code = "yyyy-MM-dd";

    /// The style of a button whose content the caller lays out itself.
    public const string Mock = "ButtonMock";

    // Effect keys in Theme.xaml.
    public const string PanelShadow = "PanelShadow";
    /// <summary>
    /// Resource keys kept as strings. Nothing checks them against the theme until a lookup uses
    /// them.
    /// </summary>
    public const string CardShadow = "CardShadow";
    public const string DropShadow = "DropShadow";

    // Brush keys in Theme.xaml.
    public const string Muted = "Muted";
    public const string Good = "Good";
    public const string Warn = "Warn";
    public const string Bad = "Bad";
    public const string Urgent = "Urgent";
    public const string Alert = "Alert";
    public const string Ok = "Ok";
    public const string Accent = "Accent";
    public const string AccentSoft = "AccentSoft";
    public const string AccentTint = "AccentTint";
    public const string IndigoAccent = "IndigoAccent";
    public const string PrimaryDark = "PrimaryDark";
    public const string WhiteOnAccent = "WhiteOnAccent";
    public const string Ink0 = "Ink0";
    public const string Ink1 = "Ink1";
    public const string Ink2 = "Ink2";
    public const string Ink3 = "Ink3";
    public const string Ink4 = "Ink4";
    public const string InkStrong = "InkStrong";
    public const string InkMuted = "InkMuted";
    public const string InkSubtle = "InkSubtle";
    public const string IconInk = "IconInk";
    public const string HintInk = "HintInk";
    public const string MarkupInk = "MarkupInk";
    public const string GoodInk = "GoodInk";
    public const string WarnInk = "WarnInk";
    public const string BadInk = "BadInk";
    public const string GoodFill = "GoodFill";
    public const string WarnFill = "WarnFill";
    public const string BadFill = "BadFill";
    public const string MutedFill = "MutedFill";
    public const string TextMuted = "TextMuted";
    public const string TextFaint = "TextFaint";
    public const string Red2 = "Red2";
    public const string Gold = "Gold";
    public const string Caramel = "Caramel";
    public const string Seafoam = "Seafoam";
    public const string Bg = "Bg";
    public const string Bg0 = "Bg0";
    public const string Bg1 = "Bg1";
    public const string Panel = "Panel";
    public const string Paper = "Paper";
    public const string Surface = "Surface";
    public const string SurfaceAlt = "SurfaceAlt";
    public const string SurfaceSunken = "SurfaceSunken";
    public const string CategorySoft = "CategorySoft";
    public const string Line = "Line";
    public const string LineSoft = "LineSoft";
    public const string Rule = "Rule";
    public const string GridRule = "GridRule";
    public const string Border = "Border";
    public const string Border2 = "Border2";
    public const string BorderStrong = "BorderStrong";
    public const string ButtonFill = "ButtonFill";
    public const string ButtonLine = "ButtonLine";

    /// Brush keys of the settings screen, in Theme.xaml.
    public static class Keys
    {
        /// <summary>
        /// Some names, such as Accent and Muted, repeat the outer constants with the same key
        /// strings.
        /// </summary>
        public const string Accent = "Accent";
        public const string AccentHi = "AccentHi";
        public const string Muted = "Muted";
        public const string Stone = "Stone";
        public const string Sienna = "Sienna";
        public const string Olive = "Olive";
        public const string Cream = "Cream";
        public const string SearchFill = "SearchFill";
        public const string SearchLine = "SearchLine";
    }

    /// 24px stroke paths for <see cref="Icon"/>.
    public static class Icons
    {
        /// <summary>
        /// Path mini-language strings for Geometry.Parse, drawn in Icon's 24-unit box. A malformed
        /// string fails only when Icon parses it.
        /// </summary>
        public const string Check = "M20 6 9 17l-5-5";
        public const string Search = "M11 18a7 7 0 1 0 0-14a7 7 0 0 0 0 14zM21 21l-4.35-4.35";
        public const string Company = "M4 21V5a1 1 0 0 1 1-1h9a1 1 0 0 1 1 1v16M15 9h4a1 1 0 0 1 1 1v11M3 21h18M8 8h3M8 12h3M8 16h3";
        public const string Users = "M16 21v-2a4 4 0 0 0-4-4H6a4 4 0 0 0-4 4v2M9 11a4 4 0 1 0 0-8a4 4 0 0 0 0 8zM22 21v-2a4 4 0 0 0-3-3.87M16 3.13a4 4 0 0 1 0 7.75";
        public const string Kitchen = "M4 3v7a3 3 0 0 0 6 0V3M7 3v18M17 21V3c-2 1-3 4-3 7s1 4 3 4";
        public const string Tablet = "M6 2h12a2 2 0 0 1 2 2v16a2 2 0 0 1-2 2H6a2 2 0 0 1-2-2V4a2 2 0 0 1 2-2zM11 18h2";
        public const string Settings = "M12 15a3 3 0 1 0 0-6a3 3 0 0 0 0 6zM12 2v3M12 19v3M4.9 4.9l2.1 2.1M17 17l2.1 2.1M2 12h3M19 12h3M4.9 19.1 7 17M17 7l2.1-2.1";
        public const string Bank = "M3 21h18M3 10h18M5 6l7-3l7 3M4 10v11M20 10v11M8 14v3M12 14v3M16 14v3";
        public const string Receipt = "M4 2v20l2-1l2 1l2-1l2 1l2-1l2 1l2-1l2 1V2l-2 1l-2-1l-2 1l-2-1l-2 1l-2-1l-2 1zM8 8h8M8 12h8M8 16h5";
    }
}

/// A labelled value for enum/selection dropdowns.
public sealed record Choice<T>(string Label, T Value);

/// One grid line: display cells, per-cell icons + state badges, tones, and the
/// domain object behind it (for the edit dialog and the selection action bar).
public sealed class Row<T>(T source, string[] cells, string[] badges, Tone[] tones, bool dim, string[]? icons = null)
{
    public T Source { get; } = source;
    public string[] Cells { get; } = cells;
    /// <summary>
    /// When no icons are given, the array is filled with nulls at the length of cells, so every
    /// cell index is valid. Badges and Tones are stored as given.
    /// </summary>
    public string[] Icons { get; } = icons ?? new string[cells.Length];
    public string[] Badges { get; } = badges;
    public Tone[] Tones { get; } = tones;
    public bool Dim { get; } = dim;
}
