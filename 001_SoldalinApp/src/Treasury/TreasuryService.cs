using Soldalin.Domain;

namespace Soldalin.App.Treasury;

/// <summary>List row for treasury documents.</summary>
public sealed record TreasuryRow(Guid Id, TreasuryKind Kind, string? Number, DateOnly Date, string PartyName,
    long Total, string? Description, string Counterpart = "", string Detail = "");

/// <summary>Lines of a treasury document.</summary>
public sealed record TreasuryLineView(PaymentMethod Method, string CashAccountName, long Amount, string? Reference,
    string? ChequeNumber);

/// <summary>View of a treasury document with its lines.</summary>
public sealed record TreasuryDocView(Guid Id, TreasuryKind Kind, string? Number, DateOnly Date, Guid? PartyId,
    string? PartyName, string AccountName, long Total, string? Description, IReadOnlyList<TreasuryLineView> Lines);

/// <summary>Cash/bank account balance.</summary>
public sealed record CashBalanceRow(Guid Id, string Name, CashAccountKind Kind, long Balance);
