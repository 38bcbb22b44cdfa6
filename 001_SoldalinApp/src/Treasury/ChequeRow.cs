namespace Soldalin.App.Treasury;

using System;
using Soldalin.Domain;

/// <summary>One cheque line for the list page: direction, current status, amount, and due date.</summary>
public sealed record ChequeRow(
    Guid Id,
    InstrumentType Instrument,
    ChequeDirection Direction,
    ChequeStatus Status,
    string StatusName,
    string Number,
    string? BankName,
    long Amount,
    DateOnly DueDate,
    string PartyName,
    bool IsGuarantee);
