/*
 * Pins down the pure domain rules with xUnit: voucher balancing, the cheque status graph and Sayad
 * id cleaning, installment schedules and markup, how payments spread over installments with
 * lateness and penalty, credit scores and bands, and weighted-average stock, currency pricing and
 * ageing buckets. Each test feeds plain values into a static rule or calculator, then compares the
 * whole result or the DomainException thrown, matching its message by a fragment. No state is
 * shared between tests; the helpers only build inputs, with fresh Guids where an id is needed.
 */
using Soldalin.Domain;
using Soldalin.Domain.Rules;
using Xunit;

namespace Soldalin.Tests.Domain;

public class VoucherRulesTests
{
    /// <summary>
    /// Builds a line with a fresh Guid and the given debit and credit, so tests vary only the
    /// amounts.
    /// </summary>
    private static VoucherLineInput Line(long debit, long credit) => new(Guid.NewGuid(), debit, credit);

    /// <summary>
    /// A 1,000 debit against 600 + 400 credit balances, so Validate returns and the test passes by
    /// not throwing.
    /// </summary>
    [Fact]
    public void Balanced_voucher_with_split_credit_passes()
        => VoucherRules.Validate([Line(1_000, 0), Line(0, 600), Line(0, 400)]);

    [Fact]
    public void Fewer_than_two_lines_is_rejected()
    {
        // The single line is also unbalanced (1,000 against 0), yet it gets the same message as
        // the empty list, so the line count is checked before any amount.
        Assert.Contains("دو ردیف", Assert.Throws<DomainException>(() => VoucherRules.Validate([])).Message);
        Assert.Contains("دو ردیف", Assert.Throws<DomainException>(() => VoucherRules.Validate([Line(1_000, 0)])).Message);
    }

    [Theory]
    [InlineData(0, -100, 100, 0, "منفی")]            // negative is refused before the one-side check
    [InlineData(0, 0, 100, 0, "فقط بدهکار")]         // neither side
    [InlineData(100, 100, 0, 0, "فقط بدهکار")]       // both sides
    [InlineData(1_000, 0, 0, 999, "بدهکار ۱,۰۰۰ و بستانکار ۹۹۹")] // unbalanced, totals shown in Persian digits
    public void Malformed_voucher_is_rejected(long d1, long c1, long d2, long c2, string fragment)
    {
        // Two lines always get past the count check, so each row reaches the amount check it aims
        // at.
        var ex = Assert.Throws<DomainException>(() => VoucherRules.Validate([Line(d1, c1), Line(d2, c2)]));
        Assert.Contains(fragment, ex.Message);
        // The code is the same for every malformed case; only the message tells them apart.
        Assert.Equal("domain", ex.Code);
    }
}

public class ChequeRulesTests
{
    private static int Chain(ChequeStatus s) => (int)s / 10; // 0 received, 1 issued, 2 guarantee

    [Fact]
    public void No_move_crosses_between_received_issued_and_guarantee_chains()
    {
        // Walks every ordered pair of declared statuses, so a status added to the enum is covered
        // without editing the test; moves within one chain are left to other tests.
        var all = Enum.GetValues<ChequeStatus>();
        foreach (var from in all)
            foreach (var to in all)
                if (Chain(from) != Chain(to))
                    Assert.False(ChequeRules.CanMove(from, to), $"{from} -> {to}");
    }

    [Fact]
    public void Final_states_have_no_moves_and_unknown_status_is_not_an_error()
    {
        // (ChequeStatus)99 is not a declared member; the rules must answer it with no moves rather
        // than throw.
        foreach (var s in new[] { ChequeStatus.Cleared, ChequeStatus.ReturnedToDrawer, ChequeStatus.IssuedCleared,
                                  ChequeStatus.Voided, ChequeStatus.GuaranteeReturned, (ChequeStatus)99 })
        {
            Assert.Empty(ChequeRules.NextStates(s));
            // InHand serves only as a sample target; other targets are not checked for these
            // states.
            Assert.False(ChequeRules.CanMove(s, ChequeStatus.InHand));
        }
    }

    [Fact]
    public void Lifecycle_moves()
    {
        // A bounced cheque can be deposited again or handed back; a cleared one can no longer bounce.
        Assert.Equal(new[] { ChequeStatus.InHand, ChequeStatus.ReturnedToDrawer, ChequeStatus.Deposited },
            ChequeRules.NextStates(ChequeStatus.Bounced));
        // Both Deposited and Endorsed can fall back to InHand, but an endorsed cheque cannot jump
        // to Cleared.
        Assert.True(ChequeRules.CanMove(ChequeStatus.Deposited, ChequeStatus.InHand));
        Assert.True(ChequeRules.CanMove(ChequeStatus.Endorsed, ChequeStatus.InHand));
        Assert.False(ChequeRules.CanMove(ChequeStatus.Endorsed, ChequeStatus.Cleared));
        Assert.True(ChequeRules.CanMove(ChequeStatus.IssuedBounced, ChequeStatus.IssuedCleared));
        // A status never counts as a move to itself.
        Assert.False(ChequeRules.CanMove(ChequeStatus.Issued, ChequeStatus.Issued));
        Assert.True(ChequeRules.CanMove(ChequeStatus.GuaranteeHeld, ChequeStatus.GuaranteeReturned));
    }

    [Theory]
    [InlineData("۱۲۳۴-۵۶۷۸ ۹۰۱۲ ٣٤٥٦", "1234567890123456")] // Persian/Arabic digits, dashes and spaces
    [InlineData(" - ", "")]
    [InlineData(null, "")]
    public void Sayad_id_is_cleaned(string? input, string expected)
        => Assert.Equal(expected, ChequeRules.Sayad(input!));

    /// <summary>
    /// A non-empty result must be exactly sixteen digits: one short, or a letter in sixteen
    /// characters, throws.
    /// </summary>
    [Theory]
    [InlineData("123456789012345")]  // 15 digits
    [InlineData("123456789012345A")] // 16 characters, one a letter
    public void Sayad_id_must_be_sixteen_digits(string input)
        => Assert.Throws<DomainException>(() => ChequeRules.Sayad(input));
}

public class InstallmentCalculatorTests
{
    /// <summary>
    /// Defaults are 1,200,000 with 200,000 down, three installments six months apart from 31
    /// Shahrivar 1402, rounded to 10,000; each test overrides only what it studies.
    /// </summary>
    private static InstallmentTerms Terms(long total = 1_200_000, long down = 200_000, MarkupMode mode = MarkupMode.None,
        decimal rate = 0, int count = 3, int interval = 6, long unit = 10_000)
        => new(total, down, mode, rate, count, Jalali.ToDate(1402, 6, 31), interval, unit);

    [Theory]
    [InlineData(10_000, 330_000, 340_000)] // floored to the unit, last takes the remainder
    [InlineData(0, 333_333, 333_334)]      // a unit of zero counts as 1
    public void Schedule_rounds_and_last_installment_takes_the_remainder(long unit, long regular, long last)
    {
        // Financed is 1,200,000 − 200,000 = 1,000,000; a third is 333,333.33, floored to 330,000
        // at unit 10,000, and the last is 1,000,000 − 2 × 330,000 = 340,000. Treated as unit 1,
        // the floor is 333,333 and the last 333,334.
        var s = InstallmentCalculator.Build(Terms(unit: unit));

        Assert.Equal((1_000_000L, 0L, 1_000_000L), (s.Financed, s.Markup, s.PayableTotal));
        // Each due date is counted from the first: Shahrivar 31 → Esfand 29 (1402 is not leap) → Shahrivar 31.
        Assert.Equal(new[]
            {
                new ScheduledInstallment(1, Jalali.ToDate(1402, 6, 31), regular),
                new ScheduledInstallment(2, Jalali.ToDate(1402, 12, 29), regular),
                new ScheduledInstallment(3, Jalali.ToDate(1403, 6, 31), last),
            }, s.Items);
    }

    [Theory]
    [InlineData(MarkupMode.None, 5, 0)]
    [InlineData(MarkupMode.PercentOfFinanced, 18, 1_800_000)]
    [InlineData(MarkupMode.MonthlyPercent, 1.5, 1_800_000)]   // 1.5% × 4 installments × 3 months = 18%
    [InlineData(MarkupMode.FixedAmount, 750_000, 750_000)]
    public void Markup_by_mode(MarkupMode mode, double rate, long markup)
    {
        // Financed is 12,000,000 − 2,000,000 = 10,000,000 in every row. The rate means a percent,
        // a monthly percent or an amount depending on mode, and None ignores it: rate 5 still
        // gives 0.
        var s = InstallmentCalculator.Build(Terms(12_000_000, 2_000_000, mode, (decimal)rate, count: 4, interval: 3, unit: 100_000));

        Assert.Equal(10_000_000, s.Financed);
        Assert.Equal(markup, s.Markup);
        Assert.Equal(10_000_000 + markup, s.PayableTotal);
        // The installments must add up to the payable total exactly, whatever rounding to the
        // 100,000 unit does.
        Assert.Equal(s.PayableTotal, s.Items.Sum(i => i.Amount));
    }

    [Theory]
    [InlineData(0, 1, 0, 0, "تعداد")]
    [InlineData(361, 1, 0, 0, "تعداد")]
    [InlineData(3, 0, 0, 0, "فاصله")]
    [InlineData(3, 1, -1, 0, "پرداخت نمی")]
    [InlineData(3, 1, 1_200_001, 0, "مبلغ فاکتور")]
    [InlineData(3, 1, 0, -1, "نرخ سود")]
    public void Invalid_terms_are_rejected(int count, int interval, long down, double rate, string fragment)
    {
        // PercentOfFinanced lets the negative rate reach the rate check. Each other row breaks one
        // field: a count of 0 or 361, an interval of 0, a negative down payment, or a down payment
        // above the 1,200,000 total.
        var ex = Assert.Throws<DomainException>(() => InstallmentCalculator.Build(
            Terms(down: down, mode: MarkupMode.PercentOfFinanced, rate: (decimal)rate, count: count, interval: interval)));
        Assert.Contains(fragment, ex.Message);
    }
}

public class InstallmentLedgerTests
{
    /// <summary>
    /// All dates fall in 2024, so lateness is a plain Gregorian day difference.
    /// </summary>
    private static DateOnly D(int m, int d) => new(2024, m, d);
    private static PaymentFact Pay(DateOnly date, long amount) => new(Guid.NewGuid(), date, amount);

    [Fact]
    public void Payments_fill_installments_in_order_and_spill_over()
    {
        var i1 = new InstallmentDue(Guid.NewGuid(), 1, D(1, 10), 1_000);
        var i2 = new InstallmentDue(Guid.NewGuid(), 2, D(2, 10), 1_000);
        var i3 = new InstallmentDue(Guid.NewGuid(), 3, D(3, 10), 1_000);
        var i4 = new InstallmentDue(Guid.NewGuid(), 4, D(4, 10), 1_000);

        // Given out of order: the 1,500 on Jan 5 settles #1 and half of #2; the 800 on Feb 15 settles #2 late and starts #3.
        var p = InstallmentLedger.Compute([i3, i1, i4, i2], [Pay(D(2, 15), 800), Pay(D(1, 5), 1_500)], today: D(3, 20));

        // #2 is completed by the Feb 15 payment, 5 days after its Feb 10 due date. #3 has 2,300 −
        // 2,000 = 300 paid and is 10 days past Mar 10 on Mar 20; #4 is not due yet.
        Assert.Equal(new[]
            {
                new InstallmentPosition(i1.Id, 1, D(1, 10), 1_000, 1_000, 0, D(1, 5), false, InstallmentState.Paid, 0),
                new InstallmentPosition(i2.Id, 2, D(2, 10), 1_000, 1_000, 0, D(2, 15), true, InstallmentState.Paid, 5),
                // Partly paid but past due: Overdue wins over PartiallyPaid; lateness counts to today.
                new InstallmentPosition(i3.Id, 3, D(3, 10), 1_000, 300, 700, null, false, InstallmentState.Overdue, 10),
                new InstallmentPosition(i4.Id, 4, D(4, 10), 1_000, 0, 1_000, null, false, InstallmentState.Upcoming, 0),
            }, p.Items);
        // 2,300 paid of 4,000 scheduled leaves 1,700, and nothing exceeds the schedule.
        Assert.Equal((2_300L, 1_700L, 0L), (p.TotalPaid, p.Remaining, p.Overpaid));
        // #2 counts as late because it was settled after its due date. #3 counts as overdue
        // because it is still open past due.
        Assert.Equal((1, 1, false), (p.LateCount, p.OverdueCount, p.IsSettled));
    }

    [Theory]
    [InlineData(0, InstallmentState.DueToday)]
    [InlineData(400, InstallmentState.PartiallyPaid)]
    public void State_on_the_due_date(long paid, InstallmentState expected)
    {
        var due = new InstallmentDue(Guid.NewGuid(), 1, D(3, 10), 1_000);
        // A partial payment made nine days early; with paid = 0 there is no payment at all.
        PaymentFact[] payments = paid > 0 ? [Pay(D(3, 1), paid)] : [];

        var item = Assert.Single(InstallmentLedger.Compute([due], payments, today: D(3, 10)).Items);

        Assert.Equal(expected, item.State);
        // Today equals the due date, so neither case has a late day yet.
        Assert.Equal((paid, 0), (item.Paid, item.DaysLate));
    }

    [Fact]
    public void Settling_on_the_due_date_is_on_time_and_excess_is_reported_not_credited()
    {
        var due = new InstallmentDue(Guid.NewGuid(), 1, D(3, 10), 1_000);

        // The Mar 1 payment of 700 applies first though listed second; 300 of the Mar 10 payment
        // then completes the installment on its due date, and 200 is left over.
        var p = InstallmentLedger.Compute([due], [Pay(D(3, 10), 500), Pay(D(3, 1), 700)], today: D(4, 1));

        var item = Assert.Single(p.Items);
        Assert.Equal(new InstallmentPosition(due.Id, 1, D(3, 10), 1_000, 1_000, 0, D(3, 10), false, InstallmentState.Paid, 0), item);
        // The surplus shows only as Overpaid: the installment's paid amount stays at 1,000 and
        // Remaining stops at 0.
        Assert.Equal((1_200L, 0L, 200L, true), (p.TotalPaid, p.Remaining, p.Overpaid, p.IsSettled));
    }

    [Theory]
    [InlineData(1_000_000, 0, 2, 0)]      // no late day
    [InlineData(1_000_000, 10, 0, 0)]     // no rate
    [InlineData(1_000_000, 10, 2, 6_667)] // 2% × 10/30 = 0.666…% → 6,666.67 rounds to 6,667
    public void Penalty_is_monthly_rate_prorated_by_days(long amount, int days, double monthly, long expected)
        => Assert.Equal(expected, InstallmentLedger.Penalty(amount, days, (decimal)monthly));
}

public class CreditScoreTests
{
    [Theory]
    [InlineData(0, 3, 3, 75)]    // nothing to judge: neutral
    [InlineData(10, 2, 1, 78)]   // 100 − 2×5 − 1×12
    [InlineData(10, 4, 8, 0)]    // −16 clamps to 0
    public void Score(int total, int late, int overdue, int expected)
        => Assert.Equal(expected, CreditScore.Compute(total, late, overdue));

    /// <summary>
    /// The lower edges are 80 for Good, 60 for Fair and 40 for Risky; 39 falls to Bad.
    /// </summary>
    [Fact]
    public void Band_boundaries()
        => Assert.Equal(
            new[] { CreditBand.Good, CreditBand.Fair, CreditBand.Fair, CreditBand.Risky, CreditBand.Risky, CreditBand.Bad },
            new[] { 80, 79, 60, 59, 40, 39 }.Select(CreditScore.Band));
}

public class StockCurrencyReportMathTests
{
    [Fact]
    public void Weighted_average_receive_and_issue()
    {
        var p = StockMath.Receive(default, 4, 1_002);          // 250.5 → 251, halves away from zero
        Assert.Equal(new StockPosition(4, 1_002, 251), p);
        p = StockMath.Receive(p, 0, 48);                        // value-only receipt keeps the unit cost
        Assert.Equal(new StockPosition(4, 1_050, 251), p);

        var (p1, c1) = StockMath.Issue(p, 1);                   // 1,050 × 1/4 = 262.5 → 263
        Assert.Equal((new StockPosition(3, 787, 251), 263L), (p1, c1));
        var (p2, c2) = StockMath.Issue(p1, 3);                  // all of it: the remaining value, no residue
        // The unit cost stays 251 at zero quantity, which is what prices the next, over-stock
        // issue.
        Assert.Equal((new StockPosition(0, 0, 251), 787L), (p2, c2));
        var (p3, c3) = StockMath.Issue(p2, 2);                  // beyond stock: at the last unit cost
        Assert.Equal((new StockPosition(-2, -502, 251), 502L), (p3, c3));
    }

    /// <summary>
    /// Price is foreign amount × rate × (1 + markup/100), rounded to the nearest step.
    /// </summary>
    [Theory]
    [InlineData(10, 500_000, 20, 5_000, 6_000_000)] // 10 × 500,000 × 1.2
    [InlineData(1.2345, 10_000, 0, 1_000, 12_000)]  // 12,345 → nearest step
    [InlineData(1.25, 10_000, 0, 1_000, 13_000)]    // 12,500: half goes away from zero
    [InlineData(0.10005, 10_000, 0, 0, 1_001)]      // step 0 counts as 1: 1,000.5 → 1,001
    public void Currency_price_rounds_to_step(double foreign, long rate, double markup, long step, long expected)
        => Assert.Equal(expected, Currencies.Price((decimal)foreign, rate, (decimal)markup, step));

    /// <summary>
    /// Each bucket's upper edge is inclusive: −5 and 0 give 0, 1–30 give 1, 31–60 give 2, 61–90
    /// give 3, and 91 gives 4.
    /// </summary>
    [Fact]
    public void Age_buckets_boundaries()
        => Assert.Equal(new[] { 0, 0, 1, 1, 2, 2, 3, 3, 4 },
            new[] { -5, 0, 1, 30, 31, 60, 61, 90, 91 }.Select(ReportMath.AgeBucket));
}
