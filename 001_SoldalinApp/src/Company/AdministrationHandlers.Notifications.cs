/*
 * Lists notifications newest first and marks unread ones read, either all of them or a chosen set;
 * a helper invokes a generic settings-store method by reflection and returns its awaited result.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class AdministrationHandlers : IHandler<ListNotifications, IReadOnlyList<NotificationRow>>, IHandler<MarkNotificationsRead, Done>
{
    // ── Notifications ────────────────────────────────────────────────────

    public async Task<IReadOnlyList<NotificationRow>> Handle(ListNotifications input, CancellationToken cancellationToken)
    {
        // No tracking is needed here, because rows are only projected and never saved.
        IQueryable<Notification> query = database.Notifications.AsNoTracking().AsQueryable();
        if (input.OnlyUnread) query = query.Where(x => !x.IsRead);
        return await query.OrderByDescending(x => x.CreatedAt).Take(input.Take)
            .Select(x => new NotificationRow(x.Id, x.Level, x.Title, x.Message, x.CreatedAt, x.IsRead, x.RefType, x.RefId))
            .ToListAsync(cancellationToken);
    }

    public async Task<Done> Handle(MarkNotificationsRead input, CancellationToken cancellationToken)
    {
        // The query is tracked so the IsRead changes below reach SaveChangesAsync; null Ids marks
        // every unread notification.
        IQueryable<Notification> query = database.Notifications.Where(x => !x.IsRead);
        var ids = input.Ids;
        if (ids is not null) query = query.Where(x => ids.Contains(x.Id));
        List<Notification> notifications = await query.ToListAsync(cancellationToken);
        foreach (Notification notification in notifications) notification.IsRead = true;
        await database.SaveChangesAsync(cancellationToken);
        return default;
    }

    private async Task<object?> InvokeHandlerAsync(Type handlerType, CancellationToken cancellationToken)
    {
        // Builds the generic method for handlerType and invokes it with only the token, casting
        // the returned value to Task.
        Task task = (Task)GetValueMethod.MakeGenericMethod(handlerType).Invoke(settingsStore, new object[] { cancellationToken })!;
        await task;
        // The result is read by reflection because the task's result type is known only at run
        // time.
        return task.GetType().GetProperty(StringTable.GetResultPropertyName())!.GetValue(task);
    }
}
