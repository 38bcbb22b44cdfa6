/*
 * Builds the two social-security insurance disk tables for one payroll run: one row per employee
 * from the run's payroll lines and one workshop summary row. Handle loads the run, the general
 * settings and the company profile, and rejects the export when the workshop code is blank or the
 * run has no lines. It then adds one worker row per line while keeping running totals, and writes
 * those totals into the workshop row. Both tables are serialized with the same clock date. Gaps in
 * employee data that do not stop the export come back as warnings.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>دیسک بیمه تأمین اجتماعی — جدول کارگاه و جدول کارگران.</summary>
public sealed class SsoDiskHandlers(AppDbContext db, SettingsStore settings, IClock clock)
    : IHandler<ExportSsoDisk, SsoDisk>
{
    private AppDbContext _db = db;
    private SettingsStore _settings = settings;
    private IClock _clock = clock;
    /// <summary>
    /// Returns both tables as bytes, plus the row count, total wage, employee insurance total, the
    /// employer and unemployment amounts, and the warnings.
    /// </summary>
    public async Task<SsoDisk> Handle(ExportSsoDisk r, CancellationToken ct)
    {
        var run = await _db.PayrollRuns.AsNoTracking().FirstOrDefaultAsync(x => x.Id == r.PayrollRunId, ct)
                  ?? throw new NotFoundException("فیش حقوقی یافت نشد.");
        var gs = await _settings.Get<GeneralSettings>(ct);
        var co = await _settings.Get<CompanyProfile>(ct);
        var workshopCode = PersianText.LatinDigits(gs.SsoWorkshopCode).Trim();
        // The check comes after digit conversion and trimming, so a code made only of spaces also
        // fails.
        if (workshopCode.Length == 0)
            throw new DomainException("کد کارگاه تأمین اجتماعی در تنظیمات جدول ۲-بیمه ثبت نشده است.",
                "«شماره کارگاه» را در «تنظیمات جدول ۲-بیمه» بنویسید.");

        // The join drops lines whose employee no longer exists. Rows are sorted by employee name,
        // so disk order does not depend on line order.
        var rows = await _db.PayrollLines.AsNoTracking()
            .Where(l => l.RunId == run.Id)
            .Join(_db.Employees.AsNoTracking(), l => l.EmployeeId, e => e.Id, (l, e) => new { l, e })
            .OrderBy(x => x.e.Name)
            .Select(x => new { x.l, x.e })
            .ToListAsync(ct);
        if (rows.Count == 0)
            throw new DomainException("این فیش هیچ ردیف پرسنلی ندارد.", "«شماره کارگاه» را در «تنظیمات جدول ۲-بیمه» بنویسید.");

        // Warnings do not stop the export; they are returned with the disk so the user can fix the
        // data.
        var warnings = new List<string>();
        // Only the last two digits of the Jalali year are kept, e.g. 1403 % 100 = 3.
        var year2 = run.JalaliYear % 100;
        var listNumber = PersianText.LatinDigits(gs.SsoListNumber).Trim();

        var dbf = new DbfTable(WorkerFields);
        long totalDays = 0, totalWorkDay = 0, totalOfficial = 0, totalAllow = 0, totalWage = 0, totalInsured = 0;
        foreach (var (line, emp) in rows.Select(x => (x.l, x.e)))
        {
            // Fractional worked days are rounded half away from zero, e.g. 29.5 becomes 30. The
            // rounded value is used both in the row and in the daily-wage division.
            var days = (int)Math.Round(line.WorkedDays, MidpointRounding.AwayFromZero);
            // Zero days gives a daily wage of 0 instead of dividing by zero. For example, a base
            // of 30,000,000 over 30 days gives 1,000,000.
            var wageDaily = days == 0 ? 0 : (long)Math.Round((decimal)line.Base / days, MidpointRounding.AwayFromZero);
            // مزایای مشمول: مزایا + اضافه‌کاری + پاداش
            var allowance = line.Benefits + line.Overtime + line.Bonus;
            // The wage is base plus the taxable allowance, and it is passed twice in the worker
            // row.
            var wage = line.Base + allowance;

            var fullName = PersianText.Normalize(emp.Name).Trim();
            var space = fullName.IndexOf(' ');
            string surname, firstName;
            // The name was trimmed first, so any space is past index 0. "Ali Rezaei Fard" splits
            // into first name "Ali" and surname "Rezaei Fard".
            if (space > 0)
            {
                firstName = fullName[..space];
                surname = fullName[(space + 1)..];
            }
            else
            {
                // A single-word name becomes the first name, with an empty surname.
                firstName = fullName;
                surname = "";
            }

            var insurance = PersianText.LatinDigits(emp.InsuranceNumber).Trim();
            if (insurance.Length == 0)
                warnings.Add($"«{fullName}» کد بیمه‌ای ندارد — در دیسک خالی ارسال می‌شود و تأمین آن را رد می‌کند.");
            // Only the digit count is checked, after converting to Latin digits; the contents are
            // not validated.
            if (PersianText.LatinDigits(emp.NationalId).Trim().Length != 10)
                warnings.Add($"«{fullName}» کد ملی ندارد یا ناقص است — تأمین با آن نام را در فهرست مشمولان نمی‌یابد.");

            // The values are given in the same order as WorkerFields, one per field.
            dbf.Add(workshopCode, year2, run.JalaliMonth, listNumber, insurance,
                IranSystem.Encode(firstName), IranSystem.Encode(surname), IranSystem.Encode(emp.FatherName),
                PersianText.LatinDigits(emp.BirthCertificateNo).Trim(),
                IranSystem.Encode(emp.IssuePlace), Date(emp.IssueDate), Date(emp.BirthDate),
                IranSystem.Encode(emp.Female ? "زن" : "مرد"), IranSystem.Encode("ایرانی"), IranSystem.Encode(emp.Position),
                Date(emp.HiredOn), "", days, wageDaily, line.Base, allowance, wage, wage,
                line.InsuranceEmployee, 0, PersianText.LatinDigits(emp.SsoJobCode).Trim(),
                PersianText.LatinDigits(emp.NationalId).Trim());

            totalDays += days;
            // This sums each employee's daily wage and is not an average.
            totalWorkDay += wageDaily;
            totalOfficial += line.Base;
            totalAllow += allowance;
            totalWage += wage;
            totalInsured += line.InsuranceEmployee;
        }

        // Both contributions are computed from the total wage over all rows, not summed per
        // employee.
        var employerAmount = Money.Percent(totalWage, gs.SsoEmployerPercent);
        var unemploymentAmount = Money.Percent(totalWage, gs.SsoUnemploymentPercent);

        var ops = new DbfTable(WorkshopFields);
        ops.Add(workshopCode, IranSystem.Encode(co.LegalName.Length > 0 ? co.LegalName : co.Name),
            IranSystem.Encode(gs.SsoEmployer.Length > 0 ? gs.SsoEmployer : co.Name), IranSystem.Encode(co.Address),
            0, year2, run.JalaliMonth, listNumber,
            IranSystem.Encode($"حقوق و مزایای {Jalali.MonthName(run.JalaliMonth)} {run.JalaliYear}"),
            rows.Count, totalDays, totalWorkDay,
            totalOfficial, totalAllow, totalWage, totalWage, totalInsured,
            employerAmount, unemploymentAmount, (long)(gs.SsoEmployerPercent + gs.SsoUnemploymentPercent), 0, 0,
            PersianText.LatinDigits(gs.SsoContractRow).Trim());
        // The same date goes to both tables so their headers match.
        var now = _clock.Today;
        return new SsoDisk(ops.ToBytes(now), dbf.ToBytes(now), rows.Count, totalWage, totalInsured,
            employerAmount, unemploymentAmount, warnings);
    }

    /// <summary>
    /// Each tuple gives a field name, a type letter and a length. The workshop row passes values in
    /// this order.
    /// </summary>
    public static readonly (string Name, char Type, int Length)[] WorkshopFields =
    [
        ("CODE_KARG", 'C', 10),
        ("NAME_CO", 'C', 100),
        ("NAME_RCO", 'C', 100),
        ("ADR_CO", 'C', 100),
        ("CAR", 'N', 1),
        ("SAL", 'N', 2),
        ("MAH", 'N', 2),
        ("REDIF", 'C', 12),
        ("MAKEN", 'C', 100),
        ("TAD_SH_CARK", 'N', 5),
        ("ROOZKARKRD", 'N', 6),
        ("MOZDKARKRD", 'N', 12),
        ("MOZD", 'N', 12),
        ("MOZDMASHMOL", 'N', 12),
        ("MAZIAD", 'N', 12),
        ("MASHMOLBIME", 'N', 12),
        ("SAHM_BIMESH", 'N', 12),
        ("SAHM_KARFR", 'N', 12),
        ("SAHM_BIKAR", 'N', 12),
        ("DARS_KARGOZ", 'N', 5),
        ("KAR_PAY", 'N', 2),
        ("BIME_ELA", 'N', 12),
        ("MARJ", 'C', 3),
    ];

    public static readonly (string Name, char Type, int Length)[] WorkerFields =
    [
        ("CODE_KARG", 'C', 10),
        ("SAL", 'N', 2),
        ("MAH", 'N', 2),
        ("CODE_BIM", 'C', 12),
        ("KD_PROF", 'C', 10),
        ("NAME_FAM", 'C', 100),
        ("NAME_FAM_R", 'C', 100),
        ("NAME_PAD", 'C', 100),
        ("SH_SHENA", 'C', 15),
        ("MAHAL_SDOR", 'C', 100),
        ("TAR_SDOR", 'C', 8),
        ("TAR_TAV", 'C', 8),
        ("NOE_BIM", 'C', 4),
        ("KD_SHOGHL", 'C', 10),
        ("SEMAT", 'C', 100),
        ("TAR_SHOL", 'C', 8),
        ("TAR_MAHA", 'C', 8),
        ("TAD_ROOZKA", 'N', 2),
        ("M_HGHOGH", 'N', 12),
        ("MZD_RUZCOR", 'N', 12),
        ("MZD_MSOTHN", 'N', 12),
        ("ALB_MSOL", 'N', 12),
        ("MZD_MASHMUL", 'N', 12),
        ("HQ_BIMSH", 'N', 12),
        ("SAZMAN", 'N', 2),
        ("MARJ_ALBM", 'C', 6),
        ("SH_MLI", 'C', 10),
    ];

    /// <summary>
    /// A null date becomes an empty string. Otherwise the slashes are removed from the Jalali form,
    /// so 1402/05/09 becomes 14020509, which fits the 8-character date fields.
    /// </summary>
    private static string Date(DateOnly? d) =>
        d is { } x ? Jalali.Format(x).Replace("/", "") : "";
}
