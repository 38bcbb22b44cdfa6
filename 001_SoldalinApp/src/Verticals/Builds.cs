using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;
using Soldalin.App;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Moadian;

namespace Soldalin.App.Verticals;

/// <summary>
/// Read-only view of one made-to-order job, carrying the customer, item, specs, fabric, pricing,
/// rush handling, due date, workshop, prepayment, approval, stage and invoice.
/// </summary>
public sealed record BuildOrderView(
    Guid Id,
    string Number,
    DateOnly Date,
    Guid PartyId,
    string Customer,
    string Mobile,
    Guid ItemId,
    string ItemName,
    string Title,
    IReadOnlyList<SpecLine> Specs,
    string Fabric,
    long FabricPrice,
    long BasePrice,
    bool Rush,
    long RushFee,
    int LeadDays,
    DateOnly DueDate,
    string Workshop,
    string Notes,
    long Total,
    int PrepayPercent,
    long Prepaid,
    string ApprovedBy,
    BuildStage Stage,
    string InvoiceNumber);

public sealed record FabricChoice(string Name, long Price);

/// <summary>One specification row of a job, a label and its value, e.g. «سایز» and «۵۲».</summary>
public sealed record SpecLine(string Label, string Value);

/// <summary>
/// One order on the build board: customer, due date with the days left (negative when overdue),
/// stage, prepayment percent, totals and the rush flag.
/// </summary>
public sealed record BuildCard(
    Guid Id,
    string Number,
    string Title,
    string Customer,
    DateOnly DueDate,
    int DaysLeft,
    BuildStage Stage,
    int PrepayPercent,
    long Total,
    long Prepaid,
    bool Rush);

/// <summary>
/// Ordering terms for new jobs, with the minimum prepayment, lead and rush days, rush fee and the
/// fabric options.
/// </summary>
public sealed record BuildTerms(
    int MinPrepay,
    int LeadDays,
    int RushDays,
    long RushFee,
    IReadOnlyList<FabricChoice> Fabrics,
    int RushOpen);

/// <summary>
/// The caller needs the invoices.read permission to list order cards.
/// </summary>
[Permission("invoices.read")]
public sealed record ListBuildOrders
    : IQuery<IReadOnlyList<BuildCard>>;
