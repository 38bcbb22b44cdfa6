using Soldalin.Moadian;

namespace Soldalin.App.Company;

/// <summary>
/// فرمان ابطال فاکتور مودیان.
/// </summary>
/// <param name="InvoiceId">شناسه فاکتور داخلی</param>
[Permission("tax.manage")]
[Audited("ابطال صورتحساب مودیان"), Module("tax_system")]
public sealed record CancelTaxInvoice( Guid InvoiceId ) : ICommand<Guid>;
