/*
 * Serves the sales-campaign screens: it lists campaigns, shows one campaign, saves a campaign and
 * switches it on or off, all through one shared EF Core context. Listing and viewing both build a
 * money formatter from the general settings and a scope label. They then ask CampaignMath for the
 * state and condition text relative to clock.Today. Viewing also loads the chosen items, their
 * variants and the posted sale lines, and assembles per-item rows in memory. Saving checks the
 * incoming DTO first and stores item ids as a comma-joined string, which the readers split apart
 * again.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.App.Inventory;
using Soldalin.Domain;

namespace Soldalin.App.Sales;

public sealed class CampaignHandlers(AppDbContext db, IClock clock, SettingsStore settings) :
    IHandler<ListCampaigns, IReadOnlyList<CampaignRow>>,
    IHandler<GetCampaign, CampaignView>,
    IHandler<SaveCampaign, Guid>,
    IHandler<SetCampaignActive, Done>
{
    /// <summary>
    /// Reads the display unit once per request and captures it in the returned lambda. Every amount
    /// rendered during that call therefore uses the same unit and the matching suffix.
    /// </summary>
    private async Task<Func<long, string>> MoneyRenderer(CancellationToken ct)
    {
        var general = await settings.Get<GeneralSettings>(ct);
        var unit = general.DisplayUnit;
        return rial => Money.Format(rial, unit) + " " + (unit == CurrencyUnit.Rial ? "ریال" : "تومان");
    }

    /// <summary>
    /// A Category scope costs one extra query per campaign, and a missing category shows a dash.
    /// Any scope other than All or Category is counted from ItemIds; since empty entries are
    /// dropped, "a,b," counts as 2.
    /// </summary>
    private async Task<string> Scope(SaleCampaign campaign, CancellationToken ct)
    {
        switch (campaign.Scope)
        {
            case CampaignScope.All:
                return "همهٔ کالاها";
            case CampaignScope.Category:
                var categoryName = await db.ItemCategories.AsNoTracking().Where(x => x.Id == campaign.CategoryId)
                    .Select(x => x.Name).FirstOrDefaultAsync(ct);
                return "دستهٔ " + (categoryName ?? "—");
            default:
                return PersianText.Number(campaign.ItemIds.Split(',', StringSplitOptions.RemoveEmptyEntries).Length) + " قلم";
        }
    }

    /// <summary>
    /// Rows are built one at a time, awaiting Scope for each, so every category campaign adds its
    /// own query.
    /// </summary>
    public async Task<IReadOnlyList<CampaignRow>> Handle(ListCampaigns r, CancellationToken ct)
    {
        var money = await MoneyRenderer(ct);
        var rows = new List<CampaignRow>();
        // ترتیب از دل بانک می‌آید (تاریخ نزولی) و تا به دل حافظه است جابه‌جا می‌شود.
        foreach (var campaign in await db.SaleCampaigns.AsNoTracking()
                     .OrderByDescending(x => x.From).ToListAsync(ct))
            rows.Add(new(campaign.Id, campaign.Name, campaign.From, campaign.To, campaign.Percent,
                CampaignMath.State(campaign, clock.Today), await Scope(campaign, ct),
                CampaignMath.Condition(campaign.MinTotal, campaign.SecondItem, money)));
        // Active comes first, then Scheduled, then Off, then any other state. Within a group, the
        // later From comes first, so an active campaign from last month precedes a scheduled one
        // starting tomorrow.
        return rows.OrderBy(x => x.State switch
                   {
                       CampaignState.Active => 0, CampaignState.Scheduled => 1,
                       CampaignState.Off => 2, _ => 3
                   })
                   .ThenByDescending(x => x.From).ToList();
    }

    public async Task<CampaignView> Handle(GetCampaign r, CancellationToken ct)
    {
        var money = await MoneyRenderer(ct);
        var campaign = await db.SaleCampaigns.AsNoTracking().FirstOrDefaultAsync(x => x.Id == r.Id, ct)
                       ?? throw new NotFoundException("تبلیغ پیدا نشد.");
        // Guid.Parse throws on a malformed entry; SaveCampaign writes only Guids joined by commas.
        var itemIds = campaign.ItemIds.Split(',', StringSplitOptions.RemoveEmptyEntries)
            .Select(Guid.Parse).ToList();
        // An id with no matching item simply produces no row.
        var items = await db.Items.AsNoTracking().Where(i => itemIds.Contains(i.Id)).ToListAsync(ct);
        // Pulls only the parent id and the two variant values, which is all ScopeLabel needs.
        var variants = await db.Items.AsNoTracking()
            .Where(x => x.ParentId != null && itemIds.Contains(x.ParentId.Value))
            .Select(x => new { x.ParentId, x.Variant1, x.Variant2 }).ToListAsync(ct);
        // Lines of posted sales match either directly or through their parent item, so variant
        // sales count towards the campaign item.
        var sales = await db.InvoiceLines.AsNoTracking()
            .Join(db.Invoices.AsNoTracking().Where(v => v.Kind == InvoiceKind.Sale && v.Status == InvoiceStatus.Posted),
                l => l.InvoiceId, v => v.Id, (l, v) => l)
            .Join(db.Items.AsNoTracking(), l => l.ItemId, i => i.Id, (l, i) => new { l, i.ParentId, i.Name })
            .Where(x => itemIds.Contains(x.l.ItemId) || (x.ParentId != null && itemIds.Contains(x.ParentId.Value)))
            .Select(x => new { x.l.ItemId, x.ParentId, ItemName = x.Name, SalePrice = x.l.UnitPrice, x.l.Quantity })
            .ToListAsync(ct);

        // Returns an empty label for an item without variants. First-axis values follow their
        // order in the item's axis definition, with unknown values last. Empty second-axis values
        // are skipped.
        string ScopeLabel(Item item)
        {
            var own = variants.Where(v => v.ParentId == item.Id).ToList();
            if (own.Count == 0)
                return "";
            var axes = VariantAxes.Read(item.VariantAxes);
            var axis1 = axes.ElementAtOrDefault(0).Item2 ?? [];
            var first = own.Select(v => v.Variant1)
                .Distinct().OrderBy(v => axis1.IndexOf(v) is var i && i >= 0 ? i : int.MaxValue).ToList();
            var second = own.Select(v => v.Variant2).Distinct().Where(v => v.Length > 0).ToList();

            // A named axis whose name lacks the product word, with more than one value, yields the
            // count plus the axis name, e.g. three values give the count three and that name.
            // Other multi-value cases show only the first and last value joined. Otherwise it
            // shows the single value or an empty string.
            string Join(int axis, List<string> values)
            {
                var axisName = axes.ElementAtOrDefault(axis).Item1;
                if (axisName is not null && !axisName.Contains("محصول") && values.Count > 1)
                    return PersianText.Number(values.Count) + " " + axisName;
                if (values.Count > 1)
                    return values[0] + "،" + values[^1];
                return values.FirstOrDefault() ?? "";
            }

            return Join(0, first) + (second.Count > 0 ? "، ترکیب با " + Join(1, second) : "");
        }

        CampaignItemRow Row(Item item)
        {
            // Sums quantities over sale lines of the item itself and of any of its variants.
            var sold = sales.Where(l => l.ItemId == item.Id || l.ParentId == item.Id)
                .Sum(l => l.Quantity);
            // Runs CampaignMath.Line for one unit with only this campaign applied and subtracts
            // the first element of the returned tuple from the list price.
            var offer = item.SalePrice - CampaignMath.Line(
                [new(campaign.Id, campaign.Name, campaign.Percent, 0, false)],
                1m, item.SalePrice, 0).Item1;
            return new(item.Id, item.Name, ScopeLabel(item), item.SalePrice, offer, sold);
        }
        // Fetched separately from the Scope label; a missing category gives an empty string here,
        // not a dash.
        var categoryName = campaign.CategoryId is { } categoryId
            ? await db.ItemCategories.AsNoTracking().Where(x => x.Id == categoryId).Select(x => x.Name).FirstOrDefaultAsync(ct) ?? ""
            : "";
        return new CampaignView(
            new CampaignDto(campaign.Id, campaign.Name, campaign.From, campaign.To, campaign.Percent, campaign.Scope,
                campaign.CategoryId, itemIds, campaign.MinTotal, campaign.SecondItem, campaign.IsActive),
            CampaignMath.State(campaign, clock.Today), await Scope(campaign, ct),
            CampaignMath.Condition(campaign.MinTotal, campaign.SecondItem, money), categoryName,
            [.. items.OrderBy(x => x.Name).Select(Row)]);
    }

    /// <summary>
    /// Every check runs before any row is loaded or added, so a rejected save leaves the context
    /// untouched. Percent must lie strictly between 0 and 100, so both 0 and 100 fail, while To
    /// equal to From is accepted.
    /// </summary>
    public async Task<Guid> Handle(SaveCampaign r, CancellationToken ct)
    {
        var campaign = r.Campaign;
        var name = PersianText.Normalize(campaign.Name).Trim();
        if (name.Length == 0)
            throw new DomainException("نام تبلیغ را بنویسید.", "تبلیغ");
        if (campaign.To < campaign.From)
            throw new DomainException("پایان دوره باید پس از آغازش باشد.", "تبلیغ");
        if (campaign.Percent <= 0 || campaign.Percent >= 100)
            throw new DomainException("درصد تخفیف باید بین صفر و صد باشد.", "تبلیغ");
        if (campaign.Scope == CampaignScope.Category && campaign.CategoryId is null)
            throw new DomainException("برای دستهٔ فعال، یک دسته برگزینید.", "تبلیغ");
        if (campaign.Scope == CampaignScope.Items && campaign.ItemIds.Count == 0)
            throw new DomainException("برای کالای فعال، دست‌کم یک کالا برگزینید.", "تبلیغ");
        if (campaign.MinTotal < 0)
            throw new DomainException("شرط کف فاکتور نمی‌تواند منفی باشد.", "تبلیغ");

        // A given id must exist or NotFound is thrown. Without an id, a new tracked entity is
        // added, and its Id is read after SaveChangesAsync.
        var row = campaign.Id is { } id
            ? await db.SaleCampaigns.FirstOrDefaultAsync(x => x.Id == id, ct)
              ?? throw new NotFoundException("تبلیغ پیدا نشد.")
            : db.SaleCampaigns.Add(new()).Entity;

        row.Name = name;
        row.From = campaign.From;
        row.To = campaign.To;
        row.Percent = campaign.Percent;
        row.Scope = campaign.Scope;
        row.IsActive = campaign.IsActive;
        row.MinTotal = campaign.MinTotal;
        row.SecondItem = campaign.SecondItem;
        // Clears the field belonging to the other scope so a scope change leaves no stale category
        // or item list behind. Duplicate item ids are collapsed before joining.
        row.CategoryId = campaign.Scope == CampaignScope.Category ? campaign.CategoryId : null;
        row.ItemIds = campaign.Scope == CampaignScope.Items
            ? string.Join(',', campaign.ItemIds.Distinct())
            : "";
        await db.SaveChangesAsync(ct);
        return row.Id;
    }

    public async Task<Done> Handle(SetCampaignActive r, CancellationToken ct)
    {
        var campaign = await db.SaleCampaigns.FirstOrDefaultAsync(x => x.Id == r.Id, ct)
            ?? throw new NotFoundException("تبلیغ پیدا نشد.");
        // The check runs whatever r.Active is, so a campaign that has already ended can be neither
        // switched on nor switched off. A campaign ending today is still allowed.
        if (campaign.To < clock.Today)
            throw new DomainException("تبلیغِ گذشته فعال نمی‌شود؛ دوره را به بازهٔ امروز برسانید سپس فعالش کنید.", "تبلیغ");
        campaign.IsActive = r.Active;
        await db.SaveChangesAsync(ct);
        return default;
    }
}
