/*
 * Seeds the demo company's counterparties and pays suppliers during the simulation.
 * SeedPartiesAsync must run first: it fills partyIds and supplierIds and sets the single-party
 * fields, and it records guarantee cheques for the primary and secondary customers.
 * PaySupplierAsync then picks one supplier at random, takes its oldest open invoice, and either
 * voids a matching cheque or posts one cash or cheque payment. It shares the random source, the
 * received and issued cheque lists and the issued cheque counter with the rest of the partial
 * class.
 */
using System.Globalization;
using Schema;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
    /// <summary>
    /// طرف‌های حساب نمونه را می‌سازد و دو چک ضمانت ثبت می‌کند.
    /// </summary>
    private async Task SeedPartiesAsync()
    {
        // Index is shared by both loops and reset to zero at the start of each.
        int Index;
        string[] NameParts =
        [
            StringTable.ahbm(),
            StringTable.ahbn(),
            StringTable.ahbo(),
            StringTable.ahbp(),
            StringTable.ahbq(),
            StringTable.ahbr(),
        ];
        string[] StreetNames =
        [
            StringTable.acmw(),
            StringTable.ahbs(),
            StringTable.GetCachedString872(),
            StringTable.ahbt(),
            StringTable.ahbu(),
            StringTable.ahbv(),
        ];
        string[] Regions =
        [
            StringTable.ahbw(),
            StringTable.ahbx(),
            StringTable.ahby(),
            StringTable.ahbz(),
        ];
        string[] PartyNames =
        [
            StringTable.ahca(),
            StringTable.ahcb(),
            StringTable.ahcc(),
            StringTable.ahcd(),
            StringTable.ahce(),
            StringTable.ahcf(),
            StringTable.ahcg(),
            StringTable.ahch(),
            StringTable.ahci(),
            StringTable.ahar(),
            StringTable.ahcj(),
            StringTable.ahck(),
            StringTable.ahcl(),
            StringTable.ahcm(),
            StringTable.ahcn(),
            StringTable.ahco(),
            StringTable.ahcp(),
            StringTable.ahcq(),
        ];
        // Builds 18 customers; the smaller name-part, street and region arrays are cycled with
        // modulo so every index stays in range.
        for (Index = 0; Index < PartyNames.Length; Index++)
        {
            Dictionary<string, string> attributes = new()
            {
                [StringTable.acno()] = $"{StringTable.ahcr()}{1000 + Index}",
                [StringTable.acnt()] = NameParts[Index % NameParts.Length],
                [StringTable.acnv()] = StringTable.ahcs(),
                [StringTable.acog()] = Index % 4 == 0 ? ToInvariantText(ScaleByTen(300000000L)) : StringTable.GetString361(),
                [StringTable.ahct()] = StreetNames[Index % StreetNames.Length],
                [StringTable.ahcu()] = Regions[Index % Regions.Length],
                [StringTable.ahcv()] = new DateOnly(1965 + Index * 2 % 35, 1 + Index % 12, 1 + Index * 7 % 28).ToString(StringTable.achb(), CultureInfo.InvariantCulture),
                [StringTable.ahcw()] = Index % 5 == 1 ? StringTable.adag() : StringTable.adaf(),
            };
            // partyIds keeps the customers in creation order.
            partyIds.Add(await CreatePartyAsync(PartyNames[Index], PartyRole.Customer, attributes));
        }
        regularCustomerId = await CreatePartyAsync(StringTable.GetString4572(), PartyRole.Customer, new Dictionary<string, string>
        {
            [StringTable.acno()] = StringTable.GetString4573(),
            [StringTable.acnt()] = StringTable.agtn(),
            [StringTable.ahct()] = StringTable.GetCachedString872(),
            [StringTable.ahcu()] = StringTable.ahby(),
        });
        // The acog amount stored here equals the guarantee amount recorded for this party below;
        // the secondary party follows the same pattern with its own amount.
        primaryPartyId = await CreatePartyAsync(StringTable.GetString4574(), PartyRole.Customer, new Dictionary<string, string>
        {
            [StringTable.acnm()] = StringTable.aciq(),
            [StringTable.acnr()] = StringTable.GetString4575(),
            [StringTable.acnt()] = StringTable.GetString4576(),
            [StringTable.acog()] = ToInvariantText(ScaleByTen(1500000000L)),
            [StringTable.acoe()] = StringTable.GetString4577(),
            [StringTable.ahcu()] = StringTable.ahbx(),
        });
        secondaryPartyId = await CreatePartyAsync(StringTable.GetString4578(), PartyRole.Customer, new Dictionary<string, string>
        {
            [StringTable.acnm()] = StringTable.aciq(),
            [StringTable.acnr()] = StringTable.GetString4579(),
            [StringTable.acnt()] = StringTable.GetString4580(),
            [StringTable.acog()] = ToInvariantText(ScaleByTen(900000000L)),
            [StringTable.ahcu()] = StringTable.ahbz(),
        });
        // Guarantee cheque for the primary party, due one year after periodEnd, with an amount
        // equal to its acog attribute.
        await ExecuteRequest(new SaveGuaranteeCheque(primaryPartyId, ChequeDirection.Issued, new ChequeDto(StringTable.GetString4581(), StringTable.GetString4582(), periodEnd.AddYears(1), InstrumentType.Cheque, StringTable.GetString361(), StringTable.GetString4574(), null, BuildPaddedCode(StringTable.GetString4581())), ScaleByTen(1500000000L), StringTable.GetString4583()));
        // The secondary party's guarantee is a promissory note, due eight months after periodEnd,
        // for its own acog amount.
        await ExecuteRequest(new SaveGuaranteeCheque(secondaryPartyId, ChequeDirection.Issued, new ChequeDto(StringTable.GetString4584(), StringTable.GetString361(), periodEnd.AddMonths(8), InstrumentType.PromissoryNote, StringTable.GetString361(), StringTable.GetString361(), null, StringTable.GetString361()), ScaleByTen(900000000L), StringTable.GetString4585()));
        string[] VendorNames = [StringTable.GetString4586(), StringTable.GetString4587(), StringTable.GetString4588(), StringTable.GetString4589()];
        for (Index = 0; Index < VendorNames.Length; Index++)
        {
            string name = VendorNames[Index];
            Dictionary<string, string> attributes = new() { [StringTable.acnm()] = StringTable.aciq(), [StringTable.acnr()] = StringTable.GetString4590() };
            // Supplier ids are collected in supplierIds, which PaySupplierAsync draws from.
            supplierIds.Add(await CreatePartyAsync(name, PartyRole.Supplier, attributes));
        }
        // Each remaining role gets one party except Courier, which gets two; the technician reuses
        // the second courier's acno value.
        employeePartyId = await CreatePartyAsync(StringTable.GetString4591(), PartyRole.Employee, new Dictionary<string, string>
        {
            [StringTable.acno()] = StringTable.GetString4592(),
            [StringTable.acoq()] = StringTable.acis(),
        });
        brokerPartyId = await CreatePartyAsync(StringTable.GetString4593(), PartyRole.Broker, new Dictionary<string, string>
        {
            [StringTable.acno()] = StringTable.GetString4594(),
        });
        courierPartyId = await CreatePartyAsync(StringTable.GetString4595(), PartyRole.Courier, new Dictionary<string, string>
        {
            [StringTable.acno()] = StringTable.GetString4596(),
        });
        secondCourierPartyId = await CreatePartyAsync(StringTable.GetString4597(), PartyRole.Courier, new Dictionary<string, string>
        {
            [StringTable.acno()] = StringTable.GetString4598(),
        });
        partnerPartyId = await CreatePartyAsync(StringTable.GetString4599(), PartyRole.Partner, new Dictionary<string, string>
        {
            [StringTable.acos()] = StringTable.GetString4600(),
        });
        technicianPartyId = await CreatePartyAsync(StringTable.GetString4601(), PartyRole.Technician, new Dictionary<string, string>
        {
            [StringTable.acno()] = StringTable.GetString4598(),
        });
        guarantorPartyId = await CreatePartyAsync(StringTable.GetString4602(), PartyRole.Guarantor, new Dictionary<string, string>
        {
            [StringTable.acno()] = StringTable.GetString4603(),
        });
    }

    /// <summary>
    /// برای یک تأمین‌کننده، قدیمی‌ترین فاکتور باز را به صورت نقدی یا چکی پرداخت می‌کند
    /// یا وضعیت یک چک باز متناظر را تغییر می‌دهد.
    /// </summary>
    private async Task PaySupplierAsync(DateOnly AsOfDate, bool forceCheque)
    {
        // Ordering by fresh random keys shuffles the suppliers. The first supplier that has a
        // payable invoice is handled and the method returns, so at most one action happens per
        // call. If no supplier qualifies, nothing is posted.
        foreach (var CurrentId in supplierIds.OrderBy(_ => random.Next()))
        {
            var invoices = await ExecuteRequest(new GetOpenInvoices(CurrentId, false));
            if (invoices.Count == 0)
            {
                continue;
            }

            // Takes the oldest open invoice by date.
            var Invoice = invoices.OrderBy(row => row.Date).First();
            // 60% of the outstanding balance, rounded down to a whole multiple of
            // ScaleByTen(1000L). Dividing by 100 first truncates. If that unit were 10,000, an
            // outstanding 12,345,678 gives 123,456 × 60 = 7,407,360, which rounds down to
            // 7,400,000.
            var Allocation = (Invoice.Total - Invoice.Settled) / 100L * 60L / ScaleByTen(1000L) * ScaleByTen(1000L);
            // Balances too small to reach one unit round to zero and move the loop to the next
            // supplier.
            if (Allocation <= 0)
            {
                continue;
            }

            // Takes the first received cheque that is already due on AsOfDate.
            var Cheque = receivedCheques.FirstOrDefault(record => record.Due <= AsOfDate);
            // A matching cheque is sent back only when forceCheque is false and a one-in-three random
            // draw succeeds. Otherwise control falls through to a normal payment.
            if (!forceCheque && Cheque is not null && random.Next(3) == 0)
            {
                // Looks up an Issued-status cheque with the same number, reading only the first
                // page of up to 200 rows.
                var cheques = await ExecuteRequest(new ListCheques(ChequeDirection.Issued, ChequeStatus.Issued, null, null, Cheque.Number, null, 1, 200));
                var chequeRow = cheques.Items.FirstOrDefault();
                if (chequeRow is not null)
                {
                    // Voids the found cheque against the current supplier. The cheque is then
                    // dropped from receivedCheques, and no payment is posted on this call.
                    await ExecuteRequest(new ChangeChequeStatus(chequeRow.Id, ChequeStatus.Voided, AsOfDate, null, CurrentId, StringTable.ahbj()));
                    receivedCheques.Remove(Cheque);
                    return;
                }
            }

            PaymentLineDto line;
            // When forceCheque is true, a cheque is always used. Otherwise cheque and cash are chosen
            // with equal odds.
            if (forceCheque || random.Next(2) == 0)
            {
                // Post-increments nextIssuedChequeNumber, so every cheque written here gets a new sequential
                // number.
                int number = nextIssuedChequeNumber++;
                string chequeNumber = ToInvariantText(number);
                // random.Next excludes its upper bound, so the cheque falls due 20 to 44 days
                // after AsOfDate.
                DateOnly dueDate = AsOfDate.AddDays(random.Next(20, 45));
                line = new(PaymentMethod.Cheque, Allocation, bankAccountId, StringTable.GetString361(), new ChequeDto(chequeNumber, StringTable.ahbk(), dueDate, InstrumentType.Cheque, StringTable.GetString361(), StringTable.GetString361(), null, BuildPaddedCode(chequeNumber)), null, null);
                // Stores the number and due date in issuedCheques.
                issuedCheques.Add((chequeNumber, dueDate));
            }
            else
            {
                // The cash line carries a random seven-digit value, 1000000 to 9999999, formatted
                // as invariant text.
                line = new(PaymentMethod.Cash, Allocation, bankAccountId, ToInvariantText(random.Next(1000000, 9999999)), null, null, null);
            }

            // Posts a payment document with the single line, allocating the whole amount to the
            // chosen invoice's id. The description is the ahbl prefix followed by the invoice
            // number.
            await ExecuteRequest(new SaveTreasuryDoc(new TreasuryDocDto(TreasuryKind.Payment, AsOfDate, CurrentId, null, null, StringTable.ahbl() + Invoice.Number, [line], [new(Invoice.Id, Allocation)])));
            return;
        }
    }
}
