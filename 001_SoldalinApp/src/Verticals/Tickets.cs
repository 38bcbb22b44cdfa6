/*
 * Defines the after-sales ticket requests as records, each tagged with a permission and the
 * after_sales module; the queries only read, while every command also carries an audit label.
 */
using Soldalin.Domain;
using Soldalin.App.Treasury;

namespace Soldalin.App.Verticals;

[Permission("service.read"), Module("after_sales")]
public sealed record CountTickets : IQuery<IReadOnlyDictionary<TicketStatus, int>>;

[Permission("service.read"), Module("after_sales")]
public sealed record GetTicket(Guid Id) : IQuery<TicketView>;

[Permission("service.write"), Module("after_sales"), Audited("ثبت پذیرش تعمیر")]
public sealed record SaveTicket(TicketDto Ticket) : ICommand<Guid>;

/// <summary>
/// Revealing the device lock requires its own permission, separate from service.read and
/// service.write.
/// </summary>
[Permission("service.device-secrets"), Module("after_sales"), Audited("دیدن رمز دستگاه")]
public sealed record RevealDeviceLock(Guid Id) : ICommand<string>;

[Permission("service.write"), Module("after_sales"), Audited("تغییر وضعیت پذیرش")]
public sealed record ChangeTicketStatus(Guid Id, TicketStatus Status) : ICommand<Done>;

/// <summary>
/// Payments may be omitted, defaulting to null, and the result Guid is nullable.
/// </summary>
[Permission("service.write"), Module("after_sales"), Audited("تحویل دستگاه")]
public sealed record DeliverTicket(
    Guid Id, DateOnly Date,
    IReadOnlyList<PaymentLineDto>? Payments = null) : ICommand<Guid?>;
