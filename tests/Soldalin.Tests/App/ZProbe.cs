using Microsoft.EntityFrameworkCore;
using Soldalin.App;
using Soldalin.App.Accounting;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.App.Verticals;
using Soldalin.App.Company;
using Soldalin.Domain;
using Xunit;

namespace Soldalin.Tests.App;

public class ZProbe
{
    private static readonly DateOnly Today = DateOnly.FromDateTime(DateTime.Today);
    static string Where(Exception e)
    {
        var lines = (e.StackTrace ?? "").Split('\n').Where(l => l.Contains("/001_SoldalinApp/") || l.Contains("/003_")).Take(3);
        return e.GetType().Name + ": " + e.Message.Split('\n')[0] + "\n      " + string.Join("\n      ", lines.Select(l => l.Trim()));
    }
    static async Task Try(string name, Func<Task> f)
    {
        string r;
        try { await f(); r = "OK"; } catch (Exception e) { r = Where(e); }
        File.AppendAllText("/tmp/probe/out.txt", name + " => " + r + "\n");
    }

    [Fact]
    public async Task Probe1()
    {
        await using var host = new TestHost(new OpenLicenseGate());
        await host.OpenCompany();
        await host.AddUser("admin", "secret1");
        var year = await host.AddYear(Today.AddDays(-200), Today.AddDays(160));
        var cash = await host.AddAccount("1110", AccountType.Asset, SystemAccounts.Cash);
        var sales = await host.AddAccount("6110", AccountType.Revenue, SystemAccounts.Sales);
        foreach (var k in new[] { SystemAccounts.Receivables, SystemAccounts.Payables, SystemAccounts.RetainedEarnings, SystemAccounts.OpeningBalance,
            SystemAccounts.InstallmentReceivable, SystemAccounts.DeferredInstallmentIncome, SystemAccounts.Inventory, SystemAccounts.CostOfGoodsSold,
            SystemAccounts.VatPayable, SystemAccounts.NotesReceivable, SystemAccounts.ChequesInCollection, SystemAccounts.Bank })
            await host.AddAccount(k, AccountType.Asset, k);
        var a = await host.Login("admin", "secret1");
        var d = host.Dispatcher;
        var party = new Party { Code = "C1", Name = "Reza", Roles = PartyRole.Customer };
        var wh = new Warehouse { Code = "W1", Name = "main", IsDefault = true };
        var item = new Item { Code = "P1", Name = "phone", SalePrice = 1000 };
        var till = new CashAccount { Name = "till", Kind = CashAccountKind.CashBox };
        await host.Add(party, wh, item, till);
        await host.AddStock(item.Id, wh.Id, 10, 6000, Today.AddDays(-30));
        var draft = new Invoice { Kind = InvoiceKind.Sale, Status = InvoiceStatus.Draft, Number = "1", Date = Today, PartyId = party.Id, WarehouseId = wh.Id, Total = 1000 };
        await host.Add(draft, new InvoiceLine { InvoiceId = draft.Id, Row = 1, ItemId = item.Id, Quantity = 1, UnitPrice = 1000, Total = 1000 });
        var posted = new Invoice { Kind = InvoiceKind.Sale, Status = InvoiceStatus.Posted, Number = "2", Date = Today, PartyId = party.Id, WarehouseId = wh.Id, Total = 1000 };
        await host.Add(posted);
        var cheque = new Cheque { Number = "7", Direction = ChequeDirection.Received, Status = ChequeStatus.InHand, Amount = 300, IssueDate = Today, DueDate = Today, PartyId = party.Id };
        await host.Add(cheque);
        var v = new Voucher { FiscalYearId = year.Id, Date = Today, Number = "1" };
        await host.Add(v, new VoucherLine { VoucherId = v.Id, Row = 1, AccountId = cash.Id, Debit = 5 }, new VoucherLine { VoucherId = v.Id, Row = 2, AccountId = sales.Id, Credit = 5 });

        await Try("19 SaveTreasuryDoc", () => d.Execute(new SaveTreasuryDoc(new TreasuryDocDto(TreasuryKind.Receipt, Today, party.Id, null, null, "", [new PaymentLineDto(PaymentMethod.Cash, 100, till.Id)])), a));
        await Try("20 ChangeChequeStatus", () => d.Execute(new ChangeChequeStatus(cheque.Id, ChequeStatus.Deposited, Today, till.Id), a));
        await Try("20 PreviewChequeStep", async () => File.AppendAllText("/tmp/probe/out.txt", "   preview=" + await d.Execute(new PreviewChequeStep(cheque.Id, ChequeStatus.Deposited, till.Id), a) + "\n"));
        await Try("22 SaveVoucher new", () => d.Execute(new SaveVoucher(new VoucherDto(null, Today, "x", [new(cash.Id, 5, 0), new(sales.Id, 0, 5)])), a));
        await Try("22 ReverseVoucher", () => d.Execute(new ReverseVoucher(v.Id, Today), a));
        await Try("22 CopyVoucher", () => d.Execute(new CopyVoucher(v.Id, Today), a));
        await Try("23 SaveOpeningVoucher", () => d.Execute(new SaveOpeningVoucher(Today, [new(cash.Id, 5, 0), new(sales.Id, 0, 3)]), a));
        await Try("24 CloseFiscalYear w/ lines", () => d.Execute(new CloseFiscalYear(year.Id), a));
        await Try("7 SaveInvoice new", () => d.Execute(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, Today, party.Id, null, [new InvoiceLineDto(item.Id, 1, 1000)])), a));
        await Try("7 PostInvoice", () => d.Execute(new PostInvoice(draft.Id), a));
        await Try("7 ConvertInvoice", () => d.Execute(new ConvertInvoice(draft.Id, InvoiceKind.Proforma), a));
        await Try("9 QuickSale", () => d.Execute(new QuickSale([new InvoiceLineDto(item.Id, 1, 1000)], [new PaymentLineDto(PaymentMethod.Cash, 1000, till.Id)], party.Id), a));
        await Try("13 TakeTradeIn", () => d.Execute(new TakeTradeIn(draft.Id, item.Id, "SN-1", "0123456789", 0, [], 500), a));
        await Try("16 CreatePlan", () => d.Execute(new CreatePlan(posted.Id, new InstallmentPlanDto(0, MarkupMode.None, 0, 2, Today)), a));
        await Try("10 CloseShift diff", () => d.Execute(new CloseShift(till.Id, [0, 0, 1, 0, 0, 0]), a));
    }

    [Fact]
    public async Task Probe2()
    {
        await using var host = new TestHost(new OpenLicenseGate());
        await host.OpenCompany();
        await host.AddUser("admin", "secret1");
        var year = await host.AddYear(Today.AddDays(-200), Today.AddDays(160));
        foreach (var k in new[] { SystemAccounts.Receivables, SystemAccounts.Payables, SystemAccounts.OpeningBalance, SystemAccounts.Inventory,
            SystemAccounts.InventoryAdjustment, SystemAccounts.CommissionExpense, SystemAccounts.SalaryExpense, SystemAccounts.SalariesPayable,
            SystemAccounts.DepreciationExpense, SystemAccounts.AccumulatedDepreciation, SystemAccounts.FixedAssets, SystemAccounts.GeneralExpense, SystemAccounts.Cash })
            await host.AddAccount(k, AccountType.Asset, k);
        var a = await host.Login("admin", "secret1");
        var d = host.Dispatcher;
        var party = new Party { Code = "C1", Name = "Reza", Roles = PartyRole.Customer | PartyRole.Broker };
        var wh = new Warehouse { Code = "W1", Name = "main", IsDefault = true };
        var item = new Item { Code = "P1", Name = "phone", SalePrice = 1000 };
        var model = new Item { Code = "M1", Name = "shirt", SalePrice = 10 };
        await host.Add(party, wh, item, model);
        await host.AddStock(item.Id, wh.Id, 10, 6000, Today.AddDays(-30));
        var order = new Invoice { Kind = InvoiceKind.SaleOrder, Number = "O", Date = Today, PartyId = party.Id, DispatchState = 6 };
        var sale = new Invoice { Kind = InvoiceKind.Sale, Status = InvoiceStatus.Posted, Number = "S", Date = Today, PartyId = party.Id, Total = 500, BrokerId = party.Id };
        await host.Add(order, sale, new InvoiceLine { InvoiceId = order.Id, ItemId = item.Id, Quantity = 1, UnitPrice = 10 });
        await host.Add(new FixedAsset { Code = "A", Name = "van", AcquiredOn = Today.AddDays(-9), Cost = 1000, UsefulLifeYears = 2 });
        var table = new DiningTable { Name = "T1" };
        await host.Add(table);
        await host.Add(new Employee { Code = "E", Name = "Sara", BaseMonthlySalary = 100 });
        await host.Add(new Setting { Key = "GeneralSettings", Value = "{\"commissionTiers\":\"0:2\"}" });

        await Try("27 SaveOpeningStock", () => d.Execute(new SaveOpeningStock(Today, [new OpeningStockLine(item.Id, wh.Id, 1, 5)]), a));
        await Try("27 ApplyStockCount gain", async () => { var c = await d.Execute(new SaveStockCount(Today, wh.Id, null, [new StockCountLineDto(item.Id, 12)]), a); await d.Execute(new ApplyStockCount(c), a); });
        await Try("30 CreateVariants", () => d.Execute(new CreateVariants(model.Id, "size", [new("S")], "", []), a));
        await Try("31 Assemble labor", async () => { var id = await d.Execute(new SavePartsList(null, model.Id, "x", 0, [new PartsLineDto(item.Id, 1)]), a); await d.Execute(new Assemble(id, wh.Id, "", 5, [new(item.Id)]), a); });
        await Try("31 Assemble omitted part", async () => { var id = await d.Execute(new SavePartsList(null, model.Id, "y", 0, [new PartsLineDto(item.Id, 1)]), a); await d.Execute(new Assemble(id, wh.Id, "", 0, []), a); });
        await Try("32 InvoiceConsignment", async () => { await d.Execute(new SaveConsignment(ConsignmentDirection.Out, Today, party.Id, wh.Id, "", [new ConsignmentLineDto(item.Id, 1, 5)]), a);
            var l = (await d.Execute(new GetConsignmentPartner(party.Id, ConsignmentDirection.Out), a)).Open[0]; await d.Execute(new InvoiceConsignment(Today, [new SettleLine(l.LineId, 1)]), a); });
        await Try("33 FillPrescription", () => d.Execute(new FillPrescription(new PrescriptionDto(Today, "t", party.Id, "", "", "dr", "1", "", 0, [new PrescriptionLineDto(item.Id, 1, 10, false)]), []), a));
        await Try("34 CreateGoldInvoice", () => d.Execute(new CreateGoldInvoice(party.Id, 1000, [new GoldPiece(item.Id, 18, 1, 0, 0)], []), a));
        await Try("35 SettleGoldInWeight", () => d.Execute(new SettleGoldInWeight(sale.Id, 1), a));
        await Try("35 ReceiveGold", () => d.Execute(new ReceiveGold(party.Id, [new UsedGoldPiece("r", 18, 1)]), a));
        await Try("36 BillTableOrder", async () => { var o = await d.Execute(new SaveTableOrder(table.Id, [new OrderLineDto(item.Id, 1, 10)]), a); await d.Execute(new BillTableOrder(o, []), a); });
        await Try("38 DeliverOrder", () => d.Execute(new DeliverOrder(order.Id), a));
        await Try("39 PostCommissions", () => d.Execute(new PostCommissions(Today, Today, false), a));
        await Try("40 DeliverTicket fee", async () => { var t = await d.Execute(new SaveTicket(new TicketDto(null, Today, party.Id, null, "x", "", "", "", "", null, null, false, 100, 0, 0, 0, "", [])), a); await d.Execute(new DeliverTicket(t, Today), a); });
        await Try("42 DeliverBuildOrder", async () => { var o = await d.Execute(new PlaceBuildOrder(new BuildOrderDto(party.Id, model.Id, "", [], "", 0, 10, false, 0, "", "", 0), []), a);
            for (var i = 0; i < 3; i++) await d.Execute(new AdvanceBuildOrder(o), a); await d.Execute(new DeliverBuildOrder(o, []), a); });
        await Try("45 IssueBills", async () => { await host.Add(new Item { Code = ContractHandlers.ServiceItemCode, Name = "svc", Kind = ItemKind.Service });
            var c = new ServiceContract { Number = "K", Title = "t", PartyId = party.Id, Kind = ContractKind.Monthly, MonthlyFee = 5 }; await host.Add(c);
            var rows = await d.Execute(new ListBillables(Today.AddDays(40)), a); await d.Execute(new IssueBills(Today.AddDays(40), rows.Select(r => r.Key).ToList()), a); });
        await Try("46 PostPayrollRun", async () => { var r = await d.Execute(new CreatePayrollRun(1404, 2), a); await d.Execute(new PostPayrollRun(r), a); });
        await Try("47 RunDepreciation", () => d.Execute(new RunDepreciation(year.Id), a));
        await Try("47 DisposeAsset", async () => { var id = await host.Db(db => db.FixedAssets.Select(x => x.Id).FirstAsync()); await d.Execute(new DisposeAsset(id, Today, 0, null), a); });
        await Try("14 bulk? n/a 25 ListReports", async () => File.AppendAllText("/tmp/probe/out.txt", "   reports=" + (await d.Execute(new Soldalin.App.Reports.ListReports(), a)).Count + "\n"));
    }
}
