using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

/// <summary>یک واقعه در تاریخچهٔ یک سریال — تایم‌لاین.</summary>
public sealed record SerialEvent(DateOnly Date, string Kind, string Title, string Reference, string Detail,
    long Amount = 0, Guid? InvoiceId = null, Guid? TicketId = null, Guid? PlanId = null);

/// <summary>سابقهٔ کامل یک سریال.</summary>
public sealed record SerialStory(Guid ItemId, string ItemCode, string ItemName, string Serial, SerialStatus Status,
    string StateName, bool InRepair, string? Warehouse, string? Customer,
    DateOnly? WarrantyStart, DateOnly? WarrantyEnd, string? WarrantyProvider,
    IReadOnlyList<SerialEvent> Events);

/// <summary>
/// سابقهٔ یک سریال: هویت و وضعیت فعلی، ضمانت، و تایم‌لاین کامل.
/// </summary>
[Module("serials"), Permission("inventory.read")]
public sealed record GetSerialStory(string Serial) : IQuery<SerialStory>;
