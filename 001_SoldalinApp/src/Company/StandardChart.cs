/*
 * Supplies a fixed seed table for a three-level account tree that callers in the same assembly
 * read through the internal Accounts field. Each row's first argument is its own key and its third
 * argument names its parent's key. The eight top-level rows all share one parent value,
 * GetString361, which no row has as its own key. The fifth argument, the account type, is the same
 * for every row under a given top-level row. The table is built once, when the static field is
 * first initialised, from StringTable lookups.
 */
using Migrations;
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>
/// <para lang="en">The standard chart of accounts — a three-level hierarchy
/// (group → header → postable leaf).</para>
/// <para lang="fa">چارت‌ حساب‌های استاندارد به شکل‌ سلسله‌مراتب سه‌سطحی
/// (گروه ← سرفصل ← برگ قابل ثبت).</para>
/// </summary>
public static class StandardChart
{
    /// <summary>
    /// Short alias so that each row can name its side with one word. The top-level rows for the
    /// asset, cost-of-sales and expense groups use it, and so do most of their descendants. A child
    /// does not have to match its parent's side: GetString2937 and GetString2939 are Debit although
    /// their parent, GetString2933, is Credit. These per-row values are what the tree carries, so
    /// editing a parent's side does not change its children.
    /// </summary>
    private const AccountNature Debit = AccountNature.Debit;
    /// <summary>
    /// Alias used by the liability, equity and revenue top-level rows and by most rows beneath
    /// them. It also appears under a Debit asset header: GetString2888 is Credit while its parent,
    /// GetString2884, is Debit. A row's side is therefore read from its own fourth argument and
    /// cannot be assumed from the row above it. Changing this alias would change every row that
    /// uses it at once, across several groups.
    /// </summary>
    private const AccountNature Credit = AccountNature.Credit;
    /// <summary>
    /// The alias is named Both, but it maps to AccountNature.Either, so searches for the enum value
    /// will not find the rows that use it. The temporary-account group uses it on every row. It
    /// also appears on single leaves in other groups, such as GetString2871 under assets and
    /// GetString2966 under cost of sales. It is also used on the whole GetString2923 branch of
    /// equity.
    /// </summary>
    private const AccountNature Both = AccountNature.Either;

    /// <summary>
    /// Rows are ordered so that every parent appears before the rows that name it, and all first
    /// arguments are distinct. For example, GetString2886 points to GetString2884, which points to
    /// GetString1343, which points to the shared top value. The sixth argument is null on every
    /// top-level and second-level row. It is non-null only on third-level rows, though some
    /// third-level rows leave it null, such as GetString2881 and GetString2975. Second arguments
    /// can repeat: GetString2874 and its child GetString2875 both use GetString1408. New rows
    /// should follow this parent-before-child order and keep their first argument unique.
    /// </summary>
    internal static readonly ChartAccountSeed[] Accounts =
    [
        new(StringTable.GetString1341(), StringTable.GetString2846(), StringTable.GetString361(), Debit, AccountType.Asset, null),
        new(StringTable.GetString2847(), StringTable.GetString2848(), StringTable.GetString1341(), Debit, AccountType.Asset, null),
        new(StringTable.GetString2849(), StringTable.GetString1247(), StringTable.GetString2847(), Debit, AccountType.Asset, StringTable.GetString389()),
        new(StringTable.GetString2850(), StringTable.GetString2851(), StringTable.GetString2847(), Debit, AccountType.Asset, StringTable.GetString387()),
        new(StringTable.GetString2852(), StringTable.GetString2853(), StringTable.GetString2847(), Debit, AccountType.Asset, StringTable.GetString388()),
        new(StringTable.GetString2854(), StringTable.GetString2855(), StringTable.GetString1341(), Debit, AccountType.Asset, null),
        new(StringTable.GetString2856(), StringTable.GetString2857(), StringTable.GetString2854(), Debit, AccountType.Asset, StringTable.GetString2858()),
        new(StringTable.GetString2859(), StringTable.GetString2860(), StringTable.GetString2854(), Debit, AccountType.Asset, StringTable.GetString2861()),
        new(StringTable.GetString2862(), StringTable.GetString2863(), StringTable.GetString2854(), Debit, AccountType.Asset, StringTable.GetString2864()),
        new(StringTable.GetString2865(), StringTable.GetString2866(), StringTable.GetString2854(), Debit, AccountType.Asset, StringTable.GetString2867()),
        new(StringTable.GetString2868(), StringTable.GetString2869(), StringTable.GetString2854(), Debit, AccountType.Asset, StringTable.GetString2870()),
        new(StringTable.GetString2871(), StringTable.GetString2872(), StringTable.GetString2854(), Both, AccountType.Asset, StringTable.GetString2873()),
        new(StringTable.GetString2874(), StringTable.GetString1408(), StringTable.GetString1341(), Debit, AccountType.Asset, null),
        new(StringTable.GetString2875(), StringTable.GetString1408(), StringTable.GetString2874(), Debit, AccountType.Asset, StringTable.GetString1409()),
        new(StringTable.GetString2876(), StringTable.GetString2877(), StringTable.GetString1341(), Debit, AccountType.Asset, null),
        new(StringTable.GetString2878(), StringTable.GetString2879(), StringTable.GetString2876(), Debit, AccountType.Asset, StringTable.GetString2880()),
        new(StringTable.GetString2881(), StringTable.GetString2882(), StringTable.GetString2876(), Debit, AccountType.Asset, null),
        new(StringTable.GetString1343(), StringTable.GetString2883(), StringTable.GetString361(), Debit, AccountType.Asset, null),
        new(StringTable.GetString2884(), StringTable.GetString2885(), StringTable.GetString1343(), Debit, AccountType.Asset, null),
        new(StringTable.GetString2886(), StringTable.GetString2887(), StringTable.GetString2884(), Debit, AccountType.Asset, StringTable.GetString1733()),
        new(StringTable.GetString2888(), StringTable.GetString1730(), StringTable.GetString2884(), Credit, AccountType.Asset, StringTable.GetString2889()),
        new(StringTable.GetString1345(), StringTable.GetString2890(), StringTable.GetString361(), Credit, AccountType.Liability, null),
        new(StringTable.GetString2891(), StringTable.GetString2892(), StringTable.GetString1345(), Credit, AccountType.Liability, null),
        new(StringTable.GetString2893(), StringTable.GetString2894(), StringTable.GetString2891(), Credit, AccountType.Liability, StringTable.GetString2895()),
        new(StringTable.GetString2896(), StringTable.GetString2897(), StringTable.GetString2891(), Credit, AccountType.Liability, StringTable.GetString2898()),
        new(StringTable.GetString1373(), StringTable.GetString2899(), StringTable.GetString1345(), Credit, AccountType.Liability, null),
        new(StringTable.GetString2900(), StringTable.GetString2901(), StringTable.GetString1373(), Credit, AccountType.Liability, StringTable.GetString2902()),
        new(StringTable.GetString2903(), StringTable.GetString2904(), StringTable.GetString1345(), Credit, AccountType.Liability, null),
        new(StringTable.GetString2905(), StringTable.GetString2906(), StringTable.GetString2903(), Credit, AccountType.Liability, StringTable.GetString2907()),
        new(StringTable.GetString2908(), StringTable.GetString2909(), StringTable.GetString2903(), Credit, AccountType.Liability, StringTable.GetString2910()),
        new(StringTable.GetString2911(), StringTable.GetString2912(), StringTable.GetString1345(), Credit, AccountType.Liability, null),
        new(StringTable.GetString2913(), StringTable.GetString2914(), StringTable.GetString2911(), Credit, AccountType.Liability, StringTable.GetString2915()),
        new(StringTable.GetString1371(), StringTable.GetString1456(), StringTable.GetString361(), Credit, AccountType.Equity, null),
        new(StringTable.GetString2916(), StringTable.GetString2917(), StringTable.GetString1371(), Credit, AccountType.Equity, null),
        new(StringTable.GetString2918(), StringTable.GetString2917(), StringTable.GetString2916(), Credit, AccountType.Equity, StringTable.GetString2919()),
        new(StringTable.GetString2920(), StringTable.GetString2921(), StringTable.GetString2916(), Both, AccountType.Equity, StringTable.GetString2922()),
        new(StringTable.GetString2923(), StringTable.GetString2924(), StringTable.GetString1371(), Both, AccountType.Equity, null),
        new(StringTable.GetString2925(), StringTable.GetString2926(), StringTable.GetString2923(), Both, AccountType.Equity, StringTable.GetString2927()),
        new(StringTable.GetString2928(), StringTable.GetString2929(), StringTable.GetString2923(), Both, AccountType.Equity, StringTable.GetString2930()),
        new(StringTable.GetString2931(), StringTable.GetString2932(), StringTable.GetString361(), Credit, AccountType.Revenue, null),
        new(StringTable.GetString2933(), StringTable.GetString1321(), StringTable.GetString2931(), Credit, AccountType.Revenue, null),
        new(StringTable.GetString2934(), StringTable.GetString2935(), StringTable.GetString2933(), Credit, AccountType.Revenue, StringTable.GetString2936()),
        new(StringTable.GetString2937(), StringTable.GetString1322(), StringTable.GetString2933(), Debit, AccountType.Revenue, StringTable.GetString2938()),
        new(StringTable.GetString2939(), StringTable.GetString2940(), StringTable.GetString2933(), Debit, AccountType.Revenue, StringTable.GetString2941()),
        new(StringTable.GetString2942(), StringTable.GetString2943(), StringTable.GetString2933(), Credit, AccountType.Revenue, StringTable.GetString2944()),
        new(StringTable.GetString2945(), StringTable.GetString2946(), StringTable.GetString2931(), Credit, AccountType.Revenue, null),
        new(StringTable.GetString2947(), StringTable.GetString2948(), StringTable.GetString2945(), Credit, AccountType.Revenue, StringTable.GetString2949()),
        new(StringTable.GetString2950(), StringTable.GetString2951(), StringTable.GetString2945(), Credit, AccountType.Revenue, StringTable.GetString2952()),
        new(StringTable.GetString2953(), StringTable.GetString2954(), StringTable.GetString2945(), Credit, AccountType.Revenue, StringTable.GetString2955()),
        new(StringTable.GetString2956(), StringTable.GetString2946(), StringTable.GetString2945(), Credit, AccountType.Revenue, StringTable.GetString2957()),
        new(StringTable.GetString2958(), StringTable.GetString1429(), StringTable.GetString361(), Debit, AccountType.CostOfSales, null),
        new(StringTable.GetString2959(), StringTable.GetString2960(), StringTable.GetString2958(), Debit, AccountType.CostOfSales, null),
        new(StringTable.GetString2961(), StringTable.GetString2962(), StringTable.GetString2959(), Debit, AccountType.CostOfSales, StringTable.GetString2963()),
        new(StringTable.GetString2964(), StringTable.GetString1326(), StringTable.GetString2959(), Debit, AccountType.CostOfSales, StringTable.GetString2965()),
        new(StringTable.GetString2966(), StringTable.GetString2967(), StringTable.GetString2959(), Both, AccountType.CostOfSales, StringTable.GetString2968()),
        new(StringTable.GetString2969(), StringTable.GetString2970(), StringTable.GetString361(), Debit, AccountType.Expense, null),
        new(StringTable.GetString2971(), StringTable.GetString2972(), StringTable.GetString2969(), Debit, AccountType.Expense, null),
        new(StringTable.GetString2973(), StringTable.GetString340(), StringTable.GetString2971(), Debit, AccountType.Expense, StringTable.GetString2974()),
        new(StringTable.GetString2975(), StringTable.GetString2976(), StringTable.GetString2971(), Debit, AccountType.Expense, null),
        new(StringTable.GetString2977(), StringTable.GetString2978(), StringTable.GetString2971(), Debit, AccountType.Expense, null),
        new(StringTable.GetString2979(), StringTable.GetString2980(), StringTable.GetString2971(), Debit, AccountType.Expense, null),
        new(StringTable.GetString2981(), StringTable.GetString2829(), StringTable.GetString2971(), Debit, AccountType.Expense, StringTable.GetString2982()),
        new(StringTable.GetString2983(), StringTable.GetString2984(), StringTable.GetString2971(), Debit, AccountType.Expense, StringTable.GetString2985()),
        new(StringTable.GetString2986(), StringTable.GetString2987(), StringTable.GetString2971(), Debit, AccountType.Expense, StringTable.GetString2988()),
        new(StringTable.GetString2989(), StringTable.GetString2990(), StringTable.GetString2971(), Debit, AccountType.Expense, null),
        new(StringTable.GetString2991(), StringTable.GetString2992(), StringTable.GetString2971(), Debit, AccountType.Expense, StringTable.GetString2993()),
        new(StringTable.GetString2994(), StringTable.GetString2995(), StringTable.GetString361(), Both, AccountType.Temporary, null),
        new(StringTable.GetString2996(), StringTable.GetString2997(), StringTable.GetString2994(), Both, AccountType.Temporary, null),
        new(StringTable.GetString2998(), StringTable.GetString2999(), StringTable.GetString2996(), Both, AccountType.Temporary, StringTable.GetString3000()),
        new(StringTable.GetString3001(), StringTable.GetString3002(), StringTable.GetString2996(), Both, AccountType.Temporary, StringTable.GetString3003())
    ];
}
