namespace Soldalin.Moadian;

/// <summary>Whether a saved row names one unit by its serial or a lot by its batch number.</summary>
public enum SerialMode
{
    Serial,
    Batch,
}
