using Microsoft.EntityFrameworkCore;

using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>An installer team, for the assignment lane.</summary>
public sealed record HandoverTeam(Guid Id, string Name, bool DeliveryOnly);

/// <summary>
/// One handover as it reads on the board: the product and how much, who it is
/// for, where, the invoice, the team and the day it was given, the slot, the
/// status, whether the buyer has been told the day, the serials, the notes and
/// the end of the warranty.
/// </summary>
public sealed record HandoverCard(Guid Id, string Item, decimal Quantity, HandoverKind Kind,
    string Customer, string Mobile, string Address, string InvoiceNumber, DateOnly InvoiceDate,
    Guid? TeamId, string Team, DateOnly? Date, int Slot, HandoverStatus Status,
    bool Notified, string Serials, string Notes,
    DateOnly? WarrantyEnd = null);

/// <summary>
/// The installation board for one day: its slots, the teams, the queue of
/// handovers still waiting, and the jobs.
/// </summary>
public sealed record HandoverBoard(
    DateOnly Day,
    IReadOnlyList<string> Slots,
    IReadOnlyList<HandoverTeam> Teams,
    IReadOnlyList<HandoverCard> Queue,
    IReadOnlyList<HandoverCard> Jobs);

/// <summary>The board for one day.</summary>
[Module("after_sales"), Permission("service.read")]
public sealed record GetHandoverBoard(DateOnly Day) : IQuery<HandoverBoard>;

/// <summary>One handover, read back.</summary>
[Module("after_sales"), Permission("service.read")]
public sealed record GetHandover(Guid Id) : IQuery<HandoverCard>;
