/*
 * Immutable records carry dining data: order lines, tables with optional order fields, orders
 * holding their lines, and menu dishes. Prices and totals use long integers, while quantities use
 * decimal.
 */
using System;
using System.Collections.Generic;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed record OrderLineView(Guid ItemId, string ItemName, decimal Quantity, long UnitPrice, string Notes, decimal Sent = 0m);

public sealed record TableView(Guid TableId, string Name, int Seats, Guid? OrderId, string? OrderNumber, long Total, int LineCount, DateTime? OpenedAt = null, int Mode = 0);

public sealed record OrderView(Guid Id, string Number, Guid TableId, string TableName, TableOrderStatus Status, IReadOnlyList<OrderLineView> Lines, long Total, DateTime? OpenedAt = null);

public sealed record MenuDish(Guid ItemId, string Name, long Price, int? Portions = null);
