namespace Soldalin.App;

/// <summary>
/// Marks an operation that works without signing in — login and the 
/// first-run administrator setup.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class AnonymousAttribute : Attribute
{
}
