using Soldalin.Domain;
using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Treasury;

public sealed partial class ChequeHandlers
{
    /// <summary>
    /// The board of one direction: every cheque still on the table (<see cref="InHand"/> for
    /// received, <see cref="GivenOut"/> for issued), plus the settled ones whose last move falls
    /// within the last SettledDays days. Guarantee cheques keep to their own list. Since is the
    /// date of the cheque's latest event, or its issue date when it has none; Where holds the
    /// party an endorsed cheque went to, and the branch for any other status.
    /// </summary>
    public async Task<ChequeBoard> Handle(GetChequeBoard r, CancellationToken ct)
    {
        var cutoff = clock.Today.AddDays(-r.SettledDays);
        var cheques = await db.Cheques.AsNoTracking().Where(c => !c.IsGuarantee).ToListAsync(ct);
        var ids = cheques.Select(c => c.Id).ToList();
        var last = (await db.ChequeEvents.AsNoTracking().Where(e => ids.Contains(e.ChequeId)).ToListAsync(ct))
            .GroupBy(e => e.ChequeId)
            .ToDictionary(g => g.Key, g => g.OrderByDescending(e => e.CreatedAt).First());

        DateOnly Since(Cheque c) => last.TryGetValue(c.Id, out var e) ? e.Date : c.IssueDate;
        bool Open(Cheque c) => InHand.Contains(c.Status) || GivenOut.Contains(c.Status);

        // Counts for both pills come from the same selection, so each matches its own board.
        var shown = cheques.Where(c => Open(c) || Since(c) >= cutoff).ToList();
        var mine = shown.Where(c => c.Direction == r.Direction).OrderBy(c => c.DueDate).ToList();

        // An endorsed cheque's latest event is the endorsement, which recorded the target party.
        Guid? EndorsedTo(Cheque c) =>
            c.Status == ChequeStatus.Endorsed && last.TryGetValue(c.Id, out var e) ? e.PartyId : null;
        var partyIds = mine.Select(c => c.PartyId)
            .Concat(mine.Select(EndorsedTo).OfType<Guid>()).Distinct().ToList();
        var names = await db.Parties.AsNoTracking().Where(p => partyIds.Contains(p.Id))
            .ToDictionaryAsync(p => p.Id, p => p.Name, ct);

        var cards = mine.Select(c => new ChequeCard(c.Id, c.Instrument, c.Status, c.Number, c.BankName,
            c.Amount, c.DueDate, names.GetValueOrDefault(c.PartyId, "—"), Since(c),
            EndorsedTo(c) is { } to ? names.GetValueOrDefault(to, "—") : c.Branch)).ToList();

        return new ChequeBoard(cards,
            shown.Count(c => c.Direction == ChequeDirection.Received),
            shown.Count(c => c.Direction == ChequeDirection.Issued),
            mine.Where(Open).Sum(c => c.Amount));
    }
}
