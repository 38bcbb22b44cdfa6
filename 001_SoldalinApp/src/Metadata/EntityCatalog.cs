/*
 * Builds, once during static initialization, a fixed catalog that describes each editable record
 * type: its key, title, table name, CLR type, menu group, description, ordered field definitions,
 * and the properties used for list text, subtitle and search sorting. Every label and name comes
 * from a StringTable call, so entries are compared only through those calls and never through
 * literal text. Enum-backed option lists are made by Choices, which stores each option under the
 * decimal string of the enum member's integer value. Entries refer to one another by key: lookup
 * fields and the custom-field target choice reuse the Key string call of another entry. Get is the
 * keyed accessor over the finished dictionary.
 */
using Schema;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Metadata;

public static partial class EntityCatalog
{
    /// <summary>
    /// Option set shared by reference with the party-type Choice field of the party entry. It must
    /// be declared above All: static field initializers in one file run in textual order, so an
    /// option array declared after All would still be null when the field definitions capture it.
    /// The readonly modifier only fixes the reference; the array elements can still be replaced,
    /// and any change would reach every FieldDef holding this array.
    /// </summary>
    static readonly ChoiceOption[] PartyTypes = Choices<PartyType>((PartyType.Natural, StringTable.GetString1446()), (PartyType.Legal, StringTable.GetString1447()));
    /// <summary>
    /// Feeds the party entry's Flags field. Each option carries one enum member's integer as a
    /// decimal string, made by the same Choices conversion as the Choice fields; how several
    /// selected options are combined into one stored value is decided by the code that handles
    /// FieldKind.Flags, not here. Options appear in the order of the tuples, and any PartyRole
    /// member left out of this list is not offered.
    /// </summary>
    static readonly ChoiceOption[] Roles = Choices<PartyRole>((PartyRole.Customer, StringTable.GetString1369()), (PartyRole.Supplier, StringTable.GetString1370()), (PartyRole.Broker, StringTable.GetString1448()), (PartyRole.Courier, StringTable.GetString1449()), (PartyRole.Technician, StringTable.GetString1450()), (PartyRole.Partner, StringTable.GetString1374()), (PartyRole.Employee, StringTable.GetString1451()), (PartyRole.Guarantor, StringTable.GetString1452()));
    /// <summary>
    /// Used by the account entry's nature Choice field. Three members are listed, so exactly three
    /// options are offered, in this order.
    /// </summary>
    static readonly ChoiceOption[] Natures = Choices<AccountNature>((AccountNature.Debit, StringTable.GetString1315()), (AccountNature.Credit, StringTable.GetString1316()), (AccountNature.Either, StringTable.GetString1453()));
    /// <summary>
    /// Used by the account entry's type Choice field. Option order follows the tuple order here,
    /// not the numeric order of the AccountType members.
    /// </summary>
    static readonly ChoiceOption[] AccountTypes = Choices<AccountType>((AccountType.Asset, StringTable.GetString1454()), (AccountType.Liability, StringTable.GetString1455()), (AccountType.Equity, StringTable.GetString1456()), (AccountType.Revenue, StringTable.GetString1457()), (AccountType.CostOfSales, StringTable.GetString1429()), (AccountType.Expense, StringTable.GetString1458()), (AccountType.Temporary, StringTable.GetString1459()));
    /// <summary>
    /// Used by the cash-account entry's kind Choice field; like the other shared sets, it has to
    /// stay above All so that it is initialized before the catalog captures it.
    /// </summary>
    static readonly ChoiceOption[] CashKinds = Choices<CashAccountKind>((CashAccountKind.CashBox, StringTable.GetString1247()), (CashAccountKind.Bank, StringTable.GetString1460()), (CashAccountKind.PettyCash, StringTable.GetString1461()));

    /// <summary>
    /// The definitions are built as an array and turned into a Dictionary by ToDictionary on Key,
    /// using the default ordinal, case-sensitive string comparer. A duplicate or null Key throws
    /// during static initialization, so the first touch of EntityCatalog fails with
    /// TypeInitializationException. LookupEntity values, the party VisibleWhen value and the
    /// custom-field target options reuse the same StringTable calls as other entries' Keys or field
    /// names, so renaming one means updating all of them. The price-list and item-price entries
    /// pass their first seven arguments by position, relying on the order Key, Title, TableName,
    /// ClrType, MenuGroup, Description, Fields. The currency options enumerate Currencies.All once,
    /// at initialization.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, EntityDef> All = new[]
    {
        // --- گروه پایه: مشتری/تأمین‌کننده/بانک و غیره ---
        new EntityDef(
            Key: StringTable.GetString1106(),
            Title: StringTable.GetString273(),
            TableName: StringTable.GetString1332(),
            ClrType: typeof(Party),
            MenuGroup: StringTable.GetString274(),
            Description: StringTable.GetString276(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1462(), StringTable.GetString1463(), FieldKind.Text, Required: false, ShowInList: true, Searchable: true, IsRtl: true, Help: StringTable.GetString1464()),
                new FieldDef(StringTable.GetString1465(), StringTable.GetString1466(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1467(), StringTable.GetString1386(), FieldKind.Choice, Options: PartyTypes),
                new FieldDef(StringTable.GetString1468(), StringTable.GetString1368(), FieldKind.Flags, ShowInList: true, Options: Roles),
                new FieldDef(StringTable.GetString1469(), StringTable.GetString1470(), FieldKind.Text, ShowInList: true, Searchable: true, Group: StringTable.GetString1471()),
                new FieldDef(StringTable.GetString1472(), StringTable.GetString1473(), FieldKind.Text, ShowInList: false, Searchable: true, Group: StringTable.GetString1471()),
                new FieldDef(StringTable.GetString1474(), StringTable.GetString1475(), FieldKind.Text, ShowInList: true, Group: StringTable.GetString1471()),
                new FieldDef(StringTable.GetString1476(), StringTable.GetString1477(), FieldKind.MultiLine, ShowInList: false, Group: StringTable.GetString1471()),
                new FieldDef(StringTable.GetString1478(), StringTable.GetString1479(), FieldKind.Text, Group: StringTable.GetString1471()),
                new FieldDef(StringTable.GetString1480(), StringTable.GetString1481(), FieldKind.Text, Searchable: true, Group: StringTable.GetString1482()),
                new FieldDef(StringTable.GetString1483(), StringTable.GetString1484(), FieldKind.Text, Group: StringTable.GetString1482()),
                new FieldDef(StringTable.GetString1485(), StringTable.GetString1486(), FieldKind.Text, Group: StringTable.GetString1482()),
                new FieldDef(StringTable.GetString1487(), StringTable.GetString1488(), FieldKind.Money, Group: StringTable.GetString1489()),
                new FieldDef(StringTable.GetString1490(), StringTable.GetString1491(), FieldKind.YesNo, ShowInList: true, Group: StringTable.GetString1489()),
                new FieldDef(StringTable.GetString1492(), StringTable.GetString1493(), FieldKind.Text, Group: StringTable.GetString1489(), VisibleWhen: StringTable.GetString1490()),
                new FieldDef(StringTable.GetString1494(), StringTable.GetString1495(), FieldKind.Lookup, LookupEntity: StringTable.GetString1106(), Group: StringTable.GetString1496()),
                new FieldDef(StringTable.GetString1497(), StringTable.GetString1498(), FieldKind.Percent, Group: StringTable.GetString1496()),
                new FieldDef(StringTable.GetString1499(), StringTable.GetString1500(), FieldKind.Percent, Group: StringTable.GetString1496()),
                new FieldDef(StringTable.GetString1501(), StringTable.GetString1502(), FieldKind.MultiLine, Group: StringTable.GetString1503()),
                new FieldDef(StringTable.GetString1504(), StringTable.GetString1505(), FieldKind.YesNo, Group: StringTable.GetString1503()),
            },
            ListProperty: StringTable.GetString1465(), SubtitleProperty: StringTable.GetString1469(), SearchSortProperty: StringTable.GetString1465(), HasCustomFields: true),

        // --- کالا و خدمت و خدمات ---
        new EntityDef(
            Key: StringTable.GetString1334(),
            Title: StringTable.GetString278(),
            TableName: StringTable.GetString1335(),
            ClrType: typeof(Item),
            MenuGroup: StringTable.GetString279(),
            Description: StringTable.GetString280(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1462(), StringTable.GetString1463(), FieldKind.Text, ShowInList: true, Searchable: true, IsRtl: true, Help: StringTable.GetString1464()),
                new FieldDef(StringTable.GetString1465(), StringTable.GetString1466(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1506(), StringTable.GetString1386(), FieldKind.Choice, ShowInList: true, Options: Choices<ItemKind>((ItemKind.Goods, StringTable.GetString1335()), (ItemKind.Service, StringTable.GetString1507()))),
                new FieldDef(StringTable.GetString1508(), StringTable.GetString1342(), FieldKind.Lookup, ShowInList: true, LookupEntity: StringTable.GetString1509()),
                new FieldDef(StringTable.GetString1510(), StringTable.GetString1511(), FieldKind.Lookup, ShowInList: true, LookupEntity: StringTable.GetString1512()),
                new FieldDef(StringTable.GetString1513(), StringTable.GetString1514(), FieldKind.Text, Searchable: true, IsRtl: true),
                new FieldDef(StringTable.GetString1515(), StringTable.GetString1516(), FieldKind.Text, Searchable: true, IsRtl: true, Help: StringTable.GetString1517(), Group: StringTable.GetString332(), Feature: StringTable.GetString1518()),
                new FieldDef(StringTable.GetString1519(), StringTable.GetString1520(), FieldKind.YesNo, Group: StringTable.GetString332(), Feature: StringTable.GetString1518()),
                new FieldDef(StringTable.GetString1521(), StringTable.GetString666(), FieldKind.Choice, Options: Choices<HandoverKind>((HandoverKind.None, StringTable.GetString1522()), (HandoverKind.Delivery, StringTable.GetString663()), (HandoverKind.Install, StringTable.GetString664()), (HandoverKind.DeliveryAndInstall, StringTable.GetString665())), Group: StringTable.GetString292(), Feature: StringTable.GetString1523()),
                new FieldDef(StringTable.GetString1524(), StringTable.GetString1525(), FieldKind.Text, Searchable: true, Group: StringTable.GetString1526()),
                new FieldDef(StringTable.GetString1527(), StringTable.GetString1528(), FieldKind.Text, Searchable: true, Group: StringTable.GetString1526()),
                new FieldDef(StringTable.GetString1529(), StringTable.GetString1530(), FieldKind.Money, ShowInList: true, Group: StringTable.GetString1531()),
                new FieldDef(StringTable.GetString1532(), StringTable.GetString1533(), FieldKind.Money, ShowInList: true, Editable: false, StoredOnly: true),
                new FieldDef(StringTable.GetString1534(), StringTable.GetString1535(), FieldKind.Money, Group: StringTable.GetString1531()),
                new FieldDef(StringTable.GetString1536(), StringTable.GetString1537(), FieldKind.Money, Group: StringTable.GetString1531()),
                new FieldDef(StringTable.GetString1538(), StringTable.GetString1539(), FieldKind.Percent, Group: StringTable.GetString1531()),
                new FieldDef(StringTable.GetString1540(), StringTable.GetString1541(), FieldKind.Percent, Group: StringTable.GetString1531()),
                new FieldDef(StringTable.GetString1542(), StringTable.GetString1543(), FieldKind.Choice, Options: [new ChoiceOption(StringTable.GetString361(), StringTable.GetString1544()), .. Currencies.All.Select(c => new ChoiceOption(c.Code, c.Name + StringTable.GetString3744() + c.Code + StringTable.GetString3595()))], Help: StringTable.GetString1545(), Group: StringTable.GetString1546()),
                new FieldDef(StringTable.GetString1547(), StringTable.GetString1546(), FieldKind.Decimal, Group: StringTable.GetString1546()),
                new FieldDef(StringTable.GetString1548(), StringTable.GetString1549(), FieldKind.Percent, Group: StringTable.GetString1546()),
                new FieldDef(StringTable.GetString1550(), StringTable.GetString1551(), FieldKind.Decimal, Group: StringTable.GetString292(), Feature: StringTable.GetString1409()),
                new FieldDef(StringTable.GetString1552(), StringTable.GetString1553(), FieldKind.Decimal, Group: StringTable.GetString292(), Feature: StringTable.GetString1409()),
                new FieldDef(StringTable.GetString1554(), StringTable.GetString1555(), FieldKind.YesNo, Group: StringTable.GetString292(), Feature: StringTable.GetString1419()),
                new FieldDef(StringTable.GetString1556(), StringTable.GetString1557(), FieldKind.YesNo, Group: StringTable.GetString292(), Feature: StringTable.GetString1418()),
                new FieldDef(StringTable.GetString1558(), StringTable.GetString1559(), FieldKind.Integer, Group: StringTable.GetString292(), Feature: StringTable.GetString1523()),
                new FieldDef(StringTable.GetString1560(), StringTable.GetString1561(), FieldKind.Lookup, LookupEntity: StringTable.GetString1512(), Group: StringTable.GetString292()),
                new FieldDef(StringTable.GetString1562(), StringTable.GetString1563(), FieldKind.Decimal, Group: StringTable.GetString292()),
                new FieldDef(StringTable.GetString1564(), StringTable.GetString1565(), FieldKind.Text, Group: StringTable.GetString1566(), Feature: StringTable.GetString1567()),
                new FieldDef(StringTable.GetString1504(), StringTable.GetString1505(), FieldKind.YesNo),
            },
            ListProperty: StringTable.GetString1465(), SubtitleProperty: StringTable.GetString1462(), SearchSortProperty: StringTable.GetString1465(), HasCustomFields: true),

        new EntityDef(
            Key: StringTable.GetString1509(),
            Title: StringTable.GetString1568(),
            TableName: StringTable.GetString1342(),
            ClrType: typeof(ItemCategory),
            MenuGroup: StringTable.GetString279(),
            Description: StringTable.GetString280(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1465(), StringTable.GetString1466(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1569(), StringTable.GetString1570(), FieldKind.Lookup, LookupEntity: StringTable.GetString1509(), ShowInList: true),
                new FieldDef(StringTable.GetString1571(), StringTable.GetString1572(), FieldKind.Integer),
            },
            ListProperty: StringTable.GetString1465(), SubtitleProperty: null, SearchSortProperty: StringTable.GetString1465()),

        new EntityDef(
            Key: StringTable.GetString1512(),
            Title: StringTable.GetString1573(),
            TableName: StringTable.GetString1511(),
            ClrType: typeof(Unit),
            MenuGroup: StringTable.GetString279(),
            Description: StringTable.GetString280(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1465(), StringTable.GetString1466(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1574(), StringTable.GetString1575(), FieldKind.YesNo, ShowInList: true),
            },
            ListProperty: StringTable.GetString1465(), SubtitleProperty: null, SearchSortProperty: StringTable.GetString1465()),

        new EntityDef(
            StringTable.GetString1576(),
            StringTable.GetString1577(),
            StringTable.GetString1578(),
            typeof(PriceList),
            StringTable.GetString279(),
            StringTable.GetString280(),
            new[]
            {
                new FieldDef(StringTable.GetString1465(), StringTable.GetString1466(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1579(), StringTable.GetString1580(), FieldKind.YesNo, ShowInList: true),
            },
            ListProperty: StringTable.GetString1465(), SubtitleProperty: null, SearchSortProperty: StringTable.GetString1465()),

        new EntityDef(
            StringTable.GetString1581(),
            StringTable.GetString1582(),
            StringTable.GetString1531(),
            typeof(ItemPrice),
            StringTable.GetString279(),
            StringTable.GetString280(),
            new[]
            {
                new FieldDef(StringTable.GetString1583(), StringTable.GetString1578(), FieldKind.Lookup, Required: true, LookupEntity: StringTable.GetString1576(), ShowInList: true),
                new FieldDef(StringTable.GetString1584(), StringTable.GetString1335(), FieldKind.Lookup, Required: true, LookupEntity: StringTable.GetString1334(), ShowInList: true),
                new FieldDef(StringTable.GetString1585(), StringTable.GetString1531(), FieldKind.Money, Required: true, ShowInList: true),
            },
            ListProperty: StringTable.GetString1586(), SubtitleProperty: null),

        // --- انبار ---
        new EntityDef(
            Key: StringTable.GetString1333(),
            Title: StringTable.GetString1587(),
            TableName: StringTable.GetString292(),
            ClrType: typeof(Warehouse),
            MenuGroup: StringTable.GetString279(),
            Description: StringTable.GetString294(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1462(), StringTable.GetString1463(), FieldKind.Text, ShowInList: true, Searchable: true, IsRtl: true),
                new FieldDef(StringTable.GetString1465(), StringTable.GetString1466(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1476(), StringTable.GetString1477(), FieldKind.Text),
                new FieldDef(StringTable.GetString1579(), StringTable.GetString1580(), FieldKind.YesNo, ShowInList: true),
                new FieldDef(StringTable.GetString1504(), StringTable.GetString1505(), FieldKind.YesNo),
            },
            ListProperty: StringTable.GetString1465(), SubtitleProperty: null, SearchSortProperty: StringTable.GetString1465(), Feature: StringTable.GetString1409()),

        new EntityDef(
            Key: StringTable.GetString1588(),
            Title: StringTable.GetString1589(),
            TableName: StringTable.GetString1590(),
            ClrType: typeof(PrintTemplate),
            MenuGroup: StringTable.GetString284(),
            Description: StringTable.GetString348(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1465(), StringTable.GetString1466(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1591(), StringTable.GetString1313(), FieldKind.Choice, Required: true, ShowInList: true, Options: [new ChoiceOption(StringTable.GetString1592(), StringTable.GetString1593()), new ChoiceOption(StringTable.GetString1594(), StringTable.GetString1595()), new ChoiceOption(StringTable.GetString1596(), StringTable.GetString1597())]),
                new FieldDef(StringTable.GetString1598(), StringTable.GetString1599(), FieldKind.Choice, ShowInList: true, Options: [new ChoiceOption(StringTable.GetString246(), StringTable.GetString1600()), new ChoiceOption(StringTable.GetString1341(), StringTable.GetString1601()), new ChoiceOption(StringTable.GetString1343(), StringTable.GetString1602()), new ChoiceOption(StringTable.GetString1345(), StringTable.GetString1603())]),
                new FieldDef(StringTable.GetString1579(), StringTable.GetString1580(), FieldKind.YesNo, ShowInList: true),
                new FieldDef(StringTable.GetString1604(), StringTable.GetString1605(), FieldKind.MultiLine),
            },
            ListProperty: StringTable.GetString1465(), SubtitleProperty: null, SearchSortProperty: StringTable.GetString1465()),

        // --- صندوق و حساب بانکی ---
        new EntityDef(
            Key: StringTable.GetString1381(),
            Title: StringTable.GetString1606(),
            TableName: StringTable.GetString1607(),
            ClrType: typeof(CashAccount),
            MenuGroup: StringTable.GetString297(),
            Description: StringTable.GetString298(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1465(), StringTable.GetString1466(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1506(), StringTable.GetString1386(), FieldKind.Choice, ShowInList: true, Options: CashKinds),
                new FieldDef(StringTable.GetString1608(), StringTable.GetString1460(), FieldKind.Text, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1609(), StringTable.GetString1610(), FieldKind.Text),
                new FieldDef(StringTable.GetString1611(), StringTable.GetString1612(), FieldKind.Text, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1613(), StringTable.GetString1614(), FieldKind.Text),
                new FieldDef(StringTable.GetString1615(), StringTable.GetString1616(), FieldKind.Lookup, LookupEntity: StringTable.GetString1106()),
                new FieldDef(StringTable.GetString1579(), StringTable.GetString1580(), FieldKind.YesNo, ShowInList: true),
                new FieldDef(StringTable.GetString1504(), StringTable.GetString1505(), FieldKind.YesNo),
            },
            ListProperty: StringTable.GetString1465(), SubtitleProperty: null, SearchSortProperty: StringTable.GetString1465()),

        // --- مراکز هزینه ---
        new EntityDef(
            Key: StringTable.GetString1617(),
            Title: StringTable.GetString1618(),
            TableName: StringTable.GetString1619(),
            ClrType: typeof(CostCenter),
            MenuGroup: StringTable.GetString309(),
            Description: StringTable.GetString315(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1462(), StringTable.GetString1463(), FieldKind.Text, ShowInList: true, Searchable: true, IsRtl: true),
                new FieldDef(StringTable.GetString1465(), StringTable.GetString1466(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1620(), StringTable.GetString1621(), FieldKind.YesNo, ShowInList: true),
                new FieldDef(StringTable.GetString1504(), StringTable.GetString1505(), FieldKind.YesNo),
            },
            ListProperty: StringTable.GetString1465(), SubtitleProperty: null, SearchSortProperty: StringTable.GetString1462()),

        // --- سرفصل‌های حسابداری ---
        new EntityDef(
            Key: StringTable.GetString1351(),
            Title: StringTable.GetString1622(),
            TableName: StringTable.GetString1352(),
            ClrType: typeof(Account),
            MenuGroup: StringTable.GetString309(),
            Description: StringTable.GetString315(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1462(), StringTable.GetString1463(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1465(), StringTable.GetString1466(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1569(), StringTable.GetString1623(), FieldKind.Lookup, LookupEntity: StringTable.GetString1351(), ShowInList: true),
                new FieldDef(StringTable.GetString1624(), StringTable.GetString1340(), FieldKind.Choice, ShowInList: true, Editable: false, StoredOnly: true, Options: Choices<AccountLevel>((AccountLevel.Group, StringTable.GetString1342()), (AccountLevel.General, StringTable.GetString1344()), (AccountLevel.Subsidiary, StringTable.GetString1346()))),
                new FieldDef(StringTable.GetString1625(), StringTable.GetString1626(), FieldKind.Choice, ShowInList: true, Options: Natures),
                new FieldDef(StringTable.GetString1627(), StringTable.GetString1386(), FieldKind.Choice, ShowInList: true, Options: AccountTypes),
                new FieldDef(StringTable.GetString1504(), StringTable.GetString1505(), FieldKind.YesNo),
            },
            ListProperty: StringTable.GetString1465(), SubtitleProperty: StringTable.GetString1462(), SearchSortProperty: StringTable.GetString1462()),

        // --- فیلدهای سفارشی ---
        new EntityDef(
            Key: StringTable.GetString1628(),
            Title: StringTable.GetString1629(),
            TableName: StringTable.GetString1630(),
            ClrType: typeof(CustomFieldDef),
            MenuGroup: StringTable.GetString348(),
            Description: StringTable.GetString348(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1631(), StringTable.GetString1632(), FieldKind.Choice, Required: true, ShowInList: true, Options: [new ChoiceOption(StringTable.GetString1106(), StringTable.GetString1332()), new ChoiceOption(StringTable.GetString1334(), StringTable.GetString1335())]),
                new FieldDef(StringTable.GetString1633(), StringTable.GetString1634(), FieldKind.Text, Required: true, ShowInList: true),
                new FieldDef(StringTable.GetString1635(), StringTable.GetString1636(), FieldKind.Text, Required: true, ShowInList: true),
                new FieldDef(StringTable.GetString1637(), StringTable.GetString1386(), FieldKind.Choice, ShowInList: true, Options: Choices<CustomFieldType>((CustomFieldType.Text, StringTable.GetString1638()), (CustomFieldType.Number, StringTable.GetString1639()), (CustomFieldType.Date, StringTable.GetString1312()), (CustomFieldType.Choice, StringTable.GetString1640()), (CustomFieldType.YesNo, StringTable.GetString1641()))),
                new FieldDef(StringTable.GetString1642(), StringTable.GetString1643(), FieldKind.MultiLine),
                new FieldDef(StringTable.GetString1644(), StringTable.GetString1645(), FieldKind.YesNo, ShowInList: true),
                new FieldDef(StringTable.GetString1646(), StringTable.GetString1647(), FieldKind.YesNo, ShowInList: true),
                new FieldDef(StringTable.GetString1571(), StringTable.GetString1572(), FieldKind.Integer),
            },
            ListProperty: StringTable.GetString1635(), SubtitleProperty: null, SearchSortProperty: StringTable.GetString1571()),

        // --- دسته چک ---
        new EntityDef(
            Key: StringTable.GetString1648(),
            Title: StringTable.GetString1649(),
            TableName: StringTable.GetString1650(),
            ClrType: typeof(ChequeBook),
            MenuGroup: StringTable.GetString301(),
            Description: StringTable.GetString302(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1651(), StringTable.GetString1652(), FieldKind.Lookup, Required: true, LookupEntity: StringTable.GetString1381(), ShowInList: true),
                new FieldDef(StringTable.GetString1653(), StringTable.GetString1636(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1654(), StringTable.GetString1655(), FieldKind.Integer, Required: true, ShowInList: true),
                new FieldDef(StringTable.GetString1656(), StringTable.GetString1657(), FieldKind.Integer, Required: true, ShowInList: true),
                new FieldDef(StringTable.GetString1504(), StringTable.GetString1505(), FieldKind.YesNo, ShowInList: true),
            },
            ListProperty: StringTable.GetString1653(), SubtitleProperty: null, SearchSortProperty: null, Feature: StringTable.GetString1384()),

        // --- گارانتی ---
        new EntityDef(
            Key: StringTable.GetString1658(),
            Title: StringTable.GetString1659(),
            TableName: StringTable.GetString1660(),
            ClrType: typeof(Warranty),
            MenuGroup: StringTable.GetString327(),
            Description: StringTable.GetString328(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1661(), StringTable.GetString1662(), FieldKind.Text, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1663(), StringTable.GetString1369(), FieldKind.Lookup, Required: true, LookupEntity: StringTable.GetString1106(), ShowInList: true),
                new FieldDef(StringTable.GetString1584(), StringTable.GetString1335(), FieldKind.Lookup, LookupEntity: StringTable.GetString1334(), ShowInList: true),
                new FieldDef(StringTable.GetString1664(), StringTable.GetString1665(), FieldKind.Text, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1666(), StringTable.GetString1667(), FieldKind.Text, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1668(), StringTable.GetString1669(), FieldKind.Date, Required: true, ShowInList: true),
                new FieldDef(StringTable.GetString1670(), StringTable.GetString1671(), FieldKind.Date, Required: true, ShowInList: true),
                new FieldDef(StringTable.GetString1672(), StringTable.GetString1673(), FieldKind.Text),
                new FieldDef(StringTable.GetString1674(), StringTable.GetString1675(), FieldKind.MultiLine),
            },
            ListProperty: StringTable.GetString1661(), SubtitleProperty: null, SearchSortProperty: StringTable.GetString1668(), Feature: StringTable.GetString1523()),

        // --- کارمندان ---
        new EntityDef(
            Key: StringTable.GetString1676(),
            Title: StringTable.GetString1677(),
            TableName: StringTable.GetString1451(),
            ClrType: typeof(Employee),
            MenuGroup: StringTable.GetString339(),
            Description: StringTable.GetString339(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1462(), StringTable.GetString1463(), FieldKind.Text, ShowInList: true, Searchable: true, IsRtl: true),
                new FieldDef(StringTable.GetString1465(), StringTable.GetString1466(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1480(), StringTable.GetString1678(), FieldKind.Text, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1679(), StringTable.GetString1680(), FieldKind.Text),
                new FieldDef(StringTable.GetString1681(), StringTable.GetString1612(), FieldKind.Text),
                new FieldDef(StringTable.GetString1682(), StringTable.GetString1683(), FieldKind.Text, ShowInList: true),
                new FieldDef(StringTable.GetString1684(), StringTable.GetString1685(), FieldKind.Money, Required: true, ShowInList: true),
                new FieldDef(StringTable.GetString1686(), StringTable.GetString1687(), FieldKind.Money, ShowInList: true),
                new FieldDef(StringTable.GetString1688(), StringTable.GetString1689(), FieldKind.Percent),
                new FieldDef(StringTable.GetString1690(), StringTable.GetString1691(), FieldKind.Percent),
                new FieldDef(StringTable.GetString1692(), StringTable.GetString1693(), FieldKind.Percent),
                new FieldDef(StringTable.GetString1694(), StringTable.GetString1695(), FieldKind.Date),
                new FieldDef(StringTable.GetString1504(), StringTable.GetString1505(), FieldKind.YesNo, ShowInList: true),
                new FieldDef(StringTable.GetString1696(), StringTable.GetString1697(), FieldKind.Text, Group: StringTable.GetString1698()),
                new FieldDef(StringTable.GetString1699(), StringTable.GetString1700(), FieldKind.Text, Group: StringTable.GetString1698()),
                new FieldDef(StringTable.GetString1701(), StringTable.GetString1702(), FieldKind.Text, Group: StringTable.GetString1698()),
                new FieldDef(StringTable.GetString1703(), StringTable.GetString1704(), FieldKind.Date, Group: StringTable.GetString1698()),
                new FieldDef(StringTable.GetString1705(), StringTable.GetString1706(), FieldKind.Date, Group: StringTable.GetString1698()),
                new FieldDef(StringTable.GetString1707(), StringTable.GetString1708(), FieldKind.YesNo, Group: StringTable.GetString1698()),
                new FieldDef(StringTable.GetString1709(), StringTable.GetString1710(), FieldKind.Text, Group: StringTable.GetString1698()),
            },
            ListProperty: StringTable.GetString1465(), SubtitleProperty: StringTable.GetString1462(), SearchSortProperty: StringTable.GetString1465(), Feature: StringTable.GetString1711()),

        // --- دارایی‌های ثابت ---
        new EntityDef(
            Key: StringTable.GetString1712(),
            Title: StringTable.GetString1713(),
            TableName: StringTable.GetString1454(),
            ClrType: typeof(FixedAsset),
            MenuGroup: StringTable.GetString341(),
            Description: StringTable.GetString341(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1462(), StringTable.GetString1463(), FieldKind.Text, ShowInList: true, Searchable: true, IsRtl: true),
                new FieldDef(StringTable.GetString1465(), StringTable.GetString1466(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1714(), StringTable.GetString1715(), FieldKind.Text, ShowInList: true),
                new FieldDef(StringTable.GetString1716(), StringTable.GetString1717(), FieldKind.Date, Required: true, ShowInList: true),
                new FieldDef(StringTable.GetString1718(), StringTable.GetString1429(), FieldKind.Money, Required: true, ShowInList: true),
                new FieldDef(StringTable.GetString1719(), StringTable.GetString1720(), FieldKind.Money),
                new FieldDef(StringTable.GetString1721(), StringTable.GetString1722(), FieldKind.Choice, ShowInList: true, Options: Choices<DepreciationMethod>((DepreciationMethod.StraightLine, StringTable.GetString1723()), (DepreciationMethod.DecliningBalance, StringTable.GetString1724()))),
                new FieldDef(StringTable.GetString1725(), StringTable.GetString1726(), FieldKind.Integer, ShowInList: true),
                new FieldDef(StringTable.GetString1727(), StringTable.GetString1728(), FieldKind.Percent),
                new FieldDef(StringTable.GetString1729(), StringTable.GetString1730(), FieldKind.Money, ShowInList: true, Editable: false, StoredOnly: true),
                new FieldDef(StringTable.GetString1731(), StringTable.GetString1732(), FieldKind.YesNo),
            },
            ListProperty: StringTable.GetString1465(), SubtitleProperty: StringTable.GetString1462(), SearchSortProperty: StringTable.GetString1462(), Feature: StringTable.GetString1733()),

        // --- شناور ارزی روزانه ---
        new EntityDef(
            Key: StringTable.GetString1734(),
            Title: StringTable.GetString1735(),
            TableName: StringTable.GetString1736(),
            ClrType: typeof(DailyRate),
            MenuGroup: StringTable.GetString279(),
            Description: StringTable.GetString280(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1737(), StringTable.GetString1738(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1739(), StringTable.GetString1312(), FieldKind.Date, Required: true, ShowInList: true),
                new FieldDef(StringTable.GetString1740(), StringTable.GetString1741(), FieldKind.Money, Required: true, ShowInList: true),
            },
            ListProperty: StringTable.GetString1737(), SubtitleProperty: null, SearchSortProperty: StringTable.GetString1739(), Feature: StringTable.GetString1742()),

        // --- میزهای رستوران ---
        new EntityDef(
            Key: StringTable.GetString1743(),
            Title: StringTable.GetString1744(),
            TableName: StringTable.GetString1745(),
            ClrType: typeof(DiningTable),
            MenuGroup: StringTable.GetString279(),
            Description: StringTable.GetString280(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1465(), StringTable.GetString1466(), FieldKind.Text, Required: true, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1746(), StringTable.GetString1747(), FieldKind.Integer, ShowInList: true),
                new FieldDef(StringTable.GetString1504(), StringTable.GetString1505(), FieldKind.YesNo, ShowInList: true),
            },
            ListProperty: StringTable.GetString1465(), SubtitleProperty: null, SearchSortProperty: StringTable.GetString1465(), Feature: StringTable.GetString1748()),

        // --- گزارش ملاقات/تماس ---
        new EntityDef(
            Key: StringTable.GetString1749(),
            Title: StringTable.GetString1750(),
            TableName: StringTable.GetString1751(),
            ClrType: typeof(VisitRecord),
            MenuGroup: StringTable.GetString284(),
            Description: StringTable.GetString285(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1752(), StringTable.GetString1753(), FieldKind.Lookup, Required: true, LookupEntity: StringTable.GetString1106(), ShowInList: true),
                new FieldDef(StringTable.GetString1663(), StringTable.GetString1369(), FieldKind.Lookup, Required: true, LookupEntity: StringTable.GetString1106(), ShowInList: true),
                new FieldDef(StringTable.GetString1739(), StringTable.GetString1312(), FieldKind.Date, Required: true, ShowInList: true),
                new FieldDef(StringTable.GetString1754(), StringTable.GetString1755(), FieldKind.MultiLine, ShowInList: true),
            },
            ListProperty: StringTable.GetString1754(), SubtitleProperty: null, SearchSortProperty: StringTable.GetString1739(), Feature: StringTable.GetString1756()),

        new EntityDef(
            Key: StringTable.GetString1757(),
            Title: StringTable.GetString1758(),
            TableName: StringTable.GetString1759(),
            ClrType: typeof(AuditEntry),
            MenuGroup: StringTable.GetString354(),
            Description: StringTable.GetString354(),
            Fields: new[]
            {
                new FieldDef(StringTable.GetString1760(), StringTable.GetString1761(), FieldKind.DateTime, ShowInList: true),
                new FieldDef(StringTable.GetString1762(), StringTable.GetString1763(), FieldKind.Text, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1764(), StringTable.GetString1759(), FieldKind.Text, ShowInList: true, Searchable: true),
                new FieldDef(StringTable.GetString1765(), StringTable.GetString1665(), FieldKind.Text, ShowInList: true),
                new FieldDef(StringTable.GetString1766(), StringTable.GetString1767(), FieldKind.Text, Searchable: true),
            },
            ListProperty: StringTable.GetString1764(), SubtitleProperty: null, SearchSortProperty: null, CanCreate: false, CanEdit: false, CanDelete: false),
    }.ToDictionary(x => x.Key);

    /// <summary>
    /// Resolves a definition through a single TryGetValue, so the lookup is exact and
    /// case-sensitive, matching the dictionary's comparer. An unknown key throws NotFoundException
    /// with a fixed StringTable message; the requested key is not part of that message. A null key
    /// makes Dictionary.TryGetValue throw ArgumentNullException before the not-found branch is
    /// reached.
    /// </summary>
    public static EntityDef Get(string key) =>
        All.TryGetValue(key, out var def) ? def : throw new NotFoundException(StringTable.GetString1445());

    /// <summary>
    /// Maps each (value, label) tuple to a ChoiceOption, keeping the order of the arguments. The
    /// value is Convert.ToInt32 of the enum member, rendered with ToString: a member whose
    /// underlying value is 2 becomes option value "2" with its label unchanged. An enum whose
    /// underlying value does not fit in an int makes Convert.ToInt32 throw OverflowException, which
    /// would surface during static initialization. With no arguments, the result is an empty array.
    /// </summary>
    private static ChoiceOption[] Choices<T>(params (T Value, string Label)[] items) where T : struct, Enum =>
        [.. items.Select(o => new ChoiceOption(Convert.ToInt32(o.Value).ToString(), o.Label))];
}
