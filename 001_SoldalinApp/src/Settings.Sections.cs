using Soldalin.Domain;

namespace Soldalin.App;

/// <summary>Marks a settings property that is kept in LocalSettings on this device and never synced.</summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class DeviceSecretAttribute : Attribute;

public sealed class GeneralSettings
{
    public CurrencyUnit DisplayUnit { get; set; }
    public decimal DefaultVatPercent { get; set; }
    /// <summary>Invoice totals are rounded down to this many rials.</summary>
    public long RoundingUnit { get; set; } = 1;
    public NegativeStockPolicy NegativeStock { get; set; }
    public bool BlockExpiredBatches { get; set; }
    public int PrescriptionValidDays { get; set; } = 30;
    /// <summary>The prefix of scale barcodes that carry a weight or price.</summary>
    public string ScalePrefix { get; set; } = "";
    public string CartonDiscountTiers { get; set; } = "";
    /// <summary>The visitors' commission ladder, "threshold:percent" pairs split by ";" (CommissionTiers.Read).</summary>
    public string CommissionTiers { get; set; } = "";
    public long TillFloat { get; set; }
    public long TillShortageTolerance { get; set; }
    public decimal GoldMeltCut18 { get; set; }
    public decimal GoldMeltCut21 { get; set; }
    /// <summary>The least prepayment of a build order, in percent of its total.</summary>
    public int BuildMinPrepay { get; set; }
    public int BuildLeadDays { get; set; }
    public int BuildRushDays { get; set; }
    public long BuildRushFee { get; set; }
    public decimal DailyHoursCap { get; set; }
    public string SsoWorkshopCode { get; set; } = "";
    public string SsoListNumber { get; set; } = "";
    public string SsoEmployer { get; set; } = "";
    public string SsoContractRow { get; set; } = "";
    public decimal SsoEmployerPercent { get; set; }
    public decimal SsoUnemploymentPercent { get; set; }
}

public sealed class SmsSettings
{
    public string Provider { get; set; } = "";
    public string ApiKey { get; set; } = "";
    public string Sender { get; set; } = "";
    public string HttpUrl { get; set; } = "";
    public string HttpBody { get; set; } = "";
    public string TemplateReminder { get; set; } = "";
    public string TemplateDue { get; set; } = "";
    public string TemplateOverdue { get; set; } = "";
    public string TemplateHandover { get; set; } = "";
    public string TemplateTicketReady { get; set; } = "";
    public string TemplateBuildStage { get; set; } = "";
}

public sealed class InstallmentSettings
{
    public long RoundingUnit { get; set; } = 1;
    /// <summary>Monthly late-payment penalty, in percent.</summary>
    public decimal PenaltyRate { get; set; }
    public int ReminderDaysBefore { get; set; } = 3;
    public int OverdueReminderDays { get; set; } = 30;
    public Guid? OnlineCashAccountId { get; set; }
}

public sealed class CompanyProfile
{
    public string Name { get; set; } = "";
    public string LegalName { get; set; } = "";
    public string Industry { get; set; } = "";
    public string EconomicCode { get; set; } = "";
    public string Address { get; set; } = "";
    public string LogoPath { get; set; } = "";
    public string Phone { get; set; } = "";
    public string InvoiceFooter { get; set; } = "";
}
