namespace Soldalin.App.Company;

using System.Globalization;
using System.Text.RegularExpressions;
using Soldalin.Domain.Contracts;

/// <summary>Error log ↔ incidents. Each entry starts with a header line `{UTC} v{version} ` followed by its body.</summary>
public static partial class ErrorLog
{
    /// <summary>The log the desktop's fault hook writes in its data folder.</summary>
    public const string File = "fault.log";

    /// <summary>The crash log a sidecar process leaves; its name is not in this repository, so it is a marker.</summary>
    public const string SidecarCrashFile = "[ErrorLog.SidecarCrashFile]";

    /// <summary>
    /// The version part is optional, and Multiline lets ^ match at the start of every line, so a
    /// header can begin any line.
    /// </summary>
    [GeneratedRegex(@"^(?<at>\d{4}-\d{2}-\d{2}T\S+) (?:v(?<version>\S+) )?", RegexOptions.Multiline)]
    private static partial Regex Header();

    public static IReadOnlyList<ReportedError> Read(string text)
    {
        // Headers whose timestamp does not parse are dropped here, so their text becomes part of
        // the previous entry's body.
        var headers = Header().Matches(text).Where(m => DateTime.TryParse(m.Groups["at"].Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out _)).ToList();
        var result = new List<ReportedError>(headers.Count);
        for (var i = 0; i < headers.Count; i++)
        {
            var m = headers[i];
            // A body runs to the next valid header, or to the end of the text. Text before the
            // first header is discarded.
            var bodyEnd = i + 1 < headers.Count ? headers[i + 1].Index : text.Length;
            var bodyStart = m.Index + m.Length;
            // RoundtripKind keeps any Z or offset, and the time is then normalised to UTC.
            result.Add(new ReportedError(DateTime.Parse(m.Groups["at"].Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToUniversalTime(), m.Groups["version"].Value, text[bodyStart..bodyEnd].Trim()));
        }
        return result;
    }

    /// <summary>
    /// Only entries strictly after sentUntil are kept, so one stamped exactly at sentUntil is not
    /// sent again. A null sentUntil keeps all entries. They are sorted oldest first before take is
    /// applied.
    /// </summary>
    public static IReadOnlyList<ReportedError> Unsent(IEnumerable<string> logs, DateTime? sentUntil, int take) =>
        [
            .. logs.SelectMany(Read)
                .Where(e => !sentUntil.HasValue || e.AtUtc > sentUntil)
                .OrderBy(e => e.AtUtc)
                .Take(take),
        ];
}
