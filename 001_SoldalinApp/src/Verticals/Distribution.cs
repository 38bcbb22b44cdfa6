/*
 * Declares the distribution module's commands and queries as immutable records: visits, commission
 * rows, route listing, reading, saving and stop reordering, dispatch listing and order credit
 * approval. Each request carries a Permission and a Module attribute, and the write requests for
 * visits, routes and credit approval also carry an Audited label; the records hold only inputs,
 * with results typed by ICommand or IQuery.
 */
using System.ComponentModel.DataAnnotations;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

// ─── Commissions ──────────────────────────────────────────────────

[Audited("ویزیت")]
[Permission("invoices.write")]
[Module("distribution")]
public sealed record RecordVisit(Guid VisitorId, Guid PartyId, Guid? OrderId, string Reason = "") : ICommand<Guid>;

/// <summary>Per-visitor commission this period, against the tier schedule.</summary>
public sealed record CommissionRow(Guid VisitorId, string Visitor, string Route,
    long Sales, long Collected, long Base, decimal Rate,
    long ToNextTier, decimal NextRate, long Commission);

// ─── Routes ───────────────────────────────────────────────────────

[Permission("invoices.read")]
[Module("distribution")]
public sealed record ListRoutes : IQuery<IReadOnlyList<RouteRow>>;

/// <summary>
/// Reading one route is gated by invoices.read, the same permission as listing routes and dispatch
/// orders, not by parties.write, which SaveRoute and MoveStop use.
/// </summary>
[Permission("invoices.read")]
[Module("distribution")]
public sealed record GetRoute(Guid Id) : IQuery<RouteView>;

/// <summary>
/// Audited under its own label, whereas MoveStop changes a route's stops under the same permission
/// with no Audited attribute.
/// </summary>
[Audited("مسیر ویزیت")]
[Permission("parties.write")]
[Module("distribution")]
public sealed record SaveRoute(Guid? Id, string Name, Guid VisitorId, string Days,
    IReadOnlyList<Guid> Stops) : ICommand<Guid>;

/// <summary>
/// By is a signed int, so the record admits negative as well as positive values.
/// </summary>
[Permission("parties.write")]
[Module("distribution")]
public sealed record MoveStop(Guid RouteId, Guid PartyId, int By) : ICommand<Done>;

// ─── Dispatch ─────────────────────────────────────────────────────

[Permission("invoices.read")]
[Module("distribution")]
public sealed record ListDispatchOrders : IQuery<IReadOnlyList<DispatchRow>>;

// ─── Credit approval ──────────────────────────────────────────────

[Audited("تأیید اعتبار سفارش")]
[Permission("orders.approve-prepay")]
[Module("distribution")]
public sealed record ApproveOrderCredit(Guid OrderId) : ICommand<Done>;
