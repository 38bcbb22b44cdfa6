using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App;

public sealed partial class LocalDispatcher
{
    /// <summary>
    /// Runs one request for a session: the guards first, then the handler in a scope of its own
    /// whose CurrentUser is that session. A command runs in one transaction, so a handler that
    /// throws leaves nothing written; an [Audited] request adds its AuditEntry to the same
    /// transaction.
    /// </summary>
    public async Task<T> Execute<T>(IRequest<T> request, SessionInfo? session = null, CancellationToken ct = default)
    {
        var meta = RequestMeta.Of(request.GetType());
        meta.Guard(session, _license);

        await using var scope = _scopes.CreateAsyncScope();
        var services = scope.ServiceProvider;
        services.GetRequiredService<CurrentUser>().Session = session;
        var handler = services.GetRequiredService(meta.HandlerFor(typeof(T)));
        if (!meta.IsCommand && meta.AuditAction is null)
            return await InvokeHandler(handler, request, ct);

        var db = services.GetRequiredService<AppDbContext>();
        await using var tx = await db.Database.BeginTransactionAsync(ct);
        var result = await InvokeHandler(handler, request, ct);
        if (meta.AuditAction is { } action)
        {
            // Signing in has no session yet: the session it returns names who did it.
            var who = result as SessionInfo ?? session;
            db.AuditEntries.Add(new AuditEntry
            {
                UserId = who?.UserId, Username = who?.Username ?? "", Action = action,
                Device = Environment.MachineName, Details = request.GetType().Name,
            });
            await db.SaveChangesAsync(ct);
        }
        await tx.CommitAsync(ct);
        return result;
    }
}
