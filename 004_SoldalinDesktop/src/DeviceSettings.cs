using System.Globalization;
using Soldalin.App.Sales;

namespace Soldalin.Desktop;

/// <summary>
/// The till's own devices on this computer: the receipt printer and its paper width in
/// millimetres, the pole display's serial port, baud rate and kind (none when no port is set),
/// and the scale's serial port and baud rate. They belong to the machine, not to the company,
/// so they live with the device-local preferences (<see cref="Prefs"/>).
/// </summary>
public sealed record DeviceSettings(string Printer, int PaperWidth, string PolePort, int PoleBaud, PoleDisplayKind? DisplayKind)
{
    public string ScalePort { get; init; } = "";
    public int ScaleBaud { get; init; } = 9600;

    /// <summary>What is saved, or an empty printer and ports at 9600 baud on a fresh machine.</summary>
    public static DeviceSettings Load() => new(
        Prefs.Get("device.printer") ?? "",
        Number("device.paper", 80),
        Prefs.Get("device.pole.port") ?? "",
        Number("device.pole.baud", 9600),
        Enum.TryParse<PoleDisplayKind>(Prefs.Get("device.pole.kind"), out var kind) ? kind : null)
    {
        ScalePort = Prefs.Get("device.scale.port") ?? "",
        ScaleBaud = Number("device.scale.baud", 9600),
    };

    /// <summary>Saves the printer and the pole display; the scale's pair is saved by
    /// <see cref="SaveScale"/>, from the scale's own form.</summary>
    public void Save()
    {
        Prefs.Set("device.printer", Printer);
        Prefs.Set("device.paper", PaperWidth.ToString(CultureInfo.InvariantCulture));
        Prefs.Set("device.pole.port", PolePort);
        Prefs.Set("device.pole.baud", PoleBaud.ToString(CultureInfo.InvariantCulture));
        // No kind is saved as an empty value, which Load reads back as none.
        Prefs.Set("device.pole.kind", DisplayKind?.ToString() ?? "");
    }

    public static void SaveScale(string port, int baud)
    {
        Prefs.Set("device.scale.port", port);
        Prefs.Set("device.scale.baud", baud.ToString(CultureInfo.InvariantCulture));
    }

    private static int Number(string key, int fallback) =>
        int.TryParse(Prefs.Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) && value > 0 ? value : fallback;
}
