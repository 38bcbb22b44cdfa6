using Soldalin.Domain;
using Soldalin.App;
using Soldalin.App.Treasury;

namespace Soldalin.App.Treasury;

/// <summary>A counterparty's running balance.</summary>
[Permission("treasury.read")]
public sealed record GetPartyBalance(Guid PartyId) : IQuery<long>;
