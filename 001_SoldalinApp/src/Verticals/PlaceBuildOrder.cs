using System.Text;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// A new build order as the form fills it: customer, the item the invoice bills, title, specs,
/// fabric with its price, the base price, rush, lead days (0 takes the shop's default), workshop,
/// notes and the prepayment percent.
/// </summary>
public sealed record BuildOrderDto(
    Guid PartyId,
    Guid ItemId,
    string Title,
    IReadOnlyList<SpecLine> Specs,
    string Fabric,
    long FabricPrice,
    long BasePrice,
    bool Rush,
    int LeadDays,
    string Workshop,
    string Notes,
    int PrepayPercent);

/// <summary>
/// ثبت سفارش ساخت به‌همراه پیش‌پرداخت.
/// </summary>
[Permission("invoices.write")]
[Audited("سفارش ساخت")]
public sealed record PlaceBuildOrder(
    BuildOrderDto Order,
    IReadOnlyList<PaymentLineDto> Prepayment,
    string? ManagerUsername = null,
    string? ManagerPassword = null) : ICommand<Guid>
{
    /// <summary>
    /// Replaces the record's generated member printing so that ToString, and any log or audit text
    /// built from it, never shows the manager password.
    /// </summary>
    private bool PrintMembers(StringBuilder builder)
    {
        builder.Append("Order = ").Append(Order)
            .Append(", Prepayment = ").Append(Prepayment)
            .Append(", ManagerUsername = ").Append(ManagerUsername)
            .Append(", ManagerPassword = ***");
        // Returning true tells the record's ToString that members were written.
        return true;
    }
}
