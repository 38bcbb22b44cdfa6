/*
 * Command carrying optional notification ids, null by default, and returning Done.
 */
namespace Soldalin.App.Company;

public sealed record MarkNotificationsRead(IReadOnlyList<Guid>? Ids = null) : ICommand<Done>;
