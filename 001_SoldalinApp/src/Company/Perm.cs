namespace Soldalin.App.Company;

/// <summary>
/// The permissions a role can be granted, as (group, key, label). The keys are the ones the
/// requests' <see cref="PermissionAttribute"/> name, compared as given by SessionInfo.Can.
/// </summary>
public static class Perm
{
    public static readonly IReadOnlyList<(string group, string key, string label)> Catalog =
    [
        ("فروش و خرید", "invoices.read", "دیدن فاکتورها"),
        ("فروش و خرید", "invoices.write", "ثبت و ویرایش فاکتور"),
        ("فروش و خرید", "invoices.post", "قطعی کردن فاکتور"),
        ("فروش و خرید", "pos.use", "صندوق فروش سریع"),
        ("کالا و انبار", "items.read", "دیدن کالاها"),
        ("کالا و انبار", "items.write", "تعریف و ویرایش کالا"),
        ("کالا و انبار", "inventory.read", "دیدن موجودی و اسناد انبار"),
        ("کالا و انبار", "inventory.write", "ثبت اسناد انبار"),
        ("اشخاص", "parties.write", "تعریف و ویرایش اشخاص"),
        ("دریافت و پرداخت", "treasury.read", "دیدن دریافت و پرداخت"),
        ("دریافت و پرداخت", "treasury.write", "ثبت دریافت و پرداخت"),
        ("دریافت و پرداخت", "cheques.read", "دیدن چک‌ها"),
        ("دریافت و پرداخت", "cheques.write", "تغییر وضعیت چک"),
        ("اقساط", "installments.read", "دیدن اقساط"),
        ("اقساط", "installments.write", "ثبت و دریافت اقساط"),
        ("حسابداری", "vouchers.read", "دیدن اسناد حسابداری"),
        ("حسابداری", "vouchers.write", "ثبت سند حسابداری"),
        ("حسابداری", "vouchers.permanent", "دائمی کردن سند"),
        ("حسابداری", "fiscal.manage", "سال مالی و بستن حساب‌ها"),
        ("حسابداری", "assets.manage", "دارایی‌های ثابت"),
        ("حسابداری", "payroll.manage", "حقوق و دستمزد"),
        ("حسابداری", "tax.manage", "سامانه مودیان"),
        ("گزارش", "reports.sales", "گزارش‌های فروش"),
        ("خدمات", "service.read", "دیدن پذیرش و خدمات"),
        ("خدمات", "service.write", "ثبت پذیرش و خدمات"),
        ("سیستم", "users.manage", "کاربران و نقش‌ها"),
        ("سیستم", "settings.manage", "تنظیمات"),
        ("سیستم", "backup.manage", "پشتیبان‌گیری و بازگردانی"),
        ("سیستم", "sync.manage", "همگام‌سازی با ابر"),
        ("سیستم", "data.import", "ورود اطلاعات از اکسل"),
    ];
}
