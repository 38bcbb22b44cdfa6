using Soldalin.Domain;

namespace Soldalin.App;

/// <summary>A request with the type of its result; the request type's name is its operation name.</summary>
public interface IRequest<TResult>;

/// <summary>A request that reads and writes nothing: it passes a read-only licence.</summary>
public interface IQuery<TResult> : IRequest<TResult>;

/// <summary>A request that writes: it runs in one transaction and is stopped by a read-only licence.</summary>
public interface ICommand<TResult> : IRequest<TResult>;

/// <summary>Serves one request type; HandlerRegistration registers every implementation.</summary>
public interface IHandler<in TRequest, TResult> where TRequest : IRequest<TResult>
{
    Task<TResult> Handle(TRequest request, CancellationToken ct);
}

/// <summary>Sends a request to wherever it is served: this process, or the LAN server.</summary>
public interface IDispatcher
{
    Task<T> Send<T>(IRequest<T> request, CancellationToken ct = default);
}

/// <summary>Runs a request from inside a handler, in the caller's scope, without guards or a new transaction.</summary>
public interface IDispatcherInner
{
    Task<T> Run<T>(IRequest<T> request, CancellationToken ct);
}

/// <summary>The time every record is stamped with.</summary>
public interface IClock
{
    DateTime UtcNow { get; }
    DateOnly Today { get; }
}

/// <summary>What the installed licence allows.</summary>
public interface ILicenseGate
{
    bool IsReadOnly { get; }
    string? ReadOnlyReason { get; }
    bool HasModule(string key);
    int MaxUsers { get; }
    int? MaxWarehouses { get; }
    int? SmsPerMonth { get; }
}

/// <summary>What was asked for does not exist.</summary>
public class NotFoundException(string? message = null) : DomainException(message ?? "یافت نشد", "not_found");

/// <summary>The session may not do what it asked.</summary>
public class ForbiddenException(string message) : DomainException(message, "forbidden");

/// <summary>The licence does not allow what was asked.</summary>
public class LicenseException(string message) : DomainException(message, "license");
