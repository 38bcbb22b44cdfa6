/*
 * Notification query; by default it includes read rows and asks for 100.
 */
namespace Soldalin.App.Company;

public sealed record ListNotifications(bool OnlyUnread = false, int Take = 100) : IQuery<IReadOnlyList<NotificationRow>>;
