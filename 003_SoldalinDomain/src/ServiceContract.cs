namespace Soldalin.Domain;

/// <summary>قرارداد خدماتی/پیمانکاری — ثابت یا ساعتی.</summary>
public class ServiceContract : Entity
{
    public string Number { get; set; } = "";
    public string Title { get; set; } = "";
    public Guid PartyId { get; set; }
    /// <summary>
    /// Decides which price applies: HourlyRate for hourly contracts, MonthlyFee for fixed ones.
    /// </summary>
    public ContractKind Kind { get; set; }
    /// <summary>نرخ ساعتی — فقط قرارداد ساعتی.</summary>
    public long HourlyRate { get; set; }
    /// <summary>مبلغ ماهانه پایه — فقط قرارداد ثابت.</summary>
    public long MonthlyFee { get; set; }
    public DateOnly Start { get; set; }
    /// <summary>تعهدات و مبالغ — متن صورتحساب است.</summary>
    public string Terms { get; set; } = "";
    /// <summary>روز صدور صورتحساب ماهانه — ثابت.</summary>
    public int BillingDay { get; set; } = 1;
    public bool IsActive { get; set; } = true;
}

/// <summary>
/// مرحله پروژه در قرارداد — مبنای صورتحساب مرحله‌ای.
/// </summary>
public class ContractMilestone : Entity
{
    public Guid ContractId { get; set; }
    /// <summary>
    /// Order of the milestone within its contract.
    /// </summary>
    public int Row { get; set; }
    public string Title { get; set; } = "";
    public DateOnly DueDate { get; set; }
    public decimal EstimatedHours { get; set; }
    /// <summary>
    /// Amount billed when this milestone is invoiced.
    /// </summary>
    public long Amount { get; set; }
    public MilestoneState State { get; set; }
    /// <summary>
    /// Null until the milestone has been invoiced.
    /// </summary>
    public Guid? InvoiceId { get; set; }
}

/// <summary>
/// کارکرد ساعتی — ثبت جدول کارکرد: کارمند، قرارداد، تاریخ،
/// ساعت.
/// </summary>
public class TimeEntry : Entity
{
    public Guid EmployeeId { get; set; }
    /// <summary>
    /// Nullable, so hours can be recorded without a contract or milestone.
    /// </summary>
    public Guid? ContractId { get; set; }
    public Guid? MilestoneId { get; set; }
    public DateOnly Date { get; set; }
    /// <summary>
    /// Decimal hours, so fractions such as 1.5 can be entered.
    /// </summary>
    public decimal Hours { get; set; }
    public TimeEntryState State { get; set; }
    /// <summary>
    /// Set once these hours have been billed.
    /// </summary>
    public Guid? InvoiceId { get; set; }
}

/// <summary>سابقه صدور صورتحساب — هر قرارداد در هر ماه یک بار.</summary>
public class ContractBilling : Entity
{
    public Guid ContractId { get; set; }
    /// <summary>
    /// Year and Month together with ContractId identify the one billing allowed per contract per
    /// month.
    /// </summary>
    public int Year { get; set; }
    public int Month { get; set; }
    public Guid InvoiceId { get; set; }
}
