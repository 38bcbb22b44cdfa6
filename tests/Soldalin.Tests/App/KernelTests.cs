/*
 * Tests the checks every request passes in the dispatcher: a session with the right permission, a
 * licence that includes the module and allows writing, and a rollback when a command fails. Each
 * test builds a host with a chosen licence gate, sends one request, and checks either the
 * exception type or what remains in the database.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App;
using Soldalin.App.Accounting;
using Soldalin.App.Company;
using Soldalin.App.Inventory;
using Soldalin.App.Verticals;
using Soldalin.Domain;
using Xunit;

namespace Soldalin.Tests.App;

/// <summary>The request kernel's own rules, through LocalDispatcher as the program composes it.</summary>
public class KernelTests
{
    [Fact]
    public async Task A_request_needs_a_session_and_its_permission()
    {
        // An open licence gate keeps licence checks out of the way, so only the session and
        // permission checks are being tested here.
        await using var host = new TestHost(new OpenLicenseGate());
        await host.OpenCompany();
        await host.AddUser("clerk", "secret1", admin: false, "vouchers.read");
        var clerk = await host.Login("clerk", "secret1");

        // The first request has no session and is refused. The clerk has a session but only
        // vouchers.read, so listing roles is refused too.
        await Assert.ThrowsAsync<ForbiddenException>(() => host.Dispatcher.Execute(new ListRoles()));
        await Assert.ThrowsAsync<ForbiddenException>(() => host.Dispatcher.Execute(new ListRoles(), clerk));
    }

    [Fact]
    public async Task A_module_the_licence_lacks_is_refused()
    {
        // The gate allows writing but lacks the module GetFloor belongs to, so the request is
        // refused with a licence error rather than a permission error.
        var (host, admin) = await TestHost.Started(new TestGate(readOnly: false));
        await using var _h = host;

        await Assert.ThrowsAsync<LicenseException>(() => host.Dispatcher.Execute(new GetFloor(), admin));
    }

    [Fact]
    public async Task A_read_only_licence_refuses_a_command_but_not_a_query()
    {
        var (host, admin) = await TestHost.Started(new TestGate(readOnly: true));
        await using var _h = host;

        // Under a read-only licence a query still returns the roles, while saving a role, a
        // command, is refused.
        Assert.NotEmpty(await host.Dispatcher.Execute(new ListRoles(), admin));
        await Assert.ThrowsAsync<LicenseException>(() => host.Dispatcher.Execute(new SaveRole(null, "cashier", []), admin));
    }

    [Fact]
    public async Task A_command_that_throws_leaves_nothing_written()
    {
        var (host, admin) = await TestHost.Started(new OpenLicenseGate());
        await using var _h = host;
        var (sale, party, item) = await host.Db(async db =>
        {
            var party = new Party { Code = "C1", Name = "customer" };
            var warehouse = new Warehouse { Code = "W1", Name = "main", IsDefault = true };
            var item = new Item { Code = "P1", Name = "phone", TrackSerial = true };
            var sale = new Invoice { Number = "1", Date = new DateOnly(2025, 6, 1), Kind = InvoiceKind.Sale,
                Status = InvoiceStatus.Draft, PartyId = party.Id, WarehouseId = warehouse.Id };
            db.AddRange(party, warehouse, item, sale);
            await db.SaveChangesAsync();
            return (sale, party, item);
        });

        // The trade-in saves the seller's national id, then its purchase invoice cannot be posted
        // (the voucher number's format is a hidden string): the id must not stay saved.
        await Assert.ThrowsAnyAsync<Exception>(() => host.Dispatcher.Execute(
            new TakeTradeIn(sale.Id, item.Id, "SN-1", "0123456789", 0, [], 1_000_000), admin));

        // Both checks confirm the whole command was rolled back: the national id is still empty,
        // and the single draft sale is the only invoice.
        Assert.Equal("", await host.Db(db => db.Parties.Where(p => p.Id == party.Id).Select(p => p.NationalId).SingleAsync()));
        Assert.Equal(1, await host.Db(db => db.Invoices.CountAsync()));
    }
}
