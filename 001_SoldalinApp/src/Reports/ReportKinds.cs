namespace Soldalin.App.Reports;

/// <summary>How a report column's values are formatted and summed.</summary>
public enum ColumnKind
{
    Text,
    Money,
    Quantity,
    Integer,
    Percent,
    Date,
}

/// <summary>How a report parameter is asked for.</summary>
public enum ParamKind
{
    DateFrom,
    DateTo,
    Lookup,
    Choice,
    YesNo,
}
