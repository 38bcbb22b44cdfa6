namespace Soldalin.App.Treasury;

using System;
using Soldalin.Domain;

/// <summary>The detail view of one cheque. <paramref name="CashAccountName"/> is the label of <paramref name="CashAccountId"/> when the instrument has one.</summary>
public sealed record ChequeView(
    Guid Id,
    InstrumentType Instrument,
    ChequeDirection Direction,
    ChequeStatus Status,
    string? Number,
    string? BankName,
    string? SayadId,
    string? DrawerName,
    long Amount,
    DateOnly IssueDate,
    DateOnly DueDate,
    Guid PartyId,
    string PartyName,
    bool IsGuarantee,
    Guid? CashAccountId,
    string? CashAccountName,
    string? Description);
