namespace Soldalin.App.Verticals;

using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Sales;
using Soldalin.Domain;

/// <summary>Rich-enough view of a single ticket for detail screens and print.</summary>
public sealed record TicketView(
    Guid Id,
    string Number,
    DateOnly ReceivedOn,
    Guid PartyId,
    string PartyName,
    string PartyMobile,
    Guid? ItemId,
    string DeviceName,
    string Serial,
    string Accessories,
    string Problem,
    string Diagnosis,
    Guid? TechnicianId,
    string TechnicianName,
    TicketStatus Status,
    DateOnly? PromisedOn,
    DateOnly? DeliveredOn,
    bool UnderWarranty,
    long LaborFee,
    long TravelFee,
    long Discount,
    decimal TechnicianPercent,
    Guid? InvoiceId,
    string Notes,
    IReadOnlyList<TicketPartView> Parts,
    string WarrantyInfo,
    DeviceLock LockKind = DeviceLock.None,
    bool HasLock = false,
    string Condition = "",
    bool SmsWhenReady = false);

/// <summary><paramref name="AnyOf"/> lets the desk ask for
/// the whole open pipeline; <paramref name="Status"/> remains as the short form.</summary>
[Permission("service.read")]
[Module("after_sales")]
public sealed record ListTickets(
    TicketStatus? Status = null,
    string Search = null,
    int Page = 1,
    int PageSize = 100,
    IReadOnlyList<TicketStatus> AnyOf = null) : IQuery<PagedResult<TicketRow>>;
