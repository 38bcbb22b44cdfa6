using Soldalin.Domain;

namespace Soldalin.App.Treasury;

/// <summary>Per-account cash / bank balances as of now.</summary>
[Permission("treasury.read")]
public sealed record GetCashBalances : IQuery<IReadOnlyList<CashBalanceRow>>;

/// <summary>A counterparty's unsettled invoice, with its total and the amount settled so far.</summary>
public sealed record OpenInvoiceRow(Guid Id, InvoiceKind Kind, string Number, DateOnly Date, long Total, long Settled);

/// <summary>A counterparty's open invoices — receivables (the receipt side) or payables (the payment side).</summary>
[Permission("treasury.read")]
public sealed record GetOpenInvoices(Guid PartyId, bool Receivable) : IQuery<IReadOnlyList<OpenInvoiceRow>>;
