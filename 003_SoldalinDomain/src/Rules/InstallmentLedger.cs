namespace Soldalin.Domain.Rules;

/// <summary>A single installment of the schedule, due on <see cref="DueDate"/>.</summary>
public sealed record InstallmentDue(Guid Id, int Sequence, DateOnly DueDate, long Amount);

/// <summary>One recorded payment.</summary>
public sealed record PaymentFact(Guid Id, DateOnly Date, long Amount);

/// <summary>
/// How one installment has fared against the payments made so far.
/// </summary>
/// <param name="SettledOn">The date the installment was fully paid, if it has been.</param>
/// <param name="PaidLate">True when it was fully paid, but only after its due date.</param>
/// <param name="DaysLate">Days past the due date: up to today while a balance is open and overdue,
/// up to the settlement date when it was paid late, otherwise zero.</param>
public sealed record InstallmentPosition(
    Guid Id,
    int Sequence,
    DateOnly DueDate,
    long Amount,
    long Paid,
    long Remaining,
    DateOnly? SettledOn,
    bool PaidLate,
    InstallmentState State,
    int DaysLate);

/// <summary>The whole plan's position at a point in time.</summary>
/// <param name="Overpaid">Payments that exceeded what all installments needed. Reported, never credited.</param>
public sealed record PlanPosition(
    IReadOnlyList<InstallmentPosition> Items,
    long TotalPaid,
    long Remaining,
    long Overpaid)
{
    /// <summary>True once nothing is left owing on any installment.</summary>
    public bool IsSettled => Remaining == 0;

    /// <summary>Installments that were paid, but after their due date.</summary>
    public int LateCount => Items.Count(i => i.PaidLate);

    /// <summary>Installments still unpaid and past their due date.</summary>
    public int OverdueCount => Items.Count(i => i.State == InstallmentState.Overdue);
}

/// <summary>
/// The installment-by-installment deposit ledger.
/// </summary>
/// <remarks>
/// Payments are credited against installments in chronological order. An instalment is
/// <b>Settled</b> precisely when its balance reaches zero, and the first payment that brings
/// it to zero determines whether it was paid late.
///
/// <para><b>Overpayment</b>, money beyond what every installment needs, is reported
/// and not credited to any installment.
/// </para>
/// </remarks>
public static class InstallmentLedger
{
    /// <summary>
    /// Derives the position of every installment against all payments.
    /// </summary>
    /// <param name="today">The reference date for how late an unsettled balance is.</param>
    public static PlanPosition Compute(
        IEnumerable<InstallmentDue> installments,
        IEnumerable<PaymentFact> payments,
        DateOnly today)
    {
        // Installments are filled in Sequence order, not by due date, so Sequence decides which
        // one a payment reaches first.
        var schedule = installments.OrderBy(i => i.Sequence).ToList();
        var credited = new long[schedule.Count];
        var settledOn = new DateOnly?[schedule.Count];
        // The Id tie-break makes same-day payments apply in a stable order, so the settling
        // payment, and hence PaidLate, comes out the same on every run.
        var ordered = payments.OrderBy(p => p.Date).ThenBy(p => p.Id);

        // Index of the first installment not yet fully credited; it only moves forward, so earlier
        // installments are never reopened.
        var current = 0;
        long overpaid = 0;
        long totalPaid = 0;

        foreach (var payment in ordered)
        {
            var left = payment.Amount;
            // Every payment counts toward the total, including any part that later becomes
            // overpayment.
            totalPaid += payment.Amount;

            // Fill the current installment, spilling into the next if the payment is larger
            // than what remained.
            while (left > 0 && current < schedule.Count)
            {
                var due = schedule[current].Amount - credited[current];
                var toThis = Math.Min(due, left);
                credited[current] += toThis;
                left -= toThis;

                // Exact equality is what marks settlement, so an installment with Amount 0 is
                // never marked settled here and stops the cursor from moving on.
                if (credited[current] == schedule[current].Amount)
                {
                    // The payment that brings the balance to zero fixes the settlement date, even
                    // if most of the money came earlier.
                    settledOn[current] = payment.Date;
                    current++;
                }
            }

            // Anything left after every installment is settled is an overpayment.
            overpaid += left;
        }

        var positions = new List<InstallmentPosition>(schedule.Count);
        for (var i = 0; i < schedule.Count; i++)
        {
            var due = schedule[i];
            var remaining = due.Amount - credited[i];
            var settled = settledOn[i];
            // Paying on the due date itself is not late; only a later date counts.
            var paidLate = settled is { } on && on > due.DueDate;

            // Overdue is checked before Partial, so a partly paid installment past its due date
            // reports as Overdue.
            var state = remaining == 0 ? InstallmentState.Paid
                : today > due.DueDate ? InstallmentState.Overdue
                : credited[i] > 0 ? InstallmentState.PartiallyPaid
                : today == due.DueDate ? InstallmentState.DueToday
                : InstallmentState.Upcoming;

            // Lateness is measured against today while a balance is outstanding, and against
            // the settlement date once the installment is complete.
            var daysLate = remaining > 0 && today > due.DueDate ? today.DayNumber - due.DueDate.DayNumber
                : paidLate ? settled!.Value.DayNumber - due.DueDate.DayNumber
                : 0;

            // Paid is the credited amount, which never includes overpayment.
            positions.Add(new InstallmentPosition(due.Id, due.Sequence, due.DueDate, due.Amount,
                credited[i], remaining, settled, paidLate, state, daysLate));
        }

        // Remaining is summed from the positions, so overpayment never reduces it; 1,000 owed plus
        // 200 extra paid leaves 0 remaining and 200 overpaid.
        return new PlanPosition(positions, totalPaid, positions.Sum(p => p.Remaining), overpaid);
    }

    /// <summary>
    /// The late-payment penalty for one overdue installment: a monthly percentage of
    /// the overdue amount, prorated by the days it has been outstanding past its due date.
    /// </summary>
    /// <remarks>
    /// The rate applied is <c>monthlyPercent · daysLate / 30</c>. When there is no late day,
    /// or the rate is not positive, this returns 0.
    /// </remarks>
    public static long Penalty(long overdueAmount, int daysLate, decimal monthlyPercent)
        => daysLate <= 0 || monthlyPercent <= 0m
            ? 0L
            : Money.Percent(overdueAmount, monthlyPercent * daysLate / 30m);
}
