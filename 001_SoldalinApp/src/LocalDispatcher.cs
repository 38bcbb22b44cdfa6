using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.Domain;

namespace Soldalin.App;

/// <summary>
/// Executes operations within the same process, against the client's own 
/// database (owns its database, so no serialisation is needed). Each call 
/// runs in its own scope, and writes commit in a transaction.
/// </summary>
public sealed partial class LocalDispatcher : IDispatcher
{
    private readonly IServiceScopeFactory _scopes;
    private readonly DesktopSession _desktop;
    private readonly ILicenseGate _license;

    public LocalDispatcher(IServiceScopeFactory scopes, DesktopSession desktop,
        ILicenseGate license)
    {
        _scopes = scopes;
        _desktop = desktop;
        _license = license;
    }

    /// <summary>
    /// The session is read per call, so setting DesktopSession.Current takes effect on the next
    /// request without rebuilding the dispatcher.
    /// </summary>
    public Task<T> Send<T>(IRequest<T> request, CancellationToken ct = default)
        => Execute(request, _desktop.Current, ct);

    /// <summary>
    /// DoNotWrapExceptions lets a handler's own exception surface unchanged instead of inside
    /// TargetInvocationException, so callers can catch ForbiddenException and the rest directly.
    /// </summary>
    private static Task<T> InvokeHandler<T>(object handler, IRequest<T> request, CancellationToken ct)
        => (Task<T>)RequestMeta.Of(request.GetType()).Handle.Invoke(handler,
            BindingFlags.DoNotWrapExceptions, null, new object[] { request, ct }, null)!;
}
