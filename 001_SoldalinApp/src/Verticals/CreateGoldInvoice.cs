
/*
 * Command record carrying a party, a Rate18 value, and new and used gold pieces; handling it
 * yields a Guid.
 */
namespace Soldalin.App.Verticals;

[Permission("invoices.write")]
[Module("gold")]
[Audited("فاکتور طلا")]
public sealed record CreateGoldInvoice(
    Guid PartyId, long Rate18,
    IReadOnlyList<GoldPiece> Pieces,
    IReadOnlyList<UsedGoldPiece> Used,
    string NationalId = "") : ICommand<Guid>;
