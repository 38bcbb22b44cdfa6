using System;
using System.Linq;
using Soldalin.App.Reports;

namespace Migrations;

/// <summary>Small helpers for building report rows</summary>
internal static class ReportCells
{
    /// <summary>Convert a cell value to text using invariant formatting.</summary>
    public static string FormatCell(object? value)
    {
        // Arm order matters: DateOnly and decimal are IFormattable too, so they must come before
        // the general IFormattable arm to get their own formatting. A null cell passes through as
        // null rather than empty text, and anything not formattable falls back to its own
        // ToString.
        return value switch
        {
            null => null!,
            string text => text,
            System.DateOnly date => date.ToString(Schema.StringTable.achb(), System.Globalization.CultureInfo.InvariantCulture),
            decimal number => number.ToString(System.Globalization.CultureInfo.InvariantCulture),
            System.IFormattable formattable => formattable.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
            _ => value.ToString()
        };
    }

    /// <summary>Create a plain data row.</summary>
    public static ReportRow CreateRow(params object?[] cells)
        => new([.. cells.Select(FormatCell)]);

    /// <summary>Create a double-click enabled data row.</summary>
    public static ReportRow CreateRow(string target, Guid id, params object?[] cells)
        => new([.. cells.Select(FormatCell)], target, id);

    /// <summary>Create a flagged row.</summary>
    public static ReportRow CreateHeaderRow(params object?[] cells)
        => new([.. cells.Select(FormatCell)], IsHeading: true);
}
