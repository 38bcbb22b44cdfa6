namespace Soldalin.App.Company;

/// <summary>
/// The units every new company starts with, whatever its industry adds; written as the industry
/// profiles write theirs, so a profile listing one of them adds no duplicate.
/// </summary>
public static class StandardUnits
{
    public const string Piece = "عدد";
    public const string Kg = "کیلوگرم";
    public const string Gram = "گرم";
}
