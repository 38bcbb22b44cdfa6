namespace Soldalin.Domain.Contracts;

/// <summary>Checkout data coming from the storefront.</summary>
public sealed record StoreCustomerInput(
    string Name,
    string Mobile,
    string Email,
    string Address,
    string PostalCode);
