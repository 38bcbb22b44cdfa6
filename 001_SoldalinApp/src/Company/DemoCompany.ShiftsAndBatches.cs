/*
 * Seeds demo data for shifts, staff and stock batches by sending requests through the app's
 * request pipeline. Restocking and the short-dated purchase each record a StockBatch in the
 * in-memory list from BatchesOf and then save and post a purchase invoice for it, so later
 * LiveBatches checks count that stock. User seeding caps active staff at the licence's user limit
 * and creates the remaining staff as inactive. Closing shifts logs in as the same user that user
 * seeding ties to the till, closes the cash box and till shifts, then makes two sales on the
 * period end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
    private async Task CloseShiftsAsync()
    {
        var loginScope = new LoginScope { Company = this };
        // The scope carries the session returned by this login, and both shift closes below run
        // through the scope.
        loginScope.Session = await dispatcher.Execute<Soldalin.App.SessionInfo>(new Login(StringTable.GetString3023(), StringTable.GetString3012()), null, cancellation);
        // The cash box shift closes with the amount ScaleByTen(50000), while the till shift below
        // closes with zero.
        await loginScope.CloseShiftAsync(cashBoxId, ScaleByTen(50000), StringTable.GetString4650());
        await loginScope.CloseShiftAsync(tillId, 0, StringTable.GetString361());
        // Two quick sales of batch items are made on the period end.
        for (var attempts = 0; attempts < 2; attempts++)
        {
            await SellBatchItemsAsync(periodEnd, true);
        }
    }

    private async Task BuyShortDatedBatchAsync(DateOnly billDate)
    {
        var item = batchItems[1].Item1;
        var batch = new StockBatch
        {
            Batch = NextCode(StringTable.GetString4471()),
            Expiry = periodEnd.AddDays(35),
            Left = 30,
        };
        // The batch holds 30 units and expires 35 days after the period end; it is added to the
        // item's batch list before the invoice is saved.
        BatchesOf(item).Add(batch);

        // The unit price is item.Cost divided by 100 and then multiplied by 60, which is 60 per
        // cent of the cost the restock invoices use.
        var invoiceId = await ExecuteRequest<Guid>(new SaveInvoice(new InvoiceDto(
            null,
            InvoiceKind.Purchase,
            billDate,
            supplierIds[1],
            storeId,
            [new InvoiceLineDto(item.Id, batch.Left, item.Cost / 100 * 60, 0, null, null, StringTable.GetString361(), StringTable.GetString361(), batch.Batch, batch.Expiry)],
            PaymentTerm.Credit,
            billDate.AddDays(30),
            null,
            0,
            0,
            null,
            0m,
            0,
            null,
            StringTable.GetString4651(),
            null)));
        // Posting needs the id returned by the save, so the two requests must run in this order.
        await ExecuteRequest<Done>(new PostInvoice(invoiceId, null, null, null));
    }

    private async Task SeedUsersAsync()
    {
        var roles = await ExecuteRequest<IReadOnlyList<RoleRow>>(new ListRoles());
        await using (var db = await databaseFactory.CreateDbContextAsync(cancellation))
        {
            long maxUsers = licenseGate.MaxUsers;
            var activeUsers = await db.Users.CountAsync(u => u.IsActive, cancellation);
            // Example: a limit of 5 with 2 active users and 6 staff gives takeCount 3, so the
            // first three staff after ordering become active and the other three inactive.
            var takeCount = (int)Math.Min(maxUsers - activeUsers, Staff.Length);
            if (takeCount > 0)
            {
                var staffOrdered = Staff.OrderBy(s => DelegateCache.Instance.StaffSeatOrder(s)).ToList();

                foreach (var (userName, fullName, role) in staffOrdered.Skip(takeCount))
                {
                    var matcher = new RoleNameMatcher { RoleName = role };
                    // First throws if no role satisfies the matcher, which stops the whole
                    // seeding.
                    await ExecuteRequest<Guid>(new SaveUser(null, userName, fullName, roles.First(matcher.TestRoleNameMatch).Id, StringTable.GetString3012(), false, null));
                }

                // One extra user is always created inactive whenever takeCount is positive.
                await ExecuteRequest<Guid>(new SaveUser(null, StringTable.GetString4652(), StringTable.GetString4653(), roles.First(DelegateCache.Instance.TestRoleName).Id, StringTable.GetString3012(), false, null));

                foreach (var (userName, fullName, role) in staffOrdered.Take(takeCount))
                {
                    var matcher = new RoleLabelMatcher { RoleLabel = role };
                    // Only the user whose name matches the login in CloseShiftsAsync is bound to
                    // the till branch.
                    Guid? userBranch = userName == StringTable.GetString3023() ? tillId : null;
                    await ExecuteRequest<Guid>(new SaveUser(null, userName, fullName, roles.First(matcher.TestRoleLabel).Id, StringTable.GetString3012(), true, userBranch));
                    ActiveStaff.Add(userName);
                }
            }

            // This update runs on every user, even when takeCount is zero or negative and no users
            // were added.
            await db.Users.ExecuteUpdateAsync(DelegateCache.Instance.ApplyMustChangePassword, cancellation);
        }

        // This role with nine permissions is saved after the database context is disposed and does
        // not depend on takeCount.
        await ExecuteRequest<Guid>(new SaveRole(null, StringTable.GetString4654(),
        [
            StringTable.GetString284(),
            StringTable.GetString285(),
            StringTable.GetString287(),
            StringTable.GetString274(),
            StringTable.GetString276(),
            StringTable.GetString279(),
            StringTable.GetString290(),
            StringTable.GetString297(),
            StringTable.GetString322(),
        ]));
    }

    private async Task RestockBatchesAsync(DateOnly billDate)
    {
        var lines = new List<InvoiceLineDto>();
        foreach (var (item, prefix, shelfDays, quantity) in batchItems)
        {
            // Example: a quantity of 120 gives a threshold of 30, so an item with 25 live units
            // left is restocked and one with 30 is skipped.
            if (LiveBatches(item, billDate).Sum(b => b.Left) >= quantity / 4)
            {
                continue;
            }

            var isFirst = BatchesOf(item).Count == 0;
            // Only an item's first batch with this prefix gets the fixed opening stock of 48
            // units, expiring 150 days after the period start.
            var isOpening = isFirst && prefix == StringTable.GetString2827();
            var batch = new StockBatch
            {
                Batch = NextCode(prefix),
                Expiry = isOpening ? periodStart.AddDays(150) : billDate.AddDays(shelfDays),
                Left = isOpening ? 48 : quantity,
            };
            BatchesOf(item).Add(batch);
            lines.Add(new InvoiceLineDto(item.Id, batch.Left, item.Cost, 0, null, null, StringTable.GetString361(), StringTable.GetString361(), batch.Batch, batch.Expiry));
        }

        // When no item needs restocking, no invoice is saved or posted.
        if (lines.Count == 0)
        {
            return;
        }

        var invoiceId = await ExecuteRequest<Guid>(new SaveInvoice(new InvoiceDto(
            null,
            InvoiceKind.Purchase,
            billDate,
            supplierIds[0],
            storeId,
            lines,
            PaymentTerm.Credit,
            billDate.AddDays(30),
            null,
            0,
            0,
            null,
            0m,
            0,
            null,
            StringTable.GetString4655(),
            null)));
        await ExecuteRequest<Done>(new PostInvoice(invoiceId, null, null, null));
    }
}
