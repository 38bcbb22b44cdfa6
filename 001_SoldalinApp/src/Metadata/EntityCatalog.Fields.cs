namespace Soldalin.App.Metadata;

public static partial class EntityCatalog
{
    /// <summary>
    /// A field as the catalog writes it. It names the parts of <see cref="Metadata.FieldDef"/>
    /// its own way: ShowInList is InList (off unless asked for, so each list shows the columns
    /// picked for it), LookupEntity is Lookup, Help is Hint, Feature is Module and VisibleWhen is
    /// ShownWhen. A field that is not Editable, or that the system alone stores, is shown
    /// read-only. IsRtl has no counterpart on the wire and is not carried.
    /// </summary>
    internal sealed record FieldDef(string Name, string Label, FieldKind Kind = FieldKind.Text,
        bool Required = false, bool ShowInList = false, bool Searchable = false, bool IsRtl = false,
        string? Help = null, string? Group = null, string? VisibleWhen = null, string? LookupEntity = null,
        IReadOnlyList<ChoiceOption>? Options = null, string? Feature = null, bool Editable = true,
        bool StoredOnly = false)
    {
        /// <summary>The field as the rest of the program reads it.</summary>
        public Metadata.FieldDef ToField() => new(Name, Label, Kind, Required, ShowInList, true, LookupEntity,
            Options, Searchable, false, Help, Group, Feature, !Editable || StoredOnly, VisibleWhen);
    }
}
