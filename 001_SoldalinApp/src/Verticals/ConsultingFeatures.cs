using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>‏یک ردیف صورت‌حساب — برای چاپ و هر نمایش جدولی.</summary>
public sealed record BillRow(string Key, string Client, string Contract, string Basis,
    DateOnly Due, long Amount, BillState State, decimal VatPercent = 0);

#region قراردادها

/// <summary>فهرست قراردادها.</summary>
[Permission("service.read")]
public sealed record ListContracts : IQuery<IReadOnlyList<ContractRow>>;

/// <summary>جزئیات قرارداد.</summary>
[Permission("service.read")]
public sealed record GetContract(Guid Id) : IQuery<ContractView>;

/// <summary>ثبت قرارداد.</summary>
[Permission("service.write")]
[Audited("قرارداد خدمات")]
public sealed record SaveContract(ContractDto Contract) : ICommand<Guid>;

/// <summary>تغییر وضعیت یک مرحله.</summary>
[Permission("service.write")]
[Audited("وضعیت مرحله قرارداد")]
public sealed record SetMilestoneState(Guid MilestoneId, MilestoneState State) : ICommand<Done>;

#endregion

#region کاربرگ زمان

/// <summary>کاربرگ یک کارمند در یک هفته.</summary>
[Permission("service.read")]
public sealed record GetTimesheet(Guid EmployeeId, DateOnly WeekStart) : IQuery<TimesheetView>;

/// <summary>ثبت کاربرگ.</summary>
[Permission("service.write")]
public sealed record SaveTimesheet(Guid EmployeeId, DateOnly WeekStart, IReadOnlyList<TimeRow> Rows) : ICommand<Done>;

/// <summary>ارسال کاربرگ برای تأیید.</summary>
[Permission("service.write")]
[Audited("ارسال ساعت کار")]
public sealed record SubmitTimesheet(Guid EmployeeId, DateOnly WeekStart) : ICommand<Done>;

/// <summary>تأیید کاربرگ.</summary>
[Permission("payroll.manage")]
[Audited("تأیید ساعت کار")]
public sealed record ApproveTimesheet(Guid EmployeeId, DateOnly WeekStart) : ICommand<Done>;

#endregion
