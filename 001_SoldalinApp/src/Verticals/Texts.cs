// Texts and keys the Verticals handlers name but the repository does not hold (their text is not in
// it, and none is held elsewhere under another name). Each member returns a marker naming it.

namespace Soldalin.App.Verticals;

/// <summary>Called by PharmacyHandlers and SmsQuota.</summary>
internal static class Texts
{
    public static string ptq => "[Texts.ptq]";
    public static string ptr => "[Texts.ptr]";
    public static string pts => "[Texts.pts]";
    public static string ptt => "[Texts.ptt]";
    public static string ptu => "[Texts.ptu]";
    public static string ptv => "[Texts.ptv]";
    public static string ptw => "[Texts.ptw]";
    public static string Ars => "[Texts.Ars]";
    public static string HW => "[Texts.HW]";
    public static string HWMessageA => "[Texts.HWMessageA]";
    public static string HWMessageB => "[Texts.HWMessageB]";
}

/// <summary>The error code BuildOrderHandlers gives its refusals.</summary>
internal static class DomainRules
{
    public static string CreditLimit => "[DomainRules.CreditLimit]";
}

/// <summary>HandoverHandlers' refusals.</summary>
internal static class DomainErrors
{
    public static string HandoverClosed => "[DomainErrors.HandoverClosed]";
    public static string HandoverDayPassed => "[DomainErrors.HandoverDayPassed]";
    public static string HandoverSlotInvalid => "[DomainErrors.HandoverSlotInvalid]";
    public static string HandoverTeamUnknown => "[DomainErrors.HandoverTeamUnknown]";
    public static string HandoverTeamUnfit => "[DomainErrors.HandoverTeamUnfit]";
    public static string HandoverSlotTaken => "[DomainErrors.HandoverSlotTaken]";
    public static string HandoverNotScheduled => "[DomainErrors.HandoverNotScheduled]";
}

/// <summary>The message InnerDispatcher gives a request with no handler.</summary>
internal static class Localized
{
    public static string No_handler_registered_for__ => "[Localized.No_handler_registered_for__]";
}

/// <summary>The seeded insurers' names (Insurers.Usual).</summary>
internal static class AssetNames
{
    public static string AsiaInsurer => "[AssetNames.AsiaInsurer]";
    public static string IranInsurer => "[AssetNames.IranInsurer]";
    public static string SimadInsurer => "[AssetNames.SimadInsurer]";
    public static string DanaInsurer => "[AssetNames.DanaInsurer]";
}

/// <summary>The timesheet's row for hours booked without a milestone.</summary>
internal static class Loc
{
    public static string Other => "[Loc.Other]";
}

/// <summary>The contract service item EnsureServiceItem finds or makes: its code is ContractHandlers.ServiceItemCode.</summary>
internal static class Cafe
{
    public const string Code = ContractHandlers.ServiceItemCode;
}

/// <summary>The name EnsureServiceItem gives the contract service item.</summary>
internal static class L10n
{
    public static string ContractsMilestoneItemName() => "[L10n.ContractsMilestoneItemName]";
}

/// <summary>SmsGateway's provider names and body placeholders, and the notification's reference type.</summary>
internal static class Sms
{
    public static string Kavenegar => "[Sms.Kavenegar]";
    public static string HttpGeneric => "[Sms.HttpGeneric]";
    public static string ToPlaceholder => "[Sms.ToPlaceholder]";
    public static string TextPlaceholder => "[Sms.TextPlaceholder]";
    public static string ApiKeyPlaceholder => "[Sms.ApiKeyPlaceholder]";
    public static string SenderPlaceholder => "[Sms.SenderPlaceholder]";
    public static string Vertical => "[Sms.Vertical]";
}

/// <summary>The kind an SMS log entry of a handover text is recorded under.</summary>
internal static class SmsReasons
{
    public static string Handover => "[SmsReasons.Handover]";
}

/// <summary>The result a visit that produced an order is recorded with.</summary>
internal static class VisitResults
{
    public static string Ordered => "[VisitResults.Ordered]";
}

/// <summary>The gold module's system scrap item and the marker of the 18-karat rate keys.</summary>
internal static class GoldSeed
{
    public static string ScrapItemCode => "[GoldSeed.ScrapItemCode]";
    public static string ScrapItemName => "[GoldSeed.ScrapItemName]";
    public static string RateKeyMarker => "[GoldSeed.RateKeyMarker]";
}

/// <summary>PharmacyHandlers' field names, number series and description parts.</summary>
internal static class Built
{
    public static string PGrp => "[Built.PGrp]";
    public static string PRef => "[Built.PRef]";
    public static string PCode => "[Built.PCode]";
    public static string Pi => "[Built.Pi]";
    public static string Sr1 => "[Built.Sr1]";
    public static string Mk1 => "[Built.Mk1]";
    public static string Mk2 => "[Built.Mk2]";
    public static string Mk2P => "[Built.Mk2P]";
    public static string Mk3 => "[Built.Mk3]";
    public static string Mk4 => "[Built.Mk4]";
    public static string Mk5 => "[Built.Mk5]";
    public static string Mk6 => "[Built.Mk6]";
    public static string Mk10 => "[Built.Mk10]";
}

/// <summary>The party group a patient or an insurer is saved in (TerminologyProfiles.Retail.Retail).</summary>
internal static class TerminologyProfiles
{
    public static readonly Profile Retail = new();

    internal sealed class Profile
    {
        public string Retail => "[TerminologyProfiles.Retail.Retail]";
    }
}

/// <summary>The build orders' number series, also the permission a prepayment waiver is checked against.</summary>
internal static class DocumentKind
{
    public static string BuildOrder => "[DocumentKind.BuildOrder]";
}
