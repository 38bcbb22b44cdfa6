/*
 * Builds a modal form for one treasury document, picks its fields by kind, and saves it with a
 * single SaveTreasuryDoc request. Transfers move one amount between two accounts. The other kinds
 * use payment lines. Receipts and payments also reload the chosen person's open invoices, so parts
 * of the document can be applied to each one. Save reads the controls only when the form submits,
 * and the bool result comes from Dialogs.Form.
 */
using System.Windows;
using System.Windows.Controls;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.Desktop;

public static class TreasuryDialog
{
    /// <summary>Receipt / payment / transfer doc.</summary>
    public static bool Show(TreasuryKind kind, string title)
    {
        var date = new JalaliDateBox();
        var doc = Ui.Input("");
        var person = new LookupBox(Api.Persons);
        var vehicle = new LookupBox(Api.Vehicles);
        var round = new LookupBox(Api.TransportRounds);
        // True for Receipt, Income and Expense and false for Payment. Transfers never show the
        // lines.
        var fromButtons = kind is TreasuryKind.Receipt or TreasuryKind.Income or TreasuryKind.Expense;
        var lines = new PaymentLines(fromButtons);
        var fromAccount = new LookupBox(Api.Accounts);
        var toAccount = new LookupBox(Api.Accounts);
        var amount = new AmountBox();
        var settleBox = new StackPanel();                       // open invoices to settle this doc against
        var settle = new List<(Guid Id, AmountBox Box)>();

        // In/out uses the payment-button lines; two-column uses a single amount line.
        Grid transBody;
        switch (kind)
        {
            case TreasuryKind.Transfer:
                {
                    transBody = Ui.Form(2, (Ml.Date, date), ("Amount (" + S.UnitName + ")", amount), ("From", fromAccount), ("To", toAccount), (Ml.Memo, doc), ("", new Border()));
                    break;
                }
            case TreasuryKind.Expense:
            case TreasuryKind.Income:
                {
                    transBody = Ui.Form(2, (Ml.Date, date), ("Vehicle", vehicle), ("Round", round), (Ml.Memo, doc));
                    break;
                }
            default:
                {
                    transBody = Ui.Form(2, (Ml.Date, date), ("Persoon", person), (Ml.Memo, doc), ("", new Border()));
                    break;
                }
        }

        // Settlement lines — only for receipts / payments. Picking a creditor pulls
        // their open invoices, each with an amount to apply from this doc.
        async Task LoadOpen()
        {
            // Clears the list first, so a cleared or changed person leaves no stale invoice rows
            // or amounts for Save to pick up.
            settleBox.Children.Clear();
            settle.Clear();
            var party = person.Value;
            if (party is null) return;
            // The flag is true only for receipts, so receipts and payments query different open
            // invoices.
            var open = await S.Send(new GetOpenInvoices((Guid)party, kind == TreasuryKind.Receipt));
            if (open.Count == 0) return;
            settleBox.Children.Add(Ui.H2(Ml.SettleInvoices));
            foreach (var inv in open)
            {
                var amt = new AmountBox { Width = 140 };
                // Save reads each invoice id and its box through this list.
                settle.Add((inv.Id, amt));
                // Shows Total minus Settled; for example, 500 total with 200 settled shows 300
                // remaining.
                settleBox.Children.Add(Ui.H(10, Ui.T($"{InvoiceKinds.Title(inv.Kind)} {Ml.No} {inv.Number}", 13.5, false, Tone.Normal), Ui.T(Fmt.Date(inv.Date), 13.5, false, Tone.Muted), Ui.T($"{Ml.Remaining}: {Fmt.Money(inv.Total - inv.Settled)}", 13.5, false, Tone.Normal), amt));
            }
        }

        // Only receipts and payments reload invoices when the person changes, and Ui.Run wraps the
        // async loader for the event.
        if (kind is TreasuryKind.Receipt or TreasuryKind.Payment)
            person.Changed += () => Ui.Run(LoadOpen);

        // A transfer shows only its form. The other kinds add the payment lines and settlement
        // rows below it.
        UIElement body = kind == TreasuryKind.Transfer ? transBody : Ui.V(10, transBody, Ui.H2(Ml.Amount), lines, settleBox);

        async Task Save()
        {
            // A transfer becomes one BankTransfer line between the two accounts, with no person,
            // vehicle, round or settlements. Other kinds keep only boxes above zero, so boxes of 0
            // and 150 give one settlement of 150, and an empty result is sent as null.
            var dto = kind == TreasuryKind.Transfer
                ? new TreasuryDocDto(kind, date.Need(Ml.Date), null, null, null, doc.Text, [new PaymentLineDto(PaymentMethod.BankTransfer, amount.Rial,
                        fromAccount.Need(Ml.FromAccount), "", null, null, toAccount.Need(Ml.ToAccount))], null)
                : new TreasuryDocDto(kind, date.Need(Ml.Date), person.Value, vehicle.Value, round.Value, doc.Text, lines.Read(), Settlements: settle.Where(s => s.Box.Rial > 0)
                    .Select(s => new SettlementDto(s.Id, s.Box.Rial)).ToList() is { Count: > 0 } sl ? sl : null);
            await S.Send(new SaveTreasuryDoc(dto));
        }

        return Dialogs.Form(title, body, Save, 860, Ml.Save, false);
    }
}
