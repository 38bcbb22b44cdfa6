/*
 * Immutable recent-document row; status defaults to Posted and payment term to Cash.
 */
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed record RecentDoc(
    Guid Id,
    string Title,
    string Party,
    DateOnly Date,
    long Amount,
    InvoiceStatus Status = InvoiceStatus.Posted,
    PaymentTerm Term = PaymentTerm.Cash);
