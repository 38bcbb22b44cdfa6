namespace Soldalin.App.Treasury;

using System;

/// <summary>One line of a cheque's life-cycle timeline: from which status the instrument moved to which, on what date, with an optional description and voucher number.</summary>
public sealed record ChequeEventRow(
    DateOnly Date,
    string FromStatus,
    string ToStatus,
    string? Description,
    string? VoucherNumber = "");
