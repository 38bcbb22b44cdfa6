/*
 * Shows a modal-style window where the cashier counts the drawer note by note, then closes the
 * shift for one register. The shift summary is fetched once at open, and it supplies the expected
 * cash and the shortage tolerance that every later check compares against. Per-note counts live in
 * an array indexed like TillNotes.All. Text edits and stepper clicks both end in Refresh, which
 * recolours the result, rewrites the status and relabels the submit button. Submit sends
 * CloseShift, closes the window and prints the shift report. The caller gets back whether the
 * close actually went through.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// Closes the shift — counted into the stored denominations, compared with
/// what the drawer should hold. Leaving the drawer short waits for the
/// manager's sign-in, so a cashier can't simply let cash go.
/// </summary>
public static class ShiftCloseDialog
{
    public static async Task<bool> Show(Guid registerId)
    {
        // Fetched once; Expected, Tolerance, Float and the sales totals stay fixed while the
        // dialog is open, even if recounting takes a while.
        var summary = await S.Send(new GetShiftSummary(registerId));
        // These three arrays are parallel to TillNotes.All. Slot i holds that note's count, its
        // input box and its row-total label.
        var counts = new int[TillNotes.All.Length];
        var countBoxes = new TextBox[TillNotes.All.Length];
        var rowTotals = new TextBlock[TillNotes.All.Length];

        // These blocks are built empty and filled by Refresh. summaryBox gets its background and
        // border colour from the current over/short state.
        var total = new TextBlock { FontWeight = FontWeights.Bold, FontSize = 15, Uid = "c2b4d6f8a0e3b5c7d9f1a3b5c7d9e1f3" };
        var difference = new TextBlock { FontWeight = FontWeights.Bold, Uid = "d5f7a9b1c3e5d7f9a1b3c5d7e9f1a3b5" };
        var status = new TextBlock { FontWeight = FontWeights.Bold, FontSize = 15 };
        var note = new TextBlock { FontSize = 12, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 3, 0, 0) };
        var summaryBox = new Border { Padding = new Thickness(14, 10, 14, 10), Margin = new Thickness(0, 14, 0, 0), BorderThickness = new Thickness(4, 0, 0, 0), Child = new StackPanel { Children = { status, note } }, Uid = "81332da1c632453889b710f659e8c9aa" };

        // noteBox holds the general shift note. tilt and pass take the shortage reason and the
        // manager password, which are only sent when the manager path is taken.
        var noteBox = Ui.Input("").Also(x => { x.AcceptsReturn = true; x.MinHeight = 54; x.TextWrapping = TextWrapping.Wrap; x.Uid = "cd0d027fad2c4bff8d77b4a6ed590ae8"; });
        var tilt = Ui.Input("").Also(x => { x.FlowDirection = FlowDirection.LeftToRight; x.Uid = "fedc5bb9e7c84a95ac7f8727ab3aa183"; });
        var pass = new PasswordBox { Uid = "d0ed6455aa24777013901f5d47ec19cc" };

        // Starts collapsed. Only Submit ever makes it visible; Refresh can only collapse it again.
        var passwordPanel = new Border { Background = Ui.B("#242A45"), BorderBrush = Ui.B("#2F374F"), BorderThickness = new Thickness(1), Padding = new Thickness(12), Margin = new Thickness(0, 10, 0, 0), Visibility = Visibility.Collapsed, Child = new StackPanel
        {
            Children =
            {
                new TextBlock { Text = "کسری بیش از حد مجاز است. برای ثبت این شیفت تأیید مدیر لازم است.", FontSize = 12, Foreground = Ui.B("#7A8296"), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 8) },
                Ui.Form(2, ("دلیل کسری", tilt), ("گذرواژه مدیر", pass)),
            },
        } };

        // The permission is read once when the dialog opens. If it is held, a shortage beyond
        // tolerance is flagged red but never asks for the manager.
        bool canWithoutPassword = S.Can("shift.close.shortage");
        bool closed = false;

        var win = Ui.Win("بستن شیفت", new Border(), 820, 600);
        win.SizeToContent = SizeToContent.Height;
        // The window grows to fit its content but is capped at 94% of the work area, so a long
        // note list has to scroll instead of running off screen.
        win.MaxHeight = SystemParameters.WorkArea.Height * 0.94;
        var okButton = Ui.Primary("ثبت شیفت", null);
        okButton.Uid = "0b51e0b900d94f3ab8e424d373f02a59";
        var cancel = Ui.Btn("انصراف", null, Tone.Accent); cancel.IsCancel = true;
        cancel.Click += (_, _) => win.Close();

        // This is the sum of value times count over all notes, done in long to avoid overflow. For
        // example, three notes of 50,000 plus two of 10,000 give 170,000.
        long CountedTotal() => TillNotes.All.Select((n, i) => n.Value * counts[i]).Sum();

        void SetCount(int i, int delta)
        {
            // Counts are clamped at zero, so the minus stepper can't go negative. Writing the box
            // text fires its TextChanged handler, which reparses the value and calls Refresh, so
            // stepper clicks need no Refresh of their own.
            counts[i] = Math.Max(0, counts[i] + delta);
            countBoxes[i].Text = Soldalin.Domain.PersianText.Digits(counts[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        bool Exceeding()
        {
            long a = CountedTotal();
            // This is true only for a shortage larger than the tolerance. With Expected 500,000
            // and Tolerance 10,000, a count of 485,000 is 15,000 short and exceeds, while 492,000
            // does not. An overage never counts.
            return summary.Expected - a > summary.Tolerance;
        }
        void Refresh()
        {
            for (int i = 0; i < counts.Length; i++) rowTotals[i].Text = Fmt.Money(TillNotes.All[i].Value * counts[i]);
            long counted = CountedTotal();
            total.Text = Fmt.MoneyUnit(counted);
            difference.Text = Fmt.Money(counted);

            // There are four cases. Zero means balanced. A positive diff is an overage and gets a
            // warning. A shortage within tolerance also gets a warning. A shortage beyond
            // tolerance is bad, and it is the same condition Exceeding tests.
            long diff = counted - summary.Expected;
            string signClass;
            if (diff == 0) { signClass = RoleColors.Ok; status.Text = "صندوق تراز است."; note.Text = "8c1eedf0db4047a38aaf8d1f5d17775f"; }
            else if (diff > 0) { signClass = RoleColors.Warn; status.Text = "مازاد " + Fmt.MoneyUnit(diff); note.Text = "3df53159ff6e46ebab34b8b2f20d6b0f"; }
            else if (-diff <= summary.Tolerance) { signClass = RoleColors.Warn; status.Text = "کسر " + Fmt.MoneyUnit(-diff); note.Text = "0105c63b5787445fa268b07f4400f42f" + Fmt.MoneyUnit(summary.Tolerance) + "7dea54868e144cdd80edf6385c462b81"; }
            else { signClass = RoleColors.Bad; status.Text = "کسر " + Fmt.MoneyUnit(-diff); note.Text = canWithoutPassword ? "de9bf7fac9293625df0a1bf11cf6095d" + Fmt.MoneyUnit(summary.Tolerance) + "95a346abb430e56f589cebe6d1e781c8" : "de9bf7fac9293625df0a1bf11cf6095d" + Fmt.MoneyUnit(summary.Tolerance) + "fc41a3d66241dfe67091a78ef037fabb"; }
            summaryBox.Background = Ui.B(signClass + CashSurfaces.TINT);
            summaryBox.BorderBrush = Ui.B(signClass);
            status.Foreground = Ui.B(signClass);

            // The button label has three states. With no manager needed it is the plain submit
            // label. If a manager is needed, the panel being hidden means the next click only
            // reveals it, while a visible panel means the next click submits with the manager's
            // password.
            bool needsManager = signClass == RoleColors.Bad && !canWithoutPassword;
            if (!needsManager) passwordPanel.Visibility = Visibility.Collapsed;
            okButton.Content = !needsManager ? "ثبت شیفت"
                : passwordPanel.Visibility == Visibility.Visible ? "تایید کسری با ورود مدیر" : "تایید و ورود مدیر...";
        }

        Button Stepper(string icon, int i, int delta)
        {
            // The buttons are not focusable, so clicking one leaves keyboard focus in the count
            // box the user was typing into.
            var button = new Button
            {
                Content = Ui.Icon(icon, Ui.B("#C9CFDD"), 13),
                Width = 30,
                Height = 30,
                MinHeight = 30,
                Padding = new Thickness(0),
                Background = Ui.B("#2A3150"),
                Focusable = false,
                Uid = delta > 0 ? "stepper-plus" : "stepper-minus",
            };
            button.Click += (_, _) => SetCount(i, delta);
            return button;
        }

        async Task Submit()
        {
            // This is recomputed at submit time rather than taken from Refresh's colour, so the
            // decision always matches the current counts.
            bool needsManager = Exceeding() && !canWithoutPassword;
            // The first click on an over-tolerance shortage only reveals the manager fields and
            // moves focus to the reason box. A second click is needed to actually submit.
            if (needsManager && passwordPanel.Visibility != Visibility.Visible)
            {
                passwordPanel.Visibility = Visibility.Visible;
                Refresh();
                tilt.Focus();
                return;
            }
            // Any shortage beyond tolerance needs a non-blank general note, whether or not the
            // manager path applies. The exception leaves Submit before anything is sent.
            if (Exceeding() && noteBox.Text.Trim().Length == 0) throw new DomainException("توضیح کسری را بنویسید.", "shift_note_required");
            // The counts array goes out as-is. The reason and password are sent only when the
            // manager sign-in was required, and null otherwise.
            var shiftId = await S.Send(new CloseShift(registerId, counts, noteBox.Text, needsManager ? tilt.Text : null, needsManager ? pass.Password : null));
            // This is set only after CloseShift returns. A failure above leaves the window open
            // and Show returns false.
            closed = true;
            win.Close();
            // The cashier closes their own shift — so the Z comes out here too.
            var shift = await S.Send(new GetShift(shiftId));
            await Printing.ShiftReport(shift);
        }

        // The count table has four columns: note label, stepper with box, an unused middle column,
        // and the row total.
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.6, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.3, GridUnitType.Star) });

        // Rows are added on demand, so callers can place elements by row index without declaring
        // rows first.
        void put(UIElement el, int row, int col)
        {
            while (grid.RowDefinitions.Count <= row) grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Grid.SetRow(el, row); Grid.SetColumn(el, col); grid.Children.Add(el);
        }
        put(Hint("فرم", TextAlignment.Left), 0, 0);
        put(Hint("عدد", TextAlignment.Center), 0, 1);
        put(Hint("مجموع (" + S.UnitName + ")", TextAlignment.Right), 0, 3);

        for (int i = 0; i < TillNotes.All.Length; i++)
        {
            // The for-loop variable is shared across iterations. Without this copy every
            // TextChanged and stepper lambda would see the final i and index past the arrays.
            int index = i;
            int row = i + 1;
            put(new TextBlock { Text = TillNotes.All[index].Label, VerticalAlignment = VerticalAlignment.Center, FontWeight = FontWeights.SemiBold }, row, 0);
            var box = Ui.Input("برگه").Also(x => { x.Width = 56; x.TextAlignment = TextAlignment.Center; x.Uid = "7e0fe5c5d6fd477f8506dfde2b6c8ced"; x.Margin = new Thickness(4, 0, 4, 0); });
            // The text is normalised to Latin digits and trimmed, then parsed with
            // NumberStyles.None, so signs, separators and decimals are rejected. Any failed or
            // overflowing parse counts as zero instead of keeping the old value. Selecting all on
            // focus lets a new number overwrite the old one.
            box.TextChanged += (_, _) => { counts[index] = int.TryParse(PersianText.LatinDigits(box.Text).Trim(), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out int value) ? value : 0; Refresh(); }; box.GotKeyboardFocus += (_, _) => box.SelectAll();
            countBoxes[index] = box;
            var stepper = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Margin = new Thickness(0, 3, 0, 3),
                Children = { Stepper("+", index, 1), box, Stepper("–", index, -1) },
            };
            put(stepper, row, 1);
            rowTotals[index] = new TextBlock { TextAlignment = TextAlignment.Right, VerticalAlignment = VerticalAlignment.Center };
            put(rowTotals[index], row, 3);
        }

        // Row 0 holds the headers and rows 1..N the notes, so the divider sits at N+1 and the
        // grand total at N+2, spanning columns 2 and 3.
        int totalRow = TillNotes.All.Length + 1;
        var divider = new Border { Height = 1, Background = Ui.B("#2F374F"), Margin = new Thickness(0, 8, 0, 8) };
        Grid.SetColumnSpan(divider, 4);
        put(divider, totalRow, 0);

        put(new TextBlock { Text = "جمع برگه‌ها", FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center }, totalRow + 1, 0);
        total.TextAlignment = TextAlignment.Right;
        Grid.SetColumnSpan(total, 2);
        put(total, totalRow + 1, 2);

        var summaryTable = new Grid();
        summaryTable.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.4, GridUnitType.Star) });
        summaryTable.ColumnDefinitions.Add(new ColumnDefinition());
        summaryTable.ColumnDefinitions.Add(new ColumnDefinition());
        int sr = 0;

        // Each call appends one row of exactly three children: label, value, then extra. Child
        // positions are therefore predictable, which the styling just below relies on.
        void T(string label, string value, UIElement extra, bool bold = false)
        {
            summaryTable.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var weight = bold ? FontWeights.Bold : FontWeights.Normal;
            var labelBlock = new TextBlock { Text = label, FontWeight = weight, Margin = new Thickness(0, 5, 0, 5) };
            var valueBlock = new TextBlock { Text = value, TextAlignment = TextAlignment.Right, FontWeight = weight, Margin = new Thickness(0, 5, 0, 5) };
            if (extra is TextBlock extraBlock)
            {
                extraBlock.TextAlignment = TextAlignment.Right;
                extraBlock.Margin = new Thickness(0, 5, 0, 5);
            }
            foreach (var (el, col) in new (UIElement, int)[] { (labelBlock, 0), (valueBlock, 1), (extra, 2) })
            {
                Grid.SetRow(el, sr);
                Grid.SetColumn(el, col);
                summaryTable.Children.Add(el);
            }
            sr++;
        }

        // This header row's value block is child 1, the second element added by this first call.
        // It is then restyled as a muted caption.
        T("", "جزئیات فروش و پرداخت به تفکیک روش", new TextBlock { Text = "شمارش", FontSize = 11, Foreground = Ui.B("#7A8296") });
        ((TextBlock)summaryTable.Children[1]).Foreground = Ui.B("#7A8296");
        ((TextBlock)summaryTable.Children[1]).FontSize = 11;
        T("", Fmt.Money(summary.Float), Blank());
        T("", Fmt.Money(summary.CashSales), Blank());
        // The expected-cash row's third cell is the live difference block, which Refresh rewrites
        // on every change.
        T("", Fmt.Money(summary.Expected), difference, bold: true);
        T("", Fmt.Money(summary.CardSales), new TextBlock { Text = "  ", FontSize = 11, Foreground = Ui.B("#7A8296") });

        var countBox = new Border
        {
            Background = Ui.B("#242A45"), BorderBrush = Ui.B("#2F374F"), BorderThickness = new Thickness(1), Padding = new Thickness(14, 10, 14, 10),
            Child = new StackPanel { Children =
            {
                new TextBlock { Text = "نتیجه شمارش", FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 6) },
                summaryTable,
            } },
        };
        // The hint is added only when the shift has neither sales nor return receipts, since the
        // drawer should then hold nothing.
        if (summary.Receipts == 0 && summary.Returns == 0) ((StackPanel)countBox.Child).Children.Add(new TextBlock
        {
            Text = "امروز فروشی ثبت نشده — صندوق خالی باید باشد.",
            FontSize = 12, Foreground = Ui.B("#7A8296"), Margin = new Thickness(0, 8, 0, 0), TextWrapping = TextWrapping.Wrap,
        });

        var header = new StackPanel { Margin = new Thickness(0, 0, 0, 14) };
        header.Children.Add(new TextBlock { Text = "فرم", FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 24, Foreground = Ui.B("#F5D0D8") });
        header.Children.Add(new TextBlock { Text = Fmt.T($"{TillNotes.Till(summary.Register)}  ·  {summary.Cashier}  ·  از {Fmt.Time(summary.Start)} به بعد"), FontSize = 12, Foreground = Ui.B("#7A8296"), Uid = "a4c6e8f0b2d4c6e8f0a2c4e6f8b0d2c4" });
        header.Children.Add(new TextBlock { Text = Fmt.T(Fmt.N(summary.Receipts) + "  فیش فروش  ·  " + Fmt.N(summary.Returns) + "  فیش مرجوعی"), FontSize = 12, Foreground = Ui.B("#7A8296") });
        var columns = new Grid();
        columns.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.1, GridUnitType.Star) });
        columns.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(18) });
        columns.ColumnDefinitions.Add(new ColumnDefinition());
        var leftColumn = new StackPanel();
        leftColumn.Children.Add(new TextBlock { Text = "شمارش فرم‌های منتخب", FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 8) });
        leftColumn.Children.Add(grid);
        columns.Children.Add(leftColumn);
        Grid.SetColumn(countBox, 2);
        countBox.VerticalAlignment = VerticalAlignment.Top;
        columns.Children.Add(countBox);
        var main = new StackPanel();
        main.Children.Add(header);
        main.Children.Add(columns);
        main.Children.Add(summaryBox);
        main.Children.Add(passwordPanel);
        var right = new StackPanel { Margin = new Thickness(0, 12, 0, 0) };
        right.Children.Add(new TextBlock { Text = "یادداشت", FontSize = 12, Foreground = Ui.B("#7A8296"), Margin = new Thickness(0, 0, 0, 5) });
        right.Children.Add(noteBox);
        main.Children.Add(right);

        // Submit runs through Ui.Run, so the note-required exception and any failure from the
        // sends are handed to it rather than escaping the click handler.
        okButton.Click += async (_, _) => await Ui.Run(Submit, null);
        var buttons = new Border
        {
            Background = Ui.B("#242A45"), BorderBrush = Ui.B("#2F374F"), BorderThickness = new Thickness(0, 1, 0, 0), Padding = new Thickness(14, 10, 14, 6),
            Child = Ui.H(8, okButton, cancel),
        };
        // The main content is scrollable while the button bar stays outside the scroll area, so
        // the buttons stay in view.
        win.Content = Ui.Layout(null, Ui.Scroll(new Border { Padding = new Thickness(18), Child = main }), buttons);
        // This runs once before showing so that row totals, the grand total and the balanced/short
        // status reflect the initial zero counts.
        Refresh();
        // Focus goes to the first note's count box once the window has loaded, since focusing
        // earlier would have no visual to land on.
        win.Loaded += (_, _) => countBoxes[0].Focus();
        Dialogs.Show(win);
        return closed;
    }

    /// <summary>
    /// This makes the small muted header text used over the count table columns.
    /// </summary>
    static TextBlock Hint(string stat, TextAlignment alignment = TextAlignment.Left) => new TextBlock { Text = stat, FontSize = 11, Foreground = Ui.B("#7A8296"), TextAlignment = alignment, Margin = new Thickness(0, 0, 0, 6) };

    /// <summary>
    /// This is the placeholder for summary rows that have no counted value beside them.
    /// </summary>
    static TextBlock Blank() => new TextBlock { Text = "—", Foreground = Ui.B("#7A8296") };
}
