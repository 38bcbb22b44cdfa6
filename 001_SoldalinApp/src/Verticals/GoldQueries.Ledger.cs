/*
 * Declares the gold ledger's query and command messages and the record shapes they return.
 * Attributes tag each message with a required permission and the "gold" module, and the two
 * commands also carry an audit label.
 */
using System.Text.Json;
using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Verticals;

public sealed record GoldAccountRow(Guid PartyId, string Name, decimal Balance, DateOnly LastDate);

public sealed record GoldStatementLine(DateOnly Date, string Description, decimal Debit, decimal Credit, decimal Balance);

/// <summary>
/// Balance is a decimal while Rate18 and Value are longs, so combining them needs an explicit
/// conversion.
/// </summary>
public sealed record GoldStatement(
    Guid PartyId,
    string Name,
    decimal Balance,
    long Rate18,
    long Value,
    IReadOnlyList<GoldStatementLine> Lines);

[Permission("invoices.read")]
[Module("gold")]
public sealed record ListGoldAccounts() : IQuery<IReadOnlyList<GoldAccountRow>>;

[Permission("invoices.read")]
[Module("gold")]
public sealed record GetGoldStatement(Guid PartyId) : IQuery<GoldStatement>;

/// <summary>
/// Settling needs invoices.post, a different permission from the invoices.read that both queries
/// require.
/// </summary>
[Permission("invoices.post")]
[Module("gold")]
[Audited("تسویه وزنی طلا")]
public sealed record SettleGoldInWeight(Guid SaleId, decimal Grams) : ICommand<Guid>;

/// <summary>
/// Description is optional; leaving it out passes an empty string.
/// </summary>
[Permission("invoices.write")]
[Module("gold")]
[Audited("دریافت طلا")]
public sealed record ReceiveGold(Guid PartyId, IReadOnlyList<UsedGoldPiece> Pieces, string Description = "")
    : ICommand<Guid>;
