/*
 * Weekly timesheet requests keyed by project and week: fetch, save with a state, submit, and
 * approve with an Approve flag.
 */
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed record GetTimesheet(Guid ProjectId, DateOnly Week);

public sealed record SaveTimesheet(Guid ProjectId, DateOnly Week, TimeEntryState State);

public sealed record SubmitTimesheet(Guid ProjectId, DateOnly Week);

public sealed record ApproveTimesheet(Guid ProjectId, DateOnly Week, bool Approve);
