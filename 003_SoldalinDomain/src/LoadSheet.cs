namespace Soldalin.Domain;

/// <summary>
/// بارنامه/برگه بار — تجمیع سفارش‌های ثبت‌شده برای یک مسیر یا روز.
/// بازدید و سفارش تغییر نمی‌کنند؛ این سند فقط یک برگه عملیاتی است.
/// </summary>
public class LoadSheet : Entity
{
    /// <summary>شماره برگه.</summary>
    public string Number { get; set; } = "";
    /// <summary>تاریخ.</summary>
    public DateOnly Date { get; set; }
    /// <summary>خودرو/نیروی حمل — آزاد.</summary>
    public string Vehicle { get; set; } = "";
    /// <summary>شناسه سفارش‌ها — JSON آرایه‌ای از شناسه RemoteOrder.</summary>
    public string Orders { get; set; } = "";
    /// <summary>ظرفیت به تعداد فاکتور — ۰ یعنی نامحدود.</summary>
    public int Capacity { get; set; }
}
