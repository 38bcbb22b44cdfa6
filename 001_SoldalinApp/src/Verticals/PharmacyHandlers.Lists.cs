using Microsoft.EntityFrameworkCore;
using Schema;

namespace Soldalin.App.Verticals;

public sealed partial class PharmacyHandlers
{
    // Keys of the item custom fields that hold the generic (SIA) name and the HS code. The text of
    // these keys is not in the repository: each is a marker naming it.
    private static string KeySia => "[PharmacyHandlers.KeySia]";
    private static string KeyHsCode => "[PharmacyHandlers.KeyHsCode]";

    /// <summary>
    /// The prescriptions received from From to To, both inclusive, newest first, with the patient's
    /// name and the invoice's number.
    /// </summary>
    private async Task<IReadOnlyList<PrescriptionRow>> ListPrescriptionRows(ListPrescriptions r, CancellationToken ct)
    {
        var rows = await _db.Prescriptions.AsNoTracking()
            .Where(p => p.Date >= r.From && p.Date <= r.To)
            .OrderByDescending(p => p.Date).ThenByDescending(p => p.Number)
            .ToListAsync(ct);
        var patientIds = rows.Select(p => p.PatientId).Distinct().ToList();
        var patients = await _db.Parties.AsNoTracking().Where(p => patientIds.Contains(p.Id))
            .ToDictionaryAsync(p => p.Id, p => p.Name, ct);
        var invoiceIds = rows.Select(p => p.InvoiceId).ToList();
        var invoices = await _db.Invoices.AsNoTracking().Where(i => invoiceIds.Contains(i.Id))
            .ToDictionaryAsync(i => i.Id, i => i.Number, ct);
        return rows.Select(p => new PrescriptionRow(p.Id, p.Number, p.RxDate,
                patients.GetValueOrDefault(p.PatientId, StringTable.GetString361()), p.Insurer, p.Total,
                p.InsurerShare, p.PatientShare, invoices.GetValueOrDefault(p.InvoiceId, StringTable.GetString361())))
            .ToList();
    }
}
