using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>ردیف کالای امانی.</summary>
public sealed record ConsignmentLineDto(
    Guid ItemId,
    decimal Quantity,
    long UnitPrice,
    string Serials = "");

/// <summary>ثبت کالای امانی.</summary>
[Permission("inventory.write")]
[Module("inventory")]
[Audited("ثبت کالای امانی")]
public sealed record SaveConsignment(
    ConsignmentDirection Direction,
    DateOnly Date,
    Guid PartyId,
    Guid WarehouseId,
    string Notes,
    IReadOnlyList<ConsignmentLineDto> Lines) : ICommand<Guid>;

/// <summary>تجمیع کالای امانی یک طرف.</summary>
public sealed record ConsignmentPartner(
    Guid PartyId, string Name, int Lines,
    decimal Left, long Value, DateOnly Oldest);

/// <summary>تجمیع کالای امانی هر طرف.</summary>
[Permission("inventory.read")]
[Module("inventory")]
public sealed record ListConsignmentPartners(ConsignmentDirection Direction)
    : IQuery<IReadOnlyList<ConsignmentPartner>>;

/// <summary>ردیف کالای امانی با مانده.</summary>
public sealed record ConsignmentLineView(
    Guid LineId, string Number, DateOnly Date,
    Guid ItemId, string Item, bool TrackSerial,
    decimal Quantity, long UnitPrice,
    decimal Invoiced, decimal Returned, decimal Left,
    IReadOnlyList<string> SerialsLeft, string Warehouse);
