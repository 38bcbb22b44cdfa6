/*
 * Defines the command that closes a register's shift, carrying counts, notes and optional manager
 * credentials.
 */
namespace Soldalin.App.Sales;

[Permission("pos.use")]
[Module("pos")]
[Audited("بستن صندوق")]
public sealed record CloseShift(
    Guid RegisterId, IReadOnlyList<int> Counts, string Notes = "",
    string? ManagerUsername = null, string? ManagerPassword = null) : ICommand<Guid>;
