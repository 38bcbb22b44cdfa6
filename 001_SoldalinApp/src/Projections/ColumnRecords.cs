namespace Projections;

// The first commit's migrations build these column sets but the commit does not declare them. Only
// the members the migrations use are declared: the constructor they call (one builder per column, by
// position) and the columns their key lambdas read. The column names the other positions had are not
// known, so those builders are not kept. The migrations are not in the chain EF runs.

/// <summary>
/// Column set of a table built by Initial.BuildTableColumns2 (Initial.AssistantRunAndEmployeeColumns.cs). One builder per
/// column, passed by position to the constructor.
/// </summary>
internal sealed class EmployeeRecord<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17>
{
    public EmployeeRecord(T0 column0, T1 column1, T2 column2, T3 column3, T4 column4, T5 column5, T6 column6, T7 column7, T8 column8, T9 column9, T10 column10, T11 column11, T12 column12, T13 column13, T14 column14, T15 column15, T16 column16, T17 column17)
    {
    }
}

/// <summary>
/// Column set of a table built by Initial.BuildColumnPair (Initial.AssistantRunAndEmployeeColumns.cs). One builder per column,
/// passed by position to the constructor. The key is the first column.
/// </summary>
internal sealed class KeyedEntry<T0, T1>
{
    public T0 Key { get; }

    public KeyedEntry(T0 key, T1 column1)
    {
        Key = key;
    }
}
