using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Schema;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;
using Modules = Soldalin.Domain.Contracts.Modules;

namespace Soldalin.App.Company;

/// <summary>
/// Holds the verified license for this company. It answers whether the
/// current process is read-only, which modules it carries and how many
/// seats it has.
/// 
/// Verification needs no server. <see cref="Reload"/> reads the stored
/// license, or the trial ticket when no license is stored. It can be
/// called again at any time.
/// </summary>
public sealed class LicenseManager(LicenseOptions options, IDeviceIdentity device, IClock clock) : ILicenseGate
{
    private LicenseOptions _options = options;
    private readonly IDeviceIdentity _device = device;
    private readonly IClock _clock = clock;

    private const int TrialDays = 14;
    private const int OfflineGraceDays = 3;

    private LicensePayload? _payload;
    private LicenseStatus _status;
    private DateTime? _trialStart;
    private bool _trialVerified;

    public bool IsReadOnly => _status is not (LicenseStatus.Trial or LicenseStatus.Active);

    public string? ReadOnlyReason => _status switch
    {
        LicenseStatus.TrialEnded => StringTable.GetString4719(),
        LicenseStatus.Expired => StringTable.GetString4720(),
        LicenseStatus.RefreshOverdue => StringTable.GetString4721(),
        LicenseStatus.Invalid => StringTable.GetString4722(),
        LicenseStatus.ClockTampered => StringTable.GetString4723(),
        LicenseStatus.TrialOffline => StringTable.GetString4724(),
        _ => null
    };

    /// <summary>
    /// A trial, whether running, ended or offline, carries every module.
    /// Otherwise the module must be listed in the license or implied by
    /// its catalog.
    /// </summary>
    public bool HasModule(string key) =>
        _status switch
        {
            LicenseStatus.Trial or LicenseStatus.TrialEnded or LicenseStatus.TrialOffline => true,
            _ => _payload is not null &&
                (_payload.Modules.Contains(key) || Modules.Implied(key, _payload.Catalog))
        };

    /// <summary>
    /// Without a loaded license the limit is 3 users. The warehouse and SMS limits stay null.
    /// </summary>
    public int MaxUsers => _payload?.MaxUsers ?? 3;
    public int? MaxWarehouses => _payload?.MaxWarehouses;
    public int? SmsPerMonth => _payload?.SmsPerMonth;

    public static bool IsShippedKey(string pem)
    {
        try
        {
            // Fixed-time comparison of the fingerprints. A key that cannot be parsed counts as not
            // shipped instead of throwing.
            return CryptographicOperations.FixedTimeEquals(
                Encoding.ASCII.GetBytes(ProductKey.Fingerprint(pem)), Encoding.ASCII.GetBytes(ShippedFingerprint));
        }
        catch (Exception ex) when (ex is ArgumentException or CryptographicException) { return false; }
    }

    private static readonly string ShippedFingerprint = StringTable.GetString4732();

    private static DateTime? ParseStamp(string text) =>
        DateTime.TryParse(text, null, DateTimeStyles.RoundtripKind, out var stamp) ? stamp : null;

    /// <summary>
    /// Reads the stored license. If none is stored, it reads the trial
    /// ticket instead. A clock more than a day behind the latest time
    /// seen marks the state as tampered.
    /// </summary>
    public async Task Reload(LocalSettingsStore local, CancellationToken ct = default)
    {
        // All expiry, trial and tamper checks compare against this one reading, so the status
        // cannot straddle a clock tick.
        var now = _clock.UtcNow;
        var text = await local.Get(StringTable.GetString4746(), ct);
        var signed = LicenseCodec.Deserialize(text);
        // Cleared before any early return, so a refused or missing license never leaves an earlier
        // payload's modules or limits in force.
        _payload = null;
        // A replacement product key is tampering, not a license.
        if (_options.RequireShippedKey && !IsShippedKey(_options.PublicKeyPem))
        {
            _status = LicenseStatus.Invalid;
            return;
        }

        var payload = signed is null ? null : LicenseCodec.Verify(signed, _options.PublicKeyPem);
        var owned = payload is not null && _device.Owns(payload.DeviceFingerprint);
        var prior = ParseStamp(await local.Get(StringTable.GetString4807(), ct) ?? "");
        // The watermark is the latest of the stored stamp, the device's own record and, for an
        // owned license, its issue time. Null entries are skipped, so an all-null set gives null
        // and never counts as tampered.
        var watermark = new[] { prior, _device.LatestSeenUtc(now), owned ? payload!.IssuedAtUtc : (DateTime?)null }.Max();
        // A day of slack allows for zone and clock drift. With a watermark of the 10th at noon,
        // any time before the 9th at noon is tampered.
        var tampered = now < watermark?.AddHours(-24);
        // The stamp only moves forward and is not written while tampered, so setting the clock
        // back cannot lower it.
        if (!tampered && (prior is null || now > prior.Value))
            await local.Set(StringTable.GetString4807(), now.ToString(StringTable.GetString1800()), ct);
        var firstSeen = _device.FirstRunUtc(now);
        var started = await local.CompanyStartedUtc(ct);
        // The earlier of the company start and the device's first run wins, so creating a new
        // company does not restart the trial.
        _trialStart = started is { } s && s < firstSeen ? s : firstSeen;

        // The ticket is this install's own trial. It is bound to its
        // device, and the earlier start date wins.
        if (signed is null)
        {
            var text2 = await local.Get(StringTable.GetString4751(), ct);
            // The stored ticket is tried first and the device copy second. Either one counts only
            // if it verifies and names this device.
            var ticket = ownTrialTicket(text2) ?? ownTrialTicket(_device.TrialTicket());
            _trialVerified = ticket is not null;
            if (ticket is not null && ticket.StartedAtUtc < _trialStart)
                _trialStart = ticket.StartedAtUtc;
            // Tampering outranks expiry. With a start on the 1st, the trial ends after the 15th,
            // and without a verified ticket it goes offline after the 4th.
            _status = tampered
                ? LicenseStatus.ClockTampered
                : now > _trialStart.Value.AddDays(TrialDays)
                    ? LicenseStatus.TrialEnded
                    : !_trialVerified && now > _trialStart.Value.AddDays(OfflineGraceDays)
                        ? LicenseStatus.TrialOffline : LicenseStatus.Trial;
            return;
        }

        // A stored license, even a refused one, replaces the trial, so the trial check is not
        // asked for.
        _trialVerified = false;
        if (!owned)
            _status = LicenseStatus.Invalid;
        else
        {
            _payload = payload!;
            // Expiry is checked before the refresh date, so a license past both shows as expired.
            _status = tampered
                ? LicenseStatus.ClockTampered
                : now > _payload.ExpiresAtUtc ? LicenseStatus.Expired
                : now > _payload.RefreshByUtc ? LicenseStatus.RefreshOverdue
                : LicenseStatus.Active;
        }
    }

    /// <summary>
    /// Takes the issue time of a freshly fetched license as the clock
    /// watermark. This happens only once the license verifies, belongs to
    /// this device and, where required, was signed by the shipped key.
    /// </summary>
    public async Task TrustServerTime(SignedLicense fresh, LocalSettingsStore local, CancellationToken ct)
    {
        var payload = LicenseCodec.Verify(fresh, _options.PublicKeyPem);
        // Same gates as Reload, so a foreign or unverified license cannot move the watermark.
        if (payload is { } p && _device.Owns(p.DeviceFingerprint) &&
            !(_options.RequireShippedKey && !IsShippedKey(_options.PublicKeyPem)))
        {
            await local.Set(StringTable.GetString4807(), p.IssuedAtUtc.ToString(StringTable.GetString1800()), ct);
            // This may lower the watermark, because the issue time of a verified fresh license is
            // taken as the true time.
            _device.ResetSeen(p.IssuedAtUtc);
        }
    }

    /// <summary>
    /// What the license screens and the banner display.
    /// </summary>
    public LicenseStatusView View()
    {
        var status = _status switch
        {
            LicenseStatus.Trial => StringTable.GetString4725(),
            LicenseStatus.Active => StringTable.GetString1505(),
            LicenseStatus.TrialEnded => StringTable.GetString4726(),
            LicenseStatus.Expired => StringTable.GetString4727(),
            LicenseStatus.RefreshOverdue or LicenseStatus.TrialOffline => StringTable.GetString4728(),
            LicenseStatus.ClockTampered => StringTable.GetString4729(),
            _ => StringTable.GetString4730()
        };
        // && binds tighter than or, so the start check guards only TrialOffline. The count is
        // floored at zero, so a start 20 days back gives 0 and not -6.
        var daysLeft = _status is LicenseStatus.Trial or LicenseStatus.TrialEnded or LicenseStatus.TrialOffline && _trialStart is { } start
            ? Math.Max(0, TrialDays - (int)(_clock.UtcNow - start).TotalDays)
            : (int?)null;
        // The grace end is shown only while a running trial still waits for its ticket.
        var graceEnd = _status == LicenseStatus.Trial && !_trialVerified && _trialStart is { } s
            ? s.AddDays(OfflineGraceDays) : (DateTime?)null;
        return new LicenseStatusView(
            _status, status, IsReadOnly,
            _payload?.CustomerName ?? StringTable.GetString361(),
            _payload?.Edition ?? (_status is LicenseStatus.Trial or LicenseStatus.TrialOffline ? StringTable.GetString4731() : StringTable.GetString361()),
            _payload?.Modules ?? [], MaxUsers,
            _payload?.ExpiresAtUtc, _payload?.RefreshByUtc, daysLeft, DevicePrefix, IsPrimaryDevice,
            MaxWarehouses, SmsPerMonth, graceEnd);
    }


    public bool NeedsTrialCheck =>
        _payload is null && !_trialVerified &&
        _status is LicenseStatus.Trial or LicenseStatus.TrialOffline;

    public System.Guid? DeviceId => _payload?.DeviceId;
    public System.Guid? TenantId => _payload?.TenantId;
    /// <summary>
    /// A device without a license counts as primary.
    /// </summary>
    public bool IsPrimaryDevice => _payload?.IsPrimaryDevice ?? true;
    public string DevicePrefix => _payload?.DevicePrefix ?? StringTable.GetString361();

    /// <summary>
    /// False on a fresh install and whenever no valid license was loaded.
    /// </summary>
    public bool HasLicense => _payload is not null;

    private TrialTicket? ownTrialTicket(string? ticketText)
    {
        var ticket = LicenseCodec.VerifyTrial(LicenseCodec.Deserialize(ticketText), _options.PublicKeyPem);
        return ticket is not null && _device.Owns(ticket.DeviceFingerprint) ? ticket : null;
    }

    public DateTime? TrialStartUtc => _trialStart;
}
