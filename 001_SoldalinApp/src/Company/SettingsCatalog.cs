/*
 * Declares the static metadata that generic settings pages read, as nine sections built once
 * during type initialization and exposed through the internal SettingsSections field. Each section
 * pairs a title string, a second descriptive string, the CLR type of the model stored for that
 * section, an ordered array of field definitions, and an optional category name. All display text
 * comes from StringTable getters, so the catalog itself holds no literal text. The private Units
 * property supplies the option list for the first choice field of the general section.
 */
using Schema;
using Soldalin.App.Metadata;

namespace Soldalin.App.Company;

/// <summary>
/// توصیف بخش‌های تنظیمات برای پردازش عمومی صفحه‌های تنظیمات.
/// هر بخش عنوان، توضیح، نوع مدل ذخیره‌شده و مشخصات فیلدها برای رندر فرم را فراهم می‌کند.
/// </summary>
public static class SettingsCatalog
{
    /// <summary>
    /// Options for the first Choice field of the GeneralSettings section. Because this is a
    /// property and not a static field, the SettingsSections initializer can read it without
    /// depending on the order in which static fields are initialized. It also needs no placement
    /// before SettingsSections in the class.
    /// </summary>
    private static ChoiceOption[] Units
    {
        // Each read runs this getter again and builds a new array. No two readers receive the same
        // instance, and changing one returned array never affects the catalog or a later read.
        get
        {
            // The collection expression targets ChoiceOption[], so it yields a plain two-element
            // array in this order. The first arguments of the two options come from the same
            // getters as the first two options of the other Choice lists below, and only the
            // second arguments differ from list to list.
            return
            [
                new ChoiceOption(StringTable.GetString246(), StringTable.GetString2421()),
                new ChoiceOption(StringTable.GetString1341(), StringTable.GetString2422())
            ];
        }
    }

    /// <summary>
    /// Each tuple holds, in order, Title, Est, Model, Fields and CategoryName. CategoryName is null
    /// for the CompanyProfile, GeneralSettings and BackupSettings sections and set for the other
    /// six. OnlineStoreSettings and SmsSettings reuse their Title getter as the category. FieldDef
    /// arguments after FieldKind are positional, with many fields passing an explicit run of false,
    /// true, true, null values to reach a later parameter. Inserting, removing or reordering an
    /// argument therefore shifts every value after it. Some first arguments recur across sections,
    /// such as GetString2528 in three sections and GetString2613 in two. readonly fixes only the
    /// array reference, so its entries can still be reassigned.
    /// </summary>
    internal static readonly (string Title, string Est, System.Type Model, FieldDef[] Fields, string CategoryName)[] SettingsSections =
    [
        (StringTable.GetString2423(), StringTable.GetString2424(), typeof(CompanyProfile),
        [
            new FieldDef(StringTable.GetString1465(), StringTable.GetString2425(), FieldKind.Text, true),
            new FieldDef(StringTable.GetString2426(), StringTable.GetString2427(), FieldKind.Text),
            new FieldDef(StringTable.GetString1483(), StringTable.GetString1484(), FieldKind.Text),
            new FieldDef(StringTable.GetString1480(), StringTable.GetString2428(), FieldKind.Text),
            new FieldDef(StringTable.GetString1485(), StringTable.GetString1486(), FieldKind.Text),
            new FieldDef(StringTable.GetString1472(), StringTable.GetString1473(), FieldKind.Text),
            new FieldDef(StringTable.GetString1469(), StringTable.GetString1470(), FieldKind.Text),
            new FieldDef(StringTable.GetString1478(), StringTable.GetString1479(), FieldKind.Text),
            new FieldDef(StringTable.GetString1476(), StringTable.GetString1477(), FieldKind.MultiLine),
            new FieldDef(StringTable.GetString2429(), StringTable.GetString2430(), FieldKind.Text),
            new FieldDef(StringTable.GetString2431(), StringTable.GetString2432(), FieldKind.MultiLine),
        ],
        null),
        (StringTable.GetString362(), StringTable.GetString2433(), typeof(GeneralSettings),
        [
            new FieldDef(StringTable.GetString2434(), StringTable.GetString2435(), FieldKind.Choice, false, true, true, null, Units),
            new FieldDef(StringTable.GetString2436(), StringTable.GetString2437(), FieldKind.Money, false, true, true, null, null, false, false, null, StringTable.GetString332()),
            new FieldDef(StringTable.GetString2438(), StringTable.GetString2439(), FieldKind.Money, false, true, true, null, null, false, false, null, StringTable.GetString332()),
            new FieldDef(StringTable.GetString2440(), StringTable.GetString2441(), FieldKind.Text, false, true, true, null, null, false, false, StringTable.GetString2442(), StringTable.GetString332()),
            new FieldDef(StringTable.GetString2443(), StringTable.GetString2444(), FieldKind.Integer, false, true, true, null, null, false, false, null, StringTable.GetString335()),
            new FieldDef(StringTable.GetString2445(), StringTable.GetString2446(), FieldKind.Integer, false, true, true, null, null, false, false, null, StringTable.GetString335()),
            new FieldDef(StringTable.GetString2447(), StringTable.GetString2448(), FieldKind.Integer, false, true, true, null, null, false, false, null, StringTable.GetString335()),
            new FieldDef(StringTable.GetString2449(), StringTable.GetString2450(), FieldKind.Money, false, true, true, null, null, false, false, null, StringTable.GetString335()),
            new FieldDef(StringTable.GetString2451(), StringTable.GetString2452(), FieldKind.Percent, false, true, true, null, null, false, false, null, StringTable.GetString2453()),
            new FieldDef(StringTable.GetString2454(), StringTable.GetString2455(), FieldKind.Percent, false, true, true, null, null, false, false, null, StringTable.GetString2453()),
            new FieldDef(StringTable.GetString2456(), StringTable.GetString2457(), FieldKind.YesNo, false, true, true, null, null, false, false, null, StringTable.GetString2458()),
            new FieldDef(StringTable.GetString2459(), StringTable.GetString2460(), FieldKind.Integer, false, true, true, null, null, false, false, null, StringTable.GetString2458()),
            new FieldDef(StringTable.GetString2461(), StringTable.GetString2462(), FieldKind.Text, false, true, true, null, null, false, false, StringTable.GetString2463(), StringTable.GetString2464()),
            new FieldDef(StringTable.GetString2465(), StringTable.GetString2466(), FieldKind.Text, false, true, true, null, null, false, false, StringTable.GetString2467(), StringTable.GetString2464()),
            new FieldDef(StringTable.GetString2468(), StringTable.GetString2469(), FieldKind.Decimal, false, true, true, null, null, false, false, null, StringTable.GetString2470()),
            new FieldDef(StringTable.GetString2471(), StringTable.GetString2472(), FieldKind.Text, false, true, true, null, null, false, false, null, StringTable.GetString1698()),
            new FieldDef(StringTable.GetString2473(), StringTable.GetString2474(), FieldKind.Text, false, true, true, null, null, false, false, null, StringTable.GetString1698()),
            new FieldDef(StringTable.GetString2475(), StringTable.GetString2476(), FieldKind.Text, false, true, true, null, null, false, false, null, StringTable.GetString1698()),
            new FieldDef(StringTable.GetString2477(), StringTable.GetString2478(), FieldKind.Text, false, true, true, null, null, false, false, StringTable.GetString2479(), StringTable.GetString1698()),
            new FieldDef(StringTable.GetString2480(), StringTable.GetString2481(), FieldKind.Percent, false, true, true, null, null, false, false, null, StringTable.GetString1698()),
            new FieldDef(StringTable.GetString2482(), StringTable.GetString2483(), FieldKind.Percent, false, true, true, null, null, false, false, null, StringTable.GetString1698()),
            new FieldDef(StringTable.GetString2484(), StringTable.GetString2485(), FieldKind.Integer, false, true, true, null, null, false, false, StringTable.GetString2486()),
            new FieldDef(StringTable.GetString2487(), StringTable.GetString2488(), FieldKind.Percent),
            new FieldDef(StringTable.GetString2489(), StringTable.GetString2490(), FieldKind.Percent),
            new FieldDef(StringTable.GetString2491(), StringTable.GetString2492(), FieldKind.Choice, false, true, true, null,
                [
                    new ChoiceOption(StringTable.GetString246(), StringTable.GetString2493()),
                    new ChoiceOption(StringTable.GetString1341(), StringTable.GetString2494()),
                    new ChoiceOption(StringTable.GetString1343(), StringTable.GetCachedString872())
                ]),
            new FieldDef(StringTable.GetString2495(), StringTable.GetString2496(), FieldKind.YesNo),
            new FieldDef(StringTable.GetString2497(), StringTable.GetString2498(), FieldKind.YesNo),
            new FieldDef(StringTable.GetString2499(), StringTable.GetString2500(), FieldKind.YesNo),
        ],
        null),
        (StringTable.GetString2501(), StringTable.GetString2502(), typeof(InstallmentSettings),
        [
            new FieldDef(StringTable.GetString2503(), StringTable.GetString2504(), FieldKind.Integer),
            new FieldDef(StringTable.GetString2505(), StringTable.GetString2506(), FieldKind.Choice, false, true, true, null,
                [
                    new ChoiceOption(StringTable.GetString246(), StringTable.GetString2507()),
                    new ChoiceOption(StringTable.GetString1341(), StringTable.GetString2508()),
                    new ChoiceOption(StringTable.GetString1343(), StringTable.GetString2509()),
                    new ChoiceOption(StringTable.GetString1345(), StringTable.GetString2510())
                ]),
            new FieldDef(StringTable.GetString2511(), StringTable.GetString2512(), FieldKind.Percent),
            new FieldDef(StringTable.GetString2513(), StringTable.GetString2514(), FieldKind.Integer),
            new FieldDef(StringTable.GetString2484(), StringTable.GetString2515(), FieldKind.Integer),
            new FieldDef(StringTable.GetString2516(), StringTable.GetString2517(), FieldKind.Percent),
            new FieldDef(StringTable.GetString2518(), StringTable.GetString2519(), FieldKind.Integer),
            new FieldDef(StringTable.GetString2520(), StringTable.GetString2521(), FieldKind.Integer),
            new FieldDef(StringTable.GetString2522(), StringTable.GetString2523(), FieldKind.Integer),
            new FieldDef(StringTable.GetString2524(), StringTable.GetString2525(), FieldKind.Lookup, false, true, true, StringTable.GetString1381()),
        ],
        StringTable.GetString1423()),
        (StringTable.GetString2526(), StringTable.GetString2527(), typeof(OnlinePaymentSettings),
        [
            new FieldDef(StringTable.GetString2528(), StringTable.GetString2529(), FieldKind.YesNo),
            new FieldDef(StringTable.GetString1672(), StringTable.GetString2530(), FieldKind.Choice, false, true, true, null,
                [
                    new ChoiceOption(StringTable.GetString379(), StringTable.GetString2531()),
                    new ChoiceOption(StringTable.GetString2532(), StringTable.GetString2533())
                ]),
            new FieldDef(StringTable.GetString2534(), StringTable.GetString2535(), FieldKind.Text, false, true, true, null, null, false, false, StringTable.GetString2536()),
        ],
        StringTable.GetString2537()),
        (StringTable.GetString2538(), StringTable.GetString2539(), typeof(OnlineStoreSettings),
        [
            new FieldDef(StringTable.GetString2528(), StringTable.GetString2540(), FieldKind.YesNo),
            new FieldDef(StringTable.GetString2541(), StringTable.GetString2542(), FieldKind.Choice, false, true, true, null,
                [
                    new ChoiceOption(StringTable.GetString380(), StringTable.GetString2543()),
                    new ChoiceOption(StringTable.GetString1208(), StringTable.GetString2544())
                ],
                false, false, StringTable.GetString2545()),
            new FieldDef(StringTable.GetString1583(), StringTable.GetString2546(), FieldKind.Lookup, false, true, true, StringTable.GetString1576(), null, false, false, StringTable.GetString2547()),
            new FieldDef(StringTable.GetString2210(), StringTable.GetString2548(), FieldKind.Lookup, false, true, true, StringTable.GetString1333(), null, false, false, StringTable.GetString2549()),
            new FieldDef(StringTable.GetString1651(), StringTable.GetString2550(), FieldKind.Lookup, false, true, true, StringTable.GetString1381(), null, false, false, StringTable.GetString2551()),
        ],
        StringTable.GetString2538()),
        (StringTable.GetString2552(), StringTable.GetString2553(), typeof(SmsSettings),
        [
            new FieldDef(StringTable.GetString1672(), StringTable.GetString2554(), FieldKind.Choice, false, true, true, null,
                [
                    new ChoiceOption(StringTable.GetString368(), StringTable.GetString2555()),
                    new ChoiceOption(StringTable.GetString2556(), StringTable.GetString2557()),
                    new ChoiceOption(StringTable.GetString2558(), StringTable.GetString2559())
                ]),
            new FieldDef(StringTable.GetString2560(), StringTable.GetString2561(), FieldKind.Text),
            new FieldDef(StringTable.GetString2562(), StringTable.GetString2563(), FieldKind.Text),
            new FieldDef(StringTable.GetString2564(), StringTable.GetString2565(), FieldKind.Text, false, true, true, null, null, false, false, StringTable.GetString2566()),
            new FieldDef(StringTable.GetString2567(), StringTable.GetString2568(), FieldKind.MultiLine),
            new FieldDef(StringTable.GetString2569(), StringTable.GetString2570(), FieldKind.MultiLine, false, true, true, null, null, false, false, StringTable.GetString2571()),
            new FieldDef(StringTable.GetString2572(), StringTable.GetString2573(), FieldKind.MultiLine, false, true, true, null, null, false, false, StringTable.GetString2574()),
            new FieldDef(StringTable.GetString2575(), StringTable.GetString2576(), FieldKind.MultiLine),
            new FieldDef(StringTable.GetString2577(), StringTable.GetString2578(), FieldKind.MultiLine),
            new FieldDef(StringTable.GetString2579(), StringTable.GetString2580(), FieldKind.MultiLine),
            new FieldDef(StringTable.GetString2581(), StringTable.GetString2582(), FieldKind.MultiLine),
            new FieldDef(StringTable.GetString2583(), StringTable.GetString2584(), FieldKind.MultiLine),
            new FieldDef(StringTable.GetString2585(), StringTable.GetString2586(), FieldKind.MultiLine),
            new FieldDef(StringTable.GetString2587(), StringTable.GetString2588(), FieldKind.MultiLine),
        ],
        StringTable.GetString2552()),
        (StringTable.GetString2589(), StringTable.GetString2590(), typeof(BackupSettings),
        [
            new FieldDef(StringTable.GetString2591(), StringTable.GetString2592(), FieldKind.YesNo),
            new FieldDef(StringTable.GetString2593(), StringTable.GetString2594(), FieldKind.Text, false, true, true, null, null, false, false, StringTable.GetString2595()),
            new FieldDef(StringTable.GetString2596(), StringTable.GetString2597(), FieldKind.Integer),
            new FieldDef(StringTable.GetString2598(), StringTable.GetString2599(), FieldKind.YesNo, false, true, true, null, null, false, false, null, null, StringTable.GetString2600()),
            new FieldDef(StringTable.GetString2601(), StringTable.GetString2602(), FieldKind.Text),
        ],
        null),
        (StringTable.GetString2603(), StringTable.GetString345(), typeof(TaxSystemSettings),
        [
            new FieldDef(StringTable.GetString2528(), StringTable.GetString2604(), FieldKind.YesNo),
            new FieldDef(StringTable.GetString2605(), StringTable.GetString2606(), FieldKind.Text),
            new FieldDef(StringTable.GetString2607(), StringTable.GetString2608(), FieldKind.Text),
            new FieldDef(StringTable.GetString2609(), StringTable.GetString2610(), FieldKind.MultiLine),
            new FieldDef(StringTable.GetString2611(), StringTable.GetString2612(), FieldKind.MultiLine),
            new FieldDef(StringTable.GetString2613(), StringTable.GetString2614(), FieldKind.Text),
        ],
        StringTable.GetString1567()),
        (StringTable.GetString2615(), StringTable.GetString2616(), typeof(CloudSettings),
        [
            new FieldDef(StringTable.GetString2613(), StringTable.GetString2617(), FieldKind.Text),
            new FieldDef(StringTable.GetString2618(), StringTable.GetString2619(), FieldKind.Integer),
            new FieldDef(StringTable.GetString2620(), StringTable.GetString2621(), FieldKind.YesNo, false, true, true, null, null, false, false, StringTable.GetString2622()),
        ],
        StringTable.GetString2623()),
    ];
}
