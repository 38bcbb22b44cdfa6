/*
 * Supplies ReportEngine's static report catalogue and its shared helpers. ReportEngine handles
 * RunReport and ListReports requests. Each ReportDefinition combines texts read from StringTable
 * with a parameter list and a static builder. The builder receives the engine, the parameter
 * values and a third argument, and forwards them to one of the engine's report methods. Common
 * parameters are created once as static fields and shared across many definitions. KindLabel
 * converts stock movement kinds into display text, and JournalLine and LedgerEntry are private row
 * types.
 */
using System.Collections.Frozen;
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.App.Metadata;
using Soldalin.Domain;
using Migrations;
using Schema;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine :IHandler<RunReport,ReportResult>
    ,IHandler<ListReports,IReadOnlyList<ReportInfo>>
{
    /// <summary>
    /// Shared start-date parameter. The same instance appears in most definitions below, so
    /// changing it alters every report that lists it.
    /// </summary>
    private static readonly ReportParam DateFromParam =new(StringTable.GetString1328(),StringTable.GetString1329(),ParamKind.DateFrom);
    /// <summary>
    /// Shared end-date parameter. It is paired with DateFromParam in most definitions and appears
    /// without it in two.
    /// </summary>
    private static readonly ReportParam DateToParam =new(StringTable.GetString1330(),StringTable.GetString1331(),ParamKind.DateTo);
    /// <summary>
    /// The fourth argument repeats this lookup's own first string and the fifth is null.
    /// Required:false marks the parameter as not required.
    /// </summary>
    private static readonly ReportParam PartyLookupParam =new(StringTable.GetString1106(),StringTable.GetString1332(),ParamKind.Lookup,StringTable.GetString1106(),null
        ,Required:false);
    /// <summary>
    /// Account lookup. It is the only lookup in this file that does not pass Required:false, so it
    /// keeps the record's default. It is the sole parameter of the StockBalancesAsync entry and
    /// also part of the ItemCard entry.
    /// </summary>
    private static readonly ReportParam AccountLookupParam =new(StringTable.GetString1333(),StringTable.GetString292(),ParamKind.Lookup,StringTable.GetString1333());
    /// <summary>
    /// Cost-centre lookup marked as not required. Only the ItemCard definition uses it, where it
    /// comes first in the parameter list.
    /// </summary>
    private static readonly ReportParam CostCenterLookupParam =new(StringTable.GetString1334(),StringTable.GetString1335(),ParamKind.Lookup,StringTable.GetString1334()
        ,Required:false);

    /// <summary>
    /// Report catalogue, kept in declaration order, with 28 entries. Each entry takes five leading
    /// values from StringTable; the fifth is null for most entries and a string for nine. Next come
    /// its parameters and a static lambda. Because the lambda is static it captures nothing and
    /// receives the engine as e. Entries with an empty parameter list call methods that take only
    /// c, so p goes unused there. Choice parameters carry their options inline. For example, the
    /// trial balance offers three options, while the balance sheet uses the same key and offers
    /// two, the second with different text.
    /// </summary>
    private static readonly ReportDefinition[] ReportDefinitions =
    [
        new(StringTable.GetString1336(),StringTable.GetString1337(),StringTable.GetString1338(),StringTable.GetString320(),null,
            [DateFromParam,DateToParam
                ,new ReportParam(StringTable.GetString1339(),StringTable.GetString1340(),ParamKind.Choice,null,[new(StringTable.GetString1341(),StringTable.GetString1342()),new(StringTable.GetString1343(),StringTable.GetString1344()),new(StringTable.GetString1345(),StringTable.GetString1346())])
                ,new ReportParam(StringTable.GetString1347(),StringTable.GetString1348(),ParamKind.YesNo)
            ],
            static (e,p,c)=>e.BuildTrialBalance(p,c)),
        new(StringTable.GetString1349(),StringTable.GetString1350(),StringTable.GetString1338(),StringTable.GetString320(),null,
            [new ReportParam(StringTable.GetString1351(),StringTable.GetString1352(),ParamKind.Lookup,StringTable.GetString1351(),null,Required:false),DateFromParam,DateToParam],
            static (e,p,c)=>e.AccountStatement(p,c)),
        new(StringTable.GetString1353(),StringTable.GetString1354(),StringTable.GetString1338(),StringTable.GetString320(),null,[DateFromParam,DateToParam],
            static (e,p,c)=>e.Ledger(p,c)),
        new(StringTable.GetString1355(),StringTable.GetString1356(),StringTable.GetString1338(),StringTable.GetString320(),null,[DateFromParam,DateToParam],
            static (e,p,c)=>e.IncomeStatement(p,c)),
        new(StringTable.GetString1357(),StringTable.GetString1358(),StringTable.GetString1338(),StringTable.GetString320(),null,
            [new ReportParam(StringTable.GetString1330(),StringTable.GetString1331(),ParamKind.DateTo)
                ,new ReportParam(StringTable.GetString1339(),StringTable.GetString1340(),ParamKind.Choice,null,[new(StringTable.GetString1341(),StringTable.GetString1342()),new(StringTable.GetString1343(),StringTable.GetString1359())])
                ,new ReportParam(StringTable.GetString1360(),StringTable.GetString1361(),ParamKind.YesNo)
            ],
            static (e,p,c)=>e.BalanceSheet(p,c)),
        new(StringTable.GetString1362(),StringTable.GetString1363(),StringTable.GetString1364(),StringTable.GetString320(),null,[PartyLookupParam,DateFromParam,DateToParam],
            static (e,p,c)=>e.PartyStatementReport(p,c)),
        new(StringTable.GetString1365(),StringTable.GetString1366(),StringTable.GetString1364(),StringTable.GetString320(),null,
            [DateToParam
                ,new ReportParam(StringTable.GetString1367(),StringTable.GetString1368(),ParamKind.Choice
                    ,null,[new(StringTable.GetString1341(),StringTable.GetString1369()),new(StringTable.GetString1343(),StringTable.GetString1370()),new(StringTable.GetString1371(),StringTable.GetString1372())
                        ,new(StringTable.GetString1373(),StringTable.GetString1374())])
            ],
            static (e,p,c)=>e.CustomerBalancesReport(p,c)),
        new(StringTable.GetString1375(),StringTable.GetString1376(),StringTable.GetString1364(),StringTable.GetString320(),null,[],
            static (e,p,c)=>e.ReceivablesAsync(c)),
        new(StringTable.GetString1377(),StringTable.GetString1378(),StringTable.GetString1379(),StringTable.GetString320(),null,
            [new ReportParam(StringTable.GetString389(),StringTable.GetString1380(),ParamKind.Lookup,StringTable.GetString1381(),null,Required:false),DateFromParam,DateToParam],
            static (e,p,c)=>e.BuildCashAccountReport(p,c)),
        new(StringTable.GetString1382(),StringTable.GetString1383(),StringTable.GetString1379(),StringTable.GetString320(),StringTable.GetString1384(),
            [DateFromParam,DateToParam
                ,new ReportParam(StringTable.GetString1385(),StringTable.GetString1386(),ParamKind.Choice,null,[new(StringTable.GetString246(),StringTable.GetString1387()),new(StringTable.GetString1341(),StringTable.GetString1388())])
            ],
            static (e,p,c)=>e.OnHandChequesAsync(p,c)),
        new(StringTable.GetString1389(),StringTable.GetString1390(),StringTable.GetString1338(),StringTable.GetString320(),null,[DateFromParam,DateToParam],
            static (e,p,c)=>e.CostCenterBalancesAsync(p,c)),
        new(StringTable.GetString1391(),StringTable.GetString1392(),StringTable.GetString1321(),StringTable.GetString322(),null,[DateFromParam,DateToParam],
            static (e,p,c)=>e.ProductMovementReport(p,c)),
        new(StringTable.GetString1393(),StringTable.GetString1394(),StringTable.GetString1321(),StringTable.GetString322(),null,[DateFromParam,DateToParam]
            ,static (e,p,c)=>e.SummaryByMonth(p,c)),
        new(StringTable.GetString1395(),StringTable.GetString1396(),StringTable.GetString1321(),StringTable.GetString322(),null,[DateFromParam,DateToParam]
            ,static (e,p,c)=>e.SummaryByItem(p,c)),
        new(StringTable.GetString1397(),StringTable.GetString1398(),StringTable.GetString1321(),StringTable.GetString322(),null,[DateFromParam,DateToParam]
            ,static (e,p,c)=>e.SummaryByParty(p,c)),
        new(StringTable.GetString1399(),StringTable.GetString1400(),StringTable.GetString1321(),StringTable.GetString322(),null,[DateFromParam,DateToParam]
            ,static (e,p,c)=>e.SalesInvoicesReport(p,c)),
        new(StringTable.GetString1401(),StringTable.GetString1402(),StringTable.GetString1321(),StringTable.GetString322(),null,[DateFromParam,DateToParam]
            ,static (e,p,c)=>e.SummaryByDayAndUser(p,c)),
        new(StringTable.GetString1403(),StringTable.GetString1404(),StringTable.GetString1321(),StringTable.GetString322(),null,[DateFromParam,DateToParam]
            ,static (e,p,c)=>e.BuildBrokerReport(p,c)),
        new(StringTable.GetString1405(),StringTable.GetString1406(),StringTable.GetString1321(),StringTable.GetString320(),null,[DateFromParam,DateToParam]
            ,static (e,p,c)=>e.RunTaxSummaryAsync(p,c)),
        new(StringTable.GetString1407(),StringTable.GetString1408(),StringTable.GetString292(),StringTable.GetString324(),StringTable.GetString1409(),[AccountLookupParam]
            ,static (e,p,c)=>e.StockBalancesAsync(p,c)),
        new(StringTable.GetString1410(),StringTable.GetString1411(),StringTable.GetString292(),StringTable.GetString324(),StringTable.GetString1409(),[CostCenterLookupParam,AccountLookupParam,DateFromParam,DateToParam]
            ,static (e,p,c)=>e.ItemCard(p,c)),
        new(StringTable.GetString1412(),StringTable.GetString1413(),StringTable.GetString292(),StringTable.GetString324(),StringTable.GetString1409(),[],
            static (e,p,c)=>e.LowStock(c)),
        new(StringTable.GetString1414(),StringTable.GetString1415(),StringTable.GetString292(),StringTable.GetString324(),StringTable.GetString1409(),[DateFromParam,DateToParam]
            ,static (e,p,c)=>e.RunStockValuationAsync(p,c)),
        new(StringTable.GetString1416(),StringTable.GetString1417(),StringTable.GetString292(),StringTable.GetString324(),StringTable.GetString1418(),[DateToParam]
            ,static (e,p,c)=>e.ExpiringAsync(p,c)),
        new(StringTable.GetString1419(),StringTable.GetString1420(),StringTable.GetString292(),StringTable.GetString324(),StringTable.GetString1419(),[]
            ,static (e,p,c)=>e.SerialNumbers(c)),
        new(StringTable.GetString1421(),StringTable.GetString1422(),StringTable.GetString304(),StringTable.GetString305(),StringTable.GetString1423(),[DateFromParam,DateToParam]
            ,static (e,p,c)=>e.UpcomingDue(p,c)),
        new(StringTable.GetString1424(),StringTable.GetString1425(),StringTable.GetString304(),StringTable.GetString305(),StringTable.GetString1423(),[]
            ,static (e,p,c)=>e.OverdueIssued(c)),
        new(StringTable.GetString1426(),StringTable.GetString1427(),StringTable.GetString343(),StringTable.GetString354(),null,[DateFromParam,DateToParam]
            ,static (e,p,c)=>e.RunActivityLogAsync(p,c))
    ];

    /// <summary>
    /// Four-column set. Three Money columns pass true as the third argument, and one Percent column
    /// leaves that argument at the record's default.
    /// </summary>
    private static readonly ReportColumn[] ReportColumns =
    [
        new(StringTable.GetString1428(),ColumnKind.Money,true)
        ,new(StringTable.GetString1429(),ColumnKind.Money,true)
        ,new(StringTable.GetString1430(),ColumnKind.Money,true)
        ,new(StringTable.GetString1431(),ColumnKind.Percent)
    ];

    // --- helpers ---

    internal static bool IsAccountOfType(Account a,params AccountType[] types) => types.Contains(a.Type);

    /// <summary>
    /// Maps each movement kind to display text. TransferOut and TransferIn share one label, so
    /// direction cannot be read from it. Any value without an arm, including an undefined numeric
    /// value cast to the enum, falls back to the enum's own name through ToString.
    /// </summary>
    private static string KindLabel(StockMovementKind kind) => kind switch
        {StockMovementKind.Purchase=>StringTable.GetString1318(),StockMovementKind.Sale=>StringTable.GetString1319()
        ,StockMovementKind.PurchaseReturn=>StringTable.GetString1320(),StockMovementKind.SaleReturn=>StringTable.GetString1321()
        ,StockMovementKind.Opening=>StringTable.GetString1322(),StockMovementKind.Adjustment=>StringTable.GetString1323()
        ,StockMovementKind.Waste=>StringTable.GetString1324(),StockMovementKind.TransferOut or StockMovementKind.TransferIn=>StringTable.GetString1325()
        ,StockMovementKind.Production=>StringTable.GetString1326()
        ,_=>kind.ToString()};

    /// <summary>
    /// Flat journal row: one account posting with optional party, cash account and cost-centre
    /// links. All properties are init-only, so a row cannot change after its object initializer
    /// finishes.
    /// </summary>
    private sealed class JournalLine
    {
        public Guid AccountId { get; init; }
        /// <summary>
        /// Null when the row carries no party. CashAccountId and CostCenterId below follow the same
        /// nullable pattern.
        /// </summary>
        public Guid? PartyId { get; init; }
        public Guid? CashAccountId { get; init; }
        public Guid? CostCenterId { get; init; }
        public DateOnly Date { get; init; }
        /// <summary>
        /// Debit and Credit are kept as two separate long values rather than one signed amount.
        /// LedgerEntry's Net and Cost are also long, while its Quantity is decimal.
        /// </summary>
        public long Debit { get; init; }
        public long Credit { get; init; }
        /// <summary>
        /// Number and Description start from a StringTable value rather than null, so a row built
        /// without them still holds a string.
        /// </summary>
        public string Number { get; init; } = StringTable.GetString361();
        public string Description { get; init; } = StringTable.GetString361();
        public VoucherSource Source { get; init; }
        public Guid VoucherId { get; init; }
    }

    private sealed partial record LedgerEntry(Guid InvoiceId,string Number,DateOnly Date,InvoiceKind Kind,Guid PartyId,Guid ItemId,decimal Quantity
        ,long Net,long Cost,Guid? LinkedId);
}
