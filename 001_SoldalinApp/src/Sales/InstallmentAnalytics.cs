using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>بازه تقویم سررسید — یک روز در هر ردیف</summary>
public sealed record CalendarDay(
    DateOnly Date, long Due, long Paid, int Count, long Scheduled = 0);

/// <summary>یک وصول در تقویم — اقلام یک نفر را در هم نمی‌شویند</summary>
public sealed record CollectedRow(
    Guid PlanId, string PlanNumber, string PartyName, long Amount, bool Online);

/// <summary>جزئیات یک روز در پنل تقویم — سررسید و وصول، جدا</summary>
public sealed record CalendarDayView(
    DateOnly Date, IReadOnlyList<DueRow> Due, IReadOnlyList<CollectedRow> Collected);
