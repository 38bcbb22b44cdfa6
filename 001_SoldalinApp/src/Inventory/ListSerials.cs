using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

// ---- شماره سریال‌ها: لیست، و سابقهٔ یک سریال (هویت/ضمانت) --------

[Module("serials"), Permission("inventory.read")]
public sealed record ListSerials(string? Search = null, string? State = null, Guid? WarehouseId = null,
    int Page = 1, int PageSize = 200) : IQuery<SerialList>;

/// <summary>
/// One serial in the list. Warehouse is named only while the serial is in stock; LastDate is the
/// latest repair receipt of the serial. Key is the state it is counted under: "inrepair" while an
/// open repair ticket holds it, else <see cref="SerialBook.KeyOf"/> of its status.
/// </summary>
public sealed record SerialRow(Guid ItemId, string ItemName, string Serial, SerialStatus Status, bool InRepair,
    string Warehouse, DateOnly? LastDate, string Twin)
{
    public string Key => InRepair ? "inrepair" : SerialBook.KeyOf(Status);
}

/// <summary>One segment of the list: a state key or a warehouse id, its label, and how many serials it holds.</summary>
public sealed record SerialCount(string Key, string Label, int Count);

/// <summary>
/// One page of serials, with the counts per state and per warehouse. All counts every serial the
/// search finds; Total those that also pass the state and warehouse filters (what the pages run
/// over); InState those in the chosen state, in any warehouse.
/// </summary>
public sealed record SerialList(IReadOnlyList<SerialRow> Rows, IReadOnlyList<SerialCount> States,
    IReadOnlyList<SerialCount> Warehouses, int All, int Total, int InState);
