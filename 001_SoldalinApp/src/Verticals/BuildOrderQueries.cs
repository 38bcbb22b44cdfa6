using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// خواندن یک سفارش ساخت.
/// </summary>
[Permission("invoices.read")]
public sealed record GetBuildOrder(Guid Id) : IQuery<BuildOrderView>;

/// <summary>
/// Reads the tracking terms; it has no parameters and uses the same read permission as a single
/// order.
/// </summary>
[Permission("invoices.read")]
public sealed record GetBuildTerms : IQuery<BuildTerms>;
