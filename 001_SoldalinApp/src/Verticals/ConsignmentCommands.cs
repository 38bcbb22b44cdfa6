using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>اجرای هزینه فروش امانی دریافتنی، گام جدول فروش امانی.</summary>
public sealed record ConsignmentStep(
    DateOnly Date, string What, string Item, decimal Quantity, long Value, string Document);

/// <summary>مانده و اجرای یک طرف در موجودی امانی.</summary>
public sealed record ConsignmentPartnerView(
    Guid PartyId, string Name, ConsignmentDirection Direction,
    IReadOnlyList<ConsignmentLineView> Open,
    IReadOnlyList<ConsignmentStep> History);

/// <summary>تسویهٔ یک قلم امانی: مقدار و سریال‌های بیع (بعد از کسر برگشت).</summary>
public sealed record SettleLine(Guid LineId, decimal Quantity, string Serials = "");

/// <summary>
/// Read query over one partner's consigned stock; Direction selects which side of the consignment
/// is shown, so the same party can yield different lines per direction.
/// </summary>
[Module("inventory")]
[Permission("inventory.read")]
public sealed record GetConsignmentPartner(
    Guid PartyId, ConsignmentDirection Direction) : IQuery<ConsignmentPartnerView>;

/// <summary>
/// Write command that returns consigned goods by line and quantity; needs inventory.write, unlike
/// invoicing, which needs invoices.post while sharing the inventory module.
/// </summary>
[Module("inventory")]
[Permission("inventory.write")]
[Audited("برگشت کالای امانی")]
public sealed record ReturnConsignment(
    DateOnly Date, IReadOnlyList<SettleLine> Lines) : ICommand<int>;

/// <summary>تبدیل امانی به بیع و صدور فاکتور رسمی برای هر قلم به‌قیمت خودش.</summary>
[Module("inventory")]
[Permission("invoices.post")]
[Audited("تبدیل امانی به فاکتور")]
public sealed record InvoiceConsignment(
    DateOnly Date, IReadOnlyList<SettleLine> Lines) : ICommand<IReadOnlyList<Guid>>;
