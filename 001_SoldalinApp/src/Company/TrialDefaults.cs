namespace Soldalin.App.Company;

/// <summary>
/// What a trial falls back on before this install has ever been activated.
/// </summary>
public static class TrialDefaults
{
    /// <summary>
    /// The cloud address a trial check goes to when no address has been stored yet. The product's
    /// built-in address is not part of this repository, so it is empty: a trial check on a device
    /// never activated is then refused by <see cref="CloudAddress.Check"/> and the trial stays
    /// unconfirmed (offline after its grace days) until an address is activated.
    /// </summary>
    public const string CloudUrl = "";
}
