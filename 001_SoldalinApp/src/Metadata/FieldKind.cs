namespace Soldalin.App.Metadata;

/// <summary>How a record's field is edited, stored and shown.</summary>
public enum FieldKind
{
    Text,
    MultiLine,
    Integer,
    Decimal,
    Money,
    Percent,
    Date,
    DateTime,
    YesNo,
    Choice,
    Flags,
    Lookup,
}
