namespace App.Records2;

/// <summary>A voucher line reduced to its account and the two amounts.</summary>
internal sealed record LedgerEntry<T0, T1, T2>(T0 AccountId, T1 Debit, T2 Credit);
