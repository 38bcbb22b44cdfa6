/*
 * Immutable records carry the loaded company's display information and the user, role and
 * permission rows for administration; being positional records, they compare by value.
 */
using System;
using System.Collections.Generic;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>Information about the loaded company, fiscal year and display unit.</summary>
public sealed record AppInfo(
    string CompanyName,
    string Industry,
    CurrencyUnit DisplayUnit,
    string FiscalYearTitle,
    DateOnly Today,
    Guid? FiscalYearId,
    string? LogoPath);

/// <summary>Role and user rows.</summary>
public sealed record UserRow(Guid Id, string Username, string DisplayName, Guid RoleId, string RoleName, bool IsActive, Guid? DefaultCashAccountId, DateTime? LastLoginAt);
/// <summary>
/// Permissions is typed as a read-only list, so its interface offers no way to add or remove
/// entries.
/// </summary>
public sealed record RoleRow(Guid Id, string Name, bool IsAdministrator, bool IsSystem, IReadOnlyList<string> Permissions);
/// <summary>
/// Each entry pairs a Key with a display Label under a Group.
/// </summary>
public sealed record PermissionInfo(string Group, string Key, string Label);
