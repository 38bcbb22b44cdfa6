namespace Soldalin.Desktop;

using Microsoft.Data.Sqlite;

using Soldalin.App;

public static class EntityForms
{
    // Loads the form, shows it and returns the result of Show().
    public static async Task<bool> Edit(string key, Guid? id,
                                        Dictionary<string, string>? preset = null)
    {
        var f = new EntityForm(key, id, preset);
        // Load must complete before Show so the form displays its data rather than empty fields.
        await f.Load();
        return f.Show();
    }
}
