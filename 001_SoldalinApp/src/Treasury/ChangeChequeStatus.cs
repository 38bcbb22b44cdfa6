/*
 * Audited command that moves cheque Id to status To on Date, optionally with a cash account or
 * target party.
 */
using Soldalin.Domain;

namespace Soldalin.App.Treasury;

[Permission("cheques.write")]
[Module("cheques")]
[Audited("تغییر وضعیت چک")]
public sealed record ChangeChequeStatus(
    Guid Id, ChequeStatus To, DateOnly Date,
    Guid? CashAccountId = null, Guid? ToPartyId = null, string Description = "")
    : ICommand<Done>;
