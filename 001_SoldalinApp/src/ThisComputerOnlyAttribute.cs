namespace Soldalin.App;

/// <summary>
/// Marks an operation that may never run over the network — the database 
/// file itself is kept here, so nothing is moved out from under the local 
/// connection mid-day.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class ThisComputerOnlyAttribute : Attribute
{
}
