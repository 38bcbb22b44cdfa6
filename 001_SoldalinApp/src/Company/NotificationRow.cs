/*
 * Immutable notification row; its reference fields are optional, and RefId defaults to null.
 */
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed record NotificationRow(
    Guid Id,
    NotificationLevel Level,
    string Title,
    string Message,
    DateTime CreatedAt,
    bool IsRead,
    string RefType = "",
    Guid? RefId = null);
