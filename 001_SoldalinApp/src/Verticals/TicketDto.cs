namespace Soldalin.App.Verticals;

/// <summary>One bill line coming from the ticket form — a stocked part, NOT a material.</summary>
public sealed record TicketPartDto(Guid ItemId, decimal Quantity, long UnitPrice);

/// <summary>
/// The data the desk typed, in one object. It names the request of a multi-step
/// operation, it isn't a persisted row.
///
/// Parts may hold several lines of the same part.
/// </summary>
public sealed record TicketDto(
    Guid? Id,
    DateOnly ReceivedOn,
    Guid PartyId,
    Guid? ItemId,
    string DeviceName,
    string Serial,
    string Accessories,
    string Problem,
    string Diagnosis,
    Guid? TechnicianId,
    DateOnly? PromisedOn,
    bool UnderWarranty,
    long LaborFee,
    long TravelFee,
    long Discount,
    decimal TechnicianPercent,
    string Notes,
    IReadOnlyList<TicketPartDto> Parts,
    // What unlocks the device — a ticket field, not free text in Notes.
    // LockSecret holds the PIN digits or the pattern letters.
    Soldalin.Domain.DeviceLock LockKind = Soldalin.Domain.DeviceLock.None,
    string? LockSecret = null,
    // The condition checklist recorded at intake.
    string Condition = "",
    // Notify the customer once the job is ready.
    bool SmsWhenReady = false);
