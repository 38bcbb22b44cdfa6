namespace Soldalin.App.Inventory;

/// <summary>The document a serial scan session fills.</summary>
public enum SerialScanMode
{
    Opening,
    Transfer,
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
