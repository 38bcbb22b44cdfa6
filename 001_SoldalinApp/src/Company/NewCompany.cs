/*
 * An immutable record holding the inputs for setting up a company with its first administrator,
 * with defaults for the optional settings.
 */
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed record NewCompany(
    string Name,
    string Industry,
    int FiscalJalaliYear,
    string AdminUsername,
    string AdminPassword,
    string AdminDisplayName = "مدیر سیستم",
    CurrencyUnit DisplayUnit = CurrencyUnit.Toman,
    string EconomicCode = "",
    decimal VatPercent = 10m,
    bool Samples = false);
