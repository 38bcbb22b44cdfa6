using System.Text;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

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
