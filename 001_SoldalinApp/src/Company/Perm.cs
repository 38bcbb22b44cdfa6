/*
 * Keeps one fixed table of the permissions a role can be granted, built once when the class is
 * first used and then only read. Each entry pairs a group and a display label with the key text
 * that grants it. Of the 62 entries, 32 write their key inline as dotted lowercase text, 28 take
 * it from a StringTable getter, and one each from Permissions.ChangePrice and
 * DocumentKind.BuildOrder. Adding a permission means adding its key here, alongside the attribute
 * or check that uses the same key.
 */
using Schema;
using Soldalin.App.Inventory;
using Soldalin.App.Verticals;

namespace Soldalin.App.Company;

/// <summary>
/// The permissions a role can be granted, as (group, key, label). The keys are the ones the
/// requests' <see cref="PermissionAttribute"/> name and the ones the entity catalogue, the reports,
/// the approvals and the seeded roles check or hold, by the same getter or constant, compared as
/// given by SessionInfo.Can.
/// </summary>
public static class Perm
{
    /// <summary>
    /// The static initializer runs once and fills the table in the order written, so the entries
    /// come out in that order, grouped only by where they sit in the list. The StringTable getters
    /// and the two outside constants are also read at that moment. An exception from any of them
    /// surfaces as a TypeInitializationException on the first use of Perm. Nothing here rejects a
    /// repeated key, so a duplicate would simply show up as two entries. Callers reach the elements
    /// as named tuples (group, key, label) and get only read access through IReadOnlyList.
    /// </summary>
    public static readonly IReadOnlyList<(string group, string key, string label)> Catalog =
    [
        ("[Perm.Catalog.invoices.read.group]", "invoices.read", "[Perm.Catalog.invoices.read.label]"),
        ("[Perm.Catalog.invoices.write.group]", "invoices.write", "[Perm.Catalog.invoices.write.label]"),
        ("[Perm.Catalog.invoices.post.group]", "invoices.post", "[Perm.Catalog.invoices.post.label]"),
        ("[Perm.Catalog.orders.approve-prepay.group]", "orders.approve-prepay", "[Perm.Catalog.orders.approve-prepay.label]"),
        ("[Perm.Catalog.pos.use.group]", "pos.use", "[Perm.Catalog.pos.use.label]"),
        ("[Perm.Catalog.items.read.group]", "items.read", "[Perm.Catalog.items.read.label]"),
        ("[Perm.Catalog.items.write.group]", "items.write", "[Perm.Catalog.items.write.label]"),
        ("[Perm.Catalog.inventory.read.group]", "inventory.read", "[Perm.Catalog.inventory.read.label]"),
        ("[Perm.Catalog.inventory.write.group]", "inventory.write", "[Perm.Catalog.inventory.write.label]"),
        ("[Perm.Catalog.parties.write.group]", "parties.write", "[Perm.Catalog.parties.write.label]"),
        ("[Perm.Catalog.treasury.read.group]", "treasury.read", "[Perm.Catalog.treasury.read.label]"),
        ("[Perm.Catalog.treasury.write.group]", "treasury.write", "[Perm.Catalog.treasury.write.label]"),
        ("[Perm.Catalog.cheques.read.group]", "cheques.read", "[Perm.Catalog.cheques.read.label]"),
        ("[Perm.Catalog.cheques.write.group]", "cheques.write", "[Perm.Catalog.cheques.write.label]"),
        ("[Perm.Catalog.installments.read.group]", "installments.read", "[Perm.Catalog.installments.read.label]"),
        ("[Perm.Catalog.installments.write.group]", "installments.write", "[Perm.Catalog.installments.write.label]"),
        ("[Perm.Catalog.vouchers.read.group]", "vouchers.read", "[Perm.Catalog.vouchers.read.label]"),
        ("[Perm.Catalog.vouchers.write.group]", "vouchers.write", "[Perm.Catalog.vouchers.write.label]"),
        ("[Perm.Catalog.vouchers.permanent.group]", "vouchers.permanent", "[Perm.Catalog.vouchers.permanent.label]"),
        ("[Perm.Catalog.fiscal.manage.group]", "fiscal.manage", "[Perm.Catalog.fiscal.manage.label]"),
        ("[Perm.Catalog.assets.manage.group]", "assets.manage", "[Perm.Catalog.assets.manage.label]"),
        ("[Perm.Catalog.payroll.manage.group]", "payroll.manage", "[Perm.Catalog.payroll.manage.label]"),
        ("[Perm.Catalog.tax.manage.group]", "tax.manage", "[Perm.Catalog.tax.manage.label]"),
        ("[Perm.Catalog.reports.sales.group]", "reports.sales", "[Perm.Catalog.reports.sales.label]"),
        ("[Perm.Catalog.service.read.group]", "service.read", "[Perm.Catalog.service.read.label]"),
        ("[Perm.Catalog.service.write.group]", "service.write", "[Perm.Catalog.service.write.label]"),
        ("[Perm.Catalog.service.device-secrets.group]", "service.device-secrets", "[Perm.Catalog.service.device-secrets.label]"),
        ("[Perm.Catalog.users.manage.group]", "users.manage", "[Perm.Catalog.users.manage.label]"),
        ("[Perm.Catalog.settings.manage.group]", "settings.manage", "[Perm.Catalog.settings.manage.label]"),
        ("[Perm.Catalog.backup.manage.group]", "backup.manage", "[Perm.Catalog.backup.manage.label]"),
        ("[Perm.Catalog.sync.manage.group]", "sync.manage", "[Perm.Catalog.sync.manage.label]"),
        ("[Perm.Catalog.data.import.group]", "data.import", "[Perm.Catalog.data.import.label]"),
        ("[Perm.Catalog.GetString274.group]", StringTable.GetString274(), "[Perm.Catalog.GetString274.label]"),
        ("[Perm.Catalog.GetString276.group]", StringTable.GetString276(), "[Perm.Catalog.GetString276.label]"),
        ("[Perm.Catalog.GetString279.group]", StringTable.GetString279(), "[Perm.Catalog.GetString279.label]"),
        ("[Perm.Catalog.GetString280.group]", StringTable.GetString280(), "[Perm.Catalog.GetString280.label]"),
        ("[Perm.Catalog.GetString284.group]", StringTable.GetString284(), "[Perm.Catalog.GetString284.label]"),
        ("[Perm.Catalog.GetString285.group]", StringTable.GetString285(), "[Perm.Catalog.GetString285.label]"),
        ("[Perm.Catalog.GetString287.group]", StringTable.GetString287(), "[Perm.Catalog.GetString287.label]"),
        ("[Perm.Catalog.GetString290.group]", StringTable.GetString290(), "[Perm.Catalog.GetString290.label]"),
        ("[Perm.Catalog.GetString293.group]", StringTable.GetString293(), "[Perm.Catalog.GetString293.label]"),
        ("[Perm.Catalog.GetString294.group]", StringTable.GetString294(), "[Perm.Catalog.GetString294.label]"),
        ("[Perm.Catalog.GetString297.group]", StringTable.GetString297(), "[Perm.Catalog.GetString297.label]"),
        ("[Perm.Catalog.GetString298.group]", StringTable.GetString298(), "[Perm.Catalog.GetString298.label]"),
        ("[Perm.Catalog.GetString301.group]", StringTable.GetString301(), "[Perm.Catalog.GetString301.label]"),
        ("[Perm.Catalog.GetString302.group]", StringTable.GetString302(), "[Perm.Catalog.GetString302.label]"),
        ("[Perm.Catalog.GetString305.group]", StringTable.GetString305(), "[Perm.Catalog.GetString305.label]"),
        ("[Perm.Catalog.GetString306.group]", StringTable.GetString306(), "[Perm.Catalog.GetString306.label]"),
        ("[Perm.Catalog.GetString309.group]", StringTable.GetString309(), "[Perm.Catalog.GetString309.label]"),
        ("[Perm.Catalog.GetString315.group]", StringTable.GetString315(), "[Perm.Catalog.GetString315.label]"),
        ("[Perm.Catalog.GetString320.group]", StringTable.GetString320(), "[Perm.Catalog.GetString320.label]"),
        ("[Perm.Catalog.GetString322.group]", StringTable.GetString322(), "[Perm.Catalog.GetString322.label]"),
        ("[Perm.Catalog.GetString324.group]", StringTable.GetString324(), "[Perm.Catalog.GetString324.label]"),
        ("[Perm.Catalog.GetString327.group]", StringTable.GetString327(), "[Perm.Catalog.GetString327.label]"),
        ("[Perm.Catalog.GetString328.group]", StringTable.GetString328(), "[Perm.Catalog.GetString328.label]"),
        ("[Perm.Catalog.GetString333.group]", StringTable.GetString333(), "[Perm.Catalog.GetString333.label]"),
        ("[Perm.Catalog.GetString339.group]", StringTable.GetString339(), "[Perm.Catalog.GetString339.label]"),
        ("[Perm.Catalog.GetString341.group]", StringTable.GetString341(), "[Perm.Catalog.GetString341.label]"),
        ("[Perm.Catalog.GetString348.group]", StringTable.GetString348(), "[Perm.Catalog.GetString348.label]"),
        ("[Perm.Catalog.GetString354.group]", StringTable.GetString354(), "[Perm.Catalog.GetString354.label]"),
        ("[Perm.Catalog.Permissions.ChangePrice.group]", Permissions.ChangePrice, "[Perm.Catalog.Permissions.ChangePrice.label]"),
        ("[Perm.Catalog.DocumentKind.BuildOrder.group]", DocumentKind.BuildOrder, "[Perm.Catalog.DocumentKind.BuildOrder.label]"),
    ];
}
