namespace Soldalin.App.Treasury;

using System.Collections.Generic;
using Soldalin.Domain;

/// <summary>The set of statuses a cheque can still move to.</summary>
public sealed record ChequeNextStates(IReadOnlyList<ChequeStatus> States);
