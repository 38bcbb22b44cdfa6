/*
 * Carries one trade-in row: id, number, item, serial and amount.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;
namespace Soldalin.App.Inventory;
public sealed record TradeInRow(Guid Id, string Number, string Item, string Serial, long Amount);
