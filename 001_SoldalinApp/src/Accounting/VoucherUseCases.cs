using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Accounting;

/// <summary>A fiscal year with its date range, closing state and lock date.</summary>
public sealed record FiscalYearRow(Guid Id, string Title, DateOnly StartDate, DateOnly EndDate, bool IsClosed, DateOnly? LockedThrough);

/// <summary>Saves a voucher and returns its id.</summary>
[Permission("vouchers.write"), Audited("ثبت سند حسابداری")]
public sealed record SaveVoucher(VoucherDto Voucher) : ICommand<Guid>;

/// <summary>Deletes a voucher.</summary>
[Permission("vouchers.write"), Audited("حذف سند حسابداری")]
public sealed record DeleteVoucher(Guid Id) : ICommand<Done>;
/// <summary>Sets the status of the given vouchers.</summary>
[Permission("vouchers.permanent"), Audited("تغییر وضعیت سند")]
public sealed record SetVoucherStatus(IReadOnlyList<Guid> Ids, VoucherStatus Status) : ICommand<int>;

/// <summary>Posts a reversing voucher on the given date.</summary>
[Permission("vouchers.write"), Audited("ثبت سند معکوس")]
public sealed record ReverseVoucher(Guid Id, DateOnly Date) : ICommand<Guid>;

/// <summary>Copies a voucher to the given date.</summary>
[Permission("vouchers.write"), Audited("کپی سند")]
public sealed record CopyVoucher(Guid Id, DateOnly Date) : ICommand<Guid>;

/// <summary>Reads one voucher with its lines and resolved titles.</summary>
[Permission("vouchers.read")]
public sealed record GetVoucher(Guid Id) : IQuery<VoucherView>;

/// <summary>Filtered, paginated voucher list query.</summary>
[Permission("vouchers.read")]
public sealed record ListVouchers(
    DateOnly? From = null,
    DateOnly? To = null,
    VoucherSource? Source = null,
    VoucherStatus? Status = null,
    string? Search = null,
    int Page = 1,
    int PageSize = 100,
    bool? Reversed = null) : IQuery<PagedResult<VoucherRow>>;
