using System.Reflection;
using ClosedXML.Excel;
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class ImportExportHandlers
{
    /// <summary>The id of the record of type <typeparamref name="T"/> carrying this code, if any.</summary>
    private async Task<Guid?> FindByCode<T>(string code, CancellationToken ct) where T : Entity =>
        await _db.Set<T>().AsNoTracking()
            .Where(e => EF.Property<string>(e, nameof(Item.Code)) == code)
            .Select(e => (Guid?)e.Id)
            .FirstOrDefaultAsync(ct);

    /// <summary>
    /// One sheet named after the table: a header row of the entity's plain properties, then one row
    /// per record. Numbers stay numbers, dates are written as Jalali text and everything else as
    /// text; navigation and collection properties are left out.
    /// </summary>
    private async Task ExportEntity<T>(XLWorkbook workbook, string key, CancellationToken ct) where T : Entity
    {
        var columns = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && IsPlain(p.PropertyType))
            .ToList();
        var rows = await _db.Set<T>().AsNoTracking().ToListAsync(ct);

        // Excel caps a sheet name at 31 characters.
        var sheet = workbook.Worksheets.Add(key.Length > 31 ? key[..31] : key);
        for (var c = 0; c < columns.Count; c++)
        {
            sheet.Cell(1, c + 1).Value = columns[c].Name;
            sheet.Cell(1, c + 1).Style.Font.SetBold();
        }
        for (var r = 0; r < rows.Count; r++)
            for (var c = 0; c < columns.Count; c++)
                sheet.Cell(r + 2, c + 1).Value = CellValue(columns[c].GetValue(rows[r]));
        sheet.Columns().AdjustToContents();
    }

    private static bool IsPlain(Type type)
    {
        var t = Nullable.GetUnderlyingType(type) ?? type;
        return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(Guid)
            || t == typeof(DateOnly) || t == typeof(DateTime) || t == typeof(TimeOnly);
    }

    private static XLCellValue CellValue(object? value) => value switch
    {
        null => Blank.Value,
        bool b => b,
        int or long or short or byte => System.Convert.ToDouble(value),
        decimal m => m,
        double d => d,
        float f => f,
        DateOnly day => Jalali.Format(day),
        DateTime time => time,
        _ => value.ToString() ?? "",
    };

    /// <summary>The messages the import refuses a file, a cell or a row with.</summary>
    private static class Texts
    {
        /// <summary>The code every import refusal carries.</summary>
        public const string CheckFieldsCaption = "[Texts.CheckFieldsCaption]";
        public const string ExcelFileNotFound = "[Texts.ExcelFileNotFound]";
        public const string ExcelEmpty = "[Texts.ExcelEmpty]";

        public static string BadNumber(string field) => "[Texts.BadNumber]";
        public static string BadDate(string field) => "[Texts.BadDate]";
        public static string UnknownValue(string value, string field) => "[Texts.UnknownValue]";
        public static string NotFoundInStock(string name, string field) => "[Texts.NotFoundInStock]";
    }
}
