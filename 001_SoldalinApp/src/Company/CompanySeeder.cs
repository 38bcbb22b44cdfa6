/*
 * Populates a newly created company database with its starting data from one NewCompany request.
 * The input is validated first. Then the method adds a standard chart of accounts, a fiscal year,
 * roles and an administrator user, and the industry template's units, categories and custom
 * fields. It also adds a default warehouse, cash box, price list and walk-in party, plus optional
 * sample items. Settings objects are saved through the SettingsStore, and the final
 * SaveChangesAsync commits the tracked entities, so a second run against a database that already
 * has accounts is refused.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>
/// آماده‌سازی شرکت تازه: حساب‌های استاندارد، سال مالی، نقش‌ها و مدیر با همهٔ
/// دسترسی‌ها، واحدها و دسته‌ها و فیلدهای سفارشی قالب صنف، کالاهای نمونه و تنظیمات پیش‌فرض.
/// </summary>
public sealed class CompanySeeder
{
    private readonly AppDbContext _db;
    private readonly SettingsStore _settings;

    public CompanySeeder(AppDbContext db, SettingsStore settings)
    {
        _db = db;
        _settings = settings;
    }

    public async Task Seed(NewCompany c, CancellationToken ct = default)
    {
        // Rows hidden by query filters are counted too, so any existing account, even one filtered
        // out of normal queries, marks the company as already seeded.
        if (await _db.Accounts.IgnoreQueryFilters().AnyAsync(ct))
            throw new DomainException("این شرکت قبلاً آماده‌سازی شده است.", StringTable.GetString485());
        if (c.AdminPassword.Length < 4)
            throw new DomainException("گذرواژهٔ مدیر باید حداقل ۴ نویسه باشد.", StringTable.GetString485());
        // Both bounds are inclusive: 0 and 100 pass, while -1 or 100.5 fail.
        if (c.VatPercent is < 0 or > 100)
            throw new DomainException("درصد مالیات باید بین ۰ تا ۱۰۰ باشد.", StringTable.GetString485());
        var eco = PersianText.LatinDigits(c.EconomicCode).Trim();
        // The code is optional. An empty value after digit conversion and trimming passes;
        // otherwise it must be all ASCII digits and exactly 11, 12 or 14 characters long, so a
        // 10-digit value is rejected.
        if (eco.Length > 0 && (!eco.All(char.IsAsciiDigit) || eco.Length is not (11 or 12 or 14)))
            throw new DomainException("شناسهٔ اقتصادی فقط عدد ۱۱ یا ۱۲ رقمی، و شناسهٔ ملی ۱۱ رقمی.", StringTable.GetString485());

        // ۱) حساب‌های استاندارد — والد با کد رشته‌ای.
        var byCode = new Dictionary<string, Guid>();
        // Parents are looked up in byCode, so each parent code must appear earlier in
        // StandardChart.Accounts or the indexer throws KeyNotFoundException. An empty Parent marks
        // a root account.
        foreach (var t in StandardChart.Accounts)
        {
            // Level follows code length: "1" becomes Group, "11" becomes General, and "1101" or
            // any longer code becomes Subsidiary. Only accounts that carry a system key are
            // flagged IsSystem.
            var account = new Account
            {
                Code = t.Code,
                Name = t.Name,
                Nature = t.Nature,
                Type = t.Type,
                SystemKey = t.Key,
                IsSystem = t.Key is not null,
                ParentId = t.Parent.Length == 0 ? null : byCode[t.Parent],
                Level = t.Code.Length switch { 1 => AccountLevel.Group, 2 => AccountLevel.General, _ => AccountLevel.Subsidiary },
            };
            // The Id is read before anything is saved, which lets child accounts later in the same
            // loop use it as their ParentId.
            byCode[t.Code] = account.Id;
            _db.Accounts.Add(account);
        }

        // ۲) سال مالی؛ عنوان بر پایهٔ سال شمسی آغاز.
        var start = Jalali.FirstDayOfYear(c.FiscalJalaliYear);
        _db.FiscalYears.Add(new FiscalYear
        {
            Title = "سال مالی " + PersianText.Digits(c.FiscalJalaliYear.ToString()),
            StartDate = start,
            EndDate = Jalali.LastDayOfYear(c.FiscalJalaliYear),
        });

        // ۳) مدیر با همهٔ دسترسی‌ها + نقش‌های پیش‌فرض.
        var adminRole = new Role { Name = "مدیر سیستم", IsAdministrator = true, IsSystem = true, Permissions = string.Join(',', Perm.Catalog.Select(p => p.Item2)) };
        // The administrator role gets every catalog permission. The second role gets the catalog
        // minus entries starting with "Accounting." or "Report." and one further excluded entry.
        // The other roles get fixed comma-joined lists.
        _db.Roles.AddRange(adminRole,
            new Role { Name = "فروشنده", Permissions = string.Join(',', Perm.Catalog.Select(p => p.Item2).Where(a => !a.StartsWith("Accounting.", StringComparison.Ordinal) && !a.StartsWith("Report.", StringComparison.Ordinal) && a != StringTable.GetString350())) },
            new Role { Name = "حسابدار", Permissions = string.Join(',', StringTable.GetString274(), StringTable.GetString276(), StringTable.GetString279(), StringTable.GetString284(), StringTable.GetString285(), StringTable.GetString287(), StringTable.GetString290(), StringTable.GetString305(), StringTable.GetString306(), StringTable.GetString322()) },
            new Role { Name = StringTable.GetString3025(), Permissions = string.Join(',', StringTable.GetString279(), StringTable.GetString274(), StringTable.GetString284(), StringTable.GetString290(), StringTable.GetString297()) },
            new Role { Name = StringTable.GetString3022(), Permissions = string.Join(',', StringTable.GetString279(), StringTable.GetString280(), StringTable.GetString293(), StringTable.GetString294(), StringTable.GetString324()) });
        // The username is converted to Latin digits, trimmed and lower-cased, and the user is tied
        // to the administrator role through its Id.
        _db.Users.Add(new AppUser
        {
            Username = PersianText.LatinDigits(c.AdminUsername).Trim().ToLowerInvariant(),
            DisplayName = c.AdminDisplayName,
            PasswordHash = PasswordHasher.Hash(c.AdminPassword),
            RoleId = adminRole.Id,
        });

        // ۴) قالب: واحدها، دسته‌ها، فیلدهای سفارشی و پیش‌فرض‌ها.
        var ind = Industries.Find(c.Industry);
        // Piece, Kg and Gram are always added, and Distinct stops a template unit that repeats one
        // of them from being added twice. Only Kg, Gram and the two named literal units allow
        // fractional quantities.
        foreach (var u in new[] { StandardUnits.Piece, StandardUnits.Kg, StandardUnits.Gram }.Concat(ind.Units).Distinct())
            _db.Units.Add(new Domain.Unit { Name = u, AllowsFraction = u is StandardUnits.Kg or StandardUnits.Gram or "متر" or "لیتر" });

        int o = 0;
        var cats = new Dictionary<string, Guid>();
        foreach (var cat in ind.Categories)
        {
            // Sort order follows template order from 0, and the name-to-Id map lets sample items
            // find their category.
            var category = new ItemCategory { Name = cat, SortOrder = o++ };
            cats[cat] = category.Id;
            _db.ItemCategories.Add(category);
        }

        // The counter restarts at 0, so custom field order does not depend on how many categories
        // were added.
        o = 0;
        foreach (var (entityKey, key, label, type, options) in ind.CustomFields)
            _db.CustomFieldDefs.Add(new CustomFieldDef { EntityKey = entityKey, Key = key, Label = label, FieldType = type, Options = options, ShowInList = true, SortOrder = o++ });

        _db.Warehouses.Add(new Warehouse { Code = "0", Name = "انبار مرکزی", IsDefault = true });
        _db.CashAccounts.Add(new CashAccount { Name = "صندوق", Kind = CashAccountKind.CashBox, IsDefault = true });
        _db.PriceLists.Add(new PriceList { Name = "قیمت فروش عمده", IsDefault = true });
        _db.Parties.Add(new Party { Code = Sales.SystemParties.WalkInCode, Name = Party.CashDesk, Roles = PartyRole.Customer, IsSystem = true });

        // ۵) کالاهای نمونه.
        if (c.Samples)
        {
            // Samples without their own unit fall back to the template's first unit, or to Piece
            // when the template lists none. Both were added to the context's local set above, so
            // the lookup finds them before any save.
            var unitId = _db.Units.Local.First(u => u.Name == (ind.Units.FirstOrDefault() ?? StandardUnits.Piece)).Id;
            int n = 0;
            // A null sample list is treated as empty, and item codes run "1", "2", "3" in sample
            // order. An unknown category name gives the default value from GetValueOrDefault, but
            // a sample unit name that matches no added unit makes First throw.
            foreach (var s in ind.Samples ?? System.Array.Empty<SampleItem>())
                _db.Items.Add(new Item
                {
                    Code = (++n).ToString(),
                    Name = s.Name,
                    Kind = s.Service ? ItemKind.Service : ItemKind.Goods,
                    CategoryId = cats.GetValueOrDefault(s.Category),
                    UnitId = s.Unit.Length > 0 ? _db.Units.Local.First(u => u.Name == s.Unit).Id : unitId,
                    SalePrice = s.Price,
                    VatPercent = c.VatPercent,
                    ScaleCode = s.ScaleCode,
                    PosButton = s.Quick,
                });
        }

        // ۶) تنظیمات پیش‌فرض.
        await _settings.Save(new CompanyProfile
        {
            Name = PersianText.Normalize(c.Name),
            LegalName = PersianText.Normalize(c.Name),
            Industry = ind.Key,
            EconomicCode = eco,
        }, ct);
        // Expired-batch blocking is switched on only for the pharmacy industry, and the VAT
        // entered for the company also becomes the default VAT percent.
        await _settings.Save(new GeneralSettings
        {
            DisplayUnit = c.DisplayUnit,
            DefaultVatPercent = c.VatPercent,
            BlockExpiredBatches = ind.Key == Industries.Pharmacy,
        }, ct);
        // The remaining settings are stored with their default values.
        await _settings.Save(new InstallmentSettings(), ct);
        await _settings.Save(new SmsSettings(), ct);
        await _settings.Save(new BackupSettings(), ct);
        await _settings.Save(new TaxSystemSettings(), ct);
        await _settings.Save(new CloudSettings(), ct);

        // Commits every tracked entity added above in one call. Because validation runs first,
        // rejected input never adds anything to the context.
        await _db.SaveChangesAsync(ct);
    }
}
