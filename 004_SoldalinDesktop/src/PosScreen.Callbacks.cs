/*
 * Nested classes that hold the state captured by the point-of-sale screen's callbacks: click,
 * mouse and key handlers, list predicates, a quick-sale payment form, a device-settings form and a
 * held-sale choice dialog. Most handlers pass a Func<Task> to Ui.Run. Others write straight into
 * the owning screen's shared fields: customerId, customerName and selectedIndex. Row actions and
 * the recent-item click then call back into the owner's AddLine, Render or AddItem, so the order
 * in which they set those fields matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using System.Windows.Threading;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.Desktop;

public sealed partial class PosScreen : Screen
{
    /// <summary>
    /// Has no fields of its own; its methods style a drawn line or text block and map a cart line
    /// to an invoice line.
    /// </summary>
    [Serializable]
    private sealed class StaticLambdas
    {
        internal void SetLineMargin(Line line)
        {
            // Gives the line a 4-unit gap above it and no other margin.
            line.Margin = new Thickness(0, 4, 0, 0);
        }

        internal void CenterTotalLabel(TextBlock text)
        {
            text.HorizontalAlignment = HorizontalAlignment.Center;
            // Leaves 10 units above the total label and 4 below it.
            text.Margin = new Thickness(0, 10, 0, 4);
        }

        internal void CenterText(TextBlock text)
        {
            text.HorizontalAlignment = HorizontalAlignment.Center;
        }

        internal void UseEuropeanDigits(TextBlock text)
        {
            NumberSubstitution.SetSubstitution(text, NumberSubstitutionMethod.European);
        }

        /// <summary>
        /// The panel needs at least two children, and the second must be a TextBlock, or the index
        /// or cast throws.
        /// </summary>
        internal void BoldSecondText(StackPanel panel)
        {
            ((TextBlock)panel.Children[1]).FontWeight = FontWeights.Bold;
        }

        /// <summary>
        /// Takes id, price, VAT and toll percents from the item info and quantity and discount from
        /// the line, and joins the line's serials into one value.
        /// </summary>
        internal InvoiceLineDto ToInvoiceLine(PosItemView line)
        {
            return new InvoiceLineDto(line.Info.Id, line.Quantity, line.Info.Price, line.Discount, line.Info.VatPercent, line.Info.TollPercent, d.api.maq(), SerialLedger.Join(line.Serials), d.api.maq(), null);
        }
    }

    /// <summary>
    /// Copies the lookup box's current choice into the owner's customer fields.
    /// </summary>
    private sealed class CustomerSelection
    {
        public LookupBox Box;

        public PosScreen Owner;

        internal Task Apply()
        {
            // Any value that is not a Guid, null included, clears the customer id and resets the
            // name.
            if (Box.Value is Guid value)
            {
                string label = Box.Label;
                Owner.customerId = value;
                Owner.customerName = label;
            }
            else
            {
                Owner.customerId = null;
                Owner.customerName = d.api.pnf();
            }

            // Does its work synchronously and returns a completed task so it fits a Func<Task>.
            return Task.CompletedTask;
        }
    }

    private sealed class ButtonAction
    {
        public Func<Task> Action;

        internal async void OnClick(object sender, RoutedEventArgs e)
        {
            await Ui.Run(Action);
        }
    }

    /// <summary>
    /// Same as ButtonAction, but it marks the routed event handled first so it stops bubbling to
    /// parent elements.
    /// </summary>
    private sealed class HandledButtonAction
    {
        public Func<Task> Action;

        internal async void OnClick(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            await Ui.Run(Action);
        }
    }

    private sealed class MenuAction
    {
        public Func<Task> Action;

        internal async void OnClick(object sender, RoutedEventArgs e)
        {
            await Ui.Run(Action);
        }
    }

    /// <summary>
    /// Holds the controls and totals of one quick-sale payment dialog: it keeps the change text
    /// current and submits the sale.
    /// </summary>
    private sealed class QuickSalePayment
    {
        public AmountBox PaidBox;

        public TextBlock ChangeText;

        public InvoiceTotals Totals;

        public Control NextControl;

        public bool RequireFullPayment;

        public List<InvoiceLineDto> Lines;

        public PaymentMethod Method;

        public Guid AccountId;

        public TextBox ReferenceBox;

        public PosScreen Owner;

        public Guid? SaleId;

        internal void UpdateChange()
        {
            long rial = PaidBox.Rial;
            // With a total of 100000, paid 0 shows a fixed text, paid 40000 shows a prefix plus
            // the 60000 still owed, and paid 120000 shows 20000 change.
            ChangeText.Text = ((rial == 0L) ? d.api.mcp() : ((rial < Totals.Total) ? (d.api.qzw() + Fmt.Money(Totals.Total - rial)) : Fmt.Money(rial - Totals.Total)));
            // One brush is used only for a partial payment, strictly between 0 and the total; zero
            // and full payment get the other brush.
            ChangeText.Foreground = Ui.B((rial > 0 && rial < Totals.Total) ? d.api.mcv() : d.api.mcw());
        }

        internal void FocusNext(object sender, RoutedEventArgs e)
        {
            NextControl.Focus();
        }

        internal async Task SubmitAsync()
        {
            // Only a partial payment is rejected; nothing paid, an exact payment and an
            // overpayment all pass.
            if (RequireFullPayment && PaidBox.Rial > 0 && PaidBox.Rial < Totals.Total)
            {
                throw new DomainException(d.api.rld(), d.api.mbk());
            }

            // The payment amount is always Totals.Total, not the paid value. The reference text is
            // converted to Latin digits and trimmed. SaleId stays null until the send returns.
            SaleId = await S.Send(new QuickSale(Lines, [new PaymentLineDto(Method, Totals.Total, AccountId, PersianText.LatinDigits(ReferenceBox.Text).Trim(), null, null, null)], Owner.customerId, 0L, Owner.registerId));
        }
    }

    private sealed class KeyHandler
    {
        public KeyEventArgs Args;

        public PosScreen Owner;

        internal Task Run()
        {
            return Owner.Shortcut(Args);
        }
    }

    private sealed class QuickKeyAction
    {
        public int Index;

        public PosScreen Owner;

        public Func<Task> CachedRun;

        internal async void OnClick(object sender, RoutedEventArgs e)
        {
            // The first click creates the Run delegate and caches it, and later clicks reuse it.
            await Ui.Run(CachedRun ?? (CachedRun = Run));
        }

        internal Task Run()
        {
            return Owner.AddQuickItem(Index);
        }
    }

    /// <summary>
    /// Reads the chosen options from the device combo boxes, where each item's Tag holds the value
    /// to store.
    /// </summary>
    private sealed class DeviceSettingsForm
    {
        public DeviceSettings Settings;

        public ComboBox PolePortBox;

        public ComboBox PrinterBox;

        public ComboBox PaperWidthBox;

        public ComboBox BaudRateBox;

        public ComboBox DisplayKindBox;

        internal bool MatchesDisplayKind(ComboBoxItem item)
        {
            // The item's Tag must hold a PoleDisplayKind, or the unboxing throws.
            return (PoleDisplayKind)item.Tag == Settings.DisplayKind;
        }

        internal Task Save()
        {
            string text = (string)((ComboBoxItem)PolePortBox.SelectedItem).Tag;
            // An empty pole port always saves no display kind, whatever is selected in the
            // display-kind box. Every box must have a selected item whose Tag has the cast type,
            // or this line throws.
            new DeviceSettings((string)((ComboBoxItem)PrinterBox.SelectedItem).Tag, (int)((ComboBoxItem)PaperWidthBox.SelectedItem).Tag, text, (int)((ComboBoxItem)BaudRateBox.SelectedItem).Tag, (text.Length == 0) ? null : ((PoleDisplayKind)((ComboBoxItem)DisplayKindBox.SelectedItem).Tag)).Save();
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Predicate used to find the combo item whose string Tag equals Value.
    /// </summary>
    private sealed class StringTagMatch
    {
        public string Value;

        internal bool Matches(ComboBoxItem item)
        {
            return (string)item.Tag == Value;
        }
    }

    private sealed class IntTagMatch
    {
        public int Value;

        internal bool Matches(ComboBoxItem item)
        {
            // Unboxing throws if the Tag holds anything other than an int.
            return (int)item.Tag == Value;
        }
    }

    /// <summary>
    /// Shared by every button of one dialog; Choice stays null when the dialog is closed without a
    /// button.
    /// </summary>
    private sealed class ChoiceResult
    {
        public HeldSale Choice;

        public Window Dialog;
    }

    private sealed class ChoiceButton
    {
        public HeldSale Option;

        public ChoiceResult Result;

        internal void OnClick(object sender, RoutedEventArgs e)
        {
            // Choice is set before Close so that code reading the result after the dialog closes
            // sees it.
            Result.Choice = Option;
            Result.Dialog.Close();
        }
    }

    private sealed class RecentItemClick
    {
        public Guid ItemId;

        public PosScreen Owner;

        public Func<Task> CachedAdd;

        /// <summary>
        /// The AddAsync delegate is created on the first mouse-down and reused afterwards.
        /// </summary>
        internal async void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            await Ui.Run(CachedAdd ?? (CachedAdd = AddAsync));
        }

        internal async Task AddAsync()
        {
            // The search box is cleared before the item is looked up and added.
            Owner.searchBox.Clear();
            // The lookup passes the customer, so the item info depends on the customer chosen at that
            // moment.
            await Owner.AddItem(await S.Send(new GetSaleItemInfo(ItemId, null, null, Owner.customerId)));
        }
    }

    private sealed class SerialInquiryLink
    {
        public string Serial;

        internal Task Open()
        {
            // Opens a new inquiry screen for this one serial in the shell.
            S.Shell.Open(new SerialInquiryScreen(Serial));
            return Task.CompletedTask;
        }
    }

    private sealed class ExistingLineMatch
    {
        public SaleItemInfo Item;

        /// <summary>
        /// Matches by item id alone, whatever the line's quantity, discount or serials.
        /// </summary>
        internal bool Matches(PosItemView line)
        {
            return line.Info.Id == Item.Id;
        }
    }

    private sealed class MergeLineMatch
    {
        public SaleItemInfo Item;

        internal bool Matches(PosItemView line)
        {
            // Same test as ExistingLineMatch: a line matches when its item id equals Item's.
            return line.Info.Id == Item.Id;
        }
    }

    /// <summary>
    /// Holds the row index of one cart line so its buttons and clicks act on that row.
    /// </summary>
    private sealed class LineRowActions
    {
        public PosScreen Owner;

        public int Index;

        internal Task Decrease()
        {
            // The selection must be set before AddLine runs so the change of -1 or +1 applies to this row.
            Owner.selectedIndex = Index;
            return Owner.AddLine(-1);
        }

        internal Task Increase()
        {
            // Same ordering as Decrease: the row is selected first, then the quantity grows by
            // one.
            Owner.selectedIndex = Index;
            return Owner.AddLine(1);
        }

        internal void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // This row becomes the current one before the screen is drawn again.
            Owner.selectedIndex = Index;
            Owner.Render();
        }
    }
}
