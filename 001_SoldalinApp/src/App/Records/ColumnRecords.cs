namespace App.Records;

// The first commit's migrations build these column sets but the commit does not declare them. Only
// the members the migrations use are declared: the constructor they call (one builder per column, by
// position) and the columns their key lambdas read. The column names the other positions had are not
// known, so those builders are not kept. The migrations are not in the chain EF runs.

/// <summary>
/// Column set of a table whose key Initial.AddPrimaryKey (Initial.AddressKeyAndDeviceContractColumns.cs) sets; only the key column
/// is read.
/// </summary>
internal sealed class AddressRecord<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9>
{
    public T0 Id { get; }
}

/// <summary>
/// Column set of a table whose key ServiceContracts.AddPrimaryKey (ServiceContracts.ContractKeyAndTimeEntryColumns.cs) sets;
/// only the key column is read.
/// </summary>
internal sealed class ContractRecord<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>
{
    public T0 Id { get; }
}

/// <summary>
/// Column set of a table built by Initial.DefineColumns7 (Initial.AddressKeyAndDeviceContractColumns.cs). One builder per column,
/// passed by position to the constructor.
/// </summary>
internal sealed class DeviceContractRecord<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>
{
    public DeviceContractRecord(T0 column0, T1 column1, T2 column2, T3 column3, T4 column4, T5 column5, T6 column6, T7 column7, T8 column8, T9 column9, T10 column10, T11 column11, T12 column12, T13 column13, T14 column14)
    {
    }
}

/// <summary>
/// Column set of a table built by Initial.DefineColumns11 (Initial.InstallmentColumns.cs). One builder per column,
/// passed by position to the constructor. The key is the first column and the plan link the second.
/// </summary>
internal sealed class InstallmentRecord<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9>
{
    public T0 Id { get; }
    public T1 PlanId { get; }

    public InstallmentRecord(T0 id, T1 planId, T2 column2, T3 column3, T4 column4, T5 column5, T6 column6, T7 column7, T8 column8, T9 column9)
    {
        Id = id;
        PlanId = planId;
    }
}

/// <summary>
/// Column set of a table whose key GoldLedger.ConfigurePrimaryKeyOnCreate (GoldLedger.EntityTables.cs) sets;
/// only the key column is read.
/// </summary>
internal sealed class LedgerEntry<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>
{
    public T0 Id { get; }
}

/// <summary>
/// Column set of a table whose key HandoverJobs.DefineJobKey (HandoverJobs.JobKeyAndTables.cs) sets; only the key
/// column is read.
/// </summary>
internal sealed class ServiceJobRecord<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19, T20, T21>
{
    public T0 Id { get; }
}

/// <summary>
/// Column set of a table built by Initial.BuildColumns12 (Initial.StockMovementColumns.cs). One builder per column,
/// passed by position to the constructor.
/// </summary>
internal sealed class StockMovementRecord<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15>
{
    public StockMovementRecord(T0 column0, T1 column1, T2 column2, T3 column3, T4 column4, T5 column5, T6 column6, T7 column7, T8 column8, T9 column9, T10 column10, T11 column11, T12 column12, T13 column13, T14 column14, T15 column15)
    {
    }
}

/// <summary>
/// Column set of a table built by ServiceContracts.BuildColumns2 (ServiceContracts.ContractKeyAndTimeEntryColumns.cs). One
/// builder per column, passed by position to the constructor.
/// </summary>
internal sealed class TimeEntryRecord<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11>
{
    public TimeEntryRecord(T0 column0, T1 column1, T2 column2, T3 column3, T4 column4, T5 column5, T6 column6, T7 column7, T8 column8, T9 column9, T10 column10, T11 column11)
    {
    }
}
