/*
 * Immutable records holding per-route summary counts and per-stop party, state and amount.
 */
namespace Soldalin.App.Verticals;

public sealed record RouteRow(Guid Id, string Name, string Visitor, string Days, int Stops, int Done);
public sealed record StopView(Guid PartyId, string Name, string Address, StopState State, long Amount, string Reason);
