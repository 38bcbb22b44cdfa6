using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

// ---- شماره سریال‌ها: لیست، و سابقهٔ یک سریال (هویت/ضمانت) --------

[Module("serials"), Permission("inventory.read")]
public sealed record ListSerials(string? Search = null, string? State = null, Guid? WarehouseId = null,
    int Page = 1, int PageSize = 200) : IQuery<SerialList>;
