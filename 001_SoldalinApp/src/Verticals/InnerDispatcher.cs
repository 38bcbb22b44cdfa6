/*
 * Sends each request to a handler resolved from the service provider on every call, using metadata
 * for the request's runtime type to choose the handler type and invoke it by reflection.
 */
using System.Collections.Concurrent;
using System.Reflection;
using Soldalin.App;

namespace Soldalin.App.Verticals;

/// <summary>Default <see cref="IDispatcherInner"/> — resolves the handler from DI per call.</summary>
public sealed class InnerDispatcher : IDispatcherInner
{
    private readonly IServiceProvider _services;

    public InnerDispatcher(IServiceProvider services)
    {
        _services = services;
    }

    public Task<T> Run<T>(IRequest<T> request, CancellationToken ct)
    {
        var m = RequestMeta.Of(request.GetType());
        var handler = _services.GetService(m.HandlerFor(typeof(T)))
            ?? throw new InvalidOperationException(Localized.No_handler_registered_for__ + request.GetType().Name);
        // DoNotWrapExceptions lets handler exceptions surface as thrown, not inside
        // TargetInvocationException.
        return (Task<T>)m.Handle.Invoke(handler, BindingFlags.DoNotWrapExceptions, binder: null, [request, ct], culture: null);
    }
}
