/*
 * Defines a field-less command whose handling produces an integer result.
 */
using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Company;

/// <summary>
/// Having no members, all instances of this record compare equal.
/// </summary>
public sealed record ScanNotifications : ICommand<int>;
