/*
 * Records goods handed to or received from a party on consignment, then settles them by invoicing
 * or returning them. Saving validates the lines, items and serials, and for outgoing consignments
 * moves the stock into a single consignment warehouse through a transfer run by the inner
 * dispatcher. Invoicing and returning load a context for each consignment line and check it with
 * Validate. SerialsFor picks the serials, then one invoice or transfer is issued per warehouse
 * group, the line's Invoiced or Returned counter is raised and a settlement row is added. The
 * listing and partner views treat Quantity minus Invoiced minus Returned as what is still open.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.App.Inventory;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed partial class ConsignmentHandlers(AppDbContext db, Numbering numbering, IDispatcherInner inner, FiscalGuard fiscal)
    : IHandler<SaveConsignment, Guid>,
      IHandler<ListConsignmentPartners, IReadOnlyList<ConsignmentPartner>>,
      IHandler<GetConsignmentPartner, ConsignmentPartnerView>,
      IHandler<InvoiceConsignment, IReadOnlyList<Guid>>,
      IHandler<ReturnConsignment, int>
{
    /// <summary>
    /// Name given to the consignment warehouse when WarehouseId has to create it.
    /// </summary>
    public const string WarehouseName = "امانی نزد همکاران";

    /// <summary>One warehouse flagged <see cref="Warehouse.IsConsignment"/>, created on demand.</summary>
    async Task<Guid> WarehouseId(CancellationToken ct)
    {
        // Projecting to Guid? makes a missing warehouse come back as null instead of Guid.Empty,
        // which is what the pattern below tests for.
        var id = await db.Warehouses.AsNoTracking().Where(w => w.IsConsignment)
            .Select(w => (Guid?)w.Id).FirstOrDefaultAsync(ct);
        if (id is { } found)
            return found;

        // Saved at once so the new Id can be used as a transfer or grouping target by the caller;
        // this SaveChangesAsync also persists anything else already pending in the context.
        var warehouse = new Warehouse { Code = "CON", Name = WarehouseName, IsConsignment = true, IsActive = true };
        db.Warehouses.Add(warehouse);
        await db.SaveChangesAsync(ct);
        return warehouse.Id;
    }

    public async Task<Guid> Handle(SaveConsignment r, CancellationToken ct)
    {
        // An empty request or any zero or negative quantity is rejected. A price of zero passes
        // the next check; only negative prices fail.
        if (r.Lines.Count == 0 || r.Lines.Any(l => l.Quantity <= decimal.Zero))
            throw new DomainException(StringTable.GetString3283(), StringTable.GetString485());
        if (r.Lines.Any(l => l.UnitPrice < 0))
            throw new DomainException(StringTable.GetString3284(), StringTable.GetString485());

        // The date must fall in an open fiscal period before anything is looked up or written.
        await fiscal.EnsureOpen(r.Date, ct);

        if (!await db.Parties.AnyAsync(p => p.Id == r.PartyId, ct))
            throw new DomainException(StringTable.GetString3285(), StringTable.GetString485());

        var warehouse = await db.Warehouses.AsNoTracking().FirstOrDefaultAsync(w => w.Id == r.WarehouseId, ct)
            ?? throw new DomainException(StringTable.GetString3286(), StringTable.GetString485());
        // The source cannot be the consignment warehouse itself, since an outgoing consignment
        // transfers from the source into that warehouse.
        if (warehouse.IsConsignment)
            throw new DomainException(StringTable.GetString3287(), StringTable.GetString485());

        // Item ids are de-duplicated, so two lines for the same item count once. A size mismatch
        // therefore means some id is unknown, not that an item repeats.
        var itemIds = r.Lines.Select(l => l.ItemId).Distinct().ToList();
        var items = await db.Items.AsNoTracking().Where(i => itemIds.Contains(i.Id)).ToDictionaryAsync(i => i.Id, ct);
        if (items.Count != itemIds.Count)
            throw new DomainException(StringTable.GetString3288(), StringTable.GetString485());

        // Only items of kind Goods can be consigned; the first item of any other kind is named in
        // the error.
        var notStock = items.Values.FirstOrDefault(i => i.Kind != ItemKind.Goods);
        if (notStock is not null)
            throw new DomainException(StringTable.GetString497() + notStock.Name + StringTable.GetString3289(), StringTable.GetString485());

        // Serials are built per line in request order: untracked items get none, and incoming
        // lines with blank serials get none. Every other tracked line, including every outgoing
        // one, is handed to SerialLedger.ForLine with the item name and quantity.
        var lineSerials = r.Lines.Select(l =>
        {
            var item = items[l.ItemId];
            if (!item.TrackSerial)
                return new List<string>();
            if (r.Direction != ConsignmentDirection.Out && l.Serials.Trim().Length == 0)
                return new List<string>();
            return SerialLedger.ForLine(item.Name, l.Serials, l.Quantity);
        }).ToList();
        // The repeat check runs over all lines together, so a serial entered on two different rows
        // is caught as well.
        SerialLedger.NoRepeats(lineSerials.SelectMany(s => s));

        var consignment = new Consignment
        {
            Number = await numbering.Next(StringTable.GetString3290(), null, ct),
            Date = r.Date,
            Direction = r.Direction,
            PartyId = r.PartyId,
            WarehouseId = r.WarehouseId,
            Notes = PersianText.Normalize(r.Notes ?? StringTable.GetString361()),
        };

        if (r.Direction == ConsignmentDirection.Out)
        {
            // For an outgoing consignment, stock moves from the chosen warehouse into the
            // consignment warehouse. lineSerials has the same order as r.Lines, so index i pairs
            // each transfer line with its serials.
            var transfer = new SaveTransfer(r.Date, r.WarehouseId, await WarehouseId(ct), "مستند " + consignment.Number + StringTable.GetString3291(),
                [.. r.Lines.Select((l, i) => new TransferLineDto(l.ItemId, l.Quantity, SerialLedger.Join(lineSerials[i])))]);
            // The transfer id is kept on the header so the stock movement can be traced back to
            // it.
            consignment.TransferId = await inner.Run<Guid>(transfer, ct);
        }

        db.Consignments.Add(consignment);
        for (var i = 0; i < r.Lines.Count; i++)
        {
            db.ConsignmentLines.Add(new ConsignmentLine
            {
                ConsignmentId = consignment.Id,
                Row = i + 1,
                ItemId = r.Lines[i].ItemId,
                Quantity = r.Lines[i].Quantity,
                UnitPrice = r.Lines[i].UnitPrice,
                Serials = SerialLedger.Join(lineSerials[i]),
            });
        }

        // Header and lines are written in one SaveChangesAsync.
        await db.SaveChangesAsync(ct);
        return consignment.Id;
    }

    /// <summary>
    /// When no serials are named, the first Quantity serials still left are taken; for example,
    /// quantity 2 with left [A, B, C] gives A and B. If too few are left, strict mode throws and
    /// non-strict mode returns the same value as an untracked item. Named serials must match the
    /// quantity in count. When any serials are left, every named serial must be among them; when
    /// none are left, any named serial is accepted.
    /// </summary>
    static string SerialsFor(ConsignmentLineContext context, SettleLine line, bool strict)
    {
        if (!context.Item.TrackSerial)
            return StringTable.GetString361();

        var named = SerialLedger.Parse(line.Serials);
        if (named.Count == 0)
        {
            if (context.SerialsLeft.Count < line.Quantity)
            {
                if (strict)
                    throw new DomainException(StringTable.GetString483() + context.Item.Name + StringTable.GetString484(), StringTable.GetString485());
                return StringTable.GetString361();
            }
            // The int cast is exact because Validate has already rejected fractional quantities
            // for tracked items.
            return SerialLedger.Join(context.SerialsLeft.Take((int)line.Quantity));
        }

        if (named.Count != line.Quantity)
            throw new DomainException($"{StringTable.GetString486()}{context.Item.Name}{StringTable.GetString487()}{PersianText.Number(line.Quantity, 3)}{StringTable.GetString488()}", StringTable.GetString485());

        if (context.SerialsLeft.Count > 0)
        {
            var stranger = named.FirstOrDefault(s => !context.SerialsLeft.Contains(s));
            if (stranger != null)
                throw new DomainException(StringTable.GetString489() + stranger + StringTable.GetString490(), StringTable.GetString485());
        }
        return SerialLedger.Join(named);
    }

    /// <summary>
    /// All lines must share one party and one direction. Each quantity must lie in (0, Left]; with
    /// Left 5, a quantity of 5 passes and 5.5 fails. Tracked items also need whole quantities.
    /// First throws if a line id has no loaded context.
    /// </summary>
    static void Validate(List<ConsignmentLineContext> contexts, IReadOnlyList<SettleLine> lines)
    {
        if (lines.Count == 0)
            throw new DomainException(StringTable.GetString491(), StringTable.GetString485());
        if (contexts.Select(c => (c.Doc.PartyId, c.Doc.Direction)).Distinct().Count() > 1)
            throw new DomainException(StringTable.GetString492(), StringTable.GetString485());

        foreach (var line in lines)
        {
            var context = contexts.First(c => c.Line.Id == line.LineId);
            if (line.Quantity <= decimal.Zero || line.Quantity > context.Left)
                throw new DomainException($"{StringTable.GetString493()}{context.Item.Name}{StringTable.GetString494()}{PersianText.Number(context.Left, 3)}{StringTable.GetString495()}{PersianText.Number(line.Quantity, 3)}{StringTable.GetString496()}", StringTable.GetString485());
            if (context.Item.TrackSerial && line.Quantity != decimal.Truncate(line.Quantity))
                throw new DomainException(StringTable.GetString497() + context.Item.Name + StringTable.GetString498(), StringTable.GetString485());
        }
    }

    public async Task<IReadOnlyList<Guid>> Handle(InvoiceConsignment r, CancellationToken ct)
    {
        // Each consignment line may appear only once, so two requests cannot both be checked
        // against the same Left.
        if (r.Lines.Select(l => l.LineId).Distinct().Count() != r.Lines.Count)
            throw new DomainException("هر کالا باید فقط یک بار در حواله ثبت شود.", StringTable.GetString485());

        var contexts = await LoadContexts(r.Lines.Select(l => l.LineId), ct);
        Validate(contexts, r.Lines);

        // Taking direction and party from the first context is sound because Validate has already
        // required them to be uniform.
        var direction = contexts[0].Doc.Direction;
        var partyId = contexts[0].Doc.PartyId;
        // Guid.Empty is only a placeholder for incoming consignments, whose grouping never reads
        // it.
        var consignmentWarehouse = direction == ConsignmentDirection.Out ? await WarehouseId(ct) : Guid.Empty;
        var done = new List<Guid>();

        // Outgoing lines all fall into one group keyed by the consignment warehouse and yield one
        // sale invoice. Incoming lines are grouped by the warehouse each consignment was received
        // into, one purchase invoice per warehouse.
        foreach (var group in r.Lines.GroupBy(l => direction == ConsignmentDirection.Out ? consignmentWarehouse : contexts.First(c => c.Line.Id == l.LineId).Doc.WarehouseId))
        {
            var pairs = group.Select(l => (Line: l, Context: contexts.First(c => c.Line.Id == l.LineId))).ToList();
            var serials = pairs.Select(p => SerialsFor(p.Context, p.Line, true)).ToList();
            var numbers = string.Join(StringTable.GetString3098(), pairs.Select(p => p.Context.Doc.Number).Distinct());

            // Uses the consignment line's unit price and credit terms. The notes carry the
            // distinct consignment numbers of the group, joined together.
            var invoice = new InvoiceDto(null, direction == ConsignmentDirection.Out ? InvoiceKind.Sale : InvoiceKind.Purchase, r.Date, partyId, group.Key,
                [.. pairs.Select((p, i) => new InvoiceLineDto(p.Context.Item.Id, p.Line.Quantity, p.Context.Line.UnitPrice, 0, null, null, StringTable.GetString361(), serials[i], StringTable.GetString361(), null))],
                PaymentTerm.Credit, null, null, 0, 0, null, decimal.Zero, 0, null, StringTable.GetString3276() + numbers, null);
            // The invoice is saved and then posted through the inner dispatcher, one invoice per
            // group.
            var id = await inner.Run<Guid>(new SaveInvoice(invoice), ct);
            await inner.Run<Done>(new PostInvoice(id, null, null, null), ct);

            for (var i = 0; i < pairs.Count; i++)
            {
                // The raised Invoiced counter and the settlement row both reach the database in
                // the SaveChangesAsync after the loop.
                pairs[i].Context.Line.Invoiced += pairs[i].Line.Quantity;
                db.ConsignmentSettlements.Add(new ConsignmentSettlement
                {
                    ConsignmentId = pairs[i].Context.Doc.Id,
                    LineId = pairs[i].Context.Line.Id,
                    Date = r.Date,
                    Quantity = pairs[i].Line.Quantity,
                    Serials = serials[i],
                    DocumentId = id,
                });
            }
            done.Add(id);
        }

        await db.SaveChangesAsync(ct);
        return done;
    }

    /// <summary>
    /// Returns are grouped by each consignment's original warehouse whatever the direction.
    /// Outgoing lines go back by a transfer from the consignment warehouse, with strict serial
    /// checks. Incoming lines get only settlement rows, with a null DocumentId and lenient serials.
    /// The result is the number of request lines.
    /// </summary>
    public async Task<int> Handle(ReturnConsignment r, CancellationToken ct)
    {
        if (r.Lines.Select(l => l.LineId).Distinct().Count() != r.Lines.Count)
            throw new DomainException("هر کالا باید فقط یک بار در حواله ثبت شود.", StringTable.GetString485());

        await fiscal.EnsureOpen(r.Date, ct);

        var contexts = await LoadContexts(r.Lines.Select(l => l.LineId), ct);
        Validate(contexts, r.Lines);

        var direction = contexts[0].Doc.Direction;
        var consignmentWarehouse = direction == ConsignmentDirection.Out ? await WarehouseId(ct) : Guid.Empty;

        foreach (var group in r.Lines.GroupBy(l => contexts.First(c => c.Line.Id == l.LineId).Doc.WarehouseId))
        {
            var pairs = group.Select(l => (Line: l, Context: contexts.First(c => c.Line.Id == l.LineId))).ToList();
            var serials = pairs.Select(p => SerialsFor(p.Context, p.Line, direction == ConsignmentDirection.Out)).ToList();

            Guid? transferId = null;
            if (direction == ConsignmentDirection.Out)
            {
                var numbers = string.Join(StringTable.GetString3098(), pairs.Select(p => p.Context.Doc.Number).Distinct());
                transferId = await inner.Run<Guid>(new SaveTransfer(r.Date, consignmentWarehouse, group.Key, StringTable.GetString3277() + numbers,
                    [.. pairs.Select((p, i) => new TransferLineDto(p.Context.Item.Id, p.Line.Quantity, serials[i]))]), ct);
            }

            for (var i = 0; i < pairs.Count; i++)
            {
                pairs[i].Context.Line.Returned += pairs[i].Line.Quantity;
                db.ConsignmentSettlements.Add(new ConsignmentSettlement
                {
                    ConsignmentId = pairs[i].Context.Doc.Id,
                    LineId = pairs[i].Context.Line.Id,
                    Date = r.Date,
                    Returned = true,
                    Quantity = pairs[i].Line.Quantity,
                    Serials = serials[i],
                    DocumentId = transferId,
                });
            }
        }

        await db.SaveChangesAsync(ct);
        return r.Lines.Count;
    }

    public async Task<IReadOnlyList<ConsignmentPartner>> Handle(ListConsignmentPartners r, CancellationToken ct)
    {
        // Only lines with a positive open quantity are read, joined to their consignment and
        // party. Both directions are included.
        var live = await db.ConsignmentLines.AsNoTracking().Where(l => l.Quantity - l.Invoiced - l.Returned > decimal.Zero)
            .Join(db.Consignments.AsNoTracking(), l => l.ConsignmentId, c => c.Id, (l, c) => new { l, c })
            .Join(db.Parties.AsNoTracking(), x => x.c.PartyId, p => p.Id, (x, p) => new { PartyId = x.c.PartyId, Name = p.Name, Date = x.c.Date, Quantity = x.l.Quantity, Invoiced = x.l.Invoiced, Returned = x.l.Returned, UnitPrice = x.l.UnitPrice })
            .ToListAsync(ct);

        // Lines are grouped per party. Value is the sum of each line's open quantity times its
        // price, rounded per line away from zero; for example, 2.5 × 1001 = 2502.5 becomes 2503.
        // Partners are ordered by value, largest first.
        return [.. from l in live select new { Party = l.PartyId, l.Name, l.Date, Left = l.Quantity - l.Invoiced - l.Returned, UnitPrice = l.UnitPrice } into l where l.Left > decimal.Zero group l by (l.Party, l.Name) into g select new ConsignmentPartner(g.Key.Party, g.Key.Name, g.Count(), g.Sum(l => l.Left), g.Sum(l => (long)Math.Round(l.Left * l.UnitPrice, MidpointRounding.AwayFromZero)), g.Min(l => l.Date)) into p orderby p.Value descending select p];
    }

    public async Task<ConsignmentPartnerView> Handle(GetConsignmentPartner r, CancellationToken ct)
    {
        // An unknown party raises NotFoundException before any other query runs.
        var name = await db.Parties.AsNoTracking().Where(p => p.Id == r.PartyId).Select(p => p.Name).FirstOrDefaultAsync(ct)
            ?? throw new NotFoundException("طرف حساب یافت نشد.");

        var consignments = await db.Consignments.AsNoTracking().Where(c => c.PartyId == r.PartyId && c.Direction == r.Direction).ToDictionaryAsync(c => c.Id, ct);
        var ids = consignments.Keys.ToList();

        var lines = await db.ConsignmentLines.AsNoTracking().Where(l => ids.Contains(l.ConsignmentId)).ToListAsync(ct);
        var itemIds = lines.Select(l => l.ItemId).Distinct().ToList();
        var items = await db.Items.AsNoTracking().Where(i => itemIds.Contains(i.Id)).ToDictionaryAsync(i => i.Id, ct);
        // All warehouse names are loaded, so the rows can show where each consignment came from.
        var warehouses = await db.Warehouses.AsNoTracking().ToDictionaryAsync(w => w.Id, w => w.Name, ct);
        var settlements = await db.ConsignmentSettlements.AsNoTracking().Where(s => ids.Contains(s.ConsignmentId)).ToListAsync(ct);

        // A settlement's DocumentId may point to either an invoice or a transfer, so both tables
        // are searched with the same id list.
        var documentIds = settlements.Select(s => s.DocumentId).Where(id => id is not null).Select(id => id!.Value).Distinct().ToList();
        var invoiceNumber = await db.Invoices.AsNoTracking().Where(i => documentIds.Contains(i.Id)).ToDictionaryAsync(i => i.Id, i => i.Number, ct);
        var transferNumber = await db.StockTransfers.AsNoTracking().Where(t => documentIds.Contains(t.Id)).ToDictionaryAsync(t => t.Id, t => t.Number, ct);

        // Each line's serials that are already settled, used below to show what is still open.
        var settled = settlements.GroupBy(s => s.LineId).ToDictionary(g => g.Key, g => g.SelectMany(s => Soldalin.App.Inventory.SerialLedger.Parse(s.Serials)).ToHashSet());

        // Only open lines become rows, ordered by consignment date, then number, then row.
        var rows = lines.Where(l => l.Quantity - l.Invoiced - l.Returned > decimal.Zero)
            .OrderBy(l => consignments[l.ConsignmentId].Date).ThenBy(l => consignments[l.ConsignmentId].Number).ThenBy(l => l.Row)
            .Select(l =>
            {
                var c = consignments[l.ConsignmentId];
                var item = items[l.ItemId];
                // Open serials are the line's serials minus the settled ones; for a line with A, B
                // and C where A was invoiced, B and C remain.
                var serials = Soldalin.App.Inventory.SerialLedger.Parse(l.Serials).Where(c => !settled.GetValueOrDefault(l.Id, []).Contains(c)).ToList();
                return new ConsignmentLineView(l.Id, c.Number, c.Date, item.Id, item.Name, item.TrackSerial, l.Quantity, l.UnitPrice, l.Invoiced, l.Returned, l.Quantity - l.Invoiced - l.Returned, serials, warehouses.GetValueOrDefault(c.WarehouseId, "—"));
            }).ToList();

        var out_ = r.Direction == ConsignmentDirection.Out ? "تحویل به همکار" : "برگشت به فروشگاه";
        // The history holds one step per line for the original hand-over plus one per settlement.
        // Amounts are rounded, and steps are listed newest first.
        var entries = lines.Select(l => new ConsignmentStep(consignments[l.ConsignmentId].Date, out_, items[l.ItemId].Name, l.Quantity, (long)Math.Round(l.Quantity * l.UnitPrice, MidpointRounding.AwayFromZero), $"مستند {consignments[l.ConsignmentId].Number}"))
            .Concat(settlements.Select(s =>
            {
                var l = lines.First(x => x.Id == s.LineId);
                // An invoice number is preferred, then a transfer number, and a dash is shown when
                // there is neither.
                var source = s.DocumentId is { } id ? invoiceNumber.TryGetValue(id, out var n) ? $"فاکتور {n}" : transferNumber.TryGetValue(id, out var tn) ? $"مستند {tn}" : "—" : "—";
                var title = s.Returned ? "برگشت به فروشگاه" : r.Direction == ConsignmentDirection.Out ? "تسویه با فروش" : "تسویه با تحویل";
                return new ConsignmentStep(s.Date, title, items[l.ItemId].Name, s.Quantity, (long)Math.Round(s.Quantity * l.UnitPrice, MidpointRounding.AwayFromZero), source);
            })).OrderByDescending(e => e.Date).ToList();

        return new ConsignmentPartnerView(r.PartyId, name, r.Direction, rows, entries);
    }

    sealed record ConsignmentLineContext(ConsignmentLine Line, Consignment Doc, Item Item, List<string> SerialsLeft)
    {
        /// <summary>
        /// Open quantity; for example, 10 consigned, 3 invoiced and 2 returned leaves 5.
        /// </summary>
        public decimal Left => Line.Quantity - Line.Invoiced - Line.Returned;
    }
}
