/*
 * Handles license queries: ApplyLicenseFile rejects blank text, passes the trimmed text to the
 * license store and returns the store's current status only when the store accepts the text;
 * GetRenewalLink yields no link.
 */
using Microsoft.Extensions.DependencyInjection;
using Soldalin.Domain.Contracts;

namespace Soldalin.App.Company;

/// <summary>
/// Applies a signed license file that the user imports.
/// </summary>
[Anonymous, AllowWhenReadOnly, ThisComputerOnly]
public sealed record ApplyLicenseFile(string Text) : IQuery<LicenseStatusView>
{
    public async ValueTask<LicenseStatusView> Handle(IServiceProvider services, CancellationToken ct)
    {
        if (string.IsNullOrWhiteSpace(Text))
            throw new Soldalin.Domain.DomainException("فایل دارندگی خالی است.");

        var license = services.GetRequiredService<ILicenseStore>();
        // Trimming removes spaces or blank lines around the imported text, and a false result
        // throws instead of returning a status.
        bool applied = await license.TryApplySignedLicenseAsync(default, Text.Trim(), ct);
        if (!applied)
            throw new Soldalin.Domain.DomainException("فایل دارندگی نامعتبر یا مربوط به این نصب نیست.");

        return await license.GetStatusAsync(default, ct);
    }
}

[AllowWhenReadOnly, ThisComputerOnly]
public sealed record GetRenewalLink : IQuery<string>
{
    /// <summary>
    /// Completes synchronously with a null string.
    /// </summary>
    public ValueTask<string> Handle(IServiceProvider services, CancellationToken ct) => new((string?)null);
}
