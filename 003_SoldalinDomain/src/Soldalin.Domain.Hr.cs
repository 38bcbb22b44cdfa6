/*
 * Holds data-only entities for after-sale service and payroll, with no methods or logic of their
 * own. Records link to each other and to parties, items, invoices and vouchers only through Guid
 * id properties. ServiceTicketPart rows attach to a ServiceTicket through TicketId. PayrollLine
 * rows join a PayrollRun and an Employee through RunId and EmployeeId. Defaults are set by
 * property initialisers: text is empty, flags mostly false, and a few numbers have starting
 * values.
 */
namespace Soldalin.Domain;

// ---------------------------------------------------------------------------
//  Customer service (repairs)
// ---------------------------------------------------------------------------
/// <summary>A warranty issued for a sold device.</summary>
public class Warranty : Entity
{
    public string Number { get; set; } = "";
    public Guid PartyId { get; set; }
    public Guid? ItemId { get; set; }
    /// <summary>
    /// Both links are nullable, so a warranty can stand without a catalog item or invoice line.
    /// DeviceName and Serial still record the device either way.
    /// </summary>
    public Guid? InvoiceLineId { get; set; }
    public string DeviceName { get; set; } = "";
    public string Serial { get; set; } = "";
    public DateOnly StartDate { get; set; }
    public DateOnly EndDate { get; set; }
    public string Provider { get; set; } = "";
    public string Terms { get; set; } = "";
}

/// <summary>
/// A delivery or installation job created from a sale.
/// </summary>
public class HandoverJob : Entity
{
    public Guid InvoiceId { get; set; }
    /// <summary>
    /// InvoiceId is required but the line is optional, so a job always belongs to an invoice even
    /// when no single line is named.
    /// </summary>
    public Guid? InvoiceLineId { get; set; }
    public Guid PartyId { get; set; }
    /// <summary>The team doing the job.</summary>
    public Guid? TeamId { get; set; }
    public Guid? ItemId { get; set; }
    public HandoverKind Kind { get; set; }
    public HandoverStatus Status { get; set; }
    /// <summary>The day the visit falls on.</summary>
    public DateOnly? Date { get; set; }
    public int Slot { get; set; }                            // the day's board position
    public string ItemName { get; set; } = "";               // the name as it stood, so a later catalog rename cannot rewrite the job
    /// <summary>
    /// Starts at 1, so a job created without setting a quantity counts as one unit.
    /// </summary>
    public decimal Quantity { get; set; } = 1;
    public string Address { get; set; } = "";
    public string Mobile { get; set; } = "";
    /// <summary>The serial numbers, joined by commas.</summary>
    public string Serials { get; set; } = "";
    /// <summary>When the customer was notified.</summary>
    public DateTime? NotifiedAt { get; set; }
    public DateOnly? DoneOn { get; set; }
    public string Notes { get; set; } = "";
}

/// <summary>
/// A repair or service ticket.
/// </summary>
public class ServiceTicket : Entity
{
    public string Number { get; set; } = "";
    public DateOnly ReceivedOn { get; set; }
    public Guid PartyId { get; set; }
    public Guid? ItemId { get; set; }
    public string DeviceName { get; set; } = "";
    public string Serial { get; set; } = "";
    public string Accessories { get; set; } = "";           // what arrived with it
    public string Problem { get; set; } = "";               // the customer's own description
    public string Diagnosis { get; set; } = "";             // what the repair found
    public TicketStatus Status { get; set; }
    public DateOnly? PromisedOn { get; set; }
    public DateOnly? DeliveredOn { get; set; }
    public string Notes { get; set; } = "";

    /// <summary>
    /// Fees and discount are whole long amounts, like invoice totals. Spare parts are not held on
    /// the ticket; they are separate ServiceTicketPart rows.
    /// </summary>
    public long TravelFee { get; set; }
    public long Discount { get; set; }
    public Guid? InvoiceId { get; set; }
    public DeviceLock LockKind { get; set; }
    /// <summary>
    /// Holds the value that goes with LockKind, kept as free text.
    /// </summary>
    public string LockSecret { get; set; } = "";
    public string Condition { get; set; } = "";
    public bool UnderWarranty { get; set; }
    public Guid? TechnicianId { get; set; }
    public long LaborFee { get; set; }
    public bool SmsWhenReady { get; set; }
    /// <summary>
    /// A decimal rate that sits beside TechnicianId; nothing in this record applies it.
    /// </summary>
    public decimal TechnicianPercent { get; set; }
}

/// <summary>
/// One spare part a ticket consumed.
/// </summary>
public class ServiceTicketPart : Entity
{
    public Guid TicketId { get; set; }
    public Guid ItemId { get; set; }
    /// <summary>
    /// Decimal, so a part can be consumed in fractions, while UnitPrice stays a whole long amount.
    /// </summary>
    public decimal Quantity { get; set; }
    public long UnitPrice { get; set; }
}

// ---------------------------------------------------------------------------
//  Payroll
// ---------------------------------------------------------------------------
public class Employee : Entity
{
    public string Code { get; set; } = "";
    public string Name { get; set; } = "";
    public string NationalId { get; set; } = "";
    public string InsuranceNumber { get; set; } = "";
    public string BankAccount { get; set; } = "";
    public string Position { get; set; } = "";
    public long BaseMonthlySalary { get; set; }
    public long MonthlyBenefits { get; set; }
    /// <summary>
    /// The employee and employer insurance rates start at 7 and 23 on a 0–100 scale. A 10,000,000
    /// base would come to 700,000 and 2,300,000 at those rates, though no calculation is shown
    /// here.
    /// </summary>
    public decimal InsuranceEmployeePercent { get; set; } = 7;
    public decimal InsuranceEmployerPercent { get; set; } = 23;
    /// <summary>
    /// Starts at 0, so no income tax rate applies until one is set.
    /// </summary>
    public decimal IncomeTaxPercent { get; set; }
    public DateOnly? HiredOn { get; set; }
    public bool IsActive { get; set; } = true;
    public string FatherName { get; set; } = "";
    public string BirthCertificateNo { get; set; } = "";
    public DateOnly? IssueDate { get; set; }
    public string IssuePlace { get; set; } = "";
    public DateOnly? BirthDate { get; set; }
    public bool Female { get; set; }
    public string SsoJobCode { get; set; } = "";
}

/// <summary>
/// A payroll run is keyed by a Jalali year and month rather than the Gregorian Date alone. Its
/// totals are stored, not derived on read.
/// </summary>
public class PayrollRun : Entity
{
    public string Number { get; set; } = "";
    /// <summary>
    /// Year and month are plain ints with no range check in this record.
    /// </summary>
    public int JalaliYear { get; set; }
    public int JalaliMonth { get; set; }
    public DateOnly Date { get; set; }
    public long TotalGross { get; set; }
    public long TotalNet { get; set; }
    public Guid? VoucherId { get; set; }
    /// <summary>
    /// IsPosted and VoucherId sit side by side; VoucherId stays null until a voucher is linked.
    /// </summary>
    public bool IsPosted { get; set; }
}

/// <summary>
/// One employee's figures within a run, joined through RunId and EmployeeId.
/// </summary>
public class PayrollLine : Entity
{
    public Guid RunId { get; set; }
    public Guid EmployeeId { get; set; }
    /// <summary>
    /// Starts at 30, the day count a new line carries unless changed.
    /// </summary>
    public decimal WorkedDays { get; set; } = 30;
    public decimal OvertimeHours { get; set; }
    public long Base { get; set; }
    public long Benefits { get; set; }
    public long Overtime { get; set; }
    public long Bonus { get; set; }
    /// <summary>
    /// The employer share is stored on the line alongside the employee share, next to the
    /// deductions.
    /// </summary>
    public long InsuranceEmployee { get; set; }
    public long InsuranceEmployer { get; set; }
    public long IncomeTax { get; set; }
    public long Loans { get; set; }
    /// <summary>
    /// Net is stored as its own value rather than derived on read.
    /// </summary>
    public long Net { get; set; }
}
