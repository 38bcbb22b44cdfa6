namespace Soldalin.App.Company;

/// <summary>
/// The device side of token sessions: the numbering identity a book carries the moment it is
/// opened, before its licence has been read.
/// </summary>
public static class BearerAuth
{
    /// <summary>
    /// The primary device's prefix, which is none: a freshly opened book numbers its documents
    /// without a prefix until the licence names another device (the same "" SyncHandlers sets for
    /// a primary device).
    /// </summary>
    public const string DeviceRoot = "";
}
