namespace Records;

// Row shapes read by the report engine's helpers. Member names and positions follow the callers.

/// <summary>A voucher line reduced to its account, date and the two amounts.</summary>
internal sealed record LedgerEntry<T0, T1, T2, T3>(T0 AccountId, T1 Date, T2 Debit, T3 Credit);

/// <summary>A voucher line with its account, date, source and the two amounts.</summary>
internal sealed record LedgerEntry2<T0, T1, T2, T3, T4>(T0 AccountId, T1 Date, T2 Source, T3 Debit, T4 Credit);

/// <summary>A broker's name with an invoice total and the broker's amount on it.</summary>
internal sealed record BrokerSummary<T0, T1, T2>(T0 Name, T1 Total, T2 BrokerAmount);

/// <summary>A stock balance with its item's code and name and the warehouse name.</summary>
internal sealed record WarehouseItem<T0, T1, T2, T3>(T0 Balance, T1 Code, T2 Name, T3 Warehouse);

/// <summary>One batched stock movement: item, item name, batch, expiry and quantity.</summary>
internal sealed record BatchStock<T0, T1, T2, T3, T4>(T0 ItemId, T1 Name, T2 BatchNumber, T3 ExpiryDate, T4 Quantity);

/// <summary>An item name with one of its serials and the serial's status.</summary>
internal sealed record SerialRecord<T0, T1, T2>(T0 Name, T1 Serial, T2 Status);

/// <summary>A voucher line's cost center with the two amounts.</summary>
internal sealed record CostCenterPosting<T0, T1, T2>(T0 CostCenterId, T1 Debit, T2 Credit);
