namespace Soldalin.App.Sales;

/// <summary>The customer pole display on the till.</summary>
public enum PoleDisplayKind
{
    Vfd2x20,
    Led8,
}
