/*
 * Runs the point-of-sale screen's cart commands: adding the pending product, stepping line
 * quantities, parking and recalling held sales, routing keyboard shortcuts and taking payment.
 * Shortcut is the keyboard entry point and dispatches to Pay, Hold, AddLine and the quick-item
 * slots. Search and AddLine send new units through AddItem. All of these share the screen's cart,
 * selectedIndex, customer fields and pendingItem, and most changes end with Render so the view
 * follows the cart. Pay clears the cart only after the sale is recorded, then refreshes the day
 * totals, prints and opens the drawer for cash.
 */
using Soldalin.App;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using InputKey = System.Windows.Input.Key;
using Keyboard = System.Windows.Input.Keyboard;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using ModifierKeys = System.Windows.Input.ModifierKeys;
using ListBox = System.Windows.Controls.ListBox;

namespace Soldalin.Desktop;

public sealed partial class PosScreen : Screen
{
    async Task Search()
    {
        // Both checks throw before AddItem, so an entry with no product or a zero or negative
        // quantity never reaches the cart.
        if (pendingItem is null) throw new DomainException(Text.SelectAProduct(), Text.Validation());
        // Quantity must be positive. The message asks for weight when the item is weighed.
        if (EnteredQuantity() <= 0) throw new DomainException(pendingItem.Weighed ? Text.EnterWeight() : Text.EnterAQuantity(), Text.Validation());
        await AddItem(pendingItem);
        // Focus goes back to the search box so the next code is typed there.
        searchBox.Focus();
    }

    async Task AddLine(int n)
    {
        // An out-of-range selection, including the -1 set after clearing, makes the step a no-op.
        if (selectedIndex < 0 || selectedIndex >= cart.Count) return;
        var line = cart[selectedIndex];
        // On a weighed line a minus removes the whole line, and a plus does nothing.
        if (line.Info.Weighed) { if (n < 0) RemoveLine(selectedIndex); return; }                       // scale lines are not stepped
        if (line.Info.TrackSerial)
        {
            // A plus on a serial-tracked line adds a new unit through AddItem, using a copy of the
            // item info marked as a sale-matched serial. A minus drops the last serial and sets
            // Quantity to the serial count, so the two stay equal on this path.
            if (n > 0) { await AddItem(line.Info with { MatchedSerial = Text.SerialSaleMatchedLabel(), MatchedSerialStatus = null }); return; }
            else { line.Serials.RemoveAt(line.Serials.Count - 1); line.Quantity = line.Serials.Count; }
        }
        else line.Quantity += n;
        // For example, quantity 1 stepped by -1 reaches 0 and removes the line; otherwise the view
        // is only redrawn.
        if (line.Quantity <= 0) RemoveLine(selectedIndex); else Render();
    }

    async Task Hold()
    {
        // Hold works both ways: a non-empty cart is parked, and an empty cart recalls a held sale.
        if (cart.Count > 0)
        {
            // The spread copies the cart into a new list, so clearing the cart below leaves the
            // held sale's lines in place.
            heldSales.Add(new HeldSale([.. cart], customerId, customerName, DateTime.Now, Totals().Total));
            cart.Clear(); selectedIndex = -1; customerId = null; customerName = Text.Guest(); pendingItem = null;
            ClearEntry(); Render();
            await ShowMessage(Text.CustomerRecalled() + Fmt.N(heldSales.Count) + Text.HeldSalesWaiting());
            return;
        }
        if (heldSales.Count == 0) throw new DomainException(Text.NothingOnTheBillToHold(), Text.Validation());
        // With one held sale it is recalled directly. With several the user picks one, and a null
        // pick leaves every sale held.
        var held = heldSales.Count == 1 ? heldSales[0] : PickHeldSale();
        if (held is null) return;
        heldSales.Remove(held);
        cart.AddRange(held.Lines);
        (customerId, customerName, selectedIndex) = (held.CustomerId, held.CustomerName, cart.Count - 1);
        Render();
    }

    async Task Shortcut(KeyEventArgs e)
    {
        // Alt combinations arrive as Key.System with the real key in SystemKey, so the key is
        // unwrapped for QuickSlot and the arrow checks.
        var key = e.Key == InputKey.System ? e.SystemKey : e.Key;
        // While the search box holds text, the remove, add and subtract shortcuts are skipped so
        // those keys reach the search text, and Escape clears the search.
        bool searching = searchBox.Text.Length > 0;

        // The first matching branch wins. Setting Handled stops the key from routing further.
        if (Shortcuts.Is(e, Text.PosShortcutGroup(), Text.KCash())) { e.Handled = true; await Pay(PaymentMethod.Cash); }
        else if (Shortcuts.Is(e, Text.PosShortcutGroup(), Text.KCard())) { e.Handled = true; await Pay(PaymentMethod.CardPos); }
        else if (Shortcuts.Is(e, Text.PosShortcutGroup(), Text.KBackspace())) { e.Handled = true; EraseLastEntry(); }
        else if (Shortcuts.Is(e, Text.PosShortcutGroup(), Text.KHold())) { e.Handled = true; await Hold(); }
        else if (!searching && Shortcuts.Is(e, Text.PosShortcutGroup(), Text.KRemove())) { e.Handled = true; RemoveLine(selectedIndex); }
        else if (!searching && Shortcuts.Is(e, Text.PosShortcutGroup(), Text.KAdd())) { e.Handled = true; await AddLine(1); }
        else if (!searching && Shortcuts.Is(e, Text.PosShortcutGroup(), Text.KSubtract())) { e.Handled = true; await AddLine(-1); }
        else if (Keyboard.Modifiers == ModifierKeys.Alt && QuickSlot(key) is { } slot && slot < setup.Quick.Count) { e.Handled = true; await AddQuickItem(slot); }
        else
        {
            // Other keys stay unhandled.
            switch (key)
            {
                case InputKey.Down: e.Handled = true; MoveSelection(1); break;
                case InputKey.Up:   e.Handled = true; MoveSelection(-1); break;
                case InputKey.Escape when searching: e.Handled = true; searchBox.Clear(); break;
            }
        }
    }

    async Task Pay(PaymentMethod method)
    {
        // An empty cart opens no dialog.
        if (cart.Count == 0) return;

        var payment = AccountFor(method);
        var totals = Totals();
        // Invoice lines are built from the cart before the dialog opens.
        var lines = cart.Select(new StaticLambdas().ToInvoiceLine).ToList();
        var cash = method == PaymentMethod.Cash;

        var totalText = new System.Windows.Controls.TextBlock
        {
            Text = Fmt.Money(totals.Total), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 28,
            Foreground = Ui.B(Text.AccentColor()),
        };
        var totalRow = new System.Windows.Controls.DockPanel();
        System.Windows.Controls.DockPanel.SetDock(totalText, System.Windows.Controls.Dock.Right);
        totalRow.Children.Add(totalText);
        totalRow.Children.Add(Ui.T(Text.TotalIn() + S.UnitName + Text.UnitSuffix(), 13, color: Tone.Muted));

        var payable = new AmountBox(0) { FontSize = 22, FontWeight = System.Windows.FontWeights.Bold, Uid = Uids.PosPaymentAmount };
        var input = new AmountBox { Uid = Uids.PosPaymentInput };
        var toReceive = new System.Windows.Controls.TextBlock
        {
            Text = Fmt.Money(0), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 28,
            Foreground = Ui.B(Text.AccentColor()), Uid = Uids.PosPaymentChange,
        };

        // Change is the tendered amount minus the total, floored at zero. With a total of 9,500
        // and 10,000 tendered it shows 500. With 8,000 tendered it shows 0.
        payable.Changed += () => toReceive.Text = Fmt.Money(Math.Max(0, payable.Rial - totals.Total));
        var received = new System.Windows.Controls.DockPanel();
        System.Windows.Controls.DockPanel.SetDock(toReceive, System.Windows.Controls.Dock.Right);
        received.Children.Add(toReceive);
        received.Children.Add(Ui.T(Text.ToReceive() + S.UnitName + Text.UnitSuffix(), 13, color: Tone.Muted));

        // Cash focuses the tendered box and card focuses the payment box, once each control is
        // loaded.
        System.Windows.Controls.Control focus = cash ? payable : input;
        focus.Loaded += delegate { focus.Focus(); };

        var body = cash
            ? Ui.V(12, [totalRow, AddCustomerButton(), Ui.Form(1, (Text.PaymentPayable() + S.UnitName + Text.UnitSuffix(), payable)), received, Ui.Note(Text.PosDiscountNote(), Tone.Muted)])
            : Ui.V(12, totalRow,
                AddCustomerButton(),
                new System.Windows.Controls.Border
                {
                    Background = Ui.B(Text.NoteBackground()), Padding = new System.Windows.Thickness(14, 12, 14, 12),
                    Child = Ui.T($"{Text.PosPayNotePrefix()}{Fmt.Money(totals.Total)}{Text.PosPayNoteIn()}{S.UnitName}{Text.PosPayNoteSuffix()}", 13, false, Tone.Normal, true),
                },
                Ui.Form(1, (Text.Payment(), input)));
        Guid? saleId = null;
        Dialogs.Form(cash ? Text.TakeCashTitle() : Text.SellOnCard(), body, async delegate
        {
            if (cash) { if (payable.Rial < totals.Total) throw new DomainException(Text.EnterTheCash(), Text.Validation()); }   // tendered can't be less than the total
            else
            {
                var paid = input.Rial;
                if (paid <= 0) throw new DomainException(Text.EnterTheCash(), Text.Validation());
                // A card payment must match the total exactly. For example, 9,000 entered against
                // 9,500 is rejected.
                if (paid != totals.Total)
                    throw new DomainException(Text.MustEqualTheSale(), Text.Validation());
            }
            // saleId stays null unless the sale is recorded. A rejected or cancelled dialog
            // therefore leaves the cart untouched. The payment is the sale's total; cash
            // tendered above it goes back as change.
            saleId = await S.Send(new QuickSale(lines, [new PaymentLineDto(method, totals.Total, payment)], customerId, 0L, registerId));
        }, 460, Text.CompleteSale(), true);
        if (saleId is null) { searchBox.Focus(); return; }

        cart.Clear(); selectedIndex = -1; customerId = null; customerName = Text.Guest();
        // The register's day totals are fetched again after the sale so the screen shows the new
        // sale.
        posDay = await S.Send<PosDay>(new GetPosDay(registerId));
        Render(); searchBox.Focus();

        // The receipt is printed from the stored invoice fetched by the new id, after the screen
        // has already been reset.
        var invoice = await S.Send<InvoiceView>(new GetInvoice(saleId.Value));
        await Printing.Receipt(invoice);
        // The cash drawer opens only for cash sales.
        if (cash) Printing.OpenCashDrawer();
        await ShowMessage(Text.PaymentRecorded());
    }
}
