using Microsoft.EntityFrameworkCore;
using System.Text.Json.Serialization;
using Soldalin.Domain;

namespace Soldalin.App.Sales;

// ── 1. GetSaleItemInfo ─────────────────────────────────────────────────────────
//
// Resolve item details by GUID.
// PriceListId, WarehouseId and PartyId are optional.

[Permission("invoices.read")]
public sealed record GetSaleItemInfo(
    Guid ItemId,
    Guid? PriceListId,   // for unit-price lookup   (null = skip price)
    Guid? WarehouseId,   // for stock lookup         (null = skip stock)
    Guid? PartyId
) : IQuery<SaleItemInfo>;

// ── 2. FindSaleItem ────────────────────────────────────────────────────────────
//
// Resolve item details from a barcode.

[Permission("invoices.read")]
public sealed record FindSaleItem(
    string Barcode,
    Guid? PriceListId,   // for unit-price lookup   (null = skip price)
    Guid? WarehouseId,   // for stock lookup         (null = skip stock)
    Guid? PartyId
) : IQuery<SaleItemInfo>;

// ── 3. GetPartyRisk ────────────────────────────────────────────────────────────
//
// Financial risk of the selected customer.

[Permission("invoices.read")]
public sealed record GetPartyRisk(Guid PartyId) : IQuery<PartyRisk>;

// ── 4. ItemBatch ───────────────────────────────────────────────────────────────

public sealed record ItemBatch(
    string Batch,
    DateOnly? Expiry,
    decimal OnHand,
    DateOnly? Received = null);

// ── 5. GetItemBatches ──────────────────────────────────────────────────────────
//
// Batches of an item with their expiry and on-hand stock.

[Permission("invoices.read")]
[Module("batches")]
public sealed record GetItemBatches(
    Guid ItemId,
    Guid? WarehouseId) : IQuery<IReadOnlyList<ItemBatch>>;
