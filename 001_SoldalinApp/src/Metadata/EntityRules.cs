/*
 * Applies save-time and delete-time rules to metadata entities using the AppDbContext. Validate
 * first enforces the licence warehouse cap, then branches on the entity type to normalise fields
 * in place, reject bad values with DomainException, and clear competing default flags on other
 * rows. EnsureDeletable runs a fixed sequence of existence queries and throws on the first
 * reference it finds. Neither method calls SaveChanges, so any changes made here are persisted
 * only by whatever save the caller performs.
 */
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Metadata;

/// <summary>
/// Cross-field / DB-aware validation and delete guards for metadata entities.
/// </summary>
public sealed class EntityRules(AppDbContext db, ILicenseGate license)
{
    /// <summary>Validates a runtime-served entity before it is saved.</summary>
    public async Task Validate(string key, Entity entity, bool isNew, CancellationToken ct)
    {
        // Licence cap on warehouse count; consignment warehouses are not counted.
        if (entity is Warehouse w && w.IsActive)
        {
            // A null MaxWarehouses means no cap, so the count query is skipped entirely.
            var max = license.MaxWarehouses;
            if (max.HasValue)
            {
                // The cap applies to new warehouses and to tracked ones whose stored IsConsignment
                // was false; a tracked warehouse that was originally consignment skips the check.
                var existing = isNew || WasNonConsignment(w);
                if (existing)
                {
                    // The warehouse being saved is excluded, so only other active non-consignment
                    // warehouses are counted; with max 3 and three such others, 3 >= 3 throws a
                    // LicenseException.
                    var count = await db.Warehouses.CountAsync(x => x.IsActive && !x.IsConsignment && x.Id != w.Id, ct);
                    if (count >= max.Value)
                        throw new LicenseException($"حداکثر {PersianText.Number(max.Value)} انبار برای این مجوز مجاز است؛ برای افزایش، لایسنس پریمیم خریداری کنید.");
                }
            }
        }

        switch (entity)
        {
            case Party p:
                // An empty mobile is allowed; otherwise a null from NormalizeMobile becomes a
                // DomainException and a non-null result replaces the stored value.
                if (p.Mobile.Length > 0)
                    p.Mobile = IranValidators.NormalizeMobile(p.Mobile)
                        ?? throw new DomainException("شماره موبایل نامعتبر است.");
                p.NationalId = PersianText.LatinDigits(p.NationalId).Trim();
                // The national id is checked only for natural persons and only when non-empty
                // after digit conversion and trimming.
                if (p.PartyType == PartyType.Natural && p.NationalId.Length > 0
                    && !IranValidators.IsValidNationalId(p.NationalId))
                    throw new DomainException("کد ملی نامعتبر است.");
                p.EconomicCode = PersianText.LatinDigits(p.EconomicCode).Trim();
                p.PostalCode = PersianText.LatinDigits(p.PostalCode).Trim();
                // Length is measured after LatinDigits and Trim, so ten Persian digits with
                // surrounding spaces pass, while nine digits throw.
                if (p.PostalCode.Length > 0 && p.PostalCode.Length != 10)
                    throw new DomainException("کد پستی باید ۱۰ رقم باشد.");
                if (p.ReferrerId == p.Id)
                    throw new DomainException("طرف حساب نمی‌تواند معرف خودش باشد.");
                break;
            case Item i:
                i.Barcode = PersianText.LatinDigits(i.Barcode).Trim();
                // Zero on either side means no bound: Min 500 with Max 300 throws, but Min 500
                // with Max 0 passes.
                if (i.MinSalePrice > 0 && i.MaxSalePrice > 0 && i.MinSalePrice > i.MaxSalePrice)
                    throw new DomainException("کمترین قیمت فروش نمی‌تواند از بیشترین بیشتر باشد.");
                // Services carry no stock — force the stock-tracking flags off.
                if (i.Kind == ItemKind.Service)
                {
                    i.TrackSerial = false;
                    i.TrackBatch = false;
                }
                break;
            case Account a:
                await EnsureConsistentTreeShape(a, ct);
                break;
            case CashAccount c:
                // The IBAN is normalised before validation, so input with Persian digits, spaces
                // or lowercase letters is checked in its Latin, compact, uppercase form.
                c.Iban = PersianText.LatinDigits(c.Iban).Replace(" ", "").ToUpperInvariant();
                if (c.Iban.Length > 0 && !IranValidators.IsValidIban(c.Iban))
                    throw new DomainException("شماره شبا حسابِ بانکی نامعتبر است.");
                if (c.IsDefault)
                {
                    // "Default" is scoped per cash/bank kind — one default
                    // wallet AND one default account can coexist, but not
                    // two defaults of the same kind.
                    var others = await db.CashAccounts
                        .Where(x => x.Id != c.Id && x.IsDefault && x.Kind == c.Kind)
                        .ToListAsync(ct);
                    // Other defaults are only changed on tracked entities here; nothing is saved
                    // by this method.
                    others.ForEach(x => x.IsDefault = false);
                }
                break;
            // Unlike cash accounts, the warehouse default is not scoped by kind, so only one
            // warehouse can stay default.
            case Warehouse wh when wh.IsDefault:
            {
                var others = await db.Warehouses.Where(x => x.Id != wh.Id && x.IsDefault).ToListAsync(ct);
                others.ForEach(x => x.IsDefault = false);
                break;
            }
            // Same single-default rule as warehouses, applied across all price lists.
            case PriceList pl when pl.IsDefault:
            {
                var others = await db.PriceLists.Where(x => x.Id != pl.Id && x.IsDefault).ToListAsync(ct);
                others.ForEach(x => x.IsDefault = false);
                break;
            }
            case CustomFieldDef f:
                // The key must start with a lowercase letter followed by at least one more
                // lowercase letter, digit or underscore: "ab" and "qty_2" pass, while "a", "2a"
                // and "Ab" throw.
                if (!Regex.IsMatch(f.Key, @"^[a-z][a-z0-9_]{1,}$"))
                    throw new DomainException("کلید فیلد فقط حروف کوچک لاتین، عدد و زیرخط و با حرف شروع می‌شود.");
                // Uniqueness is scoped per EntityKey, so the same field key can exist on different
                // forms; excluding f.Id lets an edit keep its own key.
                if (await db.CustomFieldDefs.AnyAsync(x => x.Id != f.Id && x.EntityKey == f.EntityKey && x.Key == f.Key, ct))
                    throw new DomainException("این کلید برای این فرم قبلاً تعریف شده است.");
                break;
        }
    }

    /// <summary>
    /// Reads the IsConsignment value as it was loaded, through the change tracker, rather than the
    /// value currently set on the entity.
    /// </summary>
    private bool WasNonConsignment(Warehouse w)
    {
        var e = db.Entry(w);
        // Added or detached entries have no loaded original to compare, so they are reported as
        // not previously non-consignment.
        if (e.State is EntityState.Added or EntityState.Detached)
            return false;
        return !(bool)e.Property(nameof(Warehouse.IsConsignment)).OriginalValue!;
    }

    private async Task EnsureConsistentTreeShape(Account a, CancellationToken ct)
    {
        if (a.ParentId is { } pid)
        {
            // The parent is read untracked, so loading it adds no second tracked Account instance
            // to the context.
            var parent = await db.Accounts.AsNoTracking().FirstOrDefaultAsync(x => x.Id == pid, ct)
                         ?? throw new DomainException("حساب پدر یافت نشد.");
            // The level is always derived from the parent rather than taken from input: a parent
            // one level below Group yields the level after that, and a parent already at
            // Subsidiary yields a deeper level that throws.
            a.Level = parent.Level + 1;
            if (a.Level > AccountLevel.Subsidiary)
                throw new DomainException("عمق درخت حساب فراتر از سطح حساب تفصیلی مجاز نیست.");
            // Children inherit the parent's Type, overwriting whatever was set on the account.
            a.Type = parent.Type;
        }
        else
        {
            // Accounts without a parent are forced to the root Group level.
            a.Level = AccountLevel.Group;
        }

        // Codes are unique across the whole account tree, not just among siblings.
        if (await db.Accounts.AnyAsync(x => x.Id != a.Id && x.Code == a.Code, ct))
            throw new DomainException("این کد حساب قبلاً استفاده شده است.");
    }

    /// <summary>Stops deleting rows that are referenced by domain data (restrict rules).</summary>
    public async Task EnsureDeletable(string key, Entity entity, CancellationToken ct)
    {
        // Checks run in this order and stop at the first match; system parties are rejected with
        // the invoice message without running the invoice query.
        if (entity is Party p && (p.IsSystem || await db.Invoices.AnyAsync(x => x.PartyId == p.Id, ct)))
            throw new DomainException("این طرف حساب در فاکتور استفاده شده و قابل حذف نیست.");
        if (entity is Party pp
            && await db.VoucherLines.AnyAsync(x => x.PartyId == pp.Id, ct))
            throw new DomainException("این طرف حساب در سند حسابداری استفاده شده و قابل حذف نیست.");
        if (entity is Party pc && await db.Cheques.AnyAsync(x => x.PartyId == pc.Id, ct))
            throw new DomainException("این طرف حساب در چک استفاده شده و قابل حذف نیست.");
        if (entity is Item i && await db.InvoiceLines.AnyAsync(x => x.ItemId == i.Id, ct))
            throw new DomainException("این کالا در فاکتور استفاده شده و قابل حذف نیست.");
        if (entity is Item ia && await db.StockMovements.AnyAsync(x => x.ItemId == ia.Id, ct))
            throw new DomainException("این کالا دارای گردش انبار است و قابل حذف نیست.");
        // System accounts are rejected before the voucher query runs, with the same message as an
        // account used in a voucher.
        if (entity is Account ac
            && (ac.IsSystem || await db.VoucherLines.AnyAsync(x => x.AccountId == ac.Id, ct)))
            throw new DomainException("این حساب در سند حسابداری استفاده شده و قابل حذف نیست.");
        // An account with child accounts is blocked even if no voucher line uses it.
        if (entity is Account ap && await db.Accounts.AnyAsync(x => x.ParentId == ap.Id, ct))
            throw new DomainException("این حساب دارای حساب فرعی است.");
        if (entity is CashAccount ca && await db.VoucherLines.AnyAsync(x => x.CashAccountId == ca.Id, ct))
            throw new DomainException("این حساب در سند حسابداری استفاده شده و قابل حذف نیست.");
        if (entity is Warehouse w && await db.StockMovements.AnyAsync(x => x.WarehouseId == w.Id, ct))
            throw new DomainException("این انبار دارای گردش کالاست و قابل حذف نیست.");
        // A unit is in use if any item references it as either its primary or its second unit.
        if (entity is Unit u && (await db.Items.AnyAsync(x => x.UnitId == u.Id || x.SecondUnitId == u.Id, ct)))
            throw new DomainException("این واحد در کالاها استفاده شده و قابل حذف نیست.");
        if (entity is ItemCategory ic && await db.Items.AnyAsync(x => x.CategoryId == ic.Id, ct))
            throw new DomainException("این گروه دارای کالاست و قابل حذف نیست.");
        // Categories are blocked both when they contain items and when they have subcategories,
        // checked in that order.
        if (entity is ItemCategory icp && await db.ItemCategories.AnyAsync(x => x.ParentId == icp.Id, ct))
            throw new DomainException("این گروه دارای زیرگروه است.");
        if (entity is PriceList pl && await db.Invoices.AnyAsync(x => x.PriceListId == pl.Id, ct))
            throw new DomainException("این لیست قیمت در فاکتور استفاده شده و قابل حذف نیست.");
        if (entity is CostCenter cc && await db.VoucherLines.AnyAsync(x => x.CostCenterId == cc.Id, ct))
            throw new DomainException("این مرکز هزینه در سند حسابداری استفاده شده و قابل حذف نیست.");
        if (entity is Employee emp && await db.PayrollLines.AnyAsync(x => x.EmployeeId == emp.Id, ct))
            throw new DomainException("این پرسنل در لیست حقوق استفاده شده و قابل حذف نیست.");
        if (entity is FixedAsset fa && await db.DepreciationEntries.AnyAsync(x => x.AssetId == fa.Id, ct))
            throw new DomainException("این دارایی دارای سند استهلاک است و قابل حذف نیست.");
    }
}
