/*
 * Holds the active company's connection, database path, device prefix and outbox flag as settable
 * properties.
 */
namespace Soldalin.App.Data;

/// <summary>
/// The active company.
/// </summary>
public sealed class CompanyContext
{
    /// <summary>
    /// Starts as an empty string rather than null.
    /// </summary>
    public string ConnectionString { get; set; } = "";
    public string DatabasePath { get; set; } = "";
    public string DevicePrefix { get; set; } = "";

    public bool QueueOutbox { get; set; } = false;
}
