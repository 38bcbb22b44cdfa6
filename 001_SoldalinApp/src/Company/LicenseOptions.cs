namespace Soldalin.App.Company;

/// <summary>
///     The public key a shipped copy verifies its documents against.
/// </summary>
public sealed class LicenseOptions {
    /// <summary>
    /// Defaults to the key held in the string table, so a copy verifies licences without any
    /// configuration.
    /// </summary>
    public string PublicKeyPem { get; set; } = Schema.StringTable.GetString361();

    public bool RequireShippedKey { get; set; }
}
