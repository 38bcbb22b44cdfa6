using System.Windows;
using System.Windows.Controls;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// Which serial a line is a line of: one of the serials in stock for the item, or a new one
/// typed in. Serials already taken aren't offered.
/// </summary>
public static class SerialPicker
{
    public static async Task<string?> Pick(SaleItemInfo item, Guid? warehouse, IReadOnlyCollection<string> taken)
    {
        // Serials already on the invoice are left out of the stock list, so they can't be picked.
        var stock = (await S.Send(new ListSerialsInStock(item.Id, warehouse)))
                    .Where(s => !taken.Contains(s.Serial)).ToList();
        var form = Ui.Input(L.T(Text.SerialFormHint)).Also(typedIn =>
        {
            typedIn.FlowDirection = FlowDirection.LeftToRight;
            typedIn.Loaded += (_, _) => typedIn.Focus();
        });
        var list = new ListBox { MaxHeight = 240, DisplayMemberPath = "Text" }.Also(l =>
        {
            l.ItemsSource = stock.Select(s => new Choice<string>(Fmt.T(s.Serial + " — " + s.WarehouseName), s.Serial)).ToList();
            l.SelectionChanged += (_, _) =>
            {
                if (l.SelectedItem is Choice<string> choice)
                {
                    // Picking from the list only fills the text box; the value is still checked
                    // when the form is submitted.
                    form.Text = choice.Value;
                }
            };
        });
        var holder = Ui.V(10,
            Ui.Note(L.T(Text.SerialsForItem) + item.Name + L.T(Text.SellingOne), Tone.Muted),
            Ui.Form(1, (L.T(Text.SerialTyped), form)),
            stock.Count > 0
                ? Ui.V(4, Ui.T(L.T(Text.SellingFrom) + Fmt.N(stock.Count) + L.T(Text.WhoseInStock), 12.5, tone: Tone.Muted), list)
                : Ui.Note(L.T(Text.NothingInStockTyped), Tone.Warn));
        string? result = null;
        Task Create()
        {
            // The typed value is normalized before both checks, so a differently written form of a
            // taken serial is still caught.
            var value = SerialLedger.Normalize(form.Text);
            if (value.Length == 0)
            {
                throw new DomainException(L.T(Text.SerialPickerNeedValue), Hint.Error);
            }
            if (taken.Contains(value))
            {
                throw new DomainException(L.T(Text.SerialLine1) + value + L.T(Text.SerialSold), Hint.Error);
            }
            result = value;
            return Task.CompletedTask;
        }

        Dialogs.Form(L.T(Text.ChooseSerial), holder, Create, 460, L.T(Text.Action), true);
        // Stays null unless Create succeeded, so a cancelled dialog gives null.
        return result;
    }

    /// <summary>
    /// The check a scanned serial gets at the line: a line taking stock out needs a serial
    /// that is in stock, and a line bringing stock in needs one that isn't.
    /// </summary>
    public static void CheckScanned(SaleItemInfo info, int stockSign)
    {
        // With no matched serial status there is nothing to check, and the scan passes.
        if (info.MatchedSerialStatus is not { } status)
        {
            return;
        }
        // A sign of zero passes both checks.
        if (stockSign < 0 && status != SerialStatus.InStock)
        {
            throw new DomainException(L.T(Text.SerialLine1) + info.MatchedSerial + L.T(Text.SerialLine) + SerialLedger.StatusName(status) + L.T(Text.SerialLine2), Hint.Error);
        }
        if (stockSign > 0 && status == SerialStatus.InStock)
        {
            throw new DomainException(L.T(Text.SerialLine1) + info.MatchedSerial + L.T(Text.SerialBackIn), Hint.Error);
        }
    }
}

/// <summary>
/// The serial box on an invoice line: the count of serials typed becomes the line's quantity;
/// with <paramref name="always"/> set, a count of none is written too.
/// </summary>
public static class SerialBox
{
    public static TextBox For(NumberBox quantity, string text = "", bool always = false)
    {
        var box = Ui.Input(text).Also(b =>
        {
            b.FlowDirection = FlowDirection.LeftToRight;
            b.ToolTip = L.T(Text.CountFromSerials);
            b.TextChanged += (_, _) =>
            {
                // The count is of serials parsed from the text, not of lines or characters; for
                // example three serials make the quantity 3.
                var read = SerialLedger.Parse(b.Text).Count;
                // Without always, clearing the box leaves the quantity as it was instead of
                // setting it to 0.
                if (read > 0 || always)
                {
                    quantity.Value = read;
                }
            };
        });
        return box;
    }
}
