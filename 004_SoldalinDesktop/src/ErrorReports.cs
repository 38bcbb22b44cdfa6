using System.Globalization;
using System.IO;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.Domain.Contracts;

namespace Soldalin.Desktop;

/// <summary>
/// Reads the crash logs from the install and sends the new lines to system
/// support. A record on their side is one that someone went and read, which is
/// the difference between "it crashed" and an actual trace.
/// </summary>
public static class ErrorReports
{
    /// <summary>
    /// How far sending has got. The support endpoint keeps its own dedup, so
    /// where this marker is in the file costs a request that comes back with
    /// nothing added, not a row that appears twice or goes missing.
    /// </summary>
    static string Marker => Path.Combine(Host.DataFolder, "error-reports.marker");

    public static async Task Send()
    {
        // What the hook wrote, and what an earlier crash left behind: a
        // hard-crashed sidecar never gets to run its own handler.
        var texts = new[] { ErrorLog.File, ErrorLog.SidecarCrashFile }
            .Select(name => Path.Combine(Host.DataFolder, name))
            .Where(File.Exists)
            .Select(File.ReadAllText)
            .ToList();

        // No log files at all means nothing to send and no request is made.
        if (texts.Count == 0) return;

        // A missing or unparseable marker means null, so everything in the logs counts as unsent.
        DateTime? marker = File.Exists(Marker) &&
                           DateTime.TryParse(File.ReadAllText(Marker), CultureInfo.InvariantCulture,
                               DateTimeStyles.RoundtripKind, out var parsed)
            ? parsed
            : null;

        // At most 50 entries per call; anything beyond waits for the next call, which starts past
        // the marker written below.
        var fresh = ErrorLog.Unsent(texts, marker, 50);

        if (fresh.Count == 0) return;

        // The marker moves whenever support answers, zero rows included. A device not yet
        // activated also gets zero without sending, so there the batch waits; on failure the same
        // batch is sent again next time, and dedup there absorbs repeats.
        if (await S.Send(new SendErrorReports(fresh)) > 0 ||
            !string.IsNullOrWhiteSpace(await Host.LocalValue(LocalSettingsStore.DeviceToken)))
            File.WriteAllText(Marker, fresh[^1].AtUtc.ToString("o"));
    }
}
