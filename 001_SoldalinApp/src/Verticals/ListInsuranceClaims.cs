using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>Lists the per-insurer claims for the batches in the given date range.</summary>
[Permission("invoices.read")]
[Module("batches")]
public sealed record ListInsuranceClaims(DateOnly From, DateOnly To) : IQuery<IReadOnlyList<InsurerClaim>>;
