using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>
/// Where the cloud data lives. The address must use HTTPS. Plain HTTP is
/// allowed only for loopback, so work against a local server stays
/// possible.
/// 
/// The setup dialog and the client apply the same check.
/// </summary>
public static class CloudAddress
{
    /// <summary>The update feed's path on the cloud; its text is not in this repository, so it is a marker.</summary>
    public const string UpdatesPath = "[CloudAddress.UpdatesPath]";

    public static bool IsSafe(string? text)
    {
        // Null or blank text fails to parse and is refused. Loopback covers localhost and the
        // loopback IPs.
        var ok = Uri.TryCreate(text?.Trim(), UriKind.Absolute, out var point)
            && (point.Scheme == Uri.UriSchemeHttps
                || (point.Scheme == Uri.UriSchemeHttp && point.IsLoopback));
        return ok;
    }

    /// <summary>Trimmed, without a trailing slash, safe — or refused.</summary>
    /// <exception cref="DomainException"/>
    public static string Check(string text)
    {
        var address = text.Trim().TrimEnd('/');
        // The two refusals carry different messages: one for text that is no http(s) address at
        // all, one for plain HTTP to a host that is not loopback.
        if (!Uri.TryCreate(address, UriKind.Absolute, out var point) ||
            (point.Scheme != Uri.UriSchemeHttps && point.Scheme != Uri.UriSchemeHttp))
            throw new DomainException(StringTable.GetString3109(), StringTable.GetString485());
        if (!IsSafe(address))
            throw new DomainException(StringTable.GetString3110(), StringTable.GetString485());
        return address;
    }
}
