namespace Soldalin.Moadian;

/// <summary>صورت تسویه — how value changed hands.</summary>
public static class TaxSettlement
{
    /// <summary>
    /// These values are sent as setm and select which of cap and insp are written.
    /// </summary>
    public const int Cash = 1;
    public const int Credit = 2;
    public const int Mixed = 3;
}
