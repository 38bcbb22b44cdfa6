/*
 * Audited command recording a guarantee cheque and amount for a party and direction, answered with
 * a Guid.
 */
using Soldalin.Domain;

namespace Soldalin.App.Treasury;

[Permission("cheques.write")]
[Module("cheques")]
[Audited("ثبت چک ضمانتی")]
public sealed record SaveGuaranteeCheque(
    Guid PartyId,
    ChequeDirection Direction,
    ChequeDto Cheque,
    long Amount,
    string Description = "")
    : ICommand<Guid>;
