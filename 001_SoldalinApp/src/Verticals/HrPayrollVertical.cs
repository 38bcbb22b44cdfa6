/*
 * Declares the payroll requests, each tagged with permission and module attributes and some with
 * audit labels, plus a pure calculator that turns one employee's salary terms and one month's
 * inputs into a payroll line. Amounts are whole long values, and fractional results are rounded
 * away from zero before they are summed.
 */
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed record PayrollRow(Guid Id, string Number, int JalaliYear, int JalaliMonth,
    long TotalNet, bool IsPosted);

[Permission("payroll.manage")]
[Module("payroll")]
public sealed record ListPayrollRuns() : IQuery<IReadOnlyList<PayrollRow>>;

[Permission("payroll.manage")]
[Module("payroll")]
public sealed record GetPayrollRun(Guid Id) : IQuery<PayrollView>;

[Permission("payroll.manage")]
[Module("payroll")]
[Audited("محاسبه حقوق")]
public sealed record CreatePayrollRun(int JalaliYear, int JalaliMonth,
    IReadOnlyList<PayrollInput>? Inputs = null) : ICommand<Guid>;

[Permission("payroll.manage")]
[Module("payroll")]
[Audited("ثبت سند حقوق")]
public sealed record PostPayrollRun(Guid Id) : ICommand<Done>;

[Permission("payroll.manage")]
[Module("payroll")]
[Audited("اصلاح حقوق کارمند")]
public sealed record UpdatePayrollLine(Guid RunId, PayrollInput Input) : ICommand<Done>;

[Permission("payroll.manage")]
[Module("payroll")]
[ThisComputerOnly]
public sealed record ExportInsuranceList(Guid RunId, string Folder) : IQuery<string>;

public static class PayrollMath
{
    // ماه کاری رسمی هر «۲۲۰» ساعت و بالاتر از آن اضافه‌کاری ۱٫۴ضربدر است.
    public const decimal OvertimeHoursPerMonth = 220;
    public const decimal OvertimeFactor = 1.4m;

    /// <summary>اضافه‌کاری = (حقوق پایه/۲۲۰)×۱٫۴×ساعت.</summary>
    public static PayrollLine Compute(Employee e, PayrollInput i)
    {
        // Pay and benefits are prorated over a fixed 30-day month whatever the calendar month; 15
        // worked days gives a factor of 0.5.
        var dailyFactor = i.WorkedDays / 30m;
        var baseEarned = (long)Math.Round(e.BaseMonthlySalary * dailyFactor, MidpointRounding.AwayFromZero);
        var benefitsEarned = (long)Math.Round(e.MonthlyBenefits * dailyFactor, MidpointRounding.AwayFromZero);
        // Overtime is not prorated: the hourly rate is the monthly base over 220, times 1.4, so a
        // base of 22,000,000 and 10 hours gives 1,400,000.
        var overtime = (long)Math.Round(e.BaseMonthlySalary / OvertimeHoursPerMonth * OvertimeFactor * i.OvertimeHours, MidpointRounding.AwayFromZero);

        var gross = baseEarned + benefitsEarned + overtime;
        var insurance = Money.Percent(gross, e.InsuranceEmployeePercent);
        // Employee insurance is taken on gross without the bonus, while tax applies to gross plus
        // bonus after that insurance is deducted.
        var tax = Money.Percent(gross + i.Bonus - insurance, e.IncomeTaxPercent);

        // The employer insurance share is stored but does not reduce Net.
        return new PayrollLine
        {
            EmployeeId = e.Id,
            WorkedDays = i.WorkedDays,
            OvertimeHours = i.OvertimeHours,
            Base = baseEarned,
            Benefits = benefitsEarned,
            Overtime = overtime,
            Bonus = i.Bonus,
            InsuranceEmployee = insurance,
            InsuranceEmployer = Money.Percent(gross, e.InsuranceEmployerPercent),
            IncomeTax = tax,
            Loans = i.Loans,
            Net = gross + i.Bonus - insurance - tax - i.Loans
        };
    }
}
