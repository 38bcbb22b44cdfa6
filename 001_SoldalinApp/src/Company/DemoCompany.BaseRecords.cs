/*
 * Seeds the demo company's base records and generates sample proforma sales. SeedBaseRecordsAsync
 * reads the first existing cash account and warehouse ids. It then saves further accounts, a
 * cheque book, warehouses, several rows of one entity, a price list and six more rows, and keeps
 * the needed ids in fields. GenerateProformaSaleAsync reads storeId, priceListId and cashBoxId, so
 * it relies on SeedBaseRecordsAsync having run first. When posting, it also updates the locally
 * tracked stock and cash balance.
 */
using Soldalin.App.Treasury;

using static Schema.StringTable;

namespace Soldalin.App.Company;

/// <summary>
/// ایجاد یک شرکت نمونه.
/// </summary>
public sealed partial class DemoCompany
{
    /// <summary>
    /// Each SaveEntity call takes an entity name and a field-to-value dictionary; where an id field
    /// is assigned, the returned value is kept for later references.
    /// </summary>
    public async Task SeedBaseRecordsAsync() {
      // cashBoxId is taken from the first cash account row, not from a company record, so at least
      // one cash account must already exist.
      cashBoxId = await FirstIdAsync<Soldalin.Domain.CashAccount>(q => q.Select(a => a.Id));
      tillId = await SaveEntity(GetString1381(), new() { [GetString1465()] = GetString4604(), [GetString1506()] = GetString246(), [GetString1504()] = GetString1799() });
      bankAccountId = await SaveEntity(GetString1381(), new() { [GetString1465()] = GetString4605(), [GetString1506()] = GetString1341(), [GetString1608()] = GetString4533(), [GetString1609()] = GetString4606(), [GetString1611()] = GetString4607(), [GetString1504()] = GetString1799() });
      secondBankAccountId = await SaveEntity(GetString1381(), new() { [GetString1465()] = GetString4608(), [GetString1506()] = GetString1341(), [GetString1608()] = GetString4487(), [GetString1611()] = GetString4609(), [GetString1504()] = GetString1799() });
      pettyCashId = await SaveEntity(GetString1381(), new() { [GetString1465()] = GetString4610(), [GetString1506()] = GetString1343(), [GetString1504()] = GetString1799() });
      // The cheque book row is keyed to bankAccountId saved just above, so this line must stay
      // after that save; its first number is written with ToInvariantText so the stored text does not
      // depend on the current culture.
      _ = await SaveEntity(GetString1648(), new() { [GetString1651()] = bankAccountId.ToString(), [GetString1653()] = GetString4611(), [GetString1654()] = ToInvariantText(nextIssuedChequeNumber), [GetString1656()] = GetString4600(), [GetString1504()] = GetString1799() });

      // Like cashBoxId, storeId comes from the first existing warehouse row, so at least one
      // warehouse must already exist; later sales draw stock from it.
      storeId = await FirstIdAsync<Soldalin.Domain.Warehouse>(q => q.Select(w => w.Id));
      secondWarehouseId = await SaveEntity(GetString1333(), new() { [GetString1462()] = GetString1343(), [GetString1465()] = GetString4612(), [GetString1476()] = GetString4613(), [GetString1504()] = GetString1799() });
      thirdWarehouseId = await SaveEntity(GetString1333(), new() { [GetString1462()] = GetString1345(), [GetString1465()] = GetString4614(), [GetString1504()] = GetString1799() });
      // These three rows go to the same entity and differ only in their first field and name, each
      // keeping its own id field.
      firstCostCenterId = await SaveEntity(GetString1617(), new() { [GetString1462()] = GetString4312(), [GetString1465()] = GetString4401(), [GetString1620()] = GetString1799(), [GetString1504()] = GetString1799() });
      costCenterId = await SaveEntity(GetString1617(), new() { [GetString1462()] = GetString363(), [GetString1465()] = GetString4615(), [GetString1620()] = GetString1799(), [GetString1504()] = GetString1799() });
      projectId = await SaveEntity(GetString1617(), new() { [GetString1462()] = GetString4616(), [GetString1465()] = GetString4617(), [GetString1620()] = GetString1799(), [GetString1504()] = GetString1799() });
      // GenerateProformaSaleAsync passes this price list to every invoice it creates.
      priceListId = await SaveEntity(GetString1576(), new() { [GetString1465()] = GetString4618(), [GetString1579()] = GetString1798() });

      // The six rows below are saved to one entity with their ids discarded; nothing later in this
      // class reads them by id.
      await SaveEntity(GetString1628(), new() { [GetString1631()] = GetString1334(), [GetString1633()] = GetString4619(), [GetString1635()] = GetString4620(), [GetString1637()] = GetString246(), [GetString1646()] = GetString1799(), [GetString1571()] = GetString1345() });
      await SaveEntity(GetString1628(), new() { [GetString1631()] = GetString1334(), [GetString1633()] = GetString4621(), [GetString1635()] = GetString4622(), [GetString1637()] = GetString1371(), [GetString1646()] = GetString1798(), [GetString1571()] = GetString1371() });
      await SaveEntity(GetString1628(), new() { [GetString1631()] = GetString1106(), [GetString1633()] = GetString4623(), [GetString1635()] = GetString4624(), [GetString1637()] = GetString246(), [GetString1646()] = GetString1798(), [GetString1571()] = GetString1341() });
      await SaveEntity(GetString1628(), new() { [GetString1631()] = GetString1106(), [GetString1633()] = GetString4625(), [GetString1635()] = GetString4626(), [GetString1637()] = GetString1345(), [GetString1642()] = GetString4627(), [GetString1646()] = GetString1799(), [GetString1571()] = GetString1343() });
      await SaveEntity(GetString1628(), new() { [GetString1631()] = GetString1106(), [GetString1633()] = GetString4628(), [GetString1635()] = GetString1706(), [GetString1637()] = GetString1343(), [GetString1646()] = GetString1798(), [GetString1571()] = GetString1345() });
      await SaveEntity(GetString1628(), new() { [GetString1631()] = GetString1106(), [GetString1633()] = GetString4629(), [GetString1635()] = GetString4630(), [GetString1637()] = GetString1371(), [GetString1646()] = GetString1798(), [GetString1571()] = GetString1371() });
    }

    /// <summary>
    /// The posted flag picks the party and decides whether the proforma is converted, posted and
    /// paid, or left as a proforma.
    /// </summary>
    async Task GenerateProformaSaleAsync(System.DateOnly invoiceDate, bool posted) {
      var partyId = posted ? primaryPartyId : secondaryPartyId;
      // Takes up to two products that pass IsBigSellable, ordered by RandomWeight; if only one
      // qualifies, the invoice has one line.
      var lines = products.Where(IsBigSellable)
        .OrderBy(RandomWeight)
        .Take(2)
        .Select(BuildDiscountedSaleLine).ToList();
      // With no qualifying products, nothing is saved and no balances change.
      if (lines.Count == 0) return;

      // Only posted sales reduce tracked stock; for example, a line of quantity 3 lowers that
      // product's balance in storeId by 3.
      if (posted)
        foreach (var l in lines)
          AddBalance(products.First(p => p.Id == l.ItemId), storeId, -l.Quantity);

      var createdId = await ExecuteRequest(new Soldalin.App.Sales.SaveInvoice(new(null, Soldalin.Domain.InvoiceKind.Proforma, invoiceDate, partyId, storeId, lines, Soldalin.Domain.PaymentTerm.Cash, null, priceListId, 0, 0, null, 0, 0, null, GetString4631(), null)));
      // An unposted sale stops here as a proforma.
      if (!posted) return;

      // Conversion returns a new invoice id, which the later steps use instead of createdId.
      var invoiceId = await ExecuteRequest(new Soldalin.App.Sales.ConvertInvoice(createdId, Soldalin.Domain.InvoiceKind.Sale));
      // The invoice is read back so that the payment uses the Total computed by the sales code.
      var invoice = await ExecuteRequest(new Soldalin.App.Sales.GetInvoice(invoiceId));
      // A single cash payment equal to the total, drawn on cashBoxId, settles the invoice in full.
      await ExecuteRequest(new Soldalin.App.Sales.PostInvoice(invoiceId, [new(Soldalin.Domain.PaymentMethod.Cash, invoice.Total, cashBoxId, GetString4632(), null, null, null)], null, null));
      // Keeps the local cash tracker in step; a Total of 1,200 raises cashBalance by 1,200.
      cashBalance += invoice.Total;
    }
}
