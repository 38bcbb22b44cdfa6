/*
 * Declares contracts only: a read query returning KardexRow records, and an audited command
 * recording why a batch other than the suggested one was chosen.
 */
using Microsoft.EntityFrameworkCore;
namespace Soldalin.App.Verticals;
/// <summary>
/// کاردکس بچ‌دارو.
/// </summary>
[Permission("items.read")]
[Module("batches")]
public sealed record ListBatchKardex : IQuery<IReadOnlyList<KardexRow>>;
public sealed record KardexRow(
    Guid ItemId, string Name, string? Generic, string? Batch, DateOnly? Expiry,
    int DaysLeft, decimal OnHand, string? Shelf);
/// <summary>
/// Needs invoices.write rather than items.read; Batch and Suggested may be null, but Reason is
/// required.
/// </summary>
[Permission("invoices.write")]
[Module("batches")]
[Audited("انتخاب بچ دیرتر از پیشنهاد")]
public sealed record NoteLaterBatch(Guid ItemId, string? Batch, string? Suggested, string Reason) : ICommand<Done>;
