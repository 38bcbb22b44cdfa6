using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Soldalin.Moadian;

/// <summary>
/// A tax invoice ("صورتحساب الکترونیکی"). Monetary figures are in rials.
/// </summary>
public sealed record TaxInvoice(
    string TaxId,                  // see TaxId.
    long Serial,                   // شماره فاکتور
    DateTimeOffset IssuedAt,
    int Subject,
    string ReferenceTaxId,         // برای اصلاح — the tax id being corrected.
    string SellerEconomicCode,
    int BuyerType,
    string BuyerNationalId,        // taxed buyers
    string BuyerEconomicCode,      // taxed buyers
    string BuyerPostalCode,        // taxed buyers (optional)
    int SettlementMethod,
    long CashAmount,               // for cash or mixed settlement
    long CreditAmount,             // for credit or mixed settlement
    IReadOnlyList<TaxLine> Lines);

/// <summary>
/// JSON assembly of an invoice. Pure: no I/O, no signing.
/// </summary>
public static class TaxInvoiceBuilder
{
    public const int SubjectMain = 1;
    public const int SubjectCorrection = 2;
    public const int SubjectCancellation = 3;
    public const int SubjectReturn = 4;

    public const int BuyerNatural = 1;
    public const int BuyerLegal = 2;
    public const int BuyerFinalConsumer = 5;

    /// <summary>
    /// Assembles header, body and an empty payments array. Header totals are sums over Lines, so
    /// with no lines every total is 0 and body is empty.
    /// </summary>
    public static JsonObject Build(TaxInvoice i)
    {
        long issued = i.IssuedAt.ToUnixTimeMilliseconds();
        // Every buyer type except final consumer counts as taxed, so inty is 1 for natural and
        // legal buyers and 2 for final consumers.
        bool taxedBuyer = i.BuyerType != BuyerFinalConsumer;

        // indatim and indati2m carry the same Unix millisecond value taken from IssuedAt.
        var header = new JsonObject
        {
            ["taxid"]   = i.TaxId,
            ["inno"]    = TaxId.SerialHex(i.Serial),
            ["indatim"] = issued,
            ["indati2m"] = issued,
            ["inty"]    = taxedBuyer ? 1 : 2,
            ["inp"]     = 1,
            ["ins"]     = i.Subject,
            ["tins"]    = i.SellerEconomicCode,
        };
        // Empty or whitespace strings are left out entirely rather than sent as empty values.
        Set(header, "irtaxid", i.ReferenceTaxId);
        if (taxedBuyer)
        {
            // A final consumer carries no identity; these are set only when known.
            header["tob"] = i.BuyerType;
            Set(header, "bid", i.BuyerNationalId);
            Set(header, "tinb", i.BuyerEconomicCode);
            Set(header, "bpc", i.BuyerPostalCode);
        }

        // tadis is derived from the summed gross and discount, not from summed NetAmount; e.g.
        // gross 1,000,000 and discount 100,000 give 900,000.
        long sumGross    = i.Lines.Sum(l => l.GrossAmount);
        long sumDiscount = i.Lines.Sum(l => l.Discount);
        header["tprdis"] = sumGross;
        header["tdis"]   = sumDiscount;
        header["tadis"]  = sumGross - sumDiscount;
        header["tvam"]   = i.Lines.Sum(l => l.Vat);
        header["todam"]  = i.Lines.Sum(l => l.OtherTax);
        // tbill is the sum of line totals, independent of CashAmount and CreditAmount.
        header["tbill"]  = i.Lines.Sum(l => l.Total);

        header["setm"] = i.SettlementMethod;
        // Cash sends only cap, credit sends only insp, mixed sends both; any other setm value
        // sends neither.
        if (i.SettlementMethod is TaxSettlement.Cash or TaxSettlement.Mixed)
            header["cap"] = i.CashAmount;
        if (i.SettlementMethod is TaxSettlement.Credit or TaxSettlement.Mixed)
            header["insp"] = i.CreditAmount;

        var body = new JsonArray();
        foreach (var l in i.Lines)
        {
            var row = new JsonObject
            {
                ["sstid"]    = l.ItemCode,
                ["am"]       = l.Quantity,
                ["fee"]      = l.UnitPrice,
                ["prdis"]    = l.GrossAmount,
                ["dis"]      = l.Discount,
                ["adis"]     = l.NetAmount,
                ["vra"]      = l.VatRate,
                ["vam"]      = l.Vat,
                ["tsstam"]   = l.Total,
            };
            Set(row, "sstt", l.Description);
            Set(row, "mu", l.UnitCode);
            // odam appears only on lines with nonzero other tax, while todam is always present.
            if (l.OtherTax != 0)
                row["odam"] = l.OtherTax;
            body.Add(row);
        }

        // "payments" is sent empty; the payment amounts travel as setm with
        // cap and insp.
        return new JsonObject
        {
            ["header"]   = header,
            ["body"]     = body,
            ["payments"] = new JsonArray(),
        };
    }

    /// <summary>
    /// Adds the key only when the value has non-whitespace content, so null never reaches the JSON.
    /// </summary>
    private static void Set(JsonObject target, string key, string value)
    {
        if (!string.IsNullOrWhiteSpace(value))
            target[key] = value;
    }

    /// <summary>
    /// The compact, unescaped UTF-8 byte form of a node.
    /// </summary>
    public static byte[] Canonical(JsonNode node) =>
        System.Text.Encoding.UTF8.GetBytes(node.ToJsonString(new JsonSerializerOptions
        {
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            WriteIndented = false,
        }));
}
