namespace Soldalin.App.Company;

/// <summary>
/// The permissions a role can be granted, as (group, key, label). The keys are the ones the
/// requests' <see cref="PermissionAttribute"/> name, compared as given by SessionInfo.Can.
/// </summary>
public static class Perm
{
    public static readonly IReadOnlyList<(string group, string key, string label)> Catalog =
    [
        ("[Perm.Catalog.invoices.read.group]", "invoices.read", "[Perm.Catalog.invoices.read.label]"),
        ("[Perm.Catalog.invoices.write.group]", "invoices.write", "[Perm.Catalog.invoices.write.label]"),
        ("[Perm.Catalog.invoices.post.group]", "invoices.post", "[Perm.Catalog.invoices.post.label]"),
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
        ("[Perm.Catalog.users.manage.group]", "users.manage", "[Perm.Catalog.users.manage.label]"),
        ("[Perm.Catalog.settings.manage.group]", "settings.manage", "[Perm.Catalog.settings.manage.label]"),
        ("[Perm.Catalog.backup.manage.group]", "backup.manage", "[Perm.Catalog.backup.manage.label]"),
        ("[Perm.Catalog.sync.manage.group]", "sync.manage", "[Perm.Catalog.sync.manage.label]"),
        ("[Perm.Catalog.data.import.group]", "data.import", "[Perm.Catalog.data.import.label]"),
    ];
}
