using System.Globalization;

namespace Soldalin.Domain;

/// <summary>Amounts are stored as whole rials; the display unit may be the toman (ten rials).</summary>
public static class Money
{
    public static long ToDisplay(long rial, CurrencyUnit unit) => unit == CurrencyUnit.Toman ? rial / 10 : rial;

    public static long FromDisplay(long amount, CurrencyUnit unit) => unit == CurrencyUnit.Toman ? amount * 10 : amount;

    /// <summary>The amount in the display unit, grouped by thousands in Persian digits.</summary>
    public static string Format(long rial, CurrencyUnit unit) => PersianText.Number(ToDisplay(rial, unit));

    public static string UnitName(CurrencyUnit unit) => unit == CurrencyUnit.Toman ? "تومان" : "ریال";

    /// <summary>Money.Percent takes a plain percentage: 9 is nine percent; the result is rounded to a whole rial.</summary>
    public static long Percent(long amount, decimal percent)
        => (long)Math.Round(amount * percent / 100m, MidpointRounding.AwayFromZero);
}
