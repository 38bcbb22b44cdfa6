namespace Soldalin.Domain.Contracts;

/// <summary>A storefront order as it arrives at the desktop.</summary>
public sealed record StoreOrderInput(
    long Id,
    string Number,
    string Date,
    bool Paid,
    string PaymentMethod,
    string Reference,
    StoreCustomerInput Customer,
    IReadOnlyList<StoreOrderLineInput> Lines,
    long Shipping,
    long Total,
    string Note);

/// <summary>Order state change pushed back to the website.</summary>
public sealed record StoreOrderState(
    long Id,
    string State,
    string Invoice,
    string Error);

/// <summary>A payment notification from the gateway.</summary>
public sealed record StoreEventInput(string Reference);
