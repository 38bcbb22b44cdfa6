/*
 * Reads a spreadsheet or comma-separated file into a header row and data rows, proposes which
 * column feeds which form field, imports each row through EntityHandlers, and writes either all
 * synced tables or one report to a new .xlsx workbook. Preview and import both start from ReadFile
 * and the field metadata from GetEntityInfo. Import then turns each mapped cell into its stored
 * text form with Convert, or into a record id with ResolveLookup, before calling SaveEntity. Rows
 * fail one at a time: a DomainException becomes a reason and the remaining rows continue. Lookup
 * names resolved during one import are cached for its later rows.
 */
using System.Globalization;
using System.Reflection;
using ClosedXML.Excel;
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.App.Metadata;
using Soldalin.App.Reports;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>Excel import/export: bulk data comes in from a sheet, and all data or a report goes out to one.</summary>
public sealed partial class ImportExportHandlers
    : IHandler<PreviewExcel, ExcelPreview>,
        IHandler<ImportExcel, ImportResult>,
        IHandler<ExportAllData, string>,
        IHandler<ExportReportToExcel, string>
{
    /// <summary>
    /// Used here only to clear tracked changes after a failed import row and to list the synced
    /// entity types for export.
    /// </summary>
    private readonly AppDbContext _db;
    private readonly EntityHandlers _entities;
    private readonly SettingsStore _settings;

    public ImportExportHandlers(AppDbContext db, EntityHandlers entities, SettingsStore settings)
    {
        _db = db;
        _entities = entities;
        _settings = settings;
    }

    // ─── one reader for .xlsx and .csv ─────────────────────────────────────

    private static (List<string> Header, List<List<string>> Rows) ReadFile(string path)
    {
        // Returns the first non-empty row as the header and the rest as data. A missing file, or
        // one with no content, raises a DomainException.
        if (!File.Exists(path))
        {
            throw new DomainException(Texts.ExcelFileNotFound, Texts.CheckFieldsCaption);
        }

        // A .csv file is plain text: one row a line, its cells split at commas.
        if (string.Equals(Path.GetExtension(path), ".csv", StringComparison.OrdinalIgnoreCase))
        {
            // Blank lines are dropped before splitting, so the header is the first line with text.
            // Every cell is trimmed, so the line " a , b " gives the cells a and b.
            var lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0).Select(l => l.Split(',').Select(c => c.Trim()).ToList()).ToList();
            return lines.Count > 0 ? (lines[0], lines.Skip(1).ToList()) : throw new DomainException(Texts.ExcelEmpty, Texts.CheckFieldsCaption);
        }

        // Only the first worksheet is read.
        using var workbook = new XLWorkbook(path);
        var sheet = workbook.Worksheets.First();
        var range =
            sheet.RangeUsed() ?? throw new DomainException(Texts.ExcelEmpty, Texts.CheckFieldsCaption);

        // Each used row is read across the full width of the used range, so a row with trailing
        // blanks still yields one string per column. Cells give their formatted text, so numbers
        // and dates arrive as shown in the sheet rather than as raw values.
        var all = range
            .RowsUsed()
            .Select(row => row.Cells(1, range.ColumnCount()).Select(c => c.GetFormattedString().Trim()).ToList())
            .ToList();

        // RangeUsed returned a range, so there is at least one row here.
        return (all[0], all.Skip(1).ToList());
    }

    // ─── preview: the first look at a file ─────────────────────────────────

    public async Task<ExcelPreview> Handle(PreviewExcel r, CancellationToken ct)
    {
        // The whole file is read, but only the first five data rows go back as a sample.
        var (header, rows) = ReadFile(r.Path);
        var info = await _entities.Handle(new GetEntityInfo(r.EntityKey), ct);

        // A proposed column for every field, so the screen opens with a line already drawn.
        var proposed = new Dictionary<string, string>();
        // Only editable form fields get a proposal. Matching tries, in order, the normalized
        // label, then any alias, then a header containing the label, so an exact match wins over a
        // partial one.
        foreach (var field in info.Fields.Where(f => f.InForm && !f.ReadOnly))
        {
            var match =
                header.FirstOrDefault(h => SameText(h, field.Label))
                ?? header.FirstOrDefault(h => Aliases(field).Any(a => string.Equals(h.Trim(), a, StringComparison.OrdinalIgnoreCase)))
                ?? header.FirstOrDefault(h => PersianText.Normalize(h).Contains(PersianText.Normalize(field.Label)));
            // A header already given to an earlier field is not proposed again, so two fields
            // never start on the same column.
            if (match is not null && !proposed.ContainsValue(match))
            {
                proposed[field.Name] = match;
            }
        }

        return new ExcelPreview(header, [.. rows.Take(5).Select(row => (IReadOnlyList<string>)row)], rows.Count, proposed);
    }

    /// <summary>
    /// Compares after PersianText.Normalize, so spellings that normalize alike count as equal.
    /// </summary>
    private static bool SameText(string a, string b) =>
        PersianText.Normalize(a) == PersianText.Normalize(b);

    /// <summary>The names a field is likely to carry in an Excel file. Column names written in
    /// Persian or English by hand — the matching has to be tolerant on purpose.</summary>
    private static readonly Dictionary<string, string[]> ColumnAliases = new()
    {
        ["ItemCode"] = ["Code", "کد کالا", "کد"],
        ["ItemName"] = ["Name", "Title", "نام کالا", "عنوان"],
        ["PartnerId"] = ["طرف حساب"],
        ["NationalId"] = ["کد ملی", "شناسه ملی"],
        ["EconomicCode"] = ["شماره اقتصادی", "کد اقتصادی"],
    };

    private static IEnumerable<string> Aliases(FieldDef field)
    {
        // A Sg_ prefix is dropped first, and ColumnAliases is looked up by the stripped name. For
        // a lookup field named PartnerId this yields PartnerId, then Partner, then its listed
        // alias; a plain field yields its name and any aliases.
        var name = field.Name.StartsWith("Sg_", StringComparison.Ordinal) ? field.Name[3..] : field.Name;
        yield return name;
        if (field.Kind == FieldKind.Lookup && name.EndsWith("Id", StringComparison.Ordinal))
        {
            yield return name[..^2];
        }
        foreach (var alias in ColumnAliases.GetValueOrDefault(name, []))
        {
            yield return alias;
        }
    }

    // ─── converting one cell into the form the engine wants ────────────────

    private static string? Convert(string raw, FieldDef field, CurrencyUnit unit)
    {
        // An empty cell becomes null for every kind, leaving the field without a value.
        if (raw.Length == 0)
        {
            return null;
        }

        switch (field.Kind)
        {
            case FieldKind.Money:
                // The cell is parsed as a whole number in the display unit, then converted by
                // Money.FromDisplay and written in invariant form.
                if (!PersianText.TryParseLong(raw, out var amount))
                {
                    throw new DomainException(Texts.BadNumber(field.Label), Texts.CheckFieldsCaption);
                }
                return Money.FromDisplay(amount, unit).ToString(CultureInfo.InvariantCulture);

            case FieldKind.Integer:
            case FieldKind.Decimal:
            case FieldKind.Percent:
                // Digits are made Latin and thousands separators removed, so 1,250 becomes 1250;
                // the number itself is not checked here.
                return PersianText.LatinDigits(raw).Replace(",", "");

            case FieldKind.Date:
                var date = default(DateOnly);
                // The cell must parse as a Jalali date, which is then written in the
                // Jalali.Storage format.
                if (!Jalali.TryParse(raw, out date))
                {
                    throw new DomainException(Texts.BadDate(field.Label), Texts.CheckFieldsCaption);
                }
                return date.ToString(Jalali.Storage, CultureInfo.InvariantCulture);

            case FieldKind.YesNo:
                // The Latin words match in any case; any other text, including an unrecognized
                // word, is stored as 0.
                return raw.ToLowerInvariant() is "1" or "بله" or "yes" or "true" ? "1" : "0";

            case FieldKind.Choice:
                // A value may be a chooser number or the label the operator typed — either is taken.
                var chosen =
                    field.Options?.FirstOrDefault(o => SameText(o.Label, raw) || o.Value == raw)?.Value;
                // A value that matches no option, or a field with no options, raises an error
                // naming both the value and the field.
                return chosen ?? throw new DomainException(Texts.UnknownValue(raw, field.Label), Texts.CheckFieldsCaption);

            case FieldKind.Flags:
                // Several answers separated by a comma or hyphen are those boxes ticked together.
                var bits = raw.Split(new[] { ',', '،', '-' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .Select(s => field.Options?.FirstOrDefault(o => SameText(o.Label, s))?.Value)
                    .Where(s => s != null)
                    .Sum(s => int.Parse(s!, CultureInfo.InvariantCulture));
                // Option values are added as bit values: with options valued 1 and 4 both named,
                // the result is 5. Parts whose label matches no option are left out, and no
                // matches at all give 0.
                return bits.ToString(CultureInfo.InvariantCulture);

            default:
                // Text and the remaining kinds pass through unchanged.
                return raw;
        }
    }

    /// <summary>A name in a lookup column is turned into the id of the record it names.</summary>
    private async Task<string?> ResolveLookup(
        FieldDef field,
        string raw,
        Dictionary<(string Lookup, string Name), string> known,
        CancellationToken ct
    )
    {
        // The cache key uses the normalized, trimmed name, so one name written two ways is
        // resolved once per lookup entity.
        var name = PersianText.Normalize(raw).Trim();
        if (name.Length == 0 || field.Lookup is null)
        {
            return null;
        }

        if (known.TryGetValue((field.Lookup, name), out var id))
        {
            return id;
        }

        // Search results are narrowed to an exact normalized label match, and the first such match
        // supplies the id.
        var found = (await _entities.Handle(new LookupSearch(field.Lookup, name), ct))
            .FirstOrDefault(o => SameText(o.Label, name))?.Id;

        // An item name that isn't in the stock list yet becomes one.
        found ??= EntityCatalog.Get(field.Lookup).Type == typeof(Item)
            ? (await _entities.Handle(new SaveEntity(field.Lookup, null, new() { [nameof(Item.Name)] = name }), ct)).ToString()
            : null;

        // When nothing is found, the throw happens before the assignment, so only resolved ids
        // enter the cache and a missing name is searched again on the next row that uses it.
        return known[(field.Lookup, name)] = found ?? throw new DomainException(Texts.NotFoundInStock(name, field.Label), Texts.CheckFieldsCaption);
    }

    // ─── import ────────────────────────────────────────────────────────────

    public async Task<ImportResult> Handle(ImportExcel r, CancellationToken ct)
    {
        var (header, rows) = ReadFile(r.Path);
        var info = EntityCatalog.Get(r.EntityKey);
        var settings = await _settings.Get<GeneralSettings>(ct);

        // Which spreadsheet column feeds which field, by the position of the chosen header in the file.
        var map = r.Mapping.Where(kv => kv.Value.Length > 0)
            .ToDictionary(kv => kv.Key, kv => header.IndexOf(kv.Value));
        // A mapped field must also appear in this metadata to be filled. A header text that
        // IndexOf cannot find gives -1 and is skipped in the loop; with duplicate header texts,
        // the first column is used.
        var fields = (await _entities.Handle(new GetEntityInfo(r.EntityKey), ct)).Fields.ToDictionary(f => f.Name);
        // Shared by all rows, so a lookup name resolved or created on one row is reused on later
        // rows.
        var known = new Dictionary<(string, string), string>();
        int inserted = 0,
            updated = 0;
        var reasons = new List<string>();

        for (var i = 0; i < rows.Count; i++)
        {
            var cells = rows[i];
            // Only mapped fields are put in the form, so unmapped fields are absent from what
            // SaveEntity receives.
            var form = new Dictionary<string, string>();

            try
            {
                foreach (var (fieldName, column) in map)
                {
                    if (column < 0 || !fields.TryGetValue(fieldName, out var field))
                    {
                        continue;
                    }

                    // A row shorter than the header gives an empty cell, which converts to null.
                    var raw = column < cells.Count ? cells[column] : "";
                    form[fieldName] = field.Kind switch
                    {
                        FieldKind.Lookup => await ResolveLookup(field, raw, known, ct),
                        _ => Convert(raw, field, settings.DisplayUnit),
                    };
                }

                // The Code field decides between insert and update: a matching record's id goes to
                // SaveEntity, while null makes a new record.
                var existing = await FindExisting(info, form.GetValueOrDefault(nameof(Party.Code)), ct);
                await _entities.Handle(new SaveEntity(r.EntityKey, existing, form), ct);

                if (existing is null)
                {
                    inserted++;
                }
                else
                {
                    updated++;
                }
            }
            catch (DomainException ex)
            {
                // Data row i is reported as i + 2, counting the header as row 1, with its digits
                // passed through PersianText.Digits.
                reasons.Add($"% {PersianText.Digits((i + 2).ToString())}  {ex.Message}");
                // Clearing the change tracker drops entities left pending by the failed row, so
                // they are not saved along with a later row.
                _db.ChangeTracker.Clear();
            }
        }

        // Only DomainException is caught; any other exception ends the import.
        return new ImportResult(inserted, updated, reasons);
    }

    /// <summary>Sharing the same code makes the row an update, not a second record.</summary>
    private async Task<Guid?> FindExisting(EntityDef info, string? code, CancellationToken ct)
    {
        // Rows without a code, and types without a Code property, are always inserted.
        if (string.IsNullOrWhiteSpace(code) || info.Type.GetProperty(nameof(Item.Code)) is null)
        {
            return null;
        }

        // FindByCode is generic, so it is called through reflection with the entity's runtime
        // type, and its task is awaited.
        return await (Task<Guid?>)typeof(ImportExportHandlers)
            .GetMethod(nameof(FindByCode), BindingFlags.NonPublic | BindingFlags.Instance)!
            .MakeGenericMethod(info.Type)
            .Invoke(this, [code, ct])!;
    }

    // ─── export ────────────────────────────────────────────────────────────

    /// <summary>What the database already contains, one sheet per table, for anyone else to work with.</summary>
    public async Task<string> Handle(ExportAllData r, CancellationToken ct)
    {
        Directory.CreateDirectory(r.Folder);
        // A timestamp to the second keeps repeated exports into one folder from overwriting each
        // other.
        var path = Path.Combine(r.Folder, "Soldalin-داده‌ها-" + DateTime.Now.ToString("yyyyMMdd-HHmmss", CultureInfo.InvariantCulture) + ".xlsx");

        using var workbook = new XLWorkbook();
        // Worksheets run right to left.
        workbook.RightToLeft = true;

        // Sorting by key gives a stable sheet order. Each type is passed, one after another, to
        // the generic ExportEntity through reflection, all writing to the same workbook.
        foreach (var (key, type) in _db.SyncedTypes().OrderBy(kv => kv.Key))
        {
            await (Task)typeof(ImportExportHandlers)
                .GetMethod(nameof(ExportEntity), BindingFlags.NonPublic | BindingFlags.Instance)!
                .MakeGenericMethod(type)
                .Invoke(this, [workbook, key, ct])!;
        }

        // The workbook is saved only after every table is written, so an exception earlier leaves
        // no file from this call.
        workbook.SaveAs(path);
        return path;
    }

    // ─── export a report to Excel ──────────────────────────────────────────

    public Task<string> Handle(ExportReportToExcel r, CancellationToken ct)
    {
        // Layout: title on row 1, subtitle on row 2, row 3 empty, column titles on row 4 and data
        // from row 5.
        using var workbook = new XLWorkbook();
        workbook.RightToLeft = true;
        var sheet = workbook.Worksheets.Add("گزارش");

        sheet.Cell(1, 1).Value = r.Report.Title;
        sheet.Cell(1, 1).Style.Font.SetBold().Font.SetFontSize(14);
        sheet.Cell(2, 1).Value = r.Report.Subtitle;

        for (var c = 0; c < r.Report.Columns.Count; c++)
        {
            var header = sheet.Cell(4, c + 1);
            header.Value = r.Report.Columns[c].Title;
            header.Style.Font.SetBold().Fill.SetBackgroundColor(XLColor.FromHtml("#eef2ff"));
        }

        var row = 5;
        foreach (var line in r.Report.Rows)
        {
            // Cells past the last column are ignored, and a short line leaves its remaining
            // columns blank.
            for (var c = 0; c < r.Report.Columns.Count && c < line.Cells.Count; c++)
            {
                var cell = sheet.Cell(row, c + 1);
                var value = line.Cells[c];
                // A number goes back in as a number, so the sheet can keep adding up.
                if (value is null)
                {
                    continue;
                }
                switch (r.Report.Columns[c].Kind)
                {
                    // Money is stored as a whole number and converted to the report's unit. Text
                    // that fails to parse falls through to default and is written as text.
                    case ColumnKind.Money when long.TryParse(value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var money):
                        cell.Value = Money.ToDisplay(money, r.Unit);
                        cell.Style.NumberFormat.Format = "#,##0";
                        break;
                    case ColumnKind.Quantity or ColumnKind.Percent or ColumnKind.Integer when decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var num):
                        cell.Value = num;
                        break;
                    // Dates in storage format are rewritten as a Jalali display string.
                    case ColumnKind.Date when DateOnly.TryParseExact(value, Jalali.Storage, CultureInfo.InvariantCulture, DateTimeStyles.None, out var day):
                        cell.Value = Jalali.Format(day);
                        break;
                    default:
                        cell.Value = value;
                        break;
                }
            }
            // Heading lines are bolded across the whole row.
            if (line.IsHeading)
            {
                sheet.Row(row).Style.Font.SetBold();
            }
            row++;
        }

        // Column widths are fitted after all rows are written, so they take the data into account.
        sheet.Columns().AdjustToContents();
        workbook.SaveAs(r.Path);
        // All the work is synchronous, so the path comes back as an already completed task.
        return Task.FromResult(r.Path);
    }
}
