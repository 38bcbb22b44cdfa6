using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>اطلاعات یک کالا برای ثبت در فروش.</summary>
public sealed record SaleItemInfo(
    Guid Id, string Code, string Name, ItemKind Kind, string UnitName,
    bool TrackSerial, bool TrackBatch, long Price, long LastCost,
    long MinPrice, long MaxPrice, decimal OnHand, decimal VatPercent,
    decimal TollPercent, long? LastPriceToParty,
    // واحد دوم و ضریب آن.
    string SecondUnitName = "", decimal SecondUnitFactor = 0,
    // تطبیق بارکد/سریال: سریال منطبق و وضعیت آن.
    string MatchedSerial = "", SerialStatus? MatchedSerialStatus = null,
    // کالای توزینی و وزن آن.
    bool Weighed = false, decimal Weight = 0,
    bool HasVariants = false,
    // کمپین‌های فعالی که کالا در آن‌ها است.
    IReadOnlyList<CampaignOffer>? Offers = null);
