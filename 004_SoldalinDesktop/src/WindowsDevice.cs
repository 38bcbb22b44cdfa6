using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using Soldalin.App.Company;
using Soldalin.Domain.Contracts;

namespace Soldalin.Desktop;

/// <summary>The Windows <see cref="IDeviceIdentity"/>.
/// The fingerprint is the serial of the machine's disk; where none is readable it is derived
/// from the motherboard serial readable from the registry without elevation (when the firmware
/// declares one), or else from the machine's own name. The previous fingerprint is a truncated
/// hash of that same name over the vendor's key.</summary>
public sealed class WindowsDevice : IDeviceIdentity
{
    /// <summary>Read once per process — and read <em>without</em> elevation: the DMI serial is
    /// world-readable, so a second fingerprint does not earn a consent prompt.</summary>
    private static readonly (string Fingerprint, string PreviousFingerprint, bool FromDisk) Read = Resolved();

    public string Fingerprint => Read.Fingerprint;

    public string PreviousFingerprint => Read.PreviousFingerprint;

    public bool FromDisk => Read.FromDisk;

    public string Name => Environment.MachineName;

    private static (string Fingerprint, string PreviousFingerprint, bool FromDisk) Resolved()
    {
        using var key = RegistryKey.OpenBaseKey(
            RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(Seal.BoardKey);
        var fromSystem = key?.GetValue(Seal.SerialValue) as string;
        var name = fromSystem ?? Environment.MachineName;
        // Taking the first 32 hex characters keeps 16 of the hash's 32 bytes.
        var previous = Convert.ToHexString(
            SHA256.HashData(Encoding.UTF8.GetBytes(Seal.BoardTokenKey + name)))[..32];
        // The disk serial wins whenever one is readable; the previous fingerprint is computed
        // either way.
        var disk    = SystemCode.FromDiskSerial(Block.FirstDiskSerial());
        return disk is not null
            ? (disk, previous, FromDisk: true)
            : (SystemCode.FromWindowsId(name), previous, FromDisk: false);
    }

    // ── Clock resistance ─────────────────────────────────────────────────────────
    // Two first-run instants are kept — one in the registry, one in a file under the data
    // folder — and the trial begins at the earlier; later so is the latest date ever seen.
    // Erasing one store is undone by the other; setting the clock back is undone by the
    // latest date; erasing both is an expiry that starts over, which is no easier than
    // simply waiting.
    private const string userKey   = @"Software\Soldalin";
    private static string MarkerFile => Path.Combine(Host.DataFolder, "first-run");
    private static string SeenFile   => Path.Combine(Host.DataFolder, "seen");

    /// <summary>
    /// Converting to UTC lets a value stored with an offset compare correctly against one stored in
    /// UTC.
    /// </summary>
    private static DateTime? Stamp(string? stored) =>
        DateTime.TryParse(stored, null, DateTimeStyles.RoundtripKind, out var t)
            ? t.ToUniversalTime() : null;

    public DateTime? LatestSeenUtc(DateTime now)
    {
        // Under a test folder the real registry and files are never touched.
        if (Host.TestFolder is not null) return null;
        using var key  = Registry.CurrentUser.CreateSubKey(userKey)!;
        // Max over nullable dates skips nulls and yields null only when neither store holds a
        // parsable date.
        var latest = new[]
        {
            Stamp(key.GetValue("Seen") as string),
            Stamp(File.Exists(SeenFile) ? File.ReadAllText(SeenFile) : null),
        }.Max();
        // Only a later clock is written, so setting the clock back leaves the stored latest date
        // in place and the caller still sees it.
        if (latest is null || now > latest) Note(key, now);   // only ever persisted forward
        return latest;
    }

    public void ResetSeen(DateTime trustedUtc)
    {
        if (Host.TestFolder is not null) return;
        using var key = Registry.CurrentUser.CreateSubKey(userKey)!;
        // Unlike LatestSeenUtc, this overwrites both stores even with an earlier instant, so only
        // a time the caller trusts should come here.
        Note(key, trustedUtc);
    }

    private static void Note(RegistryKey key, DateTime when)
    {
        key.SetValue("Seen", when.ToString("O"));
        File.WriteAllText(SeenFile, when.ToString("O"));
    }

    public DateTime FirstRunUtc(DateTime now)
    {
        if (Host.TestFolder is not null) return now;
        using var key = Registry.CurrentUser.CreateSubKey(userKey)!;
        var fromKey  = Parsed(key.GetValue("FirstRun") as string);
        var fromFile = Parsed(File.Exists(MarkerFile) ? File.ReadAllText(MarkerFile) : null);
        // Including now means the result is never later than the present; with both stores empty
        // or unreadable, now becomes the first run.
        var first = new DateTime?[] { fromKey, fromFile, now }.Where(t => t.HasValue).Min()!.Value;
        // Both stores are rewritten with the earliest value, so one that was erased or moved later
        // is restored from the other.
        key.SetValue("FirstRun", first.ToString("O"));
        File.WriteAllText(MarkerFile, first.ToString("O"));
        return first;
    }

    /// <summary>
    /// Recording goes through FirstRunUtc, so a start time later than a stored one never moves the
    /// first run forward.
    /// </summary>
    public void NoteFirstRun(DateTime startedUtc) => FirstRunUtc(startedUtc);

    public string? TrialTicket()
    {
        if (Host.TestFolder is not null) return null;
        using var key = Registry.CurrentUser.CreateSubKey(userKey)!;
        return key.GetValue("TrialTicket") as string;
    }

    public void KeepTrialTicket(string ticket)
    {
        if (Host.TestFolder is not null) return;
        using var key = Registry.CurrentUser.CreateSubKey(userKey)!;
        key.SetValue("TrialTicket", ticket);
    }

    /// <summary>
    /// The kind is kept as stored, without conversion to UTC.
    /// </summary>
    internal static DateTime? Parsed(string? stored) =>
        DateTime.TryParse(stored, null, DateTimeStyles.RoundtripKind, out var t)
            ? t : null;
}
