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
    static readonly FontFamily AppFont =
        new(PackBase, "Fonts/#Parastoo");
    static readonly FontFamily DisplayFont =
        new(PackBase, "Fonts/#Pinar");
    /// <summary>
    /// Evaluated once at type load. The bundled Pinar file is drawn at Normal weight, and any other
    /// face falls back to Bold so headings still stand out.
    /// </summary>
    static readonly System.Windows.FontWeight DisplayFontWeight =
        HasPack("Pinar.ttf") ? FontWeights.Normal : FontWeights.Bold;

    public static FontFamily Font => AppFont;

    /// The display face.
    public static FontFamily Display => DisplayFont;

    static bool HasPack(string file)
    {
        // A missing pack resource raises IOException, which is treated as "not bundled" rather
        // than as a failure.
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
    /// The label's left margin sits between icon and text. Inside an RTL window the panel flows
    /// right to left, so that gap lands on the side away from the icon.
    /// </summary>
    public static StackPanel IconText(string path, string text, Brush? ink = null, double size = 16)
    {
        var label = new TextBlock
        {
            Text = Fmt.T(text),
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(7, 0, 0, 0),
        };
        // With no ink given, the label inherits its foreground while the icon falls back to the
        // body ink.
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
    /// Throws when the key is not in the application resources, so a misspelled theme key fails at
    /// build time of the view rather than drawing nothing.
    /// </summary>
    public static Brush B(string key) => (Brush)Application.Current.FindResource(key);

    public static Brush Ink(Tone tone) => tone switch
    {
        Tone.Good => B("Good"),
        Tone.Warn => B("Warn"),
        Tone.Bad => B("Bad"),
        Tone.Muted => B("InkMuted"),
        _ => B("Ink"),
    };

    /// <summary>
    /// Unwrapped text trims with an ellipsis, so long values never push neighbouring cells out of
    /// place.
    /// </summary>
    public static TextBlock T(string text, double size = 13.5, bool bold = false, Tone tone = Tone.Normal, bool wrap = false)
        => new()
        {
            Text = Fmt.T(text),
            FontSize = size,
            FontWeight = bold ? FontWeights.SemiBold : FontWeights.Normal,
            Foreground = Ink(tone),
            TextWrapping = wrap ? TextWrapping.Wrap : TextWrapping.NoWrap,
            TextTrimming = wrap ? TextTrimming.None : TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center,
        };

    /// <summary>
    /// Starts from the base text block and then overrides family, weight and colour with the
    /// display face in brand colour.
    /// </summary>
    public static TextBlock H1(string text)
    {
        var block = T(text, 23);
        block.FontFamily = Display;
        block.FontWeight = DisplayWeight;
        block.Foreground = B("Brand");
        return block;
    }

    public static TextBlock H2(string text) => T(text, 15, bold: true);

    public static TextBlock Note(string text, Tone tone = Tone.Muted) => T(text, 12.5, tone: tone, wrap: true);

    /// <summary>
    /// Null children are skipped, which lets callers pass optional parts inline. The gap adds to
    /// the top margin of every child after the first, on top of any margin it already had.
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
    /// Each child's margin is replaced, not added to. The bottom 4 keeps wrapped lines apart.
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
    /// Docked children must be added before the body, because LastChildFill gives the remaining
    /// space to whichever child is added last.
    /// </summary>
    public static DockPanel Layout(UIElement? top, UIElement body, UIElement? bottom = null)
    {
        var dock = new DockPanel { LastChildFill = true };
        if (top is not null) { DockPanel.SetDock(top, Dock.Top); dock.Children.Add(top); }
        if (bottom is not null) { DockPanel.SetDock(bottom, Dock.Bottom); dock.Children.Add(bottom); }
        dock.Children.Add(body);
        return dock;
    }

    public static Border Card(UIElement child, double padding = 16) => new()
    {
        Background = B("Panel"),
        BorderBrush = B("Line"),
        BorderThickness = new Thickness(1),
        CornerRadius = new CornerRadius(8),
        Padding = new Thickness(padding),
        Child = child,
    };

    public static Border Pill(string text, Tone tone)
    {
        var (bg, fg) = tone switch
        {
            Tone.Good => ("GoodSoft", "Good"),
            Tone.Warn => ("WarnSoft", "Warn"),
            Tone.Bad => ("BadSoft", "Bad"),
            _ => ("NeutralSoft", "InkMuted"),
        };
        return new Border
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
    /// The value is drawn at 27px inside a 36px-high Viewbox that only shrinks, so long numbers
    /// scale down and short ones keep their size.
    /// </summary>
    public static Border Tile(string label, string value, Tone tone = Tone.Normal) => Card(V(2,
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
    /// The right and bottom margins overwrite any the tile already had, including the Card's.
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

    public static Button Btn(string text, Func<Task>? click = null, string style = "ButtonBase")
    {
        var b = new Button
        {
            Content = Fmt.T(text),
            Style = (Style)Application.Current.FindResource(style),
            HorizontalAlignment = HorizontalAlignment.Left,
        };
        // The button is passed as the busy element, so it stays disabled until the action finishes
        // and a double click cannot start it twice.
        if (click is not null) b.Click += async (_, _) => await Run(click, b);
        return b;
    }

    public static Button Primary(string text, Func<Task>? click = null) => Btn(text, click, "ButtonPrimary");
    public static Button Danger(string text, Func<Task>? click = null) => Btn(text, click, "ButtonDanger");

    /// Errors become a sentence (server message, or the offline apology) — never
    /// a stack trace in a window nobody can act on.
    public static async Task Run(Func<Task> action, UIElement? busy = null)
    {
        // Disabled before the await and re-enabled in finally, so the control comes back on
        // success, on a shown error, and when an exception of an uncaught type passes through.
        if (busy is not null) busy.IsEnabled = false;
        try { await action(); }
        catch (Domain.DomainException e) { Dialogs.Error(e.Message); }
        catch (System.Net.Http.HttpRequestException) { Dialogs.Error("ارتباط با برنامه قطع شد. برنامه را ببندید و دوباره باز کنید."); }
        catch (TaskCanceledException) { Dialogs.Error("پاسخ از برنامه نرسید (زمان تمام شد). دوباره تلاش کنید."); }
        catch (System.IO.IOException e) { Dialogs.Error("عملیات ناتمام ماند (مشکل فایل): " + e.Message); }
        catch (UnauthorizedAccessException) { Dialogs.Error("دسترسی به فایل هدف در دسترس نیست."); }
        finally { if (busy is not null) busy.IsEnabled = true; }
    }

    /// <summary>
    /// Sets flow, language and number substitution on the root so every descendant inherits them.
    /// </summary>
    public static void Rtl(FrameworkElement root)
    {
        root.FlowDirection = FlowDirection.RightToLeft;
        root.Language = System.Windows.Markup.XmlLanguage.GetLanguage("fa-IR");
        // Persian digits: render the digits in the culture's native script.
        NumberSubstitution.SetCultureSource(root, NumberCultureSource.Override);
        // The override culture is pinned to fa-IR, so digits render in Persian script even where
        // the text holds Latin digits.
        NumberSubstitution.SetCultureOverride(root, new System.Globalization.CultureInfo("fa-IR"));
        NumberSubstitution.SetSubstitution(root, NumberSubstitutionMethod.NativeNational);
    }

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
        // Display formatting mode keeps small Persian text crisp. It is set before Rtl, but the
        // two settings are independent.
        TextOptions.SetTextFormattingMode(w, TextFormattingMode.Display);
        Rtl(w);
        return w;
    }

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
        var grid = new Grid();
        for (var i = 0; i < columns; i++)
            grid.ColumnDefinitions.Add(new ColumnDefinition());
        // Ceiling division. For example, 5 fields in 2 columns give (5 + 1) / 2 = 3 rows, and the
        // fifth field sits at row 2, column 0.
        var rows = (fields.Length + columns - 1) / columns;
        for (var r = 0; r < rows; r++)
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        for (var i = 0; i < fields.Length; i++)
        {
            var box = V(3, T(fields[i].Key, 12.5, tone: Tone.Muted), fields[i].Field);
            // The last column in each row gets no right gap, so the form's edge lines up with
            // full-width content beneath it.
            box.Margin = new Thickness(0, 0, i % columns == columns - 1 ? 0 : 12, 10);
            Grid.SetRow(box, i / columns);
            Grid.SetColumn(box, i % columns);
            grid.Children.Add(box);
        }
        return grid;
    }

    public static TextBox Input(string text = "", double? width = null)
    {
        var box = new TextBox { Text = text };
        if (width is { } w) box.Width = w;
        return box;
    }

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

    /// <summary>
    /// Expects the box to be filled with Choice of the same T; a different item type throws an
    /// invalid cast.
    /// </summary>
    public static T? Val<T>(this ComboBox box) => ((Choice<T>?)box.SelectedItem)!.Value;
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
    /// Without icons, each cell gets a null icon slot, so Icons always matches Cells in length.
    /// </summary>
    public string[] Icons { get; } = icons ?? new string[cells.Length];
    public string[] Badges { get; } = badges;
    public Tone[] Tones { get; } = tones;
    public bool Dim { get; } = dim;
}
