using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// یک نسخه: تاریخ، کد رهگیری، بیمار، پزشک، بیمه‌گر، سهم بیمه درصدی و اقلام.
/// </summary>
public sealed record PrescriptionDto(DateOnly RxDate, string TrackingCode, Guid? PatientId,
    string PatientName, string NationalId, string Doctor, string DoctorCode,
    string Insurer, decimal CoveragePercent,
    IReadOnlyList<PrescriptionLineDto> Lines);

/// <summary>سطر یک نسخه در فهرست.</summary>
public sealed record PrescriptionRow(Guid Id, string Number, DateOnly RxDate,
    string Patient, string Insurer, long Total, long InsurerShare, long PatientShare,
    string InvoiceNumber);

/// <summary>جمع نسخه‌های یک بیمه‌گر.</summary>
public sealed record InsurerClaim(string Insurer, int Count, long Total, long InsurerShare);

/// <summary>
/// ثبت نسخه به فاکتور همراه با پرداخت‌ها.
/// </summary>
[Permission("invoices.post")]
[Module("batches")]
[Audited("نسخه")]
public sealed record FillPrescription(PrescriptionDto Rx, IReadOnlyList<PaymentLineDto> Payments) : ICommand<Guid>;

/// <summary>
/// Lists prescriptions over the From–To date range as PrescriptionRow entries. It needs only the
/// invoices.read permission, while FillPrescription needs invoices.post, so a user can be allowed
/// to view prescriptions without being able to fill them.
/// </summary>
[Permission("invoices.read")]
[Module("batches")]
public sealed record ListPrescriptions(DateOnly From, DateOnly To) : IQuery<IReadOnlyList<PrescriptionRow>>;
