namespace Soldalin.App;

/// <summary>
/// Marks a command that remains available while the licence has expired 
/// and the business is closed to new work.
/// 
/// Kept narrow: what it releases is what a shop needs to get back to
/// business — paying a creditor, collecting from a debtor, settling.
/// Issuing an invoice or opening anything new does not belong here.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class AllowWhenReadOnlyAttribute : Attribute
{
}
