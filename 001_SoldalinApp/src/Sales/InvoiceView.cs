namespace Soldalin.App.Sales;

using System;
using System.Collections.Generic;
using Soldalin.Domain;

/// <summary>The read side of an invoice being edited — the header fields the form binds to,
/// the party details as stored on the invoice, and every line in order.</summary>
public sealed record InvoiceView(
    Guid                  Id,
    InvoiceKind           Kind,
    InvoiceStatus         Status,
    string                Number,
    DateOnly              Date,
    Guid                  PartyId,
    string                PartyName,
    string                PartyMobile,
    string                PartyAddress,
    string                PartyEconomicCode,
    string                PartyNationalId,
    Guid?                 WarehouseId,
    Guid?                 PriceListId,
    PaymentTerm           Term,
    DateOnly?             DueDate,
    long                  Subtotal,
    long                  LineDiscounts,
    long                  HeaderDiscount,
    long                  Vat,
    long                  Toll,
    long                  Shipping,
    long                  Rounding,
    long                  Total,
    long                  CostTotal,
    long                  Settled,
    Guid?                 BrokerId,
    decimal               BrokerPercent,
    long                  BrokerAmount,
    Guid?                 CourierId,
    Guid?                 VoucherId,
    string                Notes,
    TaxDocStatus          TaxStatus,
    string?               TaxId,
    Guid?                 PlanId,
    IReadOnlyList<InvoiceLineView> Lines);
