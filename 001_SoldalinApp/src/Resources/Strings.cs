// Generated from the call sites (ReminderHandlers, as `Y.*`; the generator is kept outside the repository).
// The text of these strings is not in the repository: each returns a marker naming it.

namespace Soldalin.App.Resources;

internal static class Strings
{
	public static string MobileOptInKey => "[Strings.MobileOptInKey]";
	public static string ModSoldalin => "[Strings.ModSoldalin]";
	public static string On => "[Strings.On]";
	public static string ReminderFailed => "[Strings.ReminderFailed]";
	public static string ReminderNeedMobile => "[Strings.ReminderNeedMobile]";
	public static string ReminderSentNone => "[Strings.ReminderSentNone]";
	public static string RuleCap => "[Strings.RuleCap]";
	public static string SmsOptOutTag => "[Strings.SmsOptOutTag]";
	public static string SmsQuotaReached => "[Strings.SmsQuotaReached]";
	public static string SmsReasonDue => "[Strings.SmsReasonDue]";
	public static string SmsReasonOverdue => "[Strings.SmsReasonOverdue]";
	public static string SmsReasonReminder => "[Strings.SmsReasonReminder]";
}
