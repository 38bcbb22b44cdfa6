/*
 * Declares an Anonymous-marked Login query on username and password, and a SessionInfo record of
 * identity, role and permissions.
 */
namespace Soldalin.App.Company;

[Anonymous]
public sealed record Login(string Username, string Password) : IQuery<Soldalin.App.SessionInfo>;
public sealed record SessionInfo(Guid UserId, string DisplayName, string RoleName, IReadOnlySet<string> Permissions, string Username = "");
