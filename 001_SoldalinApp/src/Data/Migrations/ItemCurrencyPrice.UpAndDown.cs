/*
 * Up creates the tables TrxCustomers, GlDetailLedgers, TrxGlHeaders and TrxItemCurrencyPrices and
 * then builds their indexes, and Down drops the same four tables. Every column uses one of two
 * store types: TEXT for Guid, string, DateTime and decimal values, and INTEGER for bool, int and
 * long values. Two of the tables get cascading foreign keys to tables this migration does not
 * create. The nested EntityConfigurations class holds seven static methods that each set up an
 * EntityTypeBuilder by property names taken from StringTable, declaring a generated Guid key,
 * typed properties, optional indexes and a table name.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261113181229_ItemCurrencyPrice")]
    public partial class ItemCurrencyPrice : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // RelatedAccountId is the only nullable column in TrxCustomers, so every other value
            // must be supplied on insert. The table declares no foreign key, so the database does
            // not check RelatedAccountId against any other table.
            migrationBuilder.CreateTable(
                name: "TrxCustomers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    ModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsApproved = table.Column<bool>(type: "INTEGER", nullable: false),
                    RetryCount = table.Column<int>(type: "INTEGER", nullable: false),
                    CustomerCode = table.Column<string>(type: "TEXT", nullable: false),
                    RelatedAccountId = table.Column<Guid>(type: "TEXT", nullable: true),
                    LastUsedSeq = table.Column<long>(type: "INTEGER", nullable: false),
                    LedgerSeq = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The Guid Id is the key; Guids are held as TEXT, so key comparisons are text
                    // comparisons.
                    table.PrimaryKey("PK_TrxCustomers", x => x.Id);
                });

            // GlDetailLedgers has HeaderId and RelatedAccountId as required Guids but declares no
            // foreign keys, so the database never checks them, and deleting a row whose Id matches
            // some HeaderId does not remove these ledger lines. Amount and CurrencyPriceToman are
            // decimals stored as TEXT. SliceId, CustomerCode and StockCode are its only nullable
            // columns.
            migrationBuilder.CreateTable(
                name: "GlDetailLedgers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    HeaderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    RelatedAccountId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedLocalUnixMs = table.Column<long>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsApproved = table.Column<bool>(type: "INTEGER", nullable: false),
                    RetryCount = table.Column<int>(type: "INTEGER", nullable: false),
                    Amount = table.Column<decimal>(type: "TEXT", nullable: false),
                    SliceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CustomerCode = table.Column<string>(type: "TEXT", nullable: true),
                    StockCode = table.Column<string>(type: "TEXT", nullable: true),
                    SideStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    CurrencyPriceToman = table.Column<decimal>(type: "TEXT", nullable: false),
                    OrderSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The table gets only a primary key; its links to other tables exist as plain
                    // columns.
                    table.PrimaryKey("PK_GlDetailLedgers", x => x.Id);
                });

            // RevereDate is the only nullable column in TrxGlHeaders, so each header must carry an
            // InvoiceId, Code, DocTypeCode and InvoiceCode when it is inserted.
            migrationBuilder.CreateTable(
                name: "TrxGlHeaders",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsApproved = table.Column<bool>(type: "INTEGER", nullable: false),
                    RetryCount = table.Column<int>(type: "INTEGER", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedLocalUnixMs = table.Column<long>(type: "INTEGER", nullable: false),
                    LastUsedSeq = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    RevereDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    LedgerSeq = table.Column<long>(type: "INTEGER", nullable: false),
                    DocTypeCode = table.Column<string>(type: "TEXT", nullable: false),
                    IsClosing = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsIssue = table.Column<bool>(type: "INTEGER", nullable: false),
                    FiscaleYear = table.Column<int>(type: "INTEGER", nullable: false),
                    InvoiceCode = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is declared before the foreign key; both are built as part
                    // of the same CreateTable statement.
                    table.PrimaryKey("PK_TrxGlHeaders", x => x.Id);
                    // With ReferentialAction.Cascade, deleting an Invoices row with Id X also
                    // deletes every TrxGlHeaders row whose InvoiceId is X, wherever the database
                    // enforces foreign keys. While enforcement is on, each InvoiceId must match an
                    // existing Invoices.Id.
                    table.ForeignKey(
                        name: "FK_TrxGlHeaders_Invoices_InvoiceId",
                        column: x => x.InvoiceId,
                        principalTable: "Invoices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Every column of TrxItemCurrencyPrices is required, including StockCode and the
            // decimal PriceToman, which is stored as TEXT.
            migrationBuilder.CreateTable(
                name: "TrxItemCurrencyPrices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    HeaderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsApproved = table.Column<bool>(type: "INTEGER", nullable: false),
                    RetryCount = table.Column<int>(type: "INTEGER", nullable: false),
                    LastUsedSeq = table.Column<long>(type: "INTEGER", nullable: false),
                    StockCode = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    PriceToman = table.Column<decimal>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TrxItemCurrencyPrices", x => x.Id);
                    // Deleting a TrxItemCurrencyPriceHeaders row cascades to all price rows whose
                    // HeaderId points to it, so a header owns its price rows.
                    table.ForeignKey(
                        name: "FK_TrxItemCurrencyPrices_TrxItemCurrencyPriceHeaders_HeaderId",
                        column: x => x.HeaderId,
                        principalTable: "TrxItemCurrencyPriceHeaders",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The indexes come after all CreateTable calls because each one names a table that
            // must already exist. This Name index is not unique, since CreateIndex is called
            // without marking it so, and two customers may share a Name.
            migrationBuilder.CreateIndex(
                name: "IX_TrxCustomers_Name",
                table: "TrxCustomers",
                column: "Name");

            // RelatedAccountId is nullable, so this non-unique index also holds the rows where it
            // is null.
            migrationBuilder.CreateIndex(
                name: "IX_TrxCustomers_RelatedAccountId",
                table: "TrxCustomers",
                column: "RelatedAccountId");

            // HeaderId is indexed even though no foreign key backs it, which lets queries find a
            // header's ledger lines without scanning the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_GlDetailLedgers_HeaderId",
                table: "GlDetailLedgers",
                column: "HeaderId");

            // Indexing the foreign key column lets a cascade from Invoices find the dependent
            // headers through the index instead of a full scan.
            migrationBuilder.CreateIndex(
                name: "IX_TrxGlHeaders_InvoiceId",
                table: "TrxGlHeaders",
                column: "InvoiceId");

            // This index serves the cascade from TrxItemCurrencyPriceHeaders in the same way, and
            // also lookups of prices by header.
            migrationBuilder.CreateIndex(
                name: "IX_TrxItemCurrencyPrices_HeaderId",
                table: "TrxItemCurrencyPrices",
                column: "HeaderId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also removes its indexes and constraints, so Down needs no
            // DropIndex calls to undo the five CreateIndex calls in Up.
            migrationBuilder.DropTable(
                name: "TrxCustomers");

            // None of the four tables references another of them, so the drop order in Down is not
            // forced by their foreign keys.
            migrationBuilder.DropTable(
                name: "GlDetailLedgers");

            migrationBuilder.DropTable(
                name: "TrxGlHeaders");

            // Dropping TrxItemCurrencyPrices and TrxGlHeaders removes only their own foreign keys.
            // The Invoices and TrxItemCurrencyPriceHeaders tables they point to are left
            // untouched.
            migrationBuilder.DropTable(
                name: "TrxItemCurrencyPrices");
        }

        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Each method in this class receives a non-generic EntityTypeBuilder and declares
            /// properties by the name strings StringTable returns, so HasKey and HasIndex refer to
            /// whichever property was declared with the same string. Every method begins with a
            /// Guid property from StringTable.acsb that is generated on add and is then made the
            /// key. This method's two HasIndex calls build two separate single-column indexes, not
            /// one composite index.
            /// </summary>
            internal static void ConfigureNamedEntityWithIndexes(EntityTypeBuilder b)
            {
                // All seven methods follow one column-type pattern: StringTable.adsz for Guid,
                // string, DateTime and DateOnly properties, and StringTable.adtj for bool, int and
                // long properties.
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                // Every method declares this DateTime property StringTable.acyt, as well as the
                // bool StringTable.admk, the long StringTable.agfn and the DateTime
                // StringTable.agfo.
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.actn()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.acto()).HasColumnType(StringTable.adtj());
                // Declaring the type as Guid? makes this property nullable. The non-nullable value
                // types above are required without any IsRequired call.
                b.Property<Guid?>(StringTable.acrk()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                // Unlike the other string properties in this method, this one has no IsRequired
                // call. With nullable reference types disabled in this file, it maps to a nullable
                // column.
                b.Property<string>(StringTable.ador()).HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.actq()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                // The key and the indexes are declared after the properties they name, and each
                // name matches one used in a Property call above.
                b.HasKey(StringTable.acsb());
                b.HasIndex(StringTable.acnh());
                b.HasIndex(StringTable.ador());
                b.ToTable(StringTable.admm());
            }

            /// <summary>
            /// This mapping has twelve properties and one index, on the required Guid property
            /// StringTable.adqf.
            /// </summary>
            internal static void ConfigureDatedEntityWithOwnerIndex(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // StringTable.agfp and the DateTime? StringTable.agfr below are this mapping's
                // only nullable properties; all of its strings carry IsRequired.
                b.Property<Guid?>(StringTable.agfp()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfq()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<DateTime?>(StringTable.agfr()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfs()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adqf()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acyv()).IsRequired().HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                // This single index lets rows be found by the StringTable.adqf value without a
                // full scan.
                b.HasIndex(StringTable.adqf());
                b.ToTable(StringTable.adof());
            }

            /// <summary>
            /// Every string property here is required, and the two nullable properties are the
            /// Guid? values StringTable.agft and StringTable.agfv.
            /// </summary>
            internal static void ConfigureCodedEntityWithDateIndex(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acyx()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acyy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agft()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfu()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acyz()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agfv()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acyv()).IsRequired().HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                // The only index is on StringTable.acyt, a DateTime that every method in this
                // class declares but that only this method indexes.
                b.HasIndex(StringTable.acyt());
                b.ToTable(StringTable.admn());
            }

            /// <summary>
            /// This mapping declares no HasIndex at all, so the key on StringTable.acsb is its only
            /// index.
            /// </summary>
            internal static void ConfigureMinimalEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acta()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acsx()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acsy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.acte()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.actc()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                // StringTable.acru is a bool that appears only in this method, next to the shared
                // bools StringTable.acox and StringTable.admk.
                b.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                // With no index to declare, the key follows the property list directly, and the
                // table name comes next.
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.admo());
            }

            /// <summary>
            /// This is the largest mapping here, with twenty properties, two of them DateOnly
            /// values. Its single index is on the DateOnly property StringTable.adow.
            /// </summary>
            internal static void ConfigureLargeEntityWithDateOnlyIndex(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acsx()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acsy()).IsRequired().HasColumnType(StringTable.adsz());
                // StringTable.acuo is Guid? here and in ConfigureLinkedEntityWithIndex, but a
                // required Guid in ConfigureSimpleEntity, so the same name may differ in
                // nullability between entities.
                b.Property<Guid?>(StringTable.acuo()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agfx()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.agfz()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.agga()).IsRequired().HasColumnType(StringTable.adsz());
                // DateOnly properties use the same column type, StringTable.adsz, as the Guid,
                // string and DateTime properties.
                b.Property<DateOnly>(StringTable.adow()).HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.aggb()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.aggc()).HasColumnType(StringTable.adtj());
                b.Property<DateOnly>(StringTable.acwo()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                // StringTable.acva is a required Guid here, while ConfigureLinkedEntityWithIndex
                // declares the same name as Guid?.
                b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                // Only StringTable.adow is indexed; the second DateOnly property,
                // StringTable.acwo, gets no index.
                b.HasIndex(StringTable.adow());
                b.ToTable(StringTable.admq());
            }

            /// <summary>
            /// This mapping has ten properties and no index, and every property in it is required.
            /// Here StringTable.acuo is a non-nullable Guid.
            /// </summary>
            internal static void ConfigureSimpleEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.acuo()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acur()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.acut()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                // This is the only string property in this method, and it is marked IsRequired.
                b.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.admp());
            }

            /// <summary>
            /// This mapping has thirteen properties, and its only index is on the required Guid
            /// StringTable.adou. Four of its Guid properties are nullable.
            /// </summary>
            internal static void ConfigureLinkedEntityWithIndex(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.acuo()).HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adou()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // StringTable.acxy is this mapping's DateOnly property and is not indexed.
                b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.aggd()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid?>(StringTable.acva()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.agge()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                // Indexing StringTable.adou lets rows be looked up by that required Guid, while
                // the nullable Guids StringTable.acuo, StringTable.acva and StringTable.adql get
                // no index.
                b.HasIndex(StringTable.adou());
                b.ToTable(StringTable.adob());
            }
        }
    }
}
