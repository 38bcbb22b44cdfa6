using Soldalin.Domain;

namespace Migrations;

/// <summary>
/// One row of an account catalog: code, name, parent code and the
/// normal nature.
/// </summary>
internal sealed record ChartAccountSeed(string Code, string Name, string Parent, AccountNature Nature, AccountType Type, string? Key = null);
