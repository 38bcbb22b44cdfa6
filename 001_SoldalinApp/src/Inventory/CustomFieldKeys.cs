using Soldalin.App.Metadata;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

/// <summary>The keys custom fields are filed under: the catalog key of their entity.</summary>
public static class CustomFieldKeys
{
    public static string Items => EntityCatalog.All.Values.First(e => e.Type == typeof(Item)).Key;
}
