using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>زمان‌بندی یک ارسال یا نصب: روز، تیم و شمارهٔ بازهٔ زمانی آن.</summary>
[Permission("service.write"), Module("after_sales")]
[Audited("زمان‌بندی ارسال و نصب")]
public sealed record ScheduleHandover(Guid Id, DateOnly Day, Guid TeamId, int Slot) : ICommand<Done>;

/// <summary>
/// Removes an existing booking for the handover with this Id. Requires service.write like
/// scheduling, but unlike the other three commands it carries no Audited attribute.
/// </summary>
[Permission("service.write"), Module("after_sales")]
public sealed record UnscheduleHandover(Guid Id) : ICommand<Done>;

/// <summary>
/// Marks the handover done. Notes defaults to an empty string, so a caller that omits it still
/// sends a non-null value.
/// </summary>
[Permission("service.write"), Module("after_sales")]
[Audited("تحویل و نصب")]
public sealed record FinishHandover(Guid Id, string Notes = "") : ICommand<Done>;

/// <summary>پیامک یادآوری برای ارسال و نصب‌های یک روز.</summary>
[Permission("service.write"), Module("after_sales")]
[Audited("پیامک زمان ارسال و نصب")]
public sealed record NotifyHandovers(DateOnly Day) : ICommand<ReminderRun>;

/// <summary>نام و فعل هر گونهٔ انتقال: <b>ارسال، نصب یا ارسال و نصب</b>. یک‌جا،
/// تا برچسب و پیام هر جا نوشته شود یکی بماند.</summary>
public static class Handovers
{
    /// <summary>عنوان گونه.</summary>
    public static string Name(HandoverKind kind) => kind switch
    {
        HandoverKind.Delivery => "ارسال",
        HandoverKind.Install => "نصب",
        HandoverKind.DeliveryAndInstall => "ارسال و نصب",
        _ => "—",
    };

    /// <summary>فعل گونه، برای متن پیامک و برچسب کارت.</summary>
    public static string Verb(HandoverKind kind) => kind switch
    {
        HandoverKind.Delivery => "ارسال",
        HandoverKind.Install => "نصب",
        _ => "ارسال و نصب",
    };

    /// <summary>بازه‌های زمانی ارسال و نصب. شماره‌ها پایدارند.</summary>
    public static readonly string[] Slots = ["۱۲–۱۷", "۱۷–۲۲", "۱۳–۱۸", "۱۸–۲۳"];
}
