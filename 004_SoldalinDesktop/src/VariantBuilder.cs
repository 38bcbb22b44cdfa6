/*
 * Lets the user define up to two price axes for a product model and previews every combination of
 * their values as a grid of prices before creating the variants. Parse turns each comma- or
 * newline-separated values box into named values with optional price additions, and Show rebuilds
 * the preview from those parsed lists on every text change. The skipped set is shared between the
 * preview cells, which toggle entries in it, and the submit callback, which sends it with the
 * parsed axes to CreateVariants. Any text edit clears the skipped set before rebuilding, because
 * its keys are row and column positions.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Soldalin.App;
using Soldalin.App.Inventory;
using Soldalin.Domain;

namespace Soldalin.Desktop;

public static class VariantBuilder
{
    /// <summary>
    /// Each entry is either a bare name or "name+amount"; an unparsable amount falls back to 0, and
    /// entries with an empty name (such as "+50") are dropped. Duplicate names keep the first
    /// occurrence, so "Red+50, Blue, Red" yields Red with a 50 addition and Blue with none.
    /// </summary>
    public static List<VariantValue> Parse(string text) => text
        .Split([',', '،', '\n', ';', '؛'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
        .Select(s =>
        {
            // Only the first '+' splits the entry, so any later '+' stays inside the amount text
            // and makes that amount fail to parse.
            var at = s.IndexOf('+');
            if (at < 0) return new VariantValue(s);
            return new VariantValue(
                s[..at].Trim(),
                Money.FromDisplay(PersianText.TryParseLong(s[(at + 1)..].Trim(), out var diff) ? diff : 0, S.Unit));
        })
        .Where(v => v.Name.Length > 0)
        .DistinctBy(v => v.Name)
        .ToList();

    private static string Join(IEnumerable<string> values) => string.Join("، ", values);

    /// <summary>
    /// Boxes are pre-filled from the existing matrix so that reopening the dialog shows the axes
    /// and values already saved.
    /// </summary>
    public static bool Show(Guid modelId, string modelName, long price, VariantMatrix? existing)
    {
        var axis1 = Ui.Input(existing?.Axis1 is { Length: > 0 } ? existing.Axis1 : "")
            .Also(t => t.Uid = T.T("«رنگ یا مدل فیزیکی» را بنویسید، نه سایز یا فیلم را\n\nبرای مثال: رنگ، مدل فیزیکی"));
        var values1 = Ui.Input(existing?.Values1 is { Count: > 0 } ? Join(existing.Values1) : "")
            .Also(t => t.Uid = T.T("گزینه‌های رنگ یا مدل فیزیکی را با ویرگول جدا کنید\n\nبرای مثال: زرد، قرمز، مشکی"));
        var axis2 = Ui.Input(existing is null ? "" : existing.Axis2)
            .Also(t => t.Uid = T.T("«حافظه داخلی» را بنویسید\n\nبرای مثال: حافظه داخلی"));
        // A second-axis list whose first value has an empty name is treated as having no
        // second-axis values, so the box starts empty.
        var values2 = Ui.Input(existing is { } vm && vm.Values2 is { Count: > 0 } && vm.Values2[0].Length > 0
            ? Join(existing.Values2) : "")
            .Also(t => t.Uid = T.T("گزینه‌های حافظه داخلی را با ویرگول جدا کنید\n\nبرای مثال: ۶۴، ۱۲۸"));
        // Holds the position keys of new cells the user has switched off; Build reads it and the
        // submit callback sends it.
        var skipped = new HashSet<string>();
        var grid = new Grid();
        var count = new TextBlock { FontWeight = FontWeights.Bold, Uid = T.T("گزینه‌های ایجادشده ۰") };

        // the grid is the live preview, and any edit other than a toggled cell resets the
        // choice — so skipping can never mean two different things
        void Build()
        {
            grid.Children.Clear();
            grid.RowDefinitions.Clear();
            grid.ColumnDefinitions.Clear();
            var first = Parse(values1.Text);
            var second = Parse(values2.Text);
            // With no second-axis values, a single unnamed column stands in so each first-axis
            // value still gets exactly one cell.
            if (second.Count == 0) second = [new VariantValue("")];
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(130) });
            foreach (var _ in second) grid.ColumnDefinitions.Add(new ColumnDefinition { MinWidth = 120 });

            // Rows are added on demand, so placing an element in row 3 first creates any missing
            // rows 0 to 3 with automatic height.
            void Add(UIElement element, int row, int column)
            {
                while (grid.RowDefinitions.Count <= row) grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                Grid.SetRow(element, row);
                Grid.SetColumn(element, column);
                grid.Children.Add(element);
            }

            // the corner says what the two axes are, so the rows beneath read as choices of
            // the first one and the columns as choices of the second
            Add(new TextBlock { Text = axis1.Text + T.T(" ←") + axis2.Text + T.T(" ↓"),
                FontSize = 11.5, Foreground = Ui.B(Ui.TextMuted), Margin = new Thickness(0, 0, 0, 6) }, 0, 0);
            for (var j = 0; j < second.Count; j++)
            {
                FrameworkElement chip = Swatches.Named(second[j].Name, 12.5, true)
                    .Also(s => { s.HorizontalAlignment = HorizontalAlignment.Center; s.Margin = new Thickness(0, 0, 0, 6); });
                // A value with a price addition gets its amount shown beneath the chip; the stack
                // takes over the chip's margin so spacing stays the same.
                if (second[j].Adjust != 0)
                {
                    var stack = new StackPanel { HorizontalAlignment = HorizontalAlignment.Center, Margin = chip.Margin };
                    stack.Children.Add(chip.Also(c => c.Margin = new Thickness(0)));
                    stack.Children.Add(new TextBlock { Text = T.T("(+") + Fmt.Money(second[j].Adjust),
                        FontSize = 11, Foreground = Ui.B(Ui.TextMuted), HorizontalAlignment = HorizontalAlignment.Center });
                    chip = stack;
                }
                Add(chip, 0, j + 1);
            }

            // Counts cells that would actually be created, meaning neither already saved nor
            // skipped, and drives the summary text at the end of Build.
            var made = 0;
            for (var i = 0; i < first.Count; i++)
            {
                var header = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 8, 6) };
                header.Children.Add(new TextBlock { Text = Fmt.T(first[i].Name), FontWeight = FontWeights.Bold });
                header.Children.Add(new TextBlock
                {
                    Text = first[i].Adjust == 0 ? T.T("فروش بدون تغییر") : T.T("(+") + Fmt.Money(first[i].Adjust),
                    FontSize = 11, Foreground = Ui.B(Ui.TextMuted)
                });
                Add(header, i + 1, 0);
                for (var j = 0; j < second.Count; j++)
                {
                    // The key uses row and column indices rather than names, so reordering or
                    // editing values would change what it points at; the TextChanged handlers
                    // clear skipped for that reason.
                    var key = $"{i}{T.T("⟲")}{j}";
                    // A cell that already exists in the saved matrix ignores the skipped set and
                    // cannot be toggled, since only new cells get a click handler.
                    var existed = existing?.Cell(first[i].Name, second[j].Name) is not null;
                    var off = !existed && skipped.Contains(key);
                    if (!existed && !off) made++;
                    // Price is the model price plus both axis additions, e.g. 1,000 + 200 for the
                    // row + 0 for the column gives 1,200.
                    var variantPrice = price + first[i].Adjust + second[j].Adjust;

                    var cell = new Button
                    {
                        Template = Lists.Rounded(4), Margin = new Thickness(4, 0, 4, 6), Padding = new Thickness(6),
                        MinHeight = 52, BorderThickness = new Thickness(1), Focusable = false,
                        Background = Ui.B(existed ? Ui.SurfaceAlt : off ? Ui.SurfaceAlt : Ui.Surface),
                        BorderBrush = Ui.B(off ? Ui.TextFaint : existed ? Ui.BorderStrong : Ui.Border),
                        Cursor = existed ? Cursors.Arrow : Cursors.Hand,
                        HorizontalContentAlignment = HorizontalAlignment.Center,
                        Uid = T.T("قیمت‌های این گزینه به صورت خودکار با تغییر اطلاعات بالا تعیین می‌شوند\n\nبرای بازکردن جدول ثبت قیمت، دوباره روی «ثبت و بازکردن جدول قیمت واحدهای نوع محصول» کلیک کنید"),
                        Content = new StackPanel
                        {
                            Children =
                            {
                                new TextBlock
                                {
                                    Text = off ? T.T("کنار گذاشته می‌شود") : Fmt.Money(variantPrice),
                                    FontWeight = off ? FontWeights.Normal : FontWeights.Bold,
                                    Foreground = Ui.B(off ? Ui.TextMuted : Ui.PrimaryDark),
                                    HorizontalAlignment = HorizontalAlignment.Center
                                },
                                new TextBlock
                                {
                                    Text = existed ? T.T("پیش‌فرض") : off ? "" : T.T("کلیک کنید تا رد شود"),
                                    FontSize = 11, Foreground = Ui.B(Ui.TextMuted),
                                    HorizontalAlignment = HorizontalAlignment.Center
                                }
                            }
                        }
                    };
                    // Cells for combinations that already exist get no Click handler, so clicking
                    // them does nothing.
                    if (!existed) cell.Click += (_, _) =>
                    {
                        // Remove returns false when the key is absent, which turns this into a
                        // toggle: a first click skips the cell, a second click restores it.
                        if (!skipped.Remove(key)) skipped.Add(key);
                        // The whole grid is rebuilt rather than patched, so every cell's price,
                        // colours and the count reflect the new skipped set.
                        Build();
                    };
                    Add(cell, i + 1, j + 1);
                }
            }

            // When every combination is either already saved or skipped, the summary says there is
            // nothing new instead of showing zero.
            count.Text = Fmt.T(made == 0
                ? T.T("تمام گزینه‌های موجود قبلا ایجاد شده‌اند")
                : $"{Fmt.N(made)}" + T.T(" گزینه با قیمت ثبت‌شده ایجاد خواهد شد"));
        }

        // Any edit to an axis title or value list clears the skipped set before rebuilding,
        // because the old position keys may no longer match the same combinations.
        foreach (var box in new[] { axis1, values1, axis2, values2 })
            box.TextChanged += (_, _) => { skipped.Clear(); Build(); };
        // The first Build runs after the handlers are attached, so the preview shows the
        // pre-filled values as soon as the dialog opens.
        Build();

        var fields = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(150) }, new ColumnDefinition { Width = new GridLength(12) },
                new ColumnDefinition(),
            },
            RowDefinitions = { new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = new GridLength(10) }, new RowDefinition { Height = GridLength.Auto } }
        };
        // Titles go in the narrow left column and value lists in the wide right one; row 1 is the
        // fixed gap between the two axes.
        foreach (var (element, row, column) in new (UIElement, int, int)[]
        {
            (L("عنوان محور تغییر قیمت اول", Lists.Hinted(axis1, T.T("مثلا «رنگ»"), out _)), 0, 0), (L("گزینه‌های محور تغییر قیمت اول", values1), 0, 2),
            (L("عنوان محور تغییر قیمت دوم", Lists.Hinted(axis2, T.T("مثلا «سایز»"), out _)), 2, 0), (L("گزینه‌های محور تغییر قیمت دوم", values2), 2, 2)
        })
        {
            Grid.SetRow(element, row);
            Grid.SetColumn(element, column);
            fields.Children.Add(element);
        }

        var content = new StackPanel
        {
            Children =
            {
                new TextBlock { Text = Fmt.T(modelName), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
                    FontSize = 22, Foreground = Ui.B(Ui.PrimaryDark) },
                new TextBlock { Text = Fmt.T(T.T("مشخصات فنی و گارانتی محصول که در گزینه‌های واحدهای این محصول قابل تغییر نیست\nاگر در آینده نیاز به تغییر در این مشخصات وجود داشت، باید مدل جدیدی برای محصول ایجاد کنید\nقیمت پیش‌فرض واحدهای نوع محصول (مدل محصول): ") + Fmt.MoneyUnit(price) + T.T("")),
                    FontSize = 12, Foreground = Ui.B(Ui.TextMuted), Margin = new Thickness(0, 0, 0, 14) },
                fields,
                new Border { Margin = new Thickness(0, 16, 0, 8),
                    Child = new ScrollViewer { HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                        VerticalScrollBarVisibility = ScrollBarVisibility.Disabled, Content = grid } },
                Ui.Note(T.T("پس از ثبت، تعداد انبار هر واحد به‌طور جداگانه از همین بخش قابل تغییر است"), Tone.Muted),
                count
            }
        };

        return Dialogs.Form(T.T("تغییرات قابل انتخاب توسط خریدار"), content, async () =>
        {
            // The text boxes are parsed again at submit time, so what is sent matches the last
            // preview, together with the skipped position keys.
            var made = await S.Send(new CreateVariants(modelId, axis1.Text, Parse(values1.Text), axis2.Text, Parse(values2.Text), [.. skipped]));
            // A result of zero created variants is raised as a validation error, so the dialog
            // reports it instead of completing as a success.
            if (made == 0) throw new DomainException(T.T("همه این گزینه‌ها قبلا ایجاد شده‌اند"), S.Validation);
        }, 860, T.T("ثبت و بازکردن جدول قیمت واحدهای نوع محصول"), acceptEnter: false);
    }

    /// <summary>
    /// Places a small muted label above the given input box and returns both in one vertical stack.
    /// </summary>
    internal static StackPanel L(string label, UIElement box) =>
        new StackPanel
        {
            Children =
            {
                new TextBlock { Text = label, FontSize = 12, Foreground = Ui.B(Ui.TextMuted), Margin = new Thickness(0, 0, 0, 4) },
                box
            }
        };
}
