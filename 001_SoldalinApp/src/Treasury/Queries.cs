/*
 * Declares the records for reading cheques: single-cheque, status-preview, paged-list and history
 * queries, plus card and board result shapes. Each query carries the same permission and module
 * attributes and names its result type through IQuery.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Treasury;

public sealed record ChequeCard(
    Guid Id,
    InstrumentType Instrument,
    ChequeStatus Status,
    string Number,
    string BankName,
    long Amount,
    DateOnly DueDate,
    string PartyName,
    DateOnly Since,
    string Where);

public sealed record ChequeBoard(IReadOnlyList<ChequeCard> Cards, int Received, int Issued, long InFlow);

[Permission("cheques.read")]
[Module("cheques")]
public sealed record GetCheque(Guid Id) : IQuery<ChequeView>;

[Permission("cheques.read")]
[Module("cheques")]
public sealed record PreviewChequeStep(Guid Id, ChequeStatus To, Guid? CashAccountId = null, Guid? ToPartyId = null) : IQuery<string>;

/// <summary>
/// Every filter defaults to null, and paging starts at page 1 with 200 rows unless the caller sets
/// other values.
/// </summary>
[Permission("cheques.read")]
[Module("cheques")]
public sealed record ListCheques(
    ChequeDirection? Direction = null,
    ChequeStatus? Status = null,
    DateOnly? DueFrom = null,
    DateOnly? DueTo = null,
    string? Search = null,
    bool? Guarantee = null,
    int Page = 1,
    int PageSize = 200) : IQuery<PagedResult<ChequeRow>>;

[Permission("cheques.read")]
[Module("cheques")]
public sealed record GetChequeHistory(Guid Id) : IQuery<IReadOnlyList<ChequeEventRow>>;
