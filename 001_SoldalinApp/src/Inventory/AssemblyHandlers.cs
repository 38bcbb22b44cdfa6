/*
 * Manages parts lists (bills of materials) and turns them into assembly jobs. Saving a list
 * validates and replaces its lines. Reading a list attaches part names, units and on-hand stock,
 * and listing all lists reuses that read for each one. Assembling reads the list for one
 * warehouse, issues each part and its serials, then receives one unit of the product at parts cost
 * plus labor. It also posts a labor voucher and saves everything staged on the context in one
 * final call.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Inventory;

/// <summary>دستورکارهای مونتاژ و فهرست‌های قطعات.
/// مونتاژ مصرف قطعات را در سطرها نمی‌خواهد؛ اجزا از فهرست خوانده و مصرف می‌شوند.</summary>
public sealed class AssemblyHandlers(
    AppDbContext db,
    StockService stock,
    SerialLedger serials,
    VoucherWriter vouchers,
    Numbering numbering,
    IClock clock)
    : IHandler<ListPartsLists, IReadOnlyList<PartsListRow>>,
        IHandler<GetPartsList, PartsListView>,
        IHandler<SavePartsList, Guid>,
        IHandler<Assemble, Guid>
{
    /// <summary>فهرست‌های قطعات با نام کالای محصول.</summary>
    public async Task<IReadOnlyList<PartsListRow>> Handle(
        ListPartsLists r, CancellationToken ct)
    {
        // A null Recipes filter returns every active list; true or false keeps only lists whose
        // AutoIssue matches it.
        var filter = db.PartsLists.AsNoTracking()
            .Where(x => x.IsActive && (r.Recipes == null || x.AutoIssue == r.Recipes));
        var lists = await filter.OrderBy(x => x.Name).ToListAsync(ct);
        var rows = new List<PartsListRow>();
        foreach (var list in lists)
        {
            // Each list is re-read through the single-list handler with no warehouse, so counts,
            // cost and buildability reflect stock summed across all warehouses; this costs several
            // queries per list.
            var view = await Handle(
                new GetPartsList(list.Id, null), ct);
            rows.Add(new PartsListRow(
                list.Id, list.Name, list.ItemId, view.ItemName,
                view.Lines.Count, view.Cost, view.CanMake));
        }
        return rows;
    }

    /// <summary>یک فهرست با کالای محصول و سطر‌هایش و امکان تولید.</summary>
    public async Task<PartsListView> Handle(
        GetPartsList r, CancellationToken ct)
    {
        var list = await db.PartsLists.AsNoTracking()
            .FirstOrDefaultAsync(x => x.Id == r.Id, ct)
            ?? throw new NotFoundException(StringTable.GetString2624());
        // FirstAsync throws if the product item no longer exists, unlike the list lookup above,
        // which raises NotFoundException.
        var product = await db.Items.AsNoTracking()
            .FirstAsync(x => x.Id == list.ItemId, ct);
        // The inner join drops any line whose item row is missing, and ordering by Row keeps the
        // saved line order.
        var lines = await db.PartsListLines.AsNoTracking()
            .Where(x => x.ListId == list.Id)
            .Join(db.Items.AsNoTracking(),
                l => l.ItemId, i => i.Id, (l, i) => new { l, i })
            .OrderBy(x => x.l.Row)
            .Select(x => new
            {
                x.l.ItemId, x.i.Name, x.l.Role,
                x.l.Quantity, x.i.LastPurchasePrice,
                x.i.TrackSerial, x.l.Waste, x.i.UnitId,
            })
            .ToListAsync(ct);
        var ids = lines.Select(x => x.ItemId).ToList();
        // With a null WarehouseId every warehouse's balance is included, and the grouping below
        // sums them per item.
        var balances = await db.StockBalances.AsNoTracking()
            .Where(x => ids.Contains(x.ItemId) &&
                (r.WarehouseId == null || x.WarehouseId == r.WarehouseId))
            .ToListAsync(ct);
        var onHand = balances
            .GroupBy(x => x.ItemId)
            .ToDictionary(x => x.Key, x => x.Sum(b => b.Quantity));
        // A line with no unit, or with a unit id absent from this dictionary, gets the same
        // fallback text.
        var units = await db.Units.AsNoTracking()
            .ToDictionaryAsync(x => x.Id, x => x.Name, ct);
        return new PartsListView(
            list.Id, list.Name, list.ItemId, product.Name,
            product.TrackSerial, list.Labor, list.Notes,
            [.. lines.Select(x => new PartsLineView(
                x.ItemId, x.Name, x.Role,
                x.Quantity, onHand.GetValueOrDefault(x.ItemId),
                x.LastPurchasePrice, x.TrackSerial, x.Waste,
                x.UnitId is { } unitId
                    ? units.GetValueOrDefault(unitId, StringTable.GetString361())
                    : StringTable.GetString361()))],
            list.AutoIssue, product.SalePrice);
    }

    /// <summary>ثبت یا ویرایش فهرست قطعات — سطرها کامل جایگزین می‌شوند.</summary>
    public async Task<Guid> Handle(SavePartsList r, CancellationToken ct)
    {
        // The checks run before any database work: a non-blank name, at least one line, the
        // product not listed as its own part, positive quantities and waste in [0, 100).
        if (string.IsNullOrWhiteSpace(r.Name))
            throw new DomainException(StringTable.GetString3777(), StringTable.GetString485());
        if (r.Lines.Count == 0)
            throw new DomainException(StringTable.GetString3778(), StringTable.GetString485());
        if (r.Lines.Any(x => x.ItemId == r.ItemId))
            throw new DomainException(StringTable.GetString3779(), StringTable.GetString485());
        if (r.Lines.Any(x => x.Quantity <= 0))
            throw new DomainException(StringTable.GetString3780(), StringTable.GetString485());
        if (r.Lines.Any(x => x.Waste < 0 || x.Waste >= 100))
            throw new DomainException(StringTable.GetString3781(), StringTable.GetString485());
        if (r.AutoIssue)
        {
            // Only one active auto-issue list may exist per product; x.Id != r.Id excludes the
            // list being edited. When r.Id is null, every matching list counts.
            var otherRecipe = await db.PartsLists.AnyAsync(x =>
                x.IsActive && x.AutoIssue && x.ItemId == r.ItemId &&
                x.Id != r.Id, ct);
            if (otherRecipe)
                throw new DomainException(StringTable.GetString3782(), StringTable.GetString485());
        }
        PartsList list;
        if (r.Id is { } id)
        {
            list = await db.PartsLists.FirstOrDefaultAsync(
                x => x.Id == id, ct)
                ?? throw new NotFoundException(StringTable.GetString2624());
            // Editing removes all existing lines, and the loop below re-adds the submitted ones,
            // so lines missing from the request are deleted.
            var old = await db.PartsListLines.Where(x => x.ListId == list.Id)
                .ToListAsync(ct);
            db.PartsListLines.RemoveRange(old);
        }
        else
        {
            list = new PartsList();
            db.PartsLists.Add(list);
        }
        list.ItemId = r.ItemId;
        list.Name = PersianText.Normalize(r.Name);
        // Negative labor is stored as zero; for example, -500 becomes 0, while 300 stays 300.
        list.Labor = Math.Max(0, r.Labor);
        list.Notes = PersianText.Normalize(r.Notes);
        list.AutoIssue = r.AutoIssue;
        // Rows are renumbered from 1 in request order, and the read handler sorts by this value.
        var row = 0;
        foreach (var line in r.Lines)
            db.PartsListLines.Add(new PartsListLine
            {
                ListId = list.Id,
                Row = ++row,
                ItemId = line.ItemId,
                Quantity = line.Quantity,
                Role = PersianText.Normalize(line.Role),
                Waste = line.Waste,
            });
        // The list header, the removal of old lines and the new lines are persisted together in
        // this one call.
        await db.SaveChangesAsync(ct);
        return list.Id;
    }

    /// <summary>دستورکار مونتاژ — اجزا به ارزش اجزا، محصول به ارزش اجزا + دستمزد.</summary>
    public async Task<Guid> Handle(Assemble r, CancellationToken ct)
    {
        // The list is re-read for the chosen warehouse, so on-hand figures and CanMake apply to
        // that warehouse only.
        var view = await Handle(
            new GetPartsList(r.ListId, r.WarehouseId), ct);
        if (view.CanMake < 1)
            throw new DomainException(StringTable.GetString3769() + string.Join(StringTable.GetString3098(), view.Lines
                    .Where(x => x.OnHand < x.Quantity)
                    .Select(x => x.ItemName)), StringTable.GetString485());
        if (r.Labor < 0)
            throw new DomainException(StringTable.GetString3770(), StringTable.GetString485());
        var job = new AssemblyJob
        {
            Number = await numbering.Next(StringTable.GetString3771(), null, ct),
            Date = clock.Today,
            ListId = view.Id,
            ItemId = view.ItemId,
            WarehouseId = r.WarehouseId,
            Labor = r.Labor,
        };
        db.Assemblies.Add(job);
        var product = await db.Items.AsNoTracking()
            .FirstAsync(x => x.Id == view.ItemId, ct);
        // For a serial-tracked product, a blank Serial is replaced by the product code, or
        // fallback text if there is no code, joined with the job number. For example, code P1 and
        // job 57 give P1, then the separator, then 57. r.Serial must be non-null for Trim.
        job.Serial = view.TrackSerial
            ? SerialLedger.Normalize(r.Serial.Trim().Length > 0
            ? r.Serial : (product.Code.Length > 0
                ? product.Code : StringTable.GetString3772()) + StringTable.GetString385() + job.Number)
            : StringTable.GetString361();
        long partsCost = 0;
        foreach (var line in view.Lines)
        {
            // A part entry with no match yields an empty serial list, so any serial-tracked line
            // then fails the count check; entries for items not on the list are ignored.
            var part = r.Parts.FirstOrDefault(x => x.ItemId == line.ItemId);
            var serialList = SerialLedger.Parse(part?.Serials ?? StringTable.GetString361());
            // A serial-tracked part needs exactly as many serials as its quantity; a line with
            // quantity 2 and three serials is rejected.
            if (line.TrackSerial && serialList.Count != line.Quantity)
                throw new DomainException(StringTable.GetString486() + line.ItemName +
                    StringTable.GetString494() +
                    PersianText.Number(line.Quantity, 3) + StringTable.GetString3773() + PersianText.Number(serialList.Count) + StringTable.GetString3774(), StringTable.GetString485());
            var assemblyPart = new AssemblyPart
            {
                AssemblyId = job.Id,
                ItemId = line.ItemId,
                Role = line.Role,
                Quantity = line.Quantity,
                Serials = SerialLedger.Join(serialList),
            };
            db.AssemblyParts.Add(assemblyPart);
            // Each serial is moved out before the quantity issue, and both are tied to the job and
            // to this part row.
            foreach (var serial in serialList)
                await serials.Out(line.ItemId, line.ItemName, serial,
                    r.WarehouseId, job.Date, StockMovementKind.Production,
                    job.Id, assemblyPart.Id, ct);
            // Issue returns the cost of the issued quantity, which becomes the part's cost and
            // adds to the running parts total.
            assemblyPart.Cost = await stock.Issue(line.ItemId, r.WarehouseId,
                line.Quantity, job.Date, StockMovementKind.Production,
                job.Id, assemblyPart.Id, StringTable.GetString3775() + job.Number, StringTable.GetString361(), ct);
            partsCost += assemblyPart.Cost;
        }
        job.PartsCost = partsCost;
        // Exactly one unit is received, valued at parts cost plus labor; for example, 800,000 in
        // parts and 200,000 in labor receive one unit at 1,000,000.
        await stock.Receive(view.ItemId, r.WarehouseId, 1,
            partsCost + r.Labor, job.Date,
            StockMovementKind.Production, job.Id, null,
            StringTable.GetString3775() + job.Number, StringTable.GetString361(), null, ct);
        // A serial is recorded only when the job got a non-empty one.
        if (job.Serial.Length > 0)
            await serials.In(view.ItemId, job.Serial, r.WarehouseId,
                job.Date, StockMovementKind.Production, job.Id, null, ct);
        if (r.Labor > 0)
        {
            // Labor is posted as a balanced two-line voucher, debiting one account and crediting
            // the other for the same amount. No voucher is written when labor is zero.
            var assetIn = await vouchers.Account(StringTable.GetString1409(), ct);
            var partner = await vouchers.Account(StringTable.GetString2944(), ct);
            var voucher = await vouchers.Write(job.Date,
                VoucherSource.Stock, job.Id, StringTable.GetString3776() + job.Number,
                [new VoucherLineInput(assetIn, r.Labor, 0,
                    null, null, null, StringTable.GetString3776() + view.Name),
                new VoucherLineInput(partner, 0, r.Labor, null, null, null,
                    StringTable.GetString3776() + view.Name)], ct);
            job.VoucherId = voucher.Id;
        }
        // The job, its parts and anything else staged on this context are saved together here.
        await db.SaveChangesAsync(ct);
        return job.Id;
    }
}
