/*
 * Shows a modal window where the user enters one serial number per unit of a sale line, up to need
 * entries, and returns the accepted list through result, which only Ok sets. Each scan is sent as
 * a CheckSerial request and is also rejected if it repeats a row in the list or appears in
 * elsewhere. For phones, when units are not leaving, each accepted serial then waits for a second
 * 15-digit number that is checked and stored as that row's twin. The local functions share list,
 * the second flag and the pulse index, and each change to the list or to second is followed by
 * Render, which rebuilds the counter, badge and rows from the list.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Input;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// Narrowing an invoice line to the exact units that left the store: one serial or IMEI per sold unit,
/// each checked against the ledger before it is accepted.
/// </summary>
public static class SerialEntry
{
    /// <summary>
    /// need is the number of units to identify, already holds entries from an earlier pass that
    /// start the list, leaving is passed to CheckSerial for first numbers, and elsewhere holds
    /// serials this call must refuse.
    /// </summary>
    public static List<string>? Show(string context, SaleItemInfo item, Guid? warehouse, int need,
        IReadOnlyList<string> already, bool leaving, IReadOnlyCollection<string> elsewhere)
    {
        bool phone = S.Info.Industry == Industries.Phones;
        string noun = phone ? Strings.PhoneSeries : Strings.SerialNumber;
        // Prefilled entries are split by SerialLedger.Pair into serial and twin, and their
        // warehouse column gets Strings.Default because no CheckSerial result exists for them.
        var list = already.Select(SerialLedger.Pair).Select(p => (serial: p.Item1, twin: p.Item2, warehouse: Strings.Default)).ToList();
        // A second number is asked for only in the phone industry and only when leaving is false.
        bool both = phone && !leaving;
        bool second = false;
        List<string>? result = null;

        var win = Ui.Win(Strings.SerialEntryWindow, new Border(), 820, 660);
        // Height is capped at 94% of the work area, so a 600-pixel work area gives 564 instead of
        // 660.
        win.Height = Math.Min(660, SystemParameters.WorkArea.Height * 0.94);
        var count = new TextBlock { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 26, HorizontalAlignment = HorizontalAlignment.Center, Uid = Strings.SaleRecordValueRef32 };
        var counter = new TextBlock { Text = Strings.UnitsEnteredRef, FontSize = 11, HorizontalAlignment = HorizontalAlignment.Center };
        var counterChip = new Border { Padding = new Thickness(14, 6, 14, 6), VerticalAlignment = VerticalAlignment.Center, Child = new StackPanel { Children = { count, counter } } };
        var header = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Children =
        {
            new TextBlock { Text = Fmt.T(context), FontSize = 12, Foreground = Ui.B(Tk.Muted) },
            new TextBlock { Text = Fmt.T(item.Name), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 23,
                Foreground = Ui.B(Tk.Ink), TextTrimming = TextTrimming.CharacterEllipsis }
        }};
        var stripDock = new DockPanel();
        DockPanel.SetDock(counterChip, Dock.Right);
        stripDock.Children.Add(counterChip);
        stripDock.Children.Add(header);
        var strip = new Border { Padding = new Thickness(22, 14, 22, 14), BorderBrush = Ui.B(Tk.Rule),
            BorderThickness = new Thickness(0, 0, 0, 1.5), Child = stripDock };

        // LeftToRight flow with right alignment keeps scanned codes in reading order whatever the
        // flow direction of the window.
        var input = new TextBox { Style = new Style(typeof(TextBox)), BorderThickness = new Thickness(0), Background = Brushes.Transparent,
            FontSize = 20, Padding = new Thickness(0), VerticalContentAlignment = VerticalAlignment.Center, FlowDirection = FlowDirection.LeftToRight,
            TextAlignment = TextAlignment.Right, Uid = Strings.SaleRecordValueRef33 };
        var placeholder = new TextBlock { Text = noun + Strings.WaitingForTheScannerRef, FontSize = 20, Foreground = Ui.B(Tk.Muted),
            IsHitTestVisible = false, VerticalAlignment = VerticalAlignment.Center };
        // The digit counter is only visible for phones, where second numbers must have exactly 15
        // digits.
        var digits = new TextBlock { FontSize = 12, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(12, 0, 0, 0), Visibility = phone ? Visibility.Visible : Visibility.Collapsed };
        var twinBadge = new Border { Background = Ui.B(Tk.Ink), CornerRadius = new CornerRadius(3), Padding = new Thickness(8, 3, 8, 3), Margin = new Thickness(12, 0, 12, 0), VerticalAlignment = VerticalAlignment.Center };
        var twinTag = new TextBlock { FontSize = 12, FontWeight = FontWeights.Bold, Foreground = Brushes.White };
        twinBadge.Child = twinTag;
        var scan = Ui.Icon(A.ScanBarcode, Ui.B(Tk.Accent), 24);
        // The placeholder sits under the input in the same cell and ignores hit testing, so clicks
        // still reach the input.
        var field = new Grid { Children = { placeholder, input } };
        var capture = new DockPanel();
        // The field is added last, so it fills whatever width the docked icon, badge and digit
        // counter leave.
        DockPanel.SetDock(scan, Dock.Left); DockPanel.SetDock(twinBadge, Dock.Left); DockPanel.SetDock(digits, Dock.Right);
        capture.Children.Add(scan); capture.Children.Add(twinBadge); capture.Children.Add(digits); capture.Children.Add(field);
        // wash is the transform that the shake animation in Status moves horizontally.
        var wash = new TranslateTransform();
        var captureBox = new Border { Height = 54, Background = Ui.B(Tk.BgCard), BorderThickness = new Thickness(2), CornerRadius = new CornerRadius(4), Padding = new Thickness(14, 0, 14, 0), Child = capture };
        var ring = new Border { BorderThickness = new Thickness(4), CornerRadius = new CornerRadius(7), Child = captureBox, RenderTransform = wash };

        // Render shows this button only while a second number is pending.
        var scanMode = Ui.Btn(Strings.SkipSecondNumber, null, Tk.Neutral);
        scanMode.MinHeight = 54; scanMode.Margin = new Thickness(10, 0, 0, 0); scanMode.Visibility = Visibility.Collapsed; scanMode.VerticalAlignment = VerticalAlignment.Center;
        var status = new ContentControl { MinHeight = 22, Margin = new Thickness(4, 8, 0, 0), Uid = Strings.SaleRecordValueRef34 };
        var inputRow = new DockPanel();
        DockPanel.SetDock(scanMode, Dock.Right);
        inputRow.Children.Add(scanMode);
        inputRow.Children.Add(ring);
        var capturePanel = new StackPanel { Margin = new Thickness(22, 14, 22, 12), Children = { inputRow, status } };

        var rows = new StackPanel();
        var listHead = Head();
        listHead.Children.Add(ColHead(Strings.SaleRecordValueRef35, 0, 12, true, Tk.Muted));
        listHead.Children.Add(ColHead(phone ? Strings.FirstImei : Strings.SerialNumber, 1, 12, true, Tk.Muted));
        listHead.Children.Add(ColHead(phone ? Strings.ImeiN : Strings.Default, 2, 12, true, Tk.Muted));
        listHead.Children.Add(ColHead(Strings.SaleRecordValueRef37, 3, 12, true, Tk.Muted));
        var colHead = new Border { Height = 34, Background = Ui.B(Tk.Parchment), BorderBrush = Ui.B(Tk.HairlineSoft), BorderThickness = new Thickness(0, 0, 0, 1), Child = listHead };
        var listDock = new DockPanel();
        DockPanel.SetDock(colHead, Dock.Top);
        listDock.Children.Add(colHead);
        listDock.Children.Add(Ui.Scroll(rows));
        var listWrap = new Border { BorderBrush = Ui.B(Tk.Rule), BorderThickness = new Thickness(0, 1.5, 0, 0), Child = listDock };

        var undo = Ui.Btn(Strings.Undo, null, Tk.Neutral); undo.MinHeight = 38; undo.Padding = new Thickness(14, 0, 14, 0); undo.Margin = new Thickness(0, 0, 10, 0);
        // Closing here leaves result null because only Ok assigns it.
        undo.Click += (_, _) => win.Close();
        var captureList = new TextBlock { FontWeight = FontWeights.Bold, Foreground = Brushes.White, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(7, 0, 0, 0) };
        // The button's content is replaced by an icon plus captureList, whose text Render keeps
        // current.
        var apply = Ui.Btn(Strings.Default, Ok, Tk.Primary);
        apply.MinHeight = 38; apply.Padding = new Thickness(16, 0, 16, 0);
        apply.Content = new StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal, Children = { Ui.Icon(A.Check, Brushes.White, 15), captureList } };
        var buttons = new StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal, Children = { undo, apply } };
        var keys = new TextBlock { Text = Strings.DeviceAndWriteNotesAreSavedRef, FontSize = 12, Foreground = Ui.B(Tk.Muted), VerticalAlignment = VerticalAlignment.Center };
        var footer = new DockPanel { Margin = new Thickness(22, 12, 22, 12) };
        DockPanel.SetDock(buttons, Dock.Right);
        footer.Children.Add(buttons);
        footer.Children.Add(keys);
        var foot = new Grid { Background = Ui.B(Tk.Parchment), Children = { footer, Lists.Dashed().Also(d => d.VerticalAlignment = VerticalAlignment.Top) } };

        win.Content = Ui.Layout(new StackPanel { Children = { strip, capturePanel } }, listWrap, foot);

        // pulse is the index of the most recently added row, highlighted briefly; -1 means no row
        // is highlighted.
        int pulse = -1;
        // Clearing second abandons the pending twin, so the last row keeps whatever twin
        // CheckSerial returned for it.
        scanMode.Click += (_, _) => { second = false; Status(Strings.NextWillBeTheSecondNumber, Tone.Good); Render(); input.Focus(); };
        input.TextChanged += (_, _) =>
        {
            placeholder.Visibility = input.Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
            // Digits are counted after LatinDigits conversion and ignore spaces or dashes, so a
            // 15-digit code typed in groups shows 15 and turns the counter to the Ok colour; more
            // than 15 shows the Bad colour.
            int n = PersianText.LatinDigits(input.Text).Count(char.IsAsciiDigit);
            digits.Text = Fmt.N(n) + Strings.SaleRecordValueRef38 + Fmt.N(15);
            digits.Foreground = Ui.B(n == 15 ? Tk.Ok : n > 15 ? Tk.Bad : Tk.Muted);
        };
        input.PreviewKeyDown += OnKey;

        // Every row is joined and the window closed; apply is enabled with at least one row, so a
        // partial list can be returned.
        Task Ok()
        {
            result = list.Select(Joined).ToList();
            win.Close();
            return Task.CompletedTask;
        }

        // With both false or an empty twin, only the serial is returned; otherwise serial and twin
        // are joined by the pair separator, so a prefilled twin is dropped when both is false.
        string Joined((string serial, string twin, string warehouse) r) =>
            !both || r.twin.Length <= 0 ? r.serial : r.serial + Strings.SerialPairSeparator + r.twin;

        // With 2 of 5 units entered, the prompt shows 3 out of 5; once the count reaches need
        // another fixed message replaces it.
        string Prompt() => list.Count < need
            ? $"{Strings.Xa}{Fmt.N(list.Count + 1)}{Strings.OutOf}{Fmt.N(need)}{Strings.ScanPromptTail}"
            : Strings.SaleRecordValueRef44;

        // The window's PreviewKeyDown tunnels before this one, which is why its Escape test
        // repeats the focus-and-text condition; Escape with text only clears the input, and Escape
        // on an empty input reaches the window handler and closes it.
        async void OnKey(object _, KeyEventArgs e)
        {
            if (e.Key == Key.Enter) { e.Handled = true; await Ui.Run(Submit); }
            else if (e.Key == Key.Escape && input.Text.Length > 0)
            {
                e.Handled = true;
                input.Clear();
                Status(Prompt(), Tone.Normal);
            }
        }

        // Whitespace-only input is ignored without any status change.
        async Task Submit()
        {
            var text = input.Text;
            if (text.Trim().Length == 0) return;
            if (second)
            {
                // The normalized code has one string constant removed before the length and digit
                // checks.
                var code = SerialLedger.Normalize(text).Replace(Strings.SaleRecordValueRef39, Strings.Default);
                // A second number must be exactly 15 ASCII digits, pass ImeiChecks and not equal
                // any serial or twin already in the list before CheckSerial is sent, with leaving
                // passed as false.
                if (code.Length != 15 || !code.All(char.IsAsciiDigit))
                {
                    Status(Strings.SaleRecordValueRef40 + Fmt.N(code.Length) + Strings.SaleRecordValueRef41, Tone.Bad);
                }
                else if (!SerialQueryHandlers.ImeiChecks(code)) Status(Strings.SaleRecordValueRef42, Tone.Bad);
                else if (list.Any(r => r.serial == code || r.twin == code)) Status(Strings.SaleRecordValueRef43, Tone.Bad);
                else
                {
                    var ch = await S.Send(new CheckSerial(item.Id, code, warehouse, false));
                    if (!ch.Ok) Status(ch.Message, Tone.Bad);
                    else
                    {
                        // Value tuples in a list cannot be changed in place, so the last entry is
                        // replaced whole with the new twin.
                        list[^1] = (list[^1].serial, code, list[^1].warehouse);
                        second = false;
                        input.Clear();
                        Status(list.Count >= need ? Strings.SaleRecordValueRef44 : Strings.Xa + Fmt.N(list.Count) + Strings.SaleRecordValueRef45, Tone.Good);
                        Render();
                    }
                }
            }
            else if (list.Count >= need) Status(Strings.SaleRecordValueRef46, Tone.Bad);
            else
            {
                // Duplicate and elsewhere checks compare ch.Serial rather than the raw text, and
                // they run before ch.Ok, so those messages take precedence over the check's own
                // message.
                var ch = await S.Send(new CheckSerial(item.Id, text, warehouse, leaving));
                if (list.Any(r => r.serial == ch.Serial)) Status(Strings.SaleRecordValueRef47 + noun + Strings.SaleRecordValueRef48, Tone.Bad);
                else if (elsewhere.Contains(ch.Serial)) Status(Strings.SaleRecordValueRef47 + noun + Strings.SaleRecordValueRef49, Tone.Bad);
                else if (!ch.Ok) Status(ch.Message, Tone.Bad);
                else
                {
                    list.Add((ch.Serial, ch.Twin, ch.Warehouse));
                    // The new row is highlighted; after 700 ms the highlight is cleared only if no
                    // later scan has moved pulse.
                    pulse = list.Count - 1;
                    input.Clear();
                    // When both is true the next Enter is treated as this row's second number.
                    second = both;
                    Status(second ? Strings.TypeTheSecondNumberBarcodeRef : list.Count >= need ? Strings.SaleRecordValueRef44 : Strings.Xa + Fmt.N(list.Count) + Strings.SaleRecordValueRef50, Tone.Good);
                    Render();
                    // For example, adding row 2 sets pulse to 2; if row 3 is added 300 ms later,
                    // pulse becomes 3, and when row 2's delay ends the stamp 2 no longer matches,
                    // so row 3 stays highlighted.
                    var stamp = pulse;
                    await System.Threading.Tasks.Task.Delay(700);
                    if (pulse == stamp) { pulse = -1; Render(); }
                }
            }
        }

        win.PreviewKeyDown += (_, e) => { if (e.Key == Key.Escape && !e.Handled && !(input.IsKeyboardFocusWithin && input.Text.Length > 0)) win.Close(); };

        // Tone picks the icon, text colour and border colours; only Bad starts the shake.
        void Status(string text, Tone tone)
        {
            (string icon, string brush) = tone == Tone.Bad ? (A.TriangleWarn, Tk.Bad) : tone == Tone.Good ? (A.CircleCheck, Tk.Ok) : (A.ScanBarcode, Tk.Muted);
            status.Content = Ui.IconText(icon, text, Ui.B(brush), 15).Also(p => ((TextBlock)p.Children[1]).FontWeight = FontWeights.SemiBold);
            captureBox.BorderBrush = Ui.B(tone == Tone.Bad ? Tk.Bad : tone == Tone.Good ? Tk.Ok : Tk.Accent);
            // The ring is a translucent colour, with alpha 46 for Bad and 128 for the other tones.
            ring.BorderBrush = new SolidColorBrush(tone == Tone.Bad ? Color.FromArgb(46, 179, 38, 30) : Color.FromArgb(128, 246, 196, 74));
            if (tone == Tone.Bad)
            {
                var shake = new DoubleAnimationUsingKeyFrames { Duration = TimeSpan.FromMilliseconds(300) };
                // Keyframes move the capture box to -6 at 75 ms, to +6 at 225 ms and back to 0 at
                // 300 ms.
                foreach (var (x, ms) in new[] { (-6.0, 75), (6.0, 225), (0.0, 300) }) shake.KeyFrames.Add(new LinearDoubleKeyFrame(x, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(ms))));
                wash.BeginAnimation(TranslateTransform.XProperty, shake);
            }
        }

        void Render()
        {
            // The line counts as done only when need is reached and no second number is still
            // pending.
            bool done = list.Count >= need && !second;
            count.Text = Fmt.N(list.Count) + Strings.SaleRecordValueRef38 + Fmt.N(need);
            counterChip.Background = Ui.B(done ? Tk.Ok : Tk.Parchment);
            count.Foreground = counter.Foreground = done ? Brushes.White : Ui.B(Tk.Ink);

            // Badge text is chosen in order: pending second number, done, twin mode, otherwise the
            // next unit index.
            twinTag.Text = Fmt.T(second ? Strings.SaleRecordValueRef53 : done ? Strings.SaleRecordValueRef52 : both ? Strings.SaleRecordValueRef54 : Strings.Xa + Fmt.N(list.Count + 1));
            scanMode.Visibility = second ? Visibility.Visible : Visibility.Collapsed;
            captureList.Text = done ? Strings.SaleRecordValueRef56 : Strings.SaleRecordValueRef57 + Fmt.N(list.Count) + Strings.SaleRecordValueRef58;
            apply.IsEnabled = list.Count > 0;

            rows.Children.Clear();
            // Max of need and count draws filled rows first, then placeholder rows; the count
            // exceeds need only when already held more entries than need.
            for (int i = 0; i < Math.Max(need, list.Count); i++)
            {
                var l = Head();
                l.Children.Add(ColHead(Fmt.N(i + 1), 0, 13, true, Tk.Rule));
                if (i < list.Count)
                {
                    // gone copies i so each remove action captures its own fixed index rather than
                    // the loop variable.
                    int gone = i;
                    var row = new Border { Height = 44, Child = l, BorderBrush = Ui.B(Tk.LineSoft), BorderThickness = new Thickness(0, 0, 0, 1),
                        Background = i == pulse ? Ui.B(Tk.AlertSoft) : Brushes.Transparent, Uid = Strings.SaleRecordValueRef59 };

                    l.Children.Add(ColHead(Fmt.T(list[i].serial), 1, 15, false, Tk.Rule).Also(t => { t.FlowDirection = FlowDirection.LeftToRight; t.TextAlignment = TextAlignment.Right; }));
                    // Only the last row can be waiting for its twin, because second numbers always
                    // attach to list[^1].
                    bool awaitsTwin = second && i == list.Count - 1;
                    var twin = ColHead(awaitsTwin ? Strings.SaleRecordValueRef60 : list[i].twin.Length > 0 ? Fmt.T(list[i].twin) : phone ? Strings.SaleRecordValueRef61 : Strings.Default, 2, awaitsTwin ? 12 : 15, false, awaitsTwin ? Tk.OkInk : Tk.Rule);
                    if (!awaitsTwin) twin.Also(t => { t.FlowDirection = FlowDirection.LeftToRight; t.TextAlignment = TextAlignment.Right; });
                    l.Children.Add(twin);
                    l.Children.Add(ColHead(Fmt.T(list[i].warehouse), 3, 13, false, Tk.Muted));
                    // Removing any row also clears second, so a pending twin for the last row is
                    // abandoned as well.
                    var x = Lists.Bare(A.X, Strings.LetThisUnitGoBackOnTheShelf, Tk.Bad, () => { list.RemoveAt(gone); second = false; Status(Strings.SaleRecordValueRef62, Tone.Normal); Render(); return Task.CompletedTask; });
                    Grid.SetColumn(x, 4); l.Children.Add(x);

                    rows.Children.Add(row);
                }
                else
                {
                    l.Children.Add(ColHead(Strings.SaleRecordValueRef63, 1, 13, false, Tk.Muted));
                    rows.Children.Add(new Grid { Height = 44, Children = { l, Lists.Dashed().Also(d => { d.Stroke = Ui.B(Tk.Faint); d.VerticalAlignment = VerticalAlignment.Bottom; }) } });
                }
            }
        }

        input.Text = Strings.Default;
        // The digit counter is reset explicitly so it reads zero out of 15 before anything is
        // typed.
        digits.Text = Fmt.N(0) + Strings.SaleRecordValueRef38 + Fmt.N(15);
        Status(Prompt(), Tone.Normal);
        Render();
        // Focus is set on Loaded because the input cannot take keyboard focus before the window is
        // shown.
        win.Loaded += (_, _) => input.Focus();

        Dialogs.Show(win);
        // result is read after Dialogs.Show returns and stays null unless Ok ran.
        return result;
    }

    /// <summary>
    /// Five columns: index, serial, twin, warehouse and remove button; the header and every row use
    /// this grid so their columns line up.
    /// </summary>
    internal static Grid Head()
    {
        var strip = new Grid { Margin = new Thickness(22, 0, 22, 0) };
        foreach (var width in new GridLength[] { new(44), new(1, GridUnitType.Star), new(1, GridUnitType.Star), new(150), new(44) }) strip.ColumnDefinitions.Add(new ColumnDefinition { Width = width });
        return strip;
    }

    /// <summary>
    /// color is passed to Ui.B unchanged, the column is set on the grid, and a right margin of 10
    /// keeps text off the next column.
    /// </summary>
    internal static TextBlock ColHead(string text, int column, double size = 13, bool bold = false, string color = "Ink")
    {
        var c = new TextBlock { Text = text, FontSize = size, FontWeight = bold ? FontWeights.Bold : FontWeights.Normal,
            Foreground = Ui.B(color), VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 10, 0) };
        Grid.SetColumn(c, column); return c;
    }
}
