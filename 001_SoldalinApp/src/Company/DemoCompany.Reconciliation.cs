/*
 * Brings the demo company to an end-of-period accounting state by sending a fixed sequence of
 * requests through ExecuteRequest. It updates one customer's fields, marks stale reconciliation
 * lines on two bank accounts and posts three vouchers whose debit and credit amounts match. The
 * third voucher is made permanent and then reversed, listed vouchers are promoted to permanent,
 * and a payroll run is created for periodEnd's month.
 */
using Schema;
using Soldalin.App.Accounting;
using Soldalin.App.Metadata;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
    /// <summary>
    /// Reconciles the older lines of the two demo accounts, posts the period's
    /// adjustment, fee and loan vouchers (the loan is reversed again), finalizes
    /// the drafts of the first months and opens the month's payroll run.
    /// </summary>
    private async Task ReconcileAndAdjustAsync()
    {
        // Starts from a copy of the customer's stored values, so the save sends every existing
        // field with two keys added or overwritten; a regularCustomerId missing from partyValues
        // throws KeyNotFoundException.
        var values = new Dictionary<string, string>(partyValues[regularCustomerId])
        {
            [StringTable.RootFieldKey1()] = StringTable.RootFieldValue1(),
            [StringTable.RootFieldKey2()] = StringTable.RootFieldValue2(),
        };
        await ExecuteRequest<Guid>(new SaveEntity(StringTable.RootEntityName(), regularCustomerId, values));

        foreach (var id in new[] { bankAccountId, secondBankAccountId })
        {
            var view = await ExecuteRequest<ReconciliationView>(new GetReconciliation(id, null, null));
            // Only lines accepted by IsStaleReconciliation are selected, and an account with none
            // skips the SetReconciled request.
            var lineIds = view.Lines.Where(IsStaleReconciliation).Select(l => l.Id).ToList();
            if (lineIds.Count > 0)
                await ExecuteRequest<int>(new SetReconciled(lineIds, true, periodEnd.AddDays(-18)));
        }

        var creditAccountId = await FindAccountIdByCode(StringTable.VoucherAccountCode1());
        var debitAccountId = await FindAccountIdByCode(StringTable.VoucherAccountCode2());
        // Both lines carry the same scaled amount, so the voucher balances; only the debit line is
        // tagged with costCenterId.
        await ExecuteRequest<Guid>(new SaveVoucher(new VoucherDto(null, periodEnd.AddDays(-9), StringTable.VoucherDescription1(),
        [
            new VoucherLineDto(debitAccountId, ScaleByTen(1200000L), 0L, null, null, costCenterId, StringTable.GetString361()),
            new VoucherLineDto(creditAccountId, 0L, ScaleByTen(1200000L), null, null, null, StringTable.GetString361()),
        ])));

        await ExecuteRequest<Guid>(new SaveVoucher(new VoucherDto(null, periodEnd.AddDays(-4), StringTable.VoucherDescription2(),
        [
            new VoucherLineDto(await FindAccountIdByCode(StringTable.VoucherAccountCode3()), ScaleByTen(185000L), 0L, null, null, null, StringTable.GetString361()),
            new VoucherLineDto(await FindAccountIdByCode(StringTable.VoucherAccountCode4()), 0L, ScaleByTen(185000L), null, bankAccountId, null, StringTable.GetString361()),
        ])));

        // The id is kept so this voucher, dated periodEnd minus 30 days, can be made permanent and
        // then reversed two days later at periodEnd minus 28.
        var voucherId = await ExecuteRequest<Guid>(new SaveVoucher(new VoucherDto(null, periodEnd.AddDays(-30), StringTable.VoucherDescription3(),
        [
            new VoucherLineDto(creditAccountId, ScaleByTen(4500000L), 0L, null, null, firstCostCenterId, StringTable.GetString361()),
            new VoucherLineDto(await FindAccountIdByCode(StringTable.VoucherAccountCode5()), 0L, ScaleByTen(4500000L), null, cashBoxId, null, StringTable.GetString361()),
        ])));
        await ExecuteRequest<int>(new SetVoucherStatus([voucherId], VoucherStatus.Permanent));

        var reversalId = await ExecuteRequest<Guid>(new ReverseVoucher(voucherId, periodEnd.AddDays(-28)));
        await ExecuteRequest<int>(new SetVoucherStatus([reversalId], VoucherStatus.Permanent));

        // Lists only page 1 with up to 1000 rows, passing periodStart plus 75 days as the second
        // argument; rows beyond that page are not promoted.
        var page = await ExecuteRequest<Soldalin.App.Sales.PagedResult<VoucherRow>>(
            new ListVouchers(null, periodStart.AddDays(75), null, null, null, 1, 1000, null));
        var rowIds = page.Items.Select(r => r.Id).ToList();
        if (rowIds.Count > 0)
            await ExecuteRequest<int>(new SetVoucherStatus(rowIds, VoucherStatus.Permanent));

        // Only the year and month are used, so the payroll run covers periodEnd's month.
        var (year, month, _) = Jalali.Parts(periodEnd);
        await ExecuteRequest<Guid>(new CreatePayrollRun(year, month, null));

        await SeedHandoversAsync();
        await StampTaxDocumentsAsync();
    }
}
