/*
 * Declares read requests for shifts: one shift by id, a summary per register, and a bounded list
 * of shift rows.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Sales;

[Permission("pos.use")]
[Module("pos")]
public sealed record GetShift(Guid Id) : IQuery<ShiftView>;

[Permission("pos.use")]
[Module("pos")]
public sealed record GetShiftSummary(Guid RegisterId) : IQuery<ShiftSummary>;

public sealed record ShiftRow(
    Guid Id, string Register, string Cashier,
    DateTime OpenedAt, DateTime ClosedAt,
    long Expected, long Counted, long Difference,
    string ApprovedBy);

[Permission("treasury.read")]
[Module("pos")]
public sealed record ListShifts(int Take = 50) : IQuery<IReadOnlyList<ShiftRow>>;
