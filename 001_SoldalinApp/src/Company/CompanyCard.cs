using System.Globalization;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>
/// The place-switcher's summary of one company file. Built from the
/// file alone (no unlock key is held for a card being browsed),
/// which is why it shows what the file holds in the clear: the
/// industry, the fiscal year, the currency unit, the last login,
/// and the sync state with its pending count and last sync time.
/// </summary>
public sealed record CompanyCard(
    string Industry, int? FiscalYear, CurrencyUnit Unit, DateTime? LastLoginUtc,
    SyncState Sync, int Pending, DateTime? LastSyncUtc);

public static class CompanyCards {
    /// <summary>
    /// Reads one file's card, or null when the file is unreadable
    /// as a Soldalin database.
    /// </summary>
    public static CompanyCard? Read(string path) {
        // A missing file gives null up front rather than being opened, since the read-write mode
        // here never creates a file.
        if (!File.Exists(path)) {
            return null;
        }
        try {
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder {
                DataSource = path,
                Mode = SqliteOpenMode.ReadWrite,
                // not poolable: the physical handle must close at
                // Dispose — a pooled one keeps the file open for the
                // pool's lifetime
                Pooling = false,
                DefaultTimeout = 2
            }.ToString());
            // Disposal closes the unpooled handle, so the file is released as soon as the card is
            // read.
            using (connection) {
                connection.Open();
                string? settings = Scalar("""SELECT "value" FROM "settings" WHERE "id" = 1;""");
                string? products = Scalar("""SELECT "value" FROM "products" WHERE "id" = 1;""");
                // A file with no industry in its settings falls back to the "other" entry.
                string industry = Industries.Find(Meta(settings, "Industry") ?? "other").Title;
                // Only a division that parses to exactly zero selects toman; a missing,
                // non-numeric or non-zero value gives rial.
                var unit = Meta(products, "CurrencyDivision") is { } d
                    && int.TryParse(d, out int division) && division == 0
                    ? CurrencyUnit.Toman : CurrencyUnit.Rial;
                // the fiscal-year start date → its Jalali year (the
                // picker card's "۱۴۰۴ سالِ مالی")
                int? fiscalYear = DateOnly.TryParse(
                    Scalar("""SELECT json_extract("value", '$.FiscalYearStartDate') FROM "settings" WHERE "id" = 1;"""),
                    CultureInfo.InvariantCulture, out var fys)
                    ? Jalali.Parts(fys).Year : null;
                // AsDate reads a stamp with no offset as UTC and converts one with an offset to
                // UTC.
                var lastLogin = AsDate(
                    Scalar("""SELECT json_extract("value", '$.LastLoginDateTime') FROM "settings" WHERE "id" = 1;"""));
                // SQLite's json_extract returns a JSON true as integer 1, so this text comparison
                // holds only for a stored string "True".
                bool registered =
                    Scalar("""SELECT json_extract("value", '$.registered') FROM "sync" WHERE "id" = 1;""") == "True";
                // A missing or non-numeric pending count counts as zero.
                int pending = int.TryParse(
                    Scalar("""SELECT json_extract("value", '$.pending') FROM "sync" WHERE "id" = 1;"""),
                    out int p) ? p : 0;
                var lastSync = AsDate(
                    Scalar("""SELECT json_extract("value", '$.last_sync_utc') FROM "sync" WHERE "id" = 1;"""));
                // Unregistered wins over any pending count; a registered file with pending changes
                // is local-only, otherwise synced.
                var state = !registered ? SyncState.Unregistered
                    : pending > 0 ? SyncState.LocalOnly : SyncState.Synced;
                return new CompanyCard(industry, fiscalYear,
                                       unit, lastLogin, state, pending, lastSync);

                // A scalar as its DB text, so callers compare numbers
                // and datetimes as text rather than provider values.
                string? Scalar(string sql) {
                    using var command = connection.CreateCommand();
                    command.CommandText = sql;
                    object? value = command.ExecuteScalar();
                    return value is null or DBNull
                        ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
                }
            }
        }
        catch (SqliteException) {
            // A missing table or a busy file past the two-second timeout also lands here.
            return null;  // the file exists but is no Soldalin database
        }
        catch (JsonException) {
            return null;  // a value that is no document (a non-soldalin sqlite file)
        }
    }

    /// <summary>
    /// One JSON field of a document — null when the document or the
    /// field is absent. A non-string value comes back as its JSON
    /// text.
    /// </summary>
    private static string? Meta(string? json, string field) {
        if (string.IsNullOrEmpty(json)) {
            return null;
        }
        // Malformed JSON throws JsonException here, which Read turns into a null card.
        using var doc = JsonDocument.Parse(json!);
        return doc.RootElement.TryGetProperty(field, out var v) ? v.ToString() : null;
    }

    private static DateTime? AsDate(string? raw)
        => DateTime.TryParse(raw, CultureInfo.InvariantCulture,
                             DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
                             out var dt) ? dt : null;
}
