using System;
using System.Linq;
using System.Threading.Tasks;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;

namespace Soldalin.Desktop;

public static partial class S
{
    /// <summary>
    /// These are assigned at start-up; reading them before that fails, as null! suppresses the
    /// compiler's check.
    /// </summary>
    public static IDispatcher Bus { get; set; } = null!;
    public static Soldalin.App.SessionInfo Session { get; set; } = null!;
    public static AppInfo Info { get; set; } = null!;
    public static LicenseStatusView License { get; set; } = null!;
    public static bool IsRemote { get; set; }
    public static ShellWindow? Shell { get; set; }

    /// <summary>The currency the user reads every number in. Presentation only: the ledger stays in rial.</summary>
    public static CurrencyUnit Unit => Info.DisplayUnit;
    public static string UnitName => Money.UnitName(Unit);

    public static DateOnly Today => new SystemClock().Today;

    public static Task<T> Send<T>(IRequest<T> request) => Bus.Send(request);
    public static bool Can(string permission) => Session.Can(permission);

    /// <summary>The module fits this guild, and this machine is on a trial or its plan includes it.</summary>
    public static bool Has(string module) =>
        Modules.FitsGuild(module, Industries.Find(Info?.Industry ?? d.api.maq()).Key) && (License!.IsTrial || License.Modules.Contains(module));

    // Brush keys of the bulk-price sheet, in Theme.xaml.
    public const string TextPrimary = "TextPrimary";
    public const string TextSecondary = "TextSecondary";
    public const string TextMuted = "TextMuted";
    public const string TextHeading = "TextHeading";
    public const string SurfacePanel = "SurfacePanel";
    public const string RowDivider = "RowDivider";
    public const string Success = "Success";
    public const string Warn = "Warn";
    public const string Danger = "Danger";
    public const string PriceBelowBg = "PriceBelowBg";

    /// Theme tokens by name: each token is the key of its resource in Theme.xaml.
    public static class Theme
    {
        public static TokenKeys Ink { get; } = new();
        public static TokenKeys Accent { get; } = new();
        public static TokenKeys Shadow { get; } = new();
    }

    public sealed class TokenKeys
    {
        public string this[string name] => name;
    }
}
