/*
 * Query for the ChequeBoard of one cheque direction; SettledDays defaults to 45.
 */
using Soldalin.Domain;

namespace Soldalin.App.Treasury;

[Permission("cheques.read")]
[Module("cheques")]
public sealed record GetChequeBoard(ChequeDirection Direction, int SettledDays = 45)
    : IQuery<ChequeBoard>;
