using Soldalin.App.Metadata;

namespace Soldalin.Desktop;

/// The add/edit form of any registered entity, built from its field descriptions: the row's
/// stored values (or the preset ones of a new row) in their editors, saved through SaveEntity.
public sealed class EntityForm(string key, Guid? id, Dictionary<string, string>? preset = null)
{
    private EntityInfo info = null!;
    private List<FieldEditor> editors = [];

    /// The field descriptions and, for an existing row, its values.
    public async Task Load()
    {
        info = await S.Send(new GetEntityInfo(key));
        var values = new Dictionary<string, string>();
        if (id is { } rowId && await S.Send(new GetEntity(key, rowId)) is { } row)
            foreach (var (name, value) in row)
                values[name] = value ?? "";
        // Preset values (a parent account, a seeded field) win over stored ones.
        foreach (var (name, value) in preset ?? [])
            values[name] = value;
        editors = info.Fields
            .Where(f => f.InForm && (f.Module is null || S.Has(f.Module)))
            .Select(f => FieldEditor.Rich(f, values, id is null))
            .ToList();
    }

    /// Shows the form; true once the row is saved, false on cancel.
    public bool Show() =>
        Dialogs.Form(id is null ? Lists.NewOf(info.Singular) : info.Singular, FieldEditor.Layout(editors), async () =>
        {
            var values = FieldEditor.ReadAll(editors).ToDictionary(a => a.Key, a => (string?)a.Value);
            await S.Send(new SaveEntity(key, id, values));
        }, 720, null, false);
}
