namespace App.Records2;

// The first commit's migrations build these column sets but the commit does not declare them. Only
// the members the migrations use are declared: the constructor they call (one builder per column, by
// position) and the columns their key lambdas read. The column names the other positions had are not
// known, so those builders are not kept. The migrations are not in the chain EF runs.

/// <summary>
/// Column set of a table built by Initial.BuildFirstTableColumns (Initial.AssetLedgerAndRoomColumns.cs). One builder per
/// column, passed by position to the constructor. The key is the first column.
/// </summary>
internal sealed class AssetLedgerEntry<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9>
{
    public T0 Id { get; }

    public AssetLedgerEntry(T0 id, T1 column1, T2 column2, T3 column3, T4 column4, T5 column5, T6 column6, T7 column7, T8 column8, T9 column9)
    {
        Id = id;
    }
}

/// <summary>
/// Column set of a table built by Initial.BuildTableColumns (Initial.CategoryAndUserActivityColumns.cs). One builder per column,
/// passed by position to the constructor. The key is the first column.
/// </summary>
internal sealed class CategoryRecord<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13>
{
    public T0 Id { get; }

    public CategoryRecord(T0 id, T1 column1, T2 column2, T3 column3, T4 column4, T5 column5, T6 column6, T7 column7, T8 column8, T9 column9, T10 column10, T11 column11, T12 column12, T13 column13)
    {
        Id = id;
    }
}

/// <summary>
/// Column set of a table built by Initial.BuildLookupColumns (Initial.ProductKeyAndLookupColumns.cs). One builder per
/// column, passed by position to the constructor.
/// </summary>
internal sealed class LookupPair<T0, T1>
{
    public LookupPair(T0 column0, T1 column1)
    {
    }
}

/// <summary>
/// Column set of a table whose key Initial.AddPrimaryKeyOnId (Initial.ProductKeyAndLookupColumns.cs) sets; only the key
/// column is read.
/// </summary>
internal sealed class Product<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21, T22, T23, T24, T25, T26, T27, T28, T29>
{
    public T0 Id { get; }
}

/// <summary>
/// Column set of a table built by Initial.BuildSecondTableColumns (Initial.AssetLedgerAndRoomColumns.cs). One builder per
/// column, passed by position to the constructor. The key is the first column.
/// </summary>
internal sealed class RoomRecord<T0, T1, T2, T3, T4, T5, T6, T7>
{
    public T0 Id { get; }

    public RoomRecord(T0 id, T1 column1, T2 column2, T3 column3, T4 column4, T5 column5, T6 column6, T7 column7)
    {
        Id = id;
    }
}

/// <summary>
/// Column set of a table built by Initial.BuildOtherTableColumns (Initial.CategoryAndUserActivityColumns.cs). One builder per
/// column, passed by position to the constructor.
/// </summary>
internal sealed class UserActivityRecord<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11>
{
    public UserActivityRecord(T0 column0, T1 column1, T2 column2, T3 column3, T4 column4, T5 column5, T6 column6, T7 column7, T8 column8, T9 column9, T10 column10, T11 column11)
    {
    }
}
