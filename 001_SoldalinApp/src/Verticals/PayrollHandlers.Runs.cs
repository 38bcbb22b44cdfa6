/*
 * Handles the payroll-run commands: listing runs, reading one run with its employee lines,
 * creating a month's run, replacing a single line, exporting an insurance spreadsheet, and posting
 * a run to the ledger. Lines are computed by PayrollMath.Compute from an employee and a
 * PayrollInput, and each run keeps TotalGross and TotalNet as sums over its lines. Once IsPosted
 * is set, both line updates and a second posting are refused, so lines must be settled before
 * PostPayrollRun. The export reads through the GetPayrollRun handler rather than querying the
 * database itself.
 */
using ClosedXML.Excel;
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Verticals;

public sealed class PayrollHandlers(
    AppDbContext db,
    VoucherWriter vouchers,
    Numbering numbering)
    : IHandler<ListPayrollRuns, IReadOnlyList<PayrollRow>>,
        IHandler<GetPayrollRun, PayrollView>,
        IHandler<CreatePayrollRun, Guid>,
        IHandler<PostPayrollRun, Done>,
        IHandler<UpdatePayrollLine, Done>,
        IHandler<ExportInsuranceList, string>
{
    /// <summary>
    /// Replaces one employee's line in an unposted run and then recomputes the run's totals from
    /// every line it has in storage.
    /// </summary>
    public async Task<Done> Handle(UpdatePayrollLine r, CancellationToken ct)
    {
        var run =
            await db.PayrollRuns.FirstOrDefaultAsync(x => x.Id == r.RunId, ct)
            ?? throw new NotFoundException("فهرست حقوق یافت نشد.");
        if (run.IsPosted)
            throw new DomainException("فهرست ارسال‌شده قابل ویرایش نیست.", "محاسبه دوباره.");

        // WorkedDays must fall in 0..31; negative overtime, bonus or loans are rejected before any
        // database work.
        if (r.Input.WorkedDays < 0 || r.Input.WorkedDays > 31)
            throw new DomainException("روز کارکرد باید بین صفر و سی و یک باشد.", "محاسبه دوباره.");
        if (r.Input.OvertimeHours < 0 || r.Input.Bonus < 0 || r.Input.Loans < 0)
            throw new DomainException("مقادیر منفی مجاز نیست.", "محاسبه دوباره.");

        var employee =
            await db
                .Employees.AsNoTracking()
                .FirstOrDefaultAsync(x => x.Id == r.Input.EmployeeId, ct)
            ?? throw new NotFoundException("کارمند یافت نشد.");

        var existing = await db.PayrollLines.FirstOrDefaultAsync(
            x => x.RunId == run.Id && x.EmployeeId == employee.Id,
            ct);
        // Removing the old line and adding the new one are saved together by the first
        // SaveChangesAsync, so an employee never ends up with two lines in the run.
        if (existing is not null)
            db.PayrollLines.Remove(existing);

        var line = PayrollMath.Compute(employee, r.Input);
        line.RunId = run.Id;
        db.PayrollLines.Add(line);
        await db.SaveChangesAsync(ct);

        // Totals are re-read after the first save so the new line is included; run is tracked, so
        // the second save writes the updated sums. Example: lines with gross 135 and 90 give
        // TotalGross 225.
        var lines = await db
            .PayrollLines.AsNoTracking()
            .Where(x => x.RunId == run.Id)
            .ToListAsync(ct);
        // Gross is Base + Benefits + Overtime + Bonus, e.g. 100 + 20 + 10 + 5 = 135, the same
        // formula CreatePayrollRun uses.
        run.TotalGross = lines.Sum(a => a.Base + a.Benefits + a.Overtime + a.Bonus);
        run.TotalNet = lines.Sum(a => a.Net);
        await db.SaveChangesAsync(ct);
        return new Done();
    }

    public async Task<string> Handle(ExportInsuranceList r, CancellationToken ct)
    {
        var view = await Handle(new GetPayrollRun(r.RunId), ct);
        Directory.CreateDirectory(r.Folder);
        // The month is zero-padded to two digits, so month 7 appears as 07 in the file name.
        var path = Path.Combine(r.Folder, $"لیست-بیمه-{view.JalaliYear}{view.JalaliMonth:00}.xlsx");
        using var wb = new XLWorkbook { RightToLeft = true };
        var ws = wb.Worksheets.Add("لیست بیمه");
        string[] head =
        [
            "ردیف",
            "نام کارمند",
            "کد ملی",
            "شماره بیمه",
            "کارکرد",
            "سهم بیمه کارگر",
            "سهم بیمه کارفرما",
            "حق بیمه کل",
            "مزایای مشمول",
            "مجموع حقوق و بیمه"
        ];
        // Row 1 holds the headers, and data starts at row 2 with a 1-based ordinal in column 1.
        for (var j = 0; j < head.Length; j++)
            ws.Cell(1, j + 1).Value = head[j];
        for (var i = 0; i < view.Lines.Count; i++)
        {
            var l = view.Lines[i];
            var row = i + 2;
            ws.Cell(row, 1).Value = i + 1;
            ws.Cell(row, 2).Value = l.EmployeeName;
            ws.Cell(row, 3).Value = l.NationalId;
            ws.Cell(row, 4).Value = l.InsuranceNumber;
            ws.Cell(row, 5).Value = l.WorkedDays;
            ws.Cell(row, 6).Value = l.InsuranceEmployee;
            ws.Cell(row, 7).Value = l.InsuranceEmployer;
            // Column 8 is the sum of the employee and employer insurance shares; columns 9 and 10
            // are derived from Benefits, Overtime and Base.
            ws.Cell(row, 8).Value = l.InsuranceEmployee + l.InsuranceEmployer;
            ws.Cell(row, 9).Value = l.Benefits + l.Overtime;
            ws.Cell(row, 10).Value = l.Base + l.Benefits + l.Overtime;
        }
        ws.Columns().AdjustToContents();
        wb.SaveAs(path);
        return path;
    }

    /// <summary>
    /// Returns every run as a summary row, with the newest year and month first.
    /// </summary>
    public async Task<IReadOnlyList<PayrollRow>> Handle(ListPayrollRuns r, CancellationToken ct) =>
        await db
            .PayrollRuns.AsNoTracking()
            .OrderByDescending(x => x.JalaliYear)
            .ThenByDescending(x => x.JalaliMonth)
            .Select(x => new PayrollRow(
                x.Id,
                x.Number,
                x.JalaliYear,
                x.JalaliMonth,
                x.TotalNet,
                x.IsPosted))
            .ToListAsync(ct);

    public async Task<PayrollView> Handle(GetPayrollRun r, CancellationToken ct)
    {
        var run =
            await db.PayrollRuns.AsNoTracking().FirstOrDefaultAsync(x => x.Id == r.Id, ct)
            ?? throw new NotFoundException("فهرست حقوق یافت نشد.");
        // The inner join drops any line whose EmployeeId matches no employee; lines come back
        // ordered by employee name.
        var lines = await db
            .PayrollLines.AsNoTracking()
            .Join(
                db.Employees.AsNoTracking(),
                l => l.EmployeeId,
                e => e.Id,
                (l, e) => new { l, e })
            .Where(x => x.l.RunId == run.Id)
            .OrderBy(x => x.e.Name)
            .Select(x => new PayrollLineView(
                x.l.EmployeeId,
                x.e.Name,
                x.l.WorkedDays,
                x.l.OvertimeHours,
                x.l.Base,
                x.l.Benefits,
                x.l.Overtime,
                x.l.Bonus,
                x.l.InsuranceEmployee,
                x.l.InsuranceEmployer,
                x.l.IncomeTax,
                x.l.Loans,
                x.l.Net,
                x.e.Position,
                x.e.NationalId,
                x.e.InsuranceNumber))
            .ToListAsync(ct);
        return new PayrollView(
            run.Id,
            run.Number,
            run.JalaliYear,
            run.JalaliMonth,
            run.Date,
            run.TotalGross,
            run.TotalNet,
            run.IsPosted,
            lines);
    }

    public async Task<Guid> Handle(CreatePayrollRun r, CancellationToken ct)
    {
        // Only one run may exist per Jalali year and month, and a run needs at least one active
        // employee.
        if (await db.PayrollRuns.AnyAsync(
                x => x.JalaliYear == r.JalaliYear && x.JalaliMonth == r.JalaliMonth,
                ct))
            throw new DomainException("فهرست حقوق این ماه از پیش ایجاد شده.", "محاسبه دوباره.");
        var employees = await db.Employees.AsNoTracking().Where(x => x.IsActive).ToListAsync(ct);
        if (employees.Count == 0)
            throw new DomainException("کارمند فعالی برای حقوق وجود ندارد.", "محاسبه دوباره.");

        // The run number comes from the "PR" sequence, and the run is dated on the last day of its
        // month, the same date later used for the voucher.
        var run = new PayrollRun
        {
            Number = await numbering.Next("PR", ct: ct),
            JalaliYear = r.JalaliYear,
            JalaliMonth = r.JalaliMonth,
            Date = Jalali.LastDayOfMonth(r.JalaliYear, r.JalaliMonth)
        };
        db.PayrollRuns.Add(run);
        foreach (var e in employees)
        {
            // An employee without a supplied input gets a default one built from their id, 30 and
            // zeros, so every active employee receives a line.
            var input =
                r.Inputs?.FirstOrDefault(x => x.EmployeeId == e.Id)
                ?? new PayrollInput(e.Id, 30m, 0m, 0, 0);
            var line = PayrollMath.Compute(e, input);
            // run.Id is read before any save, and lines are linked to it directly; the run and all
            // its lines are stored by the single SaveChangesAsync below.
            line.RunId = run.Id;
            db.PayrollLines.Add(line);
            run.TotalGross += line.Base + line.Benefits + line.Overtime + line.Bonus;
            run.TotalNet += line.Net;
        }
        await db.SaveChangesAsync(ct);
        return run.Id;
    }

    /// <summary>
    /// Writes one balanced two-line voucher for the run, links it to the run and marks the run
    /// posted.
    /// </summary>
    public async Task<Done> Handle(PostPayrollRun r, CancellationToken ct)
    {
        var run =
            await db.PayrollRuns.FirstOrDefaultAsync(x => x.Id == r.Id, ct)
            ?? throw new NotFoundException("فهرست حقوق یافت نشد.");
        if (run.IsPosted)
            throw new DomainException("این فهرست پیش‌تر ارسال شده.", "محاسبه دوباره.");

        var lines = await db
            .PayrollLines.AsNoTracking()
            .Where(x => x.RunId == run.Id)
            .ToListAsync(ct);
        // Only the employer insurance share is added on top of TotalGross. For example, with gross
        // 135 and employer insurance 25, salary expense is debited 160 and salaries payable is
        // credited 160.
        var insurance = lines.Sum(x => x.InsuranceEmployer);
        var desc =
            $"حقوق و دستمزد {Jalali.MonthName(run.JalaliMonth)} {Soldalin.Domain.PersianText.Digits(run.JalaliYear.ToString())}";

        var voucher = await vouchers.Write(
            run.Date,
            VoucherSource.Payroll,
            run.Id,
            desc,
            [
                new VoucherLineInput(
                    await vouchers.Account(SystemAccounts.SalaryExpense, ct),
                    run.TotalGross + insurance,
                    0,
                    Description: desc),
                new VoucherLineInput(
                    await vouchers.Account(SystemAccounts.SalariesPayable, ct),
                    0,
                    run.TotalGross + insurance,
                    Description: desc)
            ],
            ct);

        // The voucher id and the posted flag are saved only after Write returns, so the run is
        // marked posted only once a voucher has been written.
        run.VoucherId = voucher.Id;
        run.IsPosted = true;
        await db.SaveChangesAsync(ct);
        return new Done();
    }
}
