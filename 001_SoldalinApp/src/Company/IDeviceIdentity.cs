namespace Soldalin.App.Company;

/// <summary>
///     This machine's identity: a stable fingerprint, and a name the operator can read.
/// </summary>
public interface IDeviceIdentity {
    /// <summary>The fingerprint this request should identify itself with.</summary>
    string Fingerprint { get; }

    /// <summary>
    /// The readable machine name shown to the operator, as opposed to the fingerprint used for
    /// matching.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// The remembered first-run start, given the current time so an implementation without a stored
    /// value can use it.
    /// </summary>
    DateTime FirstRunUtc(DateTime now);

    /// <summary>
    ///     The fingerprint this machine had before it changed its derivation --
    ///     <see langword="null" /> when it never changed, or nothing is stale.
    /// </summary>
    string? PreviousFingerprint => null;

    /// <summary>
    ///     Whether the remembered start is read from disk rather than minted now.
    /// </summary>
    bool FromDisk => true;

    /// <summary>
    ///     The newest wall-clock this PC has been seen to hold, or <c>null</c> when it
    ///     has never been asked.
    /// </summary>
    DateTime? LatestSeenUtc(DateTime now) => null;

    /// <summary>
    ///     Forget the latest clock seen.
    /// </summary>
    void ResetSeen(DateTime trustedUtc) { }

    /// <summary>
    /// Records when this machine first ran; the default implementation keeps nothing.
    /// </summary>
    void NoteFirstRun(DateTime startedUtc) { }

    /// <summary>
    ///     The trial ticket, if one is kept.
    /// </summary>
    string? TrialTicket() => null;

    /// <summary>
    ///     Keep a trial ticket.
    /// </summary>
    void KeepTrialTicket(string? ticket) { }
}

/// <summary>
/// Matches a fingerprint against the current one first, then the previous one. A null or empty
/// previous fingerprint never matches, so an empty string cannot claim the device.
/// </summary>
public static class DeviceIdentityExtensions {
    /// <summary>
    ///     Whether <paramref name="fingerprint" /> names this device now or under its
    ///     previous fingerprint.
    /// </summary>
    public static bool Owns(this IDeviceIdentity device, string fingerprint)
        => fingerprint == device.Fingerprint ||
           device.PreviousFingerprint is { Length: > 0 } previous && fingerprint == previous;
}
