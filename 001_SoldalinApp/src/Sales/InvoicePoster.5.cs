namespace Soldalin.App.Sales;

public sealed partial class InvoicePoster
{
}
