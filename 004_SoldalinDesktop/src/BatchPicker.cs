/*
 * Loads the batches of one item in a warehouse and shows them in a form where each batch is a
 * clickable row with its expiry, quantity, shelf and receipt date. The local Refresh rebuilds
 * every row from the shared picked variable, so a click only reassigns picked and redraws. When
 * the picked batch expires after the first unexpired one, an input for a new batch appears, and
 * Record sends it before accepting. Record checks the choice and sets result, which Pick returns
 * only when the form is confirmed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App;
using Soldalin.App.Sales;
using Soldalin.App.Verticals;

namespace Soldalin.Desktop;

/// <summary>Shows the batches of an item in a warehouse and lets the user pick one; expired batches are marked, and disabled where they may not leave.</summary>
public static class BatchPicker
{
    /// <summary>The batch the screen should carry, or <c>null</c> when it was cancelled.</summary>
    public static async Task<ItemBatch?> Pick(Guid itemId, string itemName, Guid? warehouse, string current, string unit, string context)
    {
        // With no batches there is nothing to list, so the user is told and the picker returns
        // null without opening the form.
        BatchChoice choice = await S.Send(new GetBatchChoice(itemId, warehouse));
        if (choice.Batches.Count == 0)
        {
            Dialogs.Info($"{itemName} is not in this warehouse yet.\r\n\r\nSet the warehouse - or go back and note the arrival in the Purchasing room, where this part can first be delivered - to see its batches here.");
            return null;
        }

        DateOnly today = S.Today;
        // A batch expiring today still counts as usable, since only dates before today are
        // expired; this check ignores LockExpired, unlike the row lock below.
        bool Expired(ItemBatch b) => b.Expiry is { } e && e < today;
        // First batch in the returned order with no expiry or an expiry of today or later; null
        // when every batch has expired.
        ItemBatch? newest = choice.Batches.FirstOrDefault(b => b.Expiry is not { } e || e >= today);
        // The current batch stays picked if it is listed, unless expired batches are locked and it
        // has expired; otherwise newest is used, which may be null, and Record then refuses.
        ItemBatch? picked = choice.Batches.FirstOrDefault(b => b.Batch == current && (!choice.LockExpired || b.Expiry is not { } e || e >= today)) ?? newest;

        StackPanel list = new();
        TextBox added = Ui.Input("").Also(t => t.Uid = UiTests.StaffNewBatchInput);
        StackPanel addRow = new()
        {
            Visibility = Visibility.Collapsed,
            Margin = new Thickness(0, 8, 0, 0),
            Children =
            {
                new TextBlock { Text = "New batch - to be received on this slip", FontSize = 12, Foreground = Ui.B(Ui.Warn), Margin = new Thickness(0, 0, 0, 5) },
                added
            }
        };

        void Refresh()
        {
            list.Children.Clear();
            foreach (ItemBatch b in choice.Batches)
            {
                // Rows are disabled only under LockExpired; otherwise an expired batch stays
                // clickable and Record asks for confirmation.
                bool expired = b.Expiry is { } e && e < today && choice.LockExpired;
                bool on = b == picked;
                // An expiry 10 days after today gives 10, one 3 days before gives -3; no expiry
                // gives null.
                int? days = b.Expiry is { } ex ? ex.DayNumber - today.DayNumber : null;
                string left = days is { } d ? (d < 0 ? "expired" : Fmt.T(Fmt.N(d) + " days")) : "no expiry";
                // Negative days show as Bad, fewer than 120 as Warn, so 90 days is Warn and 200 is
                // Muted.
                string stance = days is not { } r ? Ui.InkSubtle : r < 0 ? Ui.Bad : r < 120 ? Ui.Warn : Ui.Muted;
                DockPanel head = new();
                Border? newWins = b == newest ? Ui.Pill("Latest", Tone.Good) : null;
                if (newWins != null) { DockPanel.SetDock(newWins, Dock.Right); head.Children.Add(newWins); }
                TextBlock number = new()
                {
                    Text = b.Batch, FontWeight = FontWeights.Bold, FontSize = 14,
                    FlowDirection = FlowDirection.LeftToRight, HorizontalAlignment = HorizontalAlignment.Left
                };
                // The batch number is laid out left to right with European digits, so it reads the
                // same under any flow direction.
                NumberSubstitution.SetSubstitution(number, NumberSubstitutionMethod.European);
                head.Children.Add(new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Children =
                    {
                        new Border { Width = 12, Height = 12, CornerRadius = new CornerRadius(6), Background = on ? Ui.B(Ui.Accent) : Brushes.Transparent,
                            BorderBrush = Ui.B(Ui.Accent), BorderThickness = new Thickness(1.5), Margin = new Thickness(0, 0, 8, 0), VerticalAlignment = VerticalAlignment.Center },
                        number
                    }
                });
                // Empty parts are dropped before joining, so a missing expiry, shelf or receipt
                // date leaves no doubled separator.
                TextBlock detail = new()
                {
                    Text = Fmt.T(string.Join(Fmt.Dot, new[]
                    {
                        b.Expiry is { } x ? "expiry " + Fmt.Date(x) : "",
                        Fmt.Qty(b.OnHand) + " " + unit,
                        choice.Shelf.Length > 0 ? "shelf " + choice.Shelf : "",
                        b.Received is { } rv ? "received " + Fmt.Date(rv) : ""
                    }.Where(s => s.Length > 0))),
                    FontSize = 12, Foreground = Ui.B(Ui.InkSubtle), Margin = new Thickness(20, 4, 0, 0)
                };
                TextBlock leftText = new() { Text = left, FontWeight = FontWeights.SemiBold, Foreground = Ui.B(stance), Margin = new Thickness(20, 2, 0, 0) };
                Button row = new()
                {
                    Template = Lists.Rounded(4), Background = Ui.B(expired ? Ui.SurfaceSunken : on ? Ui.CategorySoft : Ui.Surface),
                    BorderBrush = Ui.B(on ? Ui.Accent : Ui.Border2), BorderThickness = new Thickness(on ? 1.5 : 1),
                    Padding = new Thickness(12, 9, 12, 9), Margin = new Thickness(0, 0, 0, 8), HorizontalContentAlignment = HorizontalAlignment.Stretch,
                    Opacity = expired ? 0.55 : 1, Cursor = expired ? Cursors.No : Cursors.Hand, IsEnabled = !expired,
                    Uid = UiTests.StaffBatch,
                    Content = new StackPanel { Children = { head, leftText, detail } }
                };
                // Each foreach iteration has its own b, so every row picks its own batch.
                row.Click += (_, _) =>
                {
                    picked = b;
                    Refresh();
                };
                list.Children.Add(row);
            }
            // A missing expiry counts as DateOnly.MaxValue: if newest expires in 30 days and
            // picked in 200, or picked has none, the new-batch row shows; if both lack expiry they
            // tie and it stays hidden.
            addRow.Visibility = picked != null && newest is { } n && picked != newest && !Expired(picked) && (picked.Expiry is { } pe ? pe : DateOnly.MaxValue) > (n.Expiry is { } ne ? ne : DateOnly.MaxValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        Refresh();

        ItemBatch? result = null;
        StackPanel body = Ui.V(10,
            new TextBlock { Text = Fmt.T(context), FontSize = 12, Foreground = Ui.B(Ui.InkSubtle) },
            new TextBlock { Text = Fmt.T(itemName + " lies in these batches"), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20, Foreground = Ui.B(Tone.Ink) },
            list,
            addRow,
            Ui.Note(choice.LockExpired ? "Expired batches cannot be sent out." : "Expired batches are marked - check the destination accepts them.", Tone.Muted));

        async Task Record()
        {
            if (picked == null) throw new Soldalin.Domain.DomainException("Choose a batch.", UiTests.StaffBatchError);
            // Passes the newest batch number, or an empty string when there is none, with the text
            // typed into the new-batch box.
            if (addRow.Visibility == Visibility.Visible) await S.Send(new NoteLaterBatch(itemId, picked.Batch, newest?.Batch ?? "", added.Text));
            // Declining the prompt throws, so result stays unset for this attempt.
            if (Expired(picked) && !Dialogs.Confirm($"{picked.Batch} is past its expiry date - send it anyway?"))
                throw new Soldalin.Domain.DomainException("Pick a batch that still has useful life.", UiTests.StaffBatchError);
            result = picked;
        }

        // Form reports whether it was confirmed; a cancel returns null even if a batch was picked.
        return Dialogs.Form("Item batch", body, Record, 520) ? result : null;
    }
}
