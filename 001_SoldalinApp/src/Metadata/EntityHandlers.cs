using System.Linq.Expressions;
using System.Reflection;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Migrations;
using Schema;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Metadata;

/// <summary>
/// The generic metadata wire operations over the entity catalog. Entity info, list, read, save,
/// delete and code preview are gated by the caller's permission (<see cref="SessionInfo.Can(string)"/>),
/// then the entity's <see cref="EntityDef.Module"/> license. Records cross the wire as a flat
/// string map.
/// </summary>
public sealed partial class EntityHandlers
    : IHandler<GetEntityInfo, EntityInfo>, IHandler<ListEntities, EntityPage>,
      IHandler<GetEntity, Dictionary<string, string>>, IHandler<SaveEntity, Guid>,
      IHandler<DeleteEntity, Done>, IHandler<LookupSearch, IReadOnlyList<LookupOption>>,
      IHandler<LookupLabel, LookupOption>, IHandler<PeekCode, string>
{
    private readonly AppDbContext _db;
    private readonly CurrentUser _user;
    private readonly ILicenseGate _license;
    private readonly EntityRules _rules;
    private readonly Numbering _numbering;

    /// <summary>Binds the shared context, caller, license gate, rules and number source.</summary>
    public EntityHandlers(AppDbContext db, CurrentUser user, ILicenseGate license,
        EntityRules rules, Numbering numbering)
    {
        _db = db;
        _user = user;
        _license = license;
        _rules = rules;
        _numbering = numbering;
    }

    /// <summary>
    /// Resolved once for the type; Handle(ListEntities) closes it over each entity's CLR type per
    /// call.
    /// </summary>
    private static readonly MethodInfo ListTypedMethod = typeof(EntityHandlers).GetMethod(nameof(ListTyped),
        BindingFlags.Instance | BindingFlags.NonPublic)!;

    /// <summary>Previews the next code of <paramref name="r"/>'s entity, skipping any number that
    /// already collides with a stored code. The walk is bounded: past the scan, and for an entity
    /// without a code field, it returns the placeholder text.</summary>
    public async Task<string> Handle(PeekCode r, CancellationToken ct)
    {
        EntityDef def = NameMapAccess(r.Key, true);
        // A code is only previewed when the CLR type has the property and the catalog also lists
        // it as a field; either one missing gives the placeholder.
        if (def.Type.GetProperty(StringTable.GetString1462()) is null
            || def.Fields.All(f => f.Name != StringTable.GetString1462()))
        {
            return StringTable.GetString361();
        }
        MethodInfo collides = typeof(EntityHandlers).GetMethod(nameof(CollidesAsync),
            BindingFlags.NonPublic | BindingFlags.Instance)!.MakeGenericMethod(def.Type);
        // The offset starts at 1 and rises by one per collision, so at most 999 candidates are
        // peeked before giving up.
        int matched = 1;
        while (matched < 1000)
        {
            // The numbering key is a fixed prefix plus the entity key, so each entity keeps its
            // own sequence.
            string peek = await _numbering.Peek(StringTable.GetString3748() + def.Key, matched, ct);
            // DoNotWrapExceptions makes a synchronous throw from CollidesAsync surface as itself
            // rather than as a TargetInvocationException.
            if (await (Task<bool>)collides.Invoke(this, BindingFlags.DoNotWrapExceptions, null, [peek, ct], null)!)
            {
                matched++;
                continue;
            }
            return peek;
        }
        return StringTable.GetString361();
    }

    /// <summary>The entity of <paramref name="key"/> when the caller holds its read (or, for
    /// <paramref name="write"/>, write) permission and its module is licensed; else the typed
    /// forbidden or license error.</summary>
    private EntityDef NameMapAccess(string key, bool write)
    {
        EntityDef def = EntityCatalog.Get(key);
        string permission = write ? def.WritePermission : def.ReadPermission;
        // A missing session is treated like a missing permission. Permission is checked before
        // license, so a caller lacking both gets the forbidden error.
        if (_user.Session is not { } session || !session.Can(permission))
        {
            throw new ForbiddenException(StringTable.GetString272());
        }
        // An entity with no module is never license-gated.
        if (def.Module is { } module && !_license.HasModule(module))
        {
            throw new LicenseException(StringTable.GetString269());
        }
        return def;
    }

    /// <summary>Describes the entity: its catalog settings and the fields the caller can use.</summary>
    public async Task<EntityInfo> Handle(GetEntityInfo r, CancellationToken ct)
    {
        EntityDef def = NameMapAccess(r.Key, false);
        List<FieldDef> fields = await AllFields(def, ct);
        return new EntityInfo(def.Key, def.Title, def.Singular, def.ReadPermission, def.WritePermission,
            def.Module, fields, def.AllowCreate, def.AllowEdit, def.AllowDelete, def.LabelField,
            def.SupportsCustomFields);
    }

    /// <summary>Every field of <paramref name="def"/> the caller can use: the built-in fields
    /// whose module is licensed, followed by the entity's custom fields in their sort order.</summary>
    private async Task<List<FieldDef>> AllFields(EntityDef def, CancellationToken ct)
    {
        // Only built-in fields carry a module; custom fields are appended below without a license
        // filter.
        List<FieldDef> fields = def.Fields
            .Where(f => f.Module is null || _license.HasModule(f.Module)).ToList();
        if (!def.SupportsCustomFields)
        {
            return fields;
        }
        List<CustomFieldDef> custom = await _db.CustomFieldDefs.AsNoTracking()
            .Where(d => d.EntityKey == def.Key).OrderBy(d => d.SortOrder).ToListAsync(ct);
        // Custom field names get a prefix so BuildRecord can tell them apart from entity
        // properties. Unknown custom types fall back to text.
        fields.AddRange(custom.Select(d => new FieldDef(
            StringTable.GetString1806() + d.Key, d.Label,
            d.FieldType switch
            {
                CustomFieldType.Number => FieldKind.Decimal,
                CustomFieldType.Date => FieldKind.Date,
                CustomFieldType.Choice => FieldKind.Choice,
                CustomFieldType.YesNo => FieldKind.YesNo,
                _ => FieldKind.Text,
            },
            d.IsRequired, d.ShowInList, true, null,
            d.FieldType == CustomFieldType.Choice
                ? d.Options.Split(['\n', ',', '،'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .Select(o => new ChoiceOption(o, o)).ToList()
                : null,
            false, false, null, StringTable.GetString1629(), null, false, null)));
        return fields;
    }

    /// <summary>Lists the entity's records.</summary>
    public Task<EntityPage> Handle(ListEntities r, CancellationToken ct)
    {
        EntityDef def = NameMapAccess(r.Key, false);
        return (Task<EntityPage>)ListTypedMethod.MakeGenericMethod(def.Type).Invoke(this, [def, r, ct])!;
    }

    /// <summary>The flat string map of <paramref name="entity"/>: its id, then each field's value;
    /// custom fields are read from the entity's stored custom values.</summary>
    private static Dictionary<string, string> BuildRecord<T>(T entity, IEnumerable<FieldDef> fields)
        where T : Entity
    {
        // The id goes in first; a field with the same name would overwrite it.
        Dictionary<string, string> record = new() { [StringTable.GetString1586()] = entity.Id.ToString() };
        JsonElement? custom = null;
        foreach (FieldDef field in fields)
        {
            if (field.Name.StartsWith(StringTable.GetString1806(), StringComparison.Ordinal))
            {
                // Custom values are parsed at most once per record, and only when a custom field
                // is present.
                custom ??= ReadCustomValues(entity);
                // Substring(3) drops the first three characters, which must match the length of
                // the custom-field prefix. A missing key maps to null; a stored value that is
                // neither a JSON string nor null makes GetString throw.
                record[field.Name] = custom.Value.TryGetProperty(field.Name.Substring(3), out JsonElement value)
                    ? value.GetString()!
                    : null!;
            }
            else
            {
                // Every built-in field name must match a public property of T, or the
                // null-forgiven lookup throws.
                record[field.Name] = ValueConverter.ToInvariantString(typeof(T).GetProperty(field.Name)!.GetValue(entity));
            }
        }
        return record;
    }

    /// <summary>The root of the entity's stored custom values, or of the empty default when none.</summary>
    private static JsonElement ReadCustomValues(object entity)
    {
        string? json = entity.GetType().GetProperty(StringTable.GetString1807())?.GetValue(entity) as string;
        // A null, empty or blank store is parsed as the default text instead.
        return JsonDocument.Parse(string.IsNullOrWhiteSpace(json) ? StringTable.GetString1808() : json).RootElement;
    }

    /// <summary>The labels of the given records of the entity <paramref name="key"/>, by id.</summary>
    private async Task<Dictionary<Guid, string>> LoadLabels(string key, List<Guid> ids, CancellationToken ct)
    {
        // An empty id list skips both reflection and the query.
        if (ids.Count == 0)
        {
            return [];
        }
        EntityDef target = EntityCatalog.Get(key);
        return await (Task<Dictionary<Guid, string>>)typeof(EntityHandlers)
            .GetMethod(nameof(LoadLabelsTyped), BindingFlags.NonPublic | BindingFlags.Instance)!
            .MakeGenericMethod(target.Type).Invoke(this, [target, ids, ct])!;
    }

    /// <summary>Reads one record as a flat string map.</summary>
    public Task<Dictionary<string, string>> Handle(GetEntity r, CancellationToken ct)
    {
        EntityDef def = NameMapAccess(r.Key, false);
        return (Task<Dictionary<string, string>>)typeof(EntityHandlers)
            .GetMethod(nameof(GetTyped), BindingFlags.Instance | BindingFlags.NonPublic)!
            .MakeGenericMethod(def.Type).Invoke(this, [def, r.Id, ct])!;
    }

    /// <summary>Creates or updates one record; returns its id.</summary>
    public Task<Guid> Handle(SaveEntity r, CancellationToken ct)
    {
        EntityDef def = NameMapAccess(r.Key, true);
        return (Task<Guid>)typeof(EntityHandlers)
            .GetMethod(nameof(SaveTyped), BindingFlags.Instance | BindingFlags.NonPublic)!
            .MakeGenericMethod(def.Type)
            .Invoke(this, BindingFlags.DoNotWrapExceptions, null, [def, r, ct], null)!;
    }

    /// <summary>Deletes one record, when the entity allows deletion.</summary>
    public Task<Done> Handle(DeleteEntity r, CancellationToken ct)
    {
        EntityDef def = NameMapAccess(r.Key, true);
        if (!def.AllowDelete)
        {
            throw new DomainException(StringTable.GetString1811(), StringTable.GetString485());
        }
        return (Task<Done>)typeof(EntityHandlers)
            .GetMethod(nameof(DeleteTyped), BindingFlags.Instance | BindingFlags.NonPublic)!
            .MakeGenericMethod(def.Type)
            .Invoke(this, BindingFlags.DoNotWrapExceptions, null, [def, r.Id, ct], null)!;
    }

    /// <summary>Searches the entity's records for lookup options.</summary>
    public Task<IReadOnlyList<LookupOption>> Handle(LookupSearch r, CancellationToken ct)
    {
        EntityDef def = EntityCatalog.Get(r.Key);
        return (Task<IReadOnlyList<LookupOption>>)typeof(EntityHandlers)
            .GetMethod(nameof(SearchTyped), BindingFlags.Instance | BindingFlags.NonPublic)!
            .MakeGenericMethod(def.Type).Invoke(this, [def, r, ct])!;
    }

    /// <summary>The lookup option of one record, or null when it does not exist.</summary>
    public async Task<LookupOption> Handle(LookupLabel r, CancellationToken ct)
    {
        Dictionary<Guid, string> labels = await LoadLabels(r.Key, [r.Id], ct);
        return labels.TryGetValue(r.Id, out string? label)
            ? new LookupOption(r.Id.ToString(), label, StringTable.GetString361())
            : null!;
    }

    private async Task<Done> DeleteTyped<T>(EntityDef def, Guid id, CancellationToken ct)
        where T : Entity
    {
        // Loaded with tracking so Remove can act on this instance.
        T? entity = await _db.Set<T>().FirstOrDefaultAsync(e => e.Id == id, ct);
        if (entity is null)
        {
            throw new NotFoundException(StringTable.GetString2624());
        }
        // The rule check runs before Remove, so any exception it raises leaves the context
        // unchanged.
        await _rules.EnsureDeletable(def.Key, entity, ct);
        _db.Set<T>().Remove(entity);
        await _db.SaveChangesAsync(ct);
        return default;
    }

    private async Task<Dictionary<Guid, string>> LoadLabelsTyped<T>(EntityDef def, List<Guid> ids, CancellationToken ct)
        where T : Entity
    {
        // Rows excluded by the context's global query filters still get their labels.
        List<T> rows = await _db.Set<T>().IgnoreQueryFilters().AsNoTracking()
            .Where(e => ids.Contains(e.Id)).ToListAsync(ct);
        PropertyInfo label = typeof(T).GetProperty(def.LabelField)!;
        // A null label, or a label property that is not a string, yields the placeholder text.
        return rows.ToDictionary(e => e.Id, e => (label.GetValue(e) as string) ?? StringTable.GetString361());
    }
}
