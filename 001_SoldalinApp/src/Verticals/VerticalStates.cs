namespace Soldalin.App.Verticals;

/// <summary>Where a visitor's order stands between taking and delivery.</summary>
public enum DispatchState
{
    None,
    Priced,
    CreditHold,
    Blocked,
    Ready,
    Queued,
    Dispatched,
    Transit,
    Delivered,
    Exception,
    Closed,
}

/// <summary>A route stop's outcome for the day.</summary>
public enum StopState
{
    Pending,
    Visited,
    NotOrdered,
}

/// <summary>Where a contract's billable stands.</summary>
public enum BillState
{
    Open,
    Pending,
    Ready,
    Blocked,
    Done,
}
