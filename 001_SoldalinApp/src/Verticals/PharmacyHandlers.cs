/*
 * Pharmacy request handlers, split across partial files that share the injected context,
 * dispatcher, voucher writer, numbering, settings and clock. Kardex and batch choice read stock
 * movements and item custom fields, which Ref parses. Filling a prescription resolves or creates
 * the patient, then saves, reloads and posts a credit sale invoice. It splits the total into
 * insurer and patient shares and records a Prescription. When the insurer owes something, it also
 * writes a transfer voucher, a treasury receipt and an invoice settlement, and saves them in one
 * SaveChanges. Insurance claims are summed per insurer from stored prescriptions.
 */
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.App.Metadata;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using Soldalin.Domain.Rules;
using Voucher = Soldalin.Domain.Voucher;

namespace Soldalin.App.Verticals;

/// <summary>
/// داروخانه: کاردکس لات‌ها، پخش نسخه و مطالبات بیمه. سند نسخه همیشه از فاکتور می‌آید.
/// </summary>
public sealed partial class PharmacyHandlers :
    IHandler<ListBatchKardex, IReadOnlyList<KardexRow>>,
    IHandler<NoteLaterBatch, Done>,
    IHandler<FillPrescription, Guid>,
    IHandler<GetBatchChoice, BatchChoice>,
    IHandler<ListPrescriptions, IReadOnlyList<PrescriptionRow>>,
    IHandler<ListInsuranceClaims, IReadOnlyList<InsurerClaim>>
{
    private readonly AppDbContext _db;
    private readonly IDispatcherInner _inner;
    private readonly VoucherWriter _vouchers;
    private readonly Numbering _numbering;
    private readonly SettingsStore _settings;
    private readonly IClock _clock;

    public PharmacyHandlers(AppDbContext db, IDispatcherInner inner, VoucherWriter vouchers,
        Numbering numbering, SettingsStore settings, IClock clock)
    {
        _db = db;
        _inner = inner;
        _vouchers = vouchers;
        _numbering = numbering;
        _settings = settings;
        _clock = clock;
    }

    // مقدار رشته‌ای یک فیلد سفارشی از JSON کالا
    private static string Ref(string json, string key)
    {
        // Input shorter than three characters, such as "{}", skips parsing and returns the
        // fallback at once.
        if (json.Length < 3)
        {
            return StringTable.GetString361();
        }

        try
        {
            var fields = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(json);
            // Only a JSON string value is returned. A missing key, a number, an object or null
            // gives the fallback, and malformed JSON is caught below.
            return fields?.GetValueOrDefault(key) is { ValueKind: JsonValueKind.String } value
                ? value.GetString() ?? StringTable.GetString361()
                : StringTable.GetString361();
        }
        catch (JsonException)
        {
            return StringTable.GetString361();
        }
    }

    // ── کاردکس داروها ──
    public async Task<IReadOnlyList<KardexRow>> Handle(ListBatchKardex r, CancellationToken ct)
    {
        // Keeps movements whose batch number differs from the GetString361 value and whose item
        // has TrackBatch set. Rows are loaded into memory so that grouping and Ref run
        // client-side.
        var movements = await _db.StockMovements.AsNoTracking().Where(m => m.BatchNumber != StringTable.GetString361())
            .Join(_db.Items.AsNoTracking(), m => m.ItemId, i => i.Id, (m, i) => new { m, i })
            .Where(x => x.i.TrackBatch)
            .Select(x => new { x.m.ItemId, x.i.Name, x.i.CustomFields,
                x.m.BatchNumber, x.m.ExpiryDate, x.m.Quantity })
            .ToListAsync(ct);
        var today = _clock.Today;
        return movements
            .GroupBy(a => (a.ItemId, a.BatchNumber))
            .Select(g =>
            {
                // Name and custom fields come from the first movement of each (item, batch) group,
                // and expiry is the latest date in the group. DaysLeft is expiry minus today in
                // days: 10 days ahead gives 10, already expired is negative, and no expiry gives
                // int.MaxValue. Sorting therefore puts the soonest-expiring batches first and
                // undated ones last. Batches with zero or negative on-hand are dropped.
                var first = g.First();
                var expiry = g.Max(a => a.ExpiryDate);
                return new KardexRow(first.ItemId, first.Name, Ref(first.CustomFields, KeySia),
                    g.Key.BatchNumber, expiry,
                    expiry is { } d ? d.DayNumber - today.DayNumber : int.MaxValue,
                    g.Sum(a => a.Quantity), Ref(first.CustomFields, KeyHsCode));
            })
            .Where(b => b.OnHand > 0)
            .OrderBy(b => b.DaysLeft).ThenBy(b => b.Name)
            .ToList();
    }

    // ── «می‌رسد بعداً»: هرگز فقط در خاطره سیستم نماند ──
    public Task<Done> Handle(NoteLaterBatch r, CancellationToken ct)
    {
        // Only validates that the reason is not blank or whitespace. Nothing is written, and valid
        // input just returns Done.
        if (r.Reason.Trim().Length == 0)
        {
            throw new DomainException(StringTable.GetCachedString873(), StringTable.GetString485());
        }

        return Task.FromResult(new Done());
    }

    // ── پخش نسخه: فاکتور فروش + سند ردیابی بیمه‌ای در یک تراکنش ──
    public async Task<Guid> Handle(FillPrescription r, CancellationToken ct)
    {
        var settings = await _settings.Get<GeneralSettings>(ct);
        var today = _clock.Today;
        var rx = r.Rx;
        // A prescription dated after today is rejected.
        if (rx.RxDate > today)
        {
            throw new DomainException(Texts.ptq, StringTable.GetString485());
        }

        // مهلت اعتبار نسخه از تنظیمات — نه یک عدد سخت‌کد
        if (today.DayNumber - rx.RxDate.DayNumber > settings.PrescriptionValidDays)
        {
            // With PrescriptionValidDays = 30, a prescription 30 days old passes and one 31 days
            // old is rejected.
            throw new DomainException(
                Texts.ptr + Domain.PersianText.Number(settings.PrescriptionValidDays) + Texts.pts,
                StringTable.GetString485());
        }

        if (rx.Lines.Count == 0)
        {
            throw new DomainException(Texts.ptt, StringTable.GetString485());
        }

        // The coverage percent must be within 0–100 inclusive.
        if (rx.CoveragePercent is < 0 or > 100)
        {
            throw new DomainException(Texts.ptu, StringTable.GetString485());
        }

        var insurer = Domain.PersianText.Normalize(rx.Insurer).Trim();
        // Insurance applies only with a positive percent and a non-empty normalized insurer name
        // that differs from the GetCachedString872 value. Otherwise that value is stored as the
        // insurer and the coverage is stored as 0.
        var covered = rx.CoveragePercent > 0 && insurer.Length > 0 && insurer != StringTable.GetCachedString872();
        var nationalId = Domain.PersianText.LatinDigits(rx.NationalId).Trim();

        // بیمار: شناسه صریح در اولویت — بعد بر اساس کد ملی — وگرنه ثبت بیمار تازه
        var patientId = rx.PatientId ??
            (nationalId.Length > 0
                ? await _db.Parties.Where(p => p.NationalId == nationalId).Select(p => (Guid?)p.Id).FirstOrDefaultAsync(ct)
                : null);
        // No explicit id and no party matching the national id, so a new patient is registered. A
        // name is required, and a valid national id is enforced only when the prescription is
        // insured.
        if (patientId is null)
        {
            if (Domain.PersianText.Normalize(rx.PatientName).Trim().Length == 0)
            {
                throw new DomainException(Texts.ptv, StringTable.GetString485());
            }

            if (covered && !Domain.IranValidators.IsValidNationalId(nationalId))
            {
                throw new DomainException(Texts.ptw, StringTable.GetString485());
            }

            // The new patient is saved through the generic entity handler under "PML", and the
            // returned Guid becomes the patient id.
            patientId = await _inner.Run(new SaveEntity("PML", null, new Dictionary<string, string>
            {
                ["PName"] = rx.PatientName,
                ["PNationalId"] = nationalId,
                [Built.PGrp] = TerminologyProfiles.Retail.Retail,
                [Built.PRef] = Built.Mk1,
            }), ct);
        }

        // Prescription lines map one-to-one and in order to invoice lines, carrying the normalized
        // dose and the batch number. The insurer-share calculation below depends on this index
        // pairing.
        var lines = rx.Lines.Select(l => new InvoiceLineDto(
            l.ItemId, l.Quantity, l.UnitPrice, 0, null, null,
            Domain.PersianText.Normalize(l.Dose).Trim(), StringTable.GetString361(), l.BatchNumber, null)).ToList();
        // The number is drawn once and reused for the invoice description, the prescription and
        // the voucher description.
        var number = await _numbering.Next(Built.Sr1, null, ct);

        // The invoice is saved as a credit sale dated today. Its description joins the number with
        // the tracking code and the doctor, each added only when non-blank.
        var id = await _inner.Run(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, today,
            patientId, null, lines, PaymentTerm.Credit, null, null,
            0, 0, null, 0, 0, null,
            $"{Built.Mk2P}{number}{(rx.TrackingCode.Trim().Length > 0 ? $"{Built.Mk6}{Domain.PersianText.LatinDigits(rx.TrackingCode).Trim()}" : StringTable.GetString361())}{(rx.Doctor.Trim().Length > 0 ? Built.Mk3 + rx.Doctor.Trim() : StringTable.GetString361())}", null)), ct);
        // The invoice is reloaded to get the computed line totals and the overall Total.
        var invoice = await _inner.Run(new GetInvoice(id), ct);

        // For each invoice line whose matching prescription line is Covered, the share is Total ×
        // percent / 100, rounded away from zero. For example, 12,345 at 30% is 3,703.5, which
        // becomes 3,704. Uncovered lines contribute 0.
        var insurerShare = covered
            ? invoice.Lines.Select((l, i) => rx.Lines[i].Covered
                ? (long)Math.Round(l.Total * rx.CoveragePercent / 100m, MidpointRounding.AwayFromZero)
                : 0).Sum()
            : 0L;
        // The patient owes whatever the insurer does not.
        var patientShare = invoice.Total - insurerShare;

        // پرداخت نقدی نمی‌تواند از سهم بیمار بیشتر باشد
        if (r.Payments.Sum(p => p.Amount) > patientShare)
        {
            // The check runs before posting. Cash equal to the patient share is allowed; anything
            // more is rejected.
            throw new DomainException(Texts.Ars, StringTable.GetString485());
        }

        // An empty payment list is passed as null.
        await _inner.Run(new PostInvoice(id, r.Payments.Count > 0 ? r.Payments : null, null, null), ct);

        var prescription = new Domain.Prescription
        {
            Number = number,
            Date = today,
            RxDate = rx.RxDate,
            TrackingCode = Domain.PersianText.LatinDigits(rx.TrackingCode).Trim(),
            PatientId = patientId.Value,
            Doctor = Domain.PersianText.Normalize(rx.Doctor).Trim(),
            DoctorCode = Domain.PersianText.LatinDigits(rx.DoctorCode).Trim(),
            Insurer = covered ? insurer : StringTable.GetCachedString872(),
            CoveragePercent = covered ? rx.CoveragePercent : 0,
            InvoiceId = id,
            Total = invoice.Total,
            InsurerShare = insurerShare,
            PatientShare = patientShare,
        };
        // Only tracked here; it is persisted by the SaveChanges at the end.
        _db.Prescriptions.Add(prescription);

        if (insurerShare > 0)
        {
            // The insurer party is matched by the Built.Pi code prefix plus the exact name. If
            // none exists, one is created with code Pi + (count + 1), so three existing insurer
            // parties give the suffix 4.
            var insurerId = await _db.Parties
                .Where(p => p.Code.StartsWith(Built.Pi) && p.Name == insurer)
                .Select(p => (Guid?)p.Id).FirstOrDefaultAsync(ct);
            if (insurerId is null)
            {
                var fields = new Dictionary<string, string> { ["PName"] = insurer };
                var insurerCount = await _db.Parties.CountAsync(p => p.Code.StartsWith(Built.Pi), ct);
                fields[Built.PCode] = Built.Pi + (insurerCount + 1);
                fields[Built.PGrp] = TerminologyProfiles.Retail.Retail;
                fields[Built.PRef] = Built.Mk1;
                insurerId = await _inner.Run(new SaveEntity("PML", null, fields), ct);
            }

            prescription.InsurerPartyId = insurerId.Value;

            var description = Built.Mk4 + insurer + Built.Mk5 + number;
            // Moves the insurer share from the patient's account to the insurer's. The insurer
            // line carries the amount in the first amount column and the patient line in the
            // second, so the voucher balances.
            var entry = await _vouchers.Write(today, VoucherSource.Treasury, prescription.Id, description, new[]
            {
                new VoucherLineInput(await _vouchers.PartyControl(insurerId.Value, true, ct),
                    insurerShare, 0, insurerId, null, null, description),
                new VoucherLineInput(await _vouchers.PartyControl(patientId.Value, false, ct),
                    0, insurerShare, patientId, null, null, description),
            }, ct);

            // سهم بیمه به‌عنوان تسویه فاکتور ثبت می‌شود
            var doc = new TreasuryDoc
            {
                Kind = TreasuryKind.Receipt, Date = today, PartyId = patientId,
                Total = insurerShare, Description = Built.Mk4 + insurer,
                VoucherId = entry.Id,
            };
            // The receipt number is Built.Mk10 followed by the next value from the Built.Mk2
            // sequence.
            doc.Number = Built.Mk10 + await _numbering.Next(Built.Mk2, null, ct);
            _db.TreasuryDocs.Add(doc);
            // The settlement links this receipt to the invoice for the insurer share, so that
            // amount counts as paid on the invoice.
            _db.InvoiceSettlements.Add(new InvoiceSettlement
            {
                InvoiceId = id, DocId = doc.Id, Amount = insurerShare,
            });
        }

        // A single save persists the prescription, the receipt and the settlement together.
        await _db.SaveChangesAsync(ct);
        return prescription.Id;
    }

    public async Task<IReadOnlyList<PrescriptionRow>> Handle(ListPrescriptions r, CancellationToken ct)
    {
        return await ListPrescriptionRows(r, ct);
    }

    public async Task<IReadOnlyList<InsurerClaim>> Handle(ListInsuranceClaims r, CancellationToken ct)
    {
        // The date range is inclusive at both ends, and uninsured prescriptions are excluded. Rows
        // are grouped in memory by stored insurer name, giving the count, the summed totals and
        // the summed insurer shares. The largest claim comes first.
        var rows = await _db.Prescriptions.AsNoTracking()
            .Where(p => p.Date >= r.From && p.Date <= r.To && p.InsurerShare > 0)
            .Select(p => new { p.Insurer, p.Total, p.InsurerShare }).ToListAsync(ct);
        return rows.GroupBy(a => a.Insurer)
            .Select(g => new InsurerClaim(g.Key, g.Count(), g.Sum(a => a.Total), g.Sum(a => a.InsurerShare)))
            .OrderByDescending(c => c.InsurerShare).ToList();
    }
}
