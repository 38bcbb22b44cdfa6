/*
 * Payroll data records: per-employee input defaulting to 30 worked days and no overtime, bonus or
 * loans; per-employee lines with money amounts as whole numbers; and a payroll header holding its
 * Jalali period, totals, posted flag and lines.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App;

namespace Soldalin.App.Verticals;

public sealed record PayrollInput(Guid EmployeeId, decimal WorkedDays = 30, decimal OvertimeHours = 0, long Bonus = 0, long Loans = 0);
public sealed record PayrollLineView(Guid EmployeeId, string EmployeeName, decimal WorkedDays, decimal OvertimeHours, long Base, long Benefits, long Overtime, long Bonus, long InsuranceEmployee, long InsuranceEmployer, long IncomeTax, long Loans, long Net, string Position = "", string NationalId = "", string InsuranceNumber = "");
public sealed record PayrollView(Guid Id, string Number, int JalaliYear, int JalaliMonth, DateOnly Date, long TotalGross, long TotalNet, bool IsPosted, IReadOnlyList<PayrollLineView> Lines);
