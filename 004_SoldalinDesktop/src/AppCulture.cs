using System.Globalization;

namespace Soldalin.Desktop;

/// <summary>
/// The one culture of the process. Dates and numbers are stored and exchanged in the invariant
/// form (the screens show Jalali dates and Persian digits through Fmt, not through the culture),
/// so every thread — the UI thread, the pool and the LAN server — parses and formats alike,
/// whatever the Windows regional settings say.
/// </summary>
public static class AppCulture
{
    public static void Pin()
    {
        var culture = CultureInfo.InvariantCulture;
        CultureInfo.DefaultThreadCurrentCulture = culture;
        CultureInfo.DefaultThreadCurrentUICulture = culture;
        CultureInfo.CurrentCulture = culture;
        CultureInfo.CurrentUICulture = culture;
    }
}
