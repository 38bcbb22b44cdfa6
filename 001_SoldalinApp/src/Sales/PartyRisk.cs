namespace Soldalin.App.Sales;

/// <summary>ریسک اعتباری یک طرف‌حساب.</summary>
public sealed record PartyRisk(
    Guid PartyId, string Name, bool Blacklisted, string BlacklistReason,
    long Balance, long CreditLimit, bool OverCreditLimit,
    int CreditScore, string CreditBand, int OverdueInstallments,
    long OverdueAmount, int BouncedCheques);
