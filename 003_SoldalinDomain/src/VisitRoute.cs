namespace Soldalin.Domain;

/// <summary>
/// مسیر ویزیت فروش ویزیتوری — هسته صنف بازاریاب ویزیتوری.
/// روزهای مسیر و فهرست فروشگاه‌ها به صورت JSON؛ لیست ویزیت
/// هر روز از همین الگو ساخته می‌شود.
/// </summary>
public class VisitRoute : Entity
{
    /// <summary>بازاریاب ویزیتوری.</summary>
    public Guid VisitorId { get; set; }
    /// <summary>نام مسیر.</summary>
    public string Name { get; set; } = "";
    /// <summary>روزهای هفته فعال — JSON آرایه‌ای از 0..6.</summary>
    public string Days { get; set; } = "";
    /// <summary>فروشگاه‌های مسیر به ترتیب ویزیت — JSON آرایه‌ای از شناسه طرف.</summary>
    public string Stops { get; set; } = "";
    /// <summary>فعال.</summary>
    public bool IsActive { get; set; } = true;
}
