using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

/// <summary>Trade-margin row for a device that left by sale: what it sold for (the net of the
/// sale line) minus what it came in at.</summary>
public sealed record DeviceProfit(string Serial, Guid ItemId, string Item, long Cost, long Price,
    DateOnly Date, string Customer, string InvoiceNumber, Guid InvoiceId, bool Used)
{
    public long Profit => Price - Cost;

    /// <summary>Gross margin on cost, percent.</summary>
    public decimal Margin => Cost == 0 ? 0m : Math.Round(Profit * 100m / Cost, 1);
}

/// <summary>Per-device margin for sales dated From..To: the cost is taken from the latest
/// offer-sheet line for the same serial and item when it has a quantity, else from the sale
/// line's own cost.</summary>
[Permission("reports.sales")]
[Module("serials")]
public sealed record ListDeviceProfits(DateOnly From, DateOnly To)
    : IQuery<IReadOnlyList<DeviceProfit>>;

public sealed class DeviceProfitHandlers(AppDbContext db)
    : IHandler<ListDeviceProfits, IReadOnlyList<DeviceProfit>>
{
    public async Task<IReadOnlyList<DeviceProfit>> Handle(ListDeviceProfits r, CancellationToken ct)
    {
        var sales = await db.Database
                .SqlQuery<DevicesHandlers.EDeviceActivity>(
                    $"""
                    SELECT [DeviceSerial], [ItemId], [Item], [Quantity], [Unit], [NetaValue], [VatValue], [TollValue], [Cost], [Date],
                           [Customer], [Number], [InvoiceId], [Modal], [ProductId]
                    FROM [DeviceTrans]
                    """)
                .Where(x => x.Date >= r.From && x.Date <= r.To)
                .ToListAsync(ct);
        // Serial list narrows the trade-in query to devices that were actually sold in the range;
        // an empty range yields no trade-ins.
        var serials = sales.Select(x => x.DeviceSerial).ToList();
        var offers = (await db.Database
                .SqlQuery<FaceValueHandlers.ETradeInTrans>(
                    $"""
                    SELECT [DeviceSerial] AS [Serial], [ItemId], [Item], [InvoiceDate],
                           [Quantity], [Total], [Vat], [Toll], [Cost], [Notes]
                    FROM [TradeInTrans] WHERE [kind] = '2'
                    """)
                .Where(x => serials.Contains(x.Serial))
                .ToListAsync(ct))
            .GroupBy(g => (Serial: g.Serial, ItemId: g.ItemId))
            .ToDictionary(g => g.Key, g => g.OrderByDescending(x => x.Date).First());
        return sales
            .Select(s =>
            {
                // Unit sale price: the line's net value less VAT and toll, divided by quantity and
                // rounded half away from zero, e.g. (10,500,000 − 500,000 − 0) / 2 = 5,000,000. A
                // zero quantity gives 0 rather than dividing by zero.
                var q = s.Quantity == 0m ? 0L : (long)Math.Round((s.NetaValue - s.VatValue - s.TollValue) / s.Quantity, MidpointRounding.AwayFromZero);
				var c = s.Quantity == 0m ? 0L : (long)Math.Round(s.Cost / s.Quantity, MidpointRounding.AwayFromZero);
                var isUsed = false;
                // A trade-in cost replaces the sale's own cost only when its quantity is positive;
                // otherwise the sale line's cost stands and Used stays false.
                if (offers.TryGetValue((Serial: s.DeviceSerial, ItemId: s.ItemId), out var sc) && sc.Quantity > 0)
                {
                    c = (long)Math.Round((sc.Total - sc.Vat - sc.Toll) / sc.Quantity, MidpointRounding.AwayFromZero);
                    // Used is decided by an ordinal prefix match on the trade-in notes, so a note
                    // that only contains the status later does not count.
                    isUsed = sc.Notes.StartsWith(Device.DeviceStatus.Used, StringComparison.Ordinal);
                }
                return new DeviceProfit(s.DeviceSerial, s.ItemId, s.Item, c, q, s.Date,
                    s.Customer, s.Number, s.InvoiceId, isUsed);
            }).OrderByDescending(x => x.Date).ThenBy(x => x.Item, StringComparer.CurrentCulture)
            .ToList();
    }
}

/// <summary>Rows the device views hand to the margin query.</summary>
public static class DevicesHandlers
{
    /// <summary>One sold device line as the [DeviceTrans] view lists it; NetaValue is the line's
    /// total with VAT and toll in it.</summary>
    public sealed class EDeviceActivity
    {
        public string DeviceSerial { get; set; } = "";
        public Guid ItemId { get; set; }
        public string Item { get; set; } = "";
        public decimal Quantity { get; set; }
        public string Unit { get; set; } = "";
        public long NetaValue { get; set; }
        public long VatValue { get; set; }
        public long TollValue { get; set; }
        public long Cost { get; set; }
        public DateOnly Date { get; set; }
        public string Customer { get; set; } = "";
        public string Number { get; set; } = "";
        public Guid InvoiceId { get; set; }
        public string? Modal { get; set; }
        public Guid? ProductId { get; set; }
    }
}

public static class FaceValueHandlers
{
    /// <summary>One traded-in device line as the [TradeInTrans] view lists it.</summary>
    public sealed class ETradeInTrans
    {
        public string Serial { get; set; } = "";
        public Guid ItemId { get; set; }
        public string Item { get; set; } = "";
        public DateOnly InvoiceDate { get; set; }
        public decimal Quantity { get; set; }
        public long Total { get; set; }
        public long Vat { get; set; }
        public long Toll { get; set; }
        public long Cost { get; set; }
        public string Notes { get; set; } = "";

        /// <summary>The day the device came in.</summary>
        public DateOnly Date => InvoiceDate;
    }
}

public static class Device
{
    public static class DeviceStatus
    {
        /// <summary>How a trade-in invoice's notes begin (see TradeInHandlers).</summary>
        public const string Used = "فروش دست‌دوم";
    }
}
