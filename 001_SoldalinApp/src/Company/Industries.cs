/*
 * Holds the fixed catalog of industry profiles that a new company can start from, and looks one up
 * by its key. Each profile bundles starter categories, units, extra product fields with their
 * labels and formats, a descriptive text, a list of items it brings, sample parties with amounts,
 * and optionally groups to hide. The list is built once, when the class is first used, partly from
 * inline Persian literals and partly from shared StringTable lookups. Callers read All to show the
 * choices and call Find with a stored key to get one profile back. Find never returns null: a null
 * or unknown key yields the first profile.
 */
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>
/// Static holder of the profile catalog. The two key constants are plain strings compared against
/// IndustryTemplate.Key. Pharmacy equals the literal key of the "pharma" entry below, so renaming
/// either one alone would make Find(Pharmacy) quietly fall back to the first profile.
/// </summary>
public static class Industries
{
    /// <summary>The key of the pharmacy profile, whose new companies block expired batches by default.</summary>
    public const string Pharmacy = "pharma";

    /// <summary>The key of the mobile-phone shop profile, whose serial entry expects IMEIs.</summary>
    public const string Phones = "[Industries.Phones]";

    public static readonly IReadOnlyList<IndustryTemplate> All =
    [
        new IndustryTemplate("retail", "فروشگاه و خرده‌فروشی",
            [StringTable.GetCachedText2691(), StringTable.GetCachedText2692()],
            [],
            [],
            Code: StringTable.GetCachedText2693(),
            Brings: [StringTable.GetCachedText2694(), StringTable.GetString292(), StringTable.CachedString1379(), StringTable.GetString308()],
            Samples: [
                new SampleItem("آذین غذا", StringTable.GetCachedText2691(), 2_500_000, false),
                new SampleItem("راد الکترونیک", StringTable.GetCachedText2691(), 1_200_000, false)]),

        new IndustryTemplate("manufacturing", "تولیدی",
            ["مواد اولیه", "محصول نیمه‌ساخته", "محصول نهائی", "قطعه مصرفی"],
            [StringTable.GetString1665()],
            [
                ("product", StringTable.GetCachedText2703(), StringTable.GetCachedText2704(), CustomFieldType.Text, "" ),
                ("product", "coil_grade", "کیفیت یا کد فنی", CustomFieldType.Text, ""),
            ],
            "عند الحاجة.\n+1.0 قفر: الاحتیاج 0.0کم در البرنامج: الاحتیاج 1.0یو العد یو العد.\nالإشاء\nالعاشر: 6، 10.............",
            ["صورت حقوق و دستمزد ماهانه", "سررسید چک‌های خروجی و ورودی", "رفت و برگشت کالا با شماره انبارگردانی", StringTable.GetString666()],
            Samples: [
                new SampleItem("صنایع قطعه خودرو البرز", "مواد اولیه", 1_450_000_000, false),
                new SampleItem("فولاد جنوب کویر", "محصول نیمه‌ساخته", 620_000_000, false)]),

        new IndustryTemplate("trading", "بازرگانی",
            ["کالای تجاری", "قطعات یدکی", "ابزار", StringTable.GetCachedText2713()],
            [StringTable.GetString1665()],
            [
                ("product", "supplier_model", "مدل یا کد سازنده", CustomFieldType.Text, ""),
                ("product", StringTable.GetCachedText2703(), StringTable.GetCachedText2704(), CustomFieldType.Text, ""),
            ],
            "کمی حسابداری تجاری و واردات",
            ["فاکتور خرید خارجی و جدول اجناس", "اعتبارنامه بانکی", "حواله خروج از گمرک و بارنامه ترخیص", StringTable.GetCachedText2720(), StringTable.GetCachedText2721(), StringTable.GetCachedText2722()],
            Samples: [
                new SampleItem("تامین خودرو تهران", "کالای تجاری", 380_000_000, false),
                new SampleItem("صورت فنی", "قطعات یدکی", 650_000_000, false)]),

        new IndustryTemplate(StringTable.GetCachedText2725(), StringTable.GetCachedText2726(),
            [StringTable.GetCachedText2727(), StringTable.GetCachedText2728(), StringTable.GetCachedText2729(), StringTable.GetCachedText2730()],
            [StringTable.GetCachedText2731(), StringTable.GetCachedText2732()],
            [],
            StringTable.GetCachedText2733(),
            [StringTable.GetCachedText2734(), StringTable.GetCachedText2735(), StringTable.GetCachedText2736(), StringTable.GetCachedText2737()],
            Samples: [
                new SampleItem(StringTable.GetCachedText2738(), StringTable.GetCachedText2727(), 650_000, false, "", "", true),
                new SampleItem(StringTable.GetCachedText2739(), StringTable.GetCachedText2727(), 2_400_000, false, StringTable.GetCachedText2740(), StringTable.GetString1898(), false)]),

        new IndustryTemplate("pharma", "دارویی و آرایشی",
            ["مواد اولیه", "فرآورده نهائی", "بسته‌بندی"],
            ["گرم", "عدد"],
            [
                ("product", "license_number", "شماره پروانه", CustomFieldType.Text, ""),
                ("product", StringTable.GetCachedText2703(), StringTable.GetCachedText2704(), CustomFieldType.Text, ""),
            ],
            "آبادیس تکمیل شده • کمی حسابداری تجاری و کنترل عملکرد عملیات یا پرس جوابی مشتریان و مشتریان",
            ["فهرست کامل اجناس با مقدار و بهای واحد و مجموع ریالی", "شماره پروانه پزشک و فهرست داروهای تجویز حضوری", "لیست فاضلاب دارنده از رهگیراستصلاح"],
            Samples: [
                new SampleItem("پخش آریان شیمی", "مواد اولیه", 25_000_000, false),
                new SampleItem("داروسازی جابر عکر", "فرآورده نهائی", 45_000_000, false)]),

        new IndustryTemplate("diamond", "پخش و پلاسماتیک",
            ["محصول اصلی", "لوازم بسته‌بندی", StringTable.GetCachedText2760(), StringTable.GetCachedText2761()],
            ["عدد", "کارتن"],
            [
                ("product", "trademark", "مارک تجاری", CustomFieldType.Text, ""),
            ],
            "آباد و پخش",
            ["رسید بردبندو یخ چک", "چک بدهی به میزبان در دم تحویل", "سند فروش با آمار مرسولات و فهرستی جلب درآمد"],
            Samples: [
                new SampleItem("پخش‌کنندگان قم", "محصول اصلی", 950_000_000, false),
                new SampleItem("سرپوش جهان", StringTable.GetCachedText2760(), 380_000_000, false)]),

        new IndustryTemplate("equipment", "ماشین‌آلات و تاسیسات",
            ["تجهیز تاسیسات", "قطعه یدکی", StringTable.GetCachedText2773()],
            ["عدد", "دستگاه"],
            [
                ("product", "asset_code", "کد اموال", CustomFieldType.Text, StringTable.GetCachedText2778() ),
                ("product", "purchase_cost", "مبلغ خرید", CustomFieldType.Number, ""),
                ("product", "supplier_contract", "شماره قرارداد", CustomFieldType.Number, ""),
            ],
            "آباد دارایی و تاسیسات",
            ["بارنامه و مهماندار و سایر درگیر", "چک و سند حسابداری برای هزینه جابھیتی و بهسازی تاسیسات", "نامشامی اندسسی و سایر درگیر در تاسیسات", StringTable.GetCachedText2787(), StringTable.GetCachedText2788()],
            Samples: [
                new SampleItem("تعمیرات برلیان اصفهان", "تجهیز تاسیسات", 0, false),
                new SampleItem("داده‌پرداز نوین", "قطعه یدکی", 0, false)]),

        new IndustryTemplate("agency", "خدماتی و مشاوره",
            ["خدمت", "قرارداد", StringTable.GetCachedText2795()],
            ["✓", "پکیج", StringTable.GetCachedText2798()],
            [
                ("product", "package_title", "عنوان پکیج", CustomFieldType.Text, "" ),
                ("product", StringTable.GetCachedText2801(), StringTable.GetCachedText2802(), CustomFieldType.Text, ""),
            ],
            "کمی حسابداری تجاری و خدمات و مشاوره",
            ["آپادیس", "کارت ملی و کمی مسائل پنهانی در قرارداد", "آخرین امور محوله و کارت ساعات"],
            Samples: [
                new SampleItem("آواپردازان فاخر", "خدمت", 1_200_000, false),
                new SampleItem("نوسایخ مقادمow", StringTable.GetCachedText2795(), 3_500_000, false)]),

        new IndustryTemplate("construction", "ساختمانی و مقاطعه‌کاری",
            ["مصالح", StringTable.GetCachedText2729(), "نصاب کمی حسابداری", "مصالح مشتری"],
            ["متر", "متر^2", StringTable.GetCachedText2740()],
            [
                ("product", "building_block", "واحد ساختمانی", CustomFieldType.Text, ""),
            ],
            "آباد کمی حسابداری تجاری",
            ["آیامسئل فاصلاب دارنده از رهگیراستمکیار", "مستخدج لوازم و سایر فی کلاس کمی که مردن", "نهانقل می‌شدواز کمی کاشی و سرامیکی"],
            Samples: [
                new SampleItem("ایمن‌سازی مقاومmnew", "مصالح", 18_000_000, false),
                new SampleItem("کشتامیت همدان", StringTable.GetCachedText2729(), 2_200_000, false)]),

        new IndustryTemplate("bookstore", "کتاب ونشریات",
            [StringTable.GetCachedText2691()],
            [StringTable.GetCachedText2731(), StringTable.GetCachedText2732(), StringTable.GetCachedText2824()],
            [
                ("master", StringTable.GetCachedText2825(), StringTable.GetCachedText2826(), CustomFieldType.Text, ""),
            ],
            StringTable.GetCachedText2827(),
            [StringTable.GetCachedText2826(), StringTable.GetCachedText2828(), StringTable.GetCachedText2829(), StringTable.GetCachedText2830()],
            Samples: [
                new SampleItem("کتابخانه دریغ", StringTable.GetCachedText2691(), 4_800_000, false),
                new SampleItem("نشریات اندیشه فردای عدن", StringTable.GetCachedText2691(), 28_000_000, false)]),

        new IndustryTemplate("foodbatch", "مواد خوراکی به فوت و قطعه",
            [StringTable.GetCachedText2692()],
            ["کیلوگرم", "بسته"],
            [],
            StringTable.GetCachedText2837(),
            [StringTable.GetCachedText2838(), StringTable.GetCachedText2839(), StringTable.GetCachedText2840()],
            Samples: [
                new SampleItem("عطاخیابانی پمپ‌ترین", StringTable.GetCachedText2692(), 50_000_000, true),
                new SampleItem("سنامتبری نظر گرفتند", StringTable.GetCachedText2692(), 400_000_000, true)],
            HiddenGroups: [StringTable.GetString292()]),
    ];

    /// <summary>
    /// Scans All from the start and returns the first template whose Key equals the argument under
    /// ordinary string equality, which is ordinal and case-sensitive. If nothing matches, it
    /// returns All[0], the retail profile. For example, Find("pharma") yields the pharmacy profile,
    /// while Find(null), Find("") and Find("Pharma") all yield retail. Because the first match
    /// wins, a later entry that reuses an earlier key can never be reached. All[0] would throw if
    /// the list were empty, so All must keep at least one entry.
    /// </summary>
    public static IndustryTemplate Find(string? key) =>
        All.FirstOrDefault(x => x.Key == key) ?? All[0];
}
