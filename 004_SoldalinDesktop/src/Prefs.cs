namespace Soldalin.Desktop;

/// device-local settings, kept in a json file of their own in the data folder and loaded once
/// per process
public static class Prefs
{
    private static string File => System.IO.Path.Combine(Host.DataFolder, "soldalin-ui.json");
    private static Dictionary<string, string>? cache;
    private static Dictionary<string, string> Values
    {
        get
        {
            // Only the first access reads the file; later edits made to it outside this process
            // are not seen until the next launch.
            if (cache != null)
            {
                return cache;
            }
            try
            {
                // A file holding the JSON literal null deserializes to null here and, like a
                // missing file, ends as an empty map below.
                cache = System.IO.File.Exists(File)
                    ? System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(
                        System.IO.File.ReadAllText(File))
                    : null;
            }
            catch (System.Exception something) when (
                something is System.IO.IOException or System.Text.Json.JsonException
                    or System.UnauthorizedAccessException)
            {
                // unreadable device-local settings: start fresh rather than block a launch
                cache = null;
            }
            return cache ?? (cache = new Dictionary<string, string>());
        }
    }

    public static string? Get(string key) => Values.GetValueOrDefault(key);

    public static void Set(string key, string value)
    {
        // The in-memory map is updated before the write, so a failed write still leaves the value
        // readable for the rest of the session.
        Values[key] = value;
        try
        {
            // Every Set rewrites the whole map, not just the changed key.
            System.IO.File.WriteAllText(File, System.Text.Json.JsonSerializer.Serialize(Values));
        }
        catch (System.Exception something) when (
            something is System.IO.IOException or System.UnauthorizedAccessException)
        {
            // an unwritable spot keeps the value for the session — a lost preference must
            // never surface as a launch failure
        }
    }
}
