namespace Soldalin.App.Inventory;

/// <summary>The document a serial scan session fills.</summary>
public enum SerialScanMode
{
    Opening,
    Transfer,
    /// <summary>A count: scans are matched against what the warehouse holds.</summary>
    Count,
}

/// <summary>What a scanned serial turned out to be.</summary>
public enum ScanVerdict
{
    Accepted,
    Found,
    Extra,
    Mismatch,
    Rejected,
}
