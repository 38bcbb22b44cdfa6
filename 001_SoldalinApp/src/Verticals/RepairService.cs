using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>One ticket-list row — the register + its tech + its device.</summary>
public sealed record TicketRow(
    Guid Id,
    string Number,
    DateOnly ReceivedOn,
    string PartyName,
    string PartyMobile,
    string DeviceName,
    string? Serial,
    TicketStatus Status,
    string? TechnicianName,
    DateOnly? PromisedOn,
    bool UnderWarranty);

/// <summary>One consumed part, with its item name.</summary>
public sealed record TicketPartView(
    Guid ItemId,
    string ItemName,
    decimal Quantity,
    long UnitPrice);
