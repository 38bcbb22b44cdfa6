namespace Soldalin.App.Inventory;

/// <summary>Codes the serial ledger refuses with.</summary>
internal static class LogEvents
{
    /// <summary>A business rule, as <see cref="Soldalin.Domain.DomainException"/> names it by default.</summary>
    public const string Domain = "domain";
}
