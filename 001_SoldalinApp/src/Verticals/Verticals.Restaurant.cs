/*
 * Declares the restaurant point-of-sale requests as immutable records, split into commands that
 * change state and queries that only read it. Every request here carries the same permission and
 * module tags, and the two order-changing commands also carry an audit label.
 */
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

// ===== POS & Kitchen & Floor ===== //

public sealed record KitchenTicket(string Station, string Table, int Mode, DateTime At, IReadOnlyList<KitchenLine> Lines);

/// <summary>
/// The result is a list, so one order can produce several kitchen tickets.
/// </summary>
[Permission("pos.use")]
[Module("restaurant")]
public sealed record SendToKitchen(Guid OrderId) : ICommand<IReadOnlyList<KitchenTicket>>;

[Permission("pos.use")]
[Module("restaurant")]
public sealed record GetFloor() : IQuery<IReadOnlyList<TableView>>;

[Permission("pos.use")]
[Module("restaurant")]
public sealed record GetOrder(Guid Id) : IQuery<OrderView>;

/// <summary>
/// Take defaults to 8 dishes when the caller omits it.
/// </summary>
[Permission("pos.use")]
[Module("restaurant")]
public sealed record GetRestaurantMenu(int Take = 8) : IQuery<IReadOnlyList<MenuDish>>;

[Permission("pos.use")]
[Module("restaurant")]
[Audited("ثبت سفارش میز")]
public sealed record SaveTableOrder(Guid TableId, IReadOnlyList<OrderLineDto> Lines, string Notes = "") : ICommand<Guid>;

/// <summary>
/// Payments is a list, so one bill can be split across several payment lines; Discount defaults to
/// zero.
/// </summary>
[Permission("pos.use")]
[Module("restaurant")]
[Audited("صورت\u200Cحساب میز")]
public sealed record BillTableOrder(Guid OrderId, IReadOnlyList<Soldalin.App.Treasury.PaymentLineDto> Payments, long Discount = 0) : ICommand<Guid>;
