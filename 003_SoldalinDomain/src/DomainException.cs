namespace Soldalin.Domain;

/// <summary>A business rule refused the request; Code names the kind of refusal.</summary>
public class DomainException(string message, string? code = null) : Exception(message)
{
    public string Code { get; } = code ?? "domain";
}
