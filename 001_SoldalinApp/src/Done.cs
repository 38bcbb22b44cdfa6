namespace Soldalin.App;

/// <summary>
/// Marker result for commands that produce no data.
/// </summary>
public readonly record struct Done;
