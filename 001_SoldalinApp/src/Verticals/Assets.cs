using Soldalin.Domain;

namespace Soldalin.App.Verticals;

#region فرمان‌ها

/// <summary>
/// محاسبهٔ یکجای استهلاک دارایی‌های یک سال مالی.
/// </summary>
[Permission("assets.manage")]
[Module("fixed_assets")]
[Audited("محاسبه استهلاک")]
public sealed record RunDepreciation(Guid FiscalYearId) : ICommand<int>;

#endregion

#region نماهای پرسمان

/// <summary>
/// سطر فهرست دارایی‌ها؛ وضعیت استهلاک همان سال.
/// </summary>
public sealed record AssetRow(Guid Id, string Code, string Name, string Location, DateOnly AcquiredOn,
    long Cost, long SalvageValue, DepreciationMethod Method, int UsefulLifeYears, decimal RatePercent,
    long Accumulated, long BookValue, bool IsDisposed);

/// <summary>
/// Result of GetAssetBoard: the asset rows plus the current fiscal year's depreciation status.
/// FiscalYearId is nullable while RunDepreciation needs a non-null Guid, so a caller must check it
/// before starting a run from this board.
/// </summary>
public sealed record AssetBoard(IReadOnlyList<AssetRow> Assets, Guid? FiscalYearId, string YearTitle,
    bool Booked, long Estimate);

/// <summary>
/// یک سطر از جدول استهلاک یک دارایی.
/// </summary>
public sealed record AssetYear(string Year, long Depreciation, long EndValue, bool Booked, bool Current);

#endregion

#region پرسمان‌ها

/// <summary>
/// فهرست دارایی‌ها با وضعیت استهلاک سال جاری.
/// </summary>
[Permission("assets.manage")]
[Module("fixed_assets")]
public sealed record GetAssetBoard : IQuery<AssetBoard>;

/// <summary>
/// جدول استهلاک یک دارایی، سال به سال.
/// </summary>
[Permission("assets.manage")]
[Module("fixed_assets")]
public sealed record GetAssetSchedule(Guid Id) : IQuery<IReadOnlyList<AssetYear>>;

#endregion
