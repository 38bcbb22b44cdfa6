
/*
 * Declares a commission listing query and a posting command that take the same date range and
 * OnCollected flag.
 */
namespace Soldalin.App.Verticals;

[Permission("reports.sales"), Module("distribution")]
public sealed record ListCommissions(DateOnly From, DateOnly To, bool OnCollected)
    : IQuery<IReadOnlyList<CommissionRow>>;

/// <summary>
/// Posting requires vouchers.write instead of the listing's reports.sales permission, and it is
/// audited.
/// </summary>
[Permission("vouchers.write"), Module("distribution"), Audited("سند پورسانت ویزیتور")]
public sealed record PostCommissions(DateOnly From, DateOnly To, bool OnCollected)
    : ICommand<Guid>;
