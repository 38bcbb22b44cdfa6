using System.Linq.Expressions;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Metadata;

/// <summary>The typed halves of the wire operations; the handlers pick <c>T</c> from the catalog.</summary>
public sealed partial class EntityHandlers
{
    /// <summary>A lookup field's record also carries the label of the row it points at, under the
    /// field's name followed by this.</summary>
    public const string LookupCaptionSuffix = "Caption";

    /// <summary>
    /// One page of the entity's rows. The search text is matched in every searchable text field;
    /// each filter whose key names a property asks for that value exactly; the order is the asked
    /// sort, else the entity's default, else its label.
    /// </summary>
    private async Task<EntityPage> ListTyped<T>(EntityDef def, ListEntities r, CancellationToken ct)
        where T : Entity
    {
        List<FieldDef> fields = await AllFields(def, ct);
        IQueryable<T> query = Filter(_db.Set<T>().AsNoTracking(), r.Filters);
        query = Search(query, fields.Where(f => f.Searchable).Select(f => f.Name), r.Search);

        int total = await query.CountAsync(ct);
        string sort = new[] { r.Sort, def.DefaultSort, def.LabelField }
            .First(s => s is not null && typeof(T).GetProperty(s) is not null)!;
        query = r.Descending
            ? query.OrderByDescending(e => EF.Property<object>(e, sort))
            : query.OrderBy(e => EF.Property<object>(e, sort));
        List<T> rows = await query.Skip((Math.Max(r.Page, 1) - 1) * r.PageSize).Take(r.PageSize).ToListAsync(ct);

        List<Dictionary<string, string>> records = rows.Select(e => BuildRecord(e, fields)).ToList();
        await AddCaptions(records, fields, ct);
        return new EntityPage(records, total);
    }

    /// <summary>One record, or null when no row has the id.</summary>
    private async Task<Dictionary<string, string>> GetTyped<T>(EntityDef def, Guid id, CancellationToken ct)
        where T : Entity
    {
        T? entity = await _db.Set<T>().AsNoTracking().FirstOrDefaultAsync(e => e.Id == id, ct);
        if (entity is null)
        {
            return null!;
        }
        List<FieldDef> fields = await AllFields(def, ct);
        Dictionary<string, string> record = BuildRecord(entity, fields);
        await AddCaptions([record], fields, ct);
        return record;
    }

    /// <summary>
    /// Creates (no id) or updates a row from the flat map. Only fields shown in the form and not
    /// read-only are written, and a field missing from the map keeps its value. A required field
    /// may not be left empty. An empty code on a new row takes the next free number of the
    /// entity's series; a code already used by another row is refused. Custom fields go into the
    /// row's stored custom values. The entity's rules run before the save.
    /// </summary>
    private async Task<Guid> SaveTyped<T>(EntityDef def, SaveEntity r, CancellationToken ct)
        where T : Entity
    {
        bool isNew = r.Id is null;
        if (isNew ? !def.AllowCreate : !def.AllowEdit)
        {
            throw new DomainException(isNew ? "افزودن این نوع رکورد مجاز نیست." : "ویرایش این نوع رکورد مجاز نیست.");
        }
        T entity = isNew
            ? Activator.CreateInstance<T>()
            : await _db.Set<T>().FirstOrDefaultAsync(e => e.Id == r.Id!.Value, ct)
              ?? throw new NotFoundException(StringTable.GetString2624());

        List<FieldDef> fields = await AllFields(def, ct);
        JsonObject? custom = null;
        foreach (FieldDef field in fields.Where(f => f.InForm && !f.ReadOnly))
        {
            bool given = r.Values.TryGetValue(field.Name, out string? text);
            if (field.Required && (given ? string.IsNullOrWhiteSpace(text) : isNew))
            {
                throw new DomainException($"«{field.Label}» باید پر شود.");
            }
            if (!given)
            {
                continue;
            }
            if (field.Name.StartsWith(StringTable.GetString1806(), StringComparison.Ordinal))
            {
                custom ??= JsonNode.Parse(ReadCustomValues(entity).GetRawText())!.AsObject();
                custom[field.Name.Substring(3)] = text;
                continue;
            }
            PropertyInfo property = typeof(T).GetProperty(field.Name)!;
            property.SetValue(entity, ValueConverter.ParseValue(text, property.PropertyType));
        }
        if (custom is not null)
        {
            typeof(T).GetProperty(StringTable.GetString1807())!.SetValue(entity, custom.ToJsonString());
        }

        PropertyInfo? code = typeof(T).GetProperty(StringTable.GetString1462());
        if (code?.PropertyType == typeof(string) && fields.Any(f => f.Name == code.Name))
        {
            string value = (string?)code.GetValue(entity) ?? "";
            if (value.Length == 0 && isNew)
            {
                do
                {
                    value = await _numbering.Next(StringTable.GetString3748() + def.Key, null, ct);
                }
                while (await CollidesAsync<T>(value, ct));
                code.SetValue(entity, value);
            }
            else if (value.Length > 0 && await _db.Set<T>().IgnoreQueryFilters()
                         .AnyAsync(e => e.Id != entity.Id && EF.Property<string>(e, code.Name) == value, ct))
            {
                throw new DomainException($"کد «{value}» پیش‌تر به کار رفته است.");
            }
        }

        await _rules.Validate(def.Key, entity, isNew, ct);
        if (isNew)
        {
            _db.Set<T>().Add(entity);
        }
        await _db.SaveChangesAsync(ct);
        return entity.Id;
    }

    /// <summary>Lookup options of the entity: rows whose label, secondary label or searchable text
    /// holds the text, ordered by label.</summary>
    private async Task<IReadOnlyList<LookupOption>> SearchTyped<T>(EntityDef def, LookupSearch r, CancellationToken ct)
        where T : Entity
    {
        IQueryable<T> query = Filter(_db.Set<T>().AsNoTracking(), r.Filters);
        IEnumerable<string> searched = def.Fields.Where(f => f.Searchable).Select(f => f.Name)
            .Append(def.LabelField).Concat(def.SubLabelField is { } sub ? new[] { sub } : []).Distinct();
        query = Search(query, searched, r.Text);
        List<T> rows = await query.OrderBy(e => EF.Property<object>(e, def.LabelField)).Take(r.Take).ToListAsync(ct);

        PropertyInfo label = typeof(T).GetProperty(def.LabelField)!;
        PropertyInfo? subLabel = def.SubLabelField is { } name ? typeof(T).GetProperty(name) : null;
        return rows.Select(e => new LookupOption(e.Id.ToString(),
            ValueConverter.ToInvariantString(label.GetValue(e)),
            subLabel is null ? null : ValueConverter.ToInvariantString(subLabel.GetValue(e)))).ToList();
    }

    /// <summary>Whether any row of <typeparamref name="T"/>, deleted ones included, already holds
    /// <paramref name="code"/> as its code.</summary>
    private async Task<bool> CollidesAsync<T>(string code, CancellationToken ct)
        where T : Entity
    {
        string name = StringTable.GetString1462();
        return await _db.Set<T>().IgnoreQueryFilters().AnyAsync(e => EF.Property<string>(e, name) == code, ct);
    }

    /// <summary>Puts the label of each looked-up row beside its lookup field.</summary>
    private async Task AddCaptions(List<Dictionary<string, string>> records, List<FieldDef> fields, CancellationToken ct)
    {
        foreach (FieldDef field in fields.Where(f => f.Kind == FieldKind.Lookup && f.Lookup is not null))
        {
            List<Guid> ids = records.Select(x => Guid.TryParse(x.GetValueOrDefault(field.Name), out Guid id) ? id : Guid.Empty)
                .Where(id => id != Guid.Empty).Distinct().ToList();
            Dictionary<Guid, string> labels = await LoadLabels(field.Lookup!, ids, ct);
            foreach (Dictionary<string, string> record in records)
            {
                record[field.Name + LookupCaptionSuffix] = Guid.TryParse(record.GetValueOrDefault(field.Name), out Guid id)
                    ? labels.GetValueOrDefault(id, "")
                    : "";
            }
        }
    }

    /// <summary>Keeps the rows whose property equals each filter's value; keys that name no
    /// property, and empty values, ask for nothing.</summary>
    private static IQueryable<T> Filter<T>(IQueryable<T> query, Dictionary<string, string?>? filters)
    {
        foreach ((string key, string? text) in filters ?? [])
        {
            if (string.IsNullOrEmpty(text) || typeof(T).GetProperty(key) is not { } property)
            {
                continue;
            }
            ParameterExpression e = Expression.Parameter(typeof(T), "e");
            Expression value = Captured(ValueConverter.ParseValue(text, property.PropertyType), property.PropertyType);
            query = query.Where(Expression.Lambda<Func<T, bool>>(
                Expression.Equal(Expression.Property(e, property), value), e));
        }
        return query;
    }

    /// <summary>Keeps the rows where any of the named text properties holds the (normalised) text;
    /// names that are not text properties are skipped.</summary>
    private static IQueryable<T> Search<T>(IQueryable<T> query, IEnumerable<string> names, string? text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return query;
        }
        string normal = PersianText.Normalize(text).Trim();
        string latin = PersianText.LatinDigits(normal);
        MethodInfo contains = typeof(string).GetMethod(nameof(string.Contains), [typeof(string)])!;
        ParameterExpression e = Expression.Parameter(typeof(T), "e");
        Expression? any = null;
        foreach (string name in names)
        {
            if (typeof(T).GetProperty(name) is not { } property || property.PropertyType != typeof(string))
            {
                continue;
            }
            Expression hit = Expression.OrElse(
                Expression.Call(Expression.Property(e, property), contains, Captured(normal, typeof(string))),
                Expression.Call(Expression.Property(e, property), contains, Captured(latin, typeof(string))));
            any = any is null ? hit : Expression.OrElse(any, hit);
        }
        return any is null ? query : query.Where(Expression.Lambda<Func<T, bool>>(any, e));
    }

    /// <summary>A value read from a closure, so the query sends it as a parameter.</summary>
    private static Expression Captured(object? value, Type type)
    {
        var holder = new ValueHolder(value);
        return Expression.Convert(Expression.Property(Expression.Constant(holder), nameof(ValueHolder.Value)), type);
    }

    private sealed record ValueHolder(object? Value);
}
