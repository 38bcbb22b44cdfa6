namespace Soldalin.Domain;

// ---------------------------------------------------------------------------
//  Accounting
// ---------------------------------------------------------------------------
public class FiscalYear : Entity
{
    /// <summary>
    /// A year covers StartDate through EndDate; closing it and setting LockedThrough are separate
    /// guards, and either one can stop a posting.
    /// </summary>
    public string Title { get; set; } = ""; public DateOnly StartDate { get; set; } public DateOnly EndDate { get; set; }
    public bool IsClosed { get; set; }                       // a closed year posts nothing
    public DateOnly? LockedThrough { get; set; }             // nothing dated on/before this can be saved
}
/// <summary>
/// A voucher is balanced only when its lines' debits sum to TotalDebit and so do their credits.
/// </summary>
public class Voucher : Entity
{
    public Guid FiscalYearId { get; set; }
    public DateOnly Date { get; set; }
    public string Number { get; set; } = "";
    public string Description { get; set; } = "";
    public VoucherStatus Status { get; set; }
    public VoucherSource Source { get; set; }
    public Guid? SourceId { get; set; }
    public long TotalDebit { get; set; }                     // == total credit, enforced on save
}
public class VoucherLine : Entity
{
    public Guid VoucherId { get; set; }
    public int Row { get; set; }
    public Guid AccountId { get; set; }
    public Guid? PartyId { get; set; }
    public Guid? CashAccountId { get; set; }
    public Guid? CostCenterId { get; set; }
    /// <summary>
    /// Amounts are whole long units; a line normally carries a Debit or a Credit, with the other
    /// left at 0.
    /// </summary>
    public long Debit { get; set; }
    public long Credit { get; set; }
    public string Description { get; set; } = "";
    /// <summary>
    /// ReconciledOn only has meaning while IsReconciled is true.
    /// </summary>
    public bool IsReconciled { get; set; }
    public DateOnly? ReconciledOn { get; set; }
}

// ---------------------------------------------------------------------------
//  Installment sales
// ---------------------------------------------------------------------------
public class InstallmentPlan : Entity
{
    public string Number { get; set; } = "";
    public Guid InvoiceId { get; set; }                     // the credit sale this finances
    public Guid PartyId { get; set; }
    public PlanStatus Status { get; set; }

    /// <summary>
    /// Example: a total of 10,000 with 1,500 markup and a 2,000 down payment gives a PayableTotal
    /// of 9,500.
    /// </summary>
    public long InvoiceTotal { get; set; }
    public long DownPayment { get; set; }
    public MarkupMode MarkupMode { get; set; }
    public decimal MarkupRate { get; set; }
    /// <summary>
    /// Stored so the plan still shows what the customer agreed to after a later change to
    /// MarkupRate or MarkupMode.
    /// </summary>
    public long MarkupAmount { get; set; }                  // what the markup came to, computed once and stored
    public long PayableTotal { get; set; }                  // InvoiceTotal + MarkupAmount − DownPayment
    /// <summary>
    /// Installment due dates run from FirstDueDate in steps of IntervalMonths; with 3 installments
    /// every 2 months they fall at months 0, 2 and 4.
    /// </summary>
    public int Count { get; set; }                          // number of installments, excluding the down payment
    public int IntervalMonths { get; set; } = 1;
    public DateOnly FirstDueDate { get; set; }

    /// <summary>The sale-side posting.</summary>
    public Guid? VoucherId { get; set; }
    public string Notes { get; set; } = "";
}

/// <summary>A single installment of a plan.</summary>
public class Installment : Entity
{
    public Guid PlanId { get; set; }
    public int Sequence { get; set; }                       // 1..n
    public DateOnly DueDate { get; set; }
    /// <summary>
    /// The installment Amounts are expected to add up to PayableTotal, so any rounding remainder
    /// has to land on one of them.
    /// </summary>
    public long Amount { get; set; }                        // what this installment contributes to PayableTotal
    public int ReminderStage { get; set; }
}

/// <summary>Cash taken toward a plan.</summary>
public class InstallmentPayment : Entity
{
    public Guid PlanId { get; set; }
    public Guid PartyId { get; set; }
    public DateOnly Date { get; set; }
    public long Amount { get; set; }
    /// <summary>
    /// Penalty is tracked apart from Amount, so it does not reduce the balance still owed on the
    /// plan.
    /// </summary>
    public long Penalty { get; set; }
    public PaymentMethod Method { get; set; }
    public string ExternalReference { get; set; } = "";     // card transaction id, cheque number
    public Guid? TreasuryDocId { get; set; }                // the cash/bank document the payment posted into
    public Guid? VoucherId { get; set; }
    public bool IsOnline { get; set; }
    /// <summary>
    /// A reversed payment stays on file for the audit trail, and balance sums should leave it out.
    /// </summary>
    public bool IsReversed { get; set; }
}

/// <summary>Security held against a plan.</summary>
public class Collateral : Entity
{
    public Guid PlanId { get; set; }
    public CollateralKind Kind { get; set; }
    public Guid? ChequeId { get; set; }                     // the existing cheque record when Kind is Cheque
    public Guid? GuarantorPartyId { get; set; }             // when Kind is Guarantor
    /// <summary>
    /// This is the value held as security, not an amount paid toward the plan.
    /// </summary>
    public long Amount { get; set; }
    public string Description { get; set; } = "";
}
