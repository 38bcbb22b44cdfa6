using Soldalin.Domain;

namespace Soldalin.App.Treasury;

/// <summary>A single payment/receipt line (input).</summary>
public sealed record PaymentLineDto(
    PaymentMethod Method,
    long Amount,
    Guid? CashAccountId = null,
    string Reference = "",
    ChequeDto? Cheque = null,
    Guid? ExistingChequeId = null,
    Guid? ToCashAccountId = null);   // for TransferLine: the destination cash account

/// <summary>A cheque being issued/received (input).</summary>
public sealed record ChequeDto(
    string Number,
    string BankName,
    DateOnly DueDate,
    InstrumentType Instrument = InstrumentType.Cheque,
    string Branch = "",
    string DrawerName = "",
    DateOnly? IssueDate = null,
    string SayadId = "");

/// <summary>An invoice to (partially) settle with this payment.</summary>
public sealed record SettlementDto(Guid InvoiceId, long Amount);

/// <summary>A payment or receipt document (input).</summary>
public sealed record TreasuryDocDto(
    TreasuryKind Kind,
    DateOnly Date,
    Guid? PartyId,
    Guid? AccountId,
    Guid? CostCenterId,
    string Description,
    IReadOnlyList<PaymentLineDto> Lines,
    IReadOnlyList<SettlementDto>? Settlements = null);
