using System;
using System.Collections.Generic;

namespace Soldalin.Desktop;

/// <summary>
/// Data for an installment booklet print: the party, totals, first due date
/// and one row per installment —
/// <c>(installment number, due date, amount, paid)</c>.
/// </summary>
public sealed record BookletData(
    string Number,
    string PartyName,
    string PartyMobile,
    long PayableTotal,
    long DownPayment,
    DateOnly FirstDue,
    IReadOnlyList<(int Row, DateOnly Date, long Amount, long Paid)> Rows);
