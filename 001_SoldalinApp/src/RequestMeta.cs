using System.Collections.Concurrent;
using System.Reflection;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App;

/// <summary>
/// What a request file declares about itself — result type, permission,
/// module, canonical name — read once per type and reused by every
/// dispatch, so the dynamic dispatch path has no per-call reflection.
/// </summary>
public sealed class RequestMeta
{
    /// <summary>
    /// Keyed by the concrete request type; entries are never removed, matching a fixed set of
    /// request types.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, RequestMeta> Cache = new();

    public required Type RequestType { get; init; }
    public required Type ResultType { get; init; }
    public required MethodInfo Handle { get; init; }
    public bool IsCommand { get; init; }
    public bool IsAnonymous { get; init; }
    public bool AllowWhenReadOnly { get; init; }
    public string? Permission { get; init; }
    public string? Module { get; init; }
    public string? AuditAction { get; init; }

    /// <summary>
    /// GetOrAdd may run the factory twice under a race; it has no side effects, so either result is
    /// equivalent.
    /// </summary>
    public static RequestMeta Of(Type type) => Cache.GetOrAdd(type, static t =>
    {
        // Only the first IRequest<> interface is used, so a type implementing two result types
        // binds to whichever reflection lists first.
        var asked = t.GetInterfaces().FirstOrDefault(i => i.IsGenericType
                    && i.GetGenericTypeDefinition() == typeof(IRequest<>))
            ?? throw new InvalidOperationException(t.Name + " 不是請求檔案（未實作 IRequest<T>）");
        var result = asked.GetGenericArguments()[0];
        // Handle is taken from the closed interface, not a concrete class, so it can be invoked on
        // any registered implementation.
        var handlerType = typeof(IHandler<,>).MakeGenericType(t, result);
        return new RequestMeta
        {
            RequestType = t,
            ResultType = result,
            Handle = handlerType.GetMethod("Handle")!,
            IsCommand = t.GetInterfaces().Any(i => i.IsGenericType
                && i.GetGenericTypeDefinition() == typeof(ICommand<>)),
            IsAnonymous = t.GetCustomAttribute<AnonymousAttribute>() is not null,
            AllowWhenReadOnly = t.GetCustomAttribute<AllowWhenReadOnlyAttribute>() is not null,
            Permission = t.GetCustomAttribute<PermissionAttribute>()?.Key,
            Module = t.GetCustomAttribute<ModuleAttribute>()?.Key,
            AuditAction = t.GetCustomAttribute<AuditedAttribute>()?.Action,
        };
    });

    /// <summary>
    /// Builds the closed IHandler type for a given result type, which need not match the type
    /// recorded in ResultType.
    /// </summary>
    public Type HandlerFor(Type result) => typeof(IHandler<,>).MakeGenericType(RequestType, result);

    /// Who and what may do this — the permission, the licence module,
    /// read-only state. The same checks over every way a request arrives,
    /// so the interface only ever hides a button, never the control.
    public void Guard(SessionInfo? session, ILicenseGate license)
    {
        // Licence checks come before the anonymous exit, so even login and setup obey the module
        // and read-only rules.
        if (Module is { } module && !license.HasModule(module))
            throw new LicenseException("這份授權沒有包含這項功能");
        // Only commands are stopped in read-only mode; queries always pass so data stays viewable.
        if (IsCommand && !AllowWhenReadOnly && license.IsReadOnly)
            throw new LicenseException(license.ReadOnlyReason ?? "授權已唯讀");
        if (IsAnonymous) return;
        // Reached only by non-anonymous requests; a null session here means no one is signed in.
        if (session is null) throw new ForbiddenException("請先登入");
        // A request with no Permission attribute needs only a signed-in session.
        if (Permission is { } permission && !session.Can(permission))
            throw new ForbiddenException("沒有權限執行此操作");
    }
}
