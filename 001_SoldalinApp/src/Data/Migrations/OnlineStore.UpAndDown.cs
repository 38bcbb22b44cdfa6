/*
 * Builds an EF Core schema migration for SQLite. Up creates ten tables: InventoryDocDetails,
 * InventoryDocMasters, OnlineCategories, OnlineCityies, OnlineCustomers, OnlineOrderDetails,
 * OnlineOrderMasters, OnlineOstans, OnlineProducts and OnlineRegistrationDetails. Down drops the
 * same ten tables. The nested EntityTableConfigurations class holds ten methods that each describe
 * one entity on an EntityTypeBuilder: its properties, primary key and table name. Every name and
 * column type in those methods comes from a StringTable call rather than a literal. Up declares no
 * foreign keys, so no table depends on another being present.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations;

public partial class OnlineStore : Migration
{
    /// <summary>
    /// EF Core runs this when the migration is applied. It issues ten CREATE TABLE statements in
    /// sequence. Each table gets a primary key constraint and nothing else: no indexes, no foreign
    /// keys and no defaults. Because no table refers to another, the order of the calls carries no
    /// dependency. If a table with one of these names already exists, its CREATE TABLE fails and
    /// the migration stops there.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The key is a Guid stored as TEXT with no database default, so whoever inserts a row must
        // supply the ID. Booleans are stored as INTEGER 0 or 1. productid is the only column that
        // accepts NULL. Every string column is NOT NULL, so a row with missing text must carry an
        // empty string instead.
        migrationBuilder.CreateTable(
            name: "InventoryDocDetails",
            columns: table => new
            {
                ID = table.Column<Guid>(type: "TEXT", nullable: false),
                CreateDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                isdel = table.Column<bool>(type: "INTEGER", nullable: false),
                islock = table.Column<bool>(type: "INTEGER", nullable: false),
                LockUserLevel = table.Column<int>(type: "INTEGER", nullable: false),
                docserial = table.Column<string>(type: "TEXT", nullable: false),
                productid = table.Column<Guid?>(type: "TEXT", nullable: true),
                ProductCode = table.Column<string>(type: "TEXT", nullable: false),
                Qalam = table.Column<long>(type: "INTEGER", nullable: false),
                ProductName = table.Column<string>(type: "TEXT", nullable: false),
                DoNDate = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                // SQLite enforces the key's uniqueness, so inserting a second row with an ID
                // already present fails instead of overwriting the first.
                table.PrimaryKey("PK_InventoryDocDetails", x => x.ID);
            });

        // This is the only table in the migration whose key is a 64-bit integer rather than a
        // Guid. hassended and cityid are the only columns that accept NULL. Every other column,
        // including the three required Guid columns, must be given a value on insert.
        migrationBuilder.CreateTable(
            name: "InventoryDocMasters",
            columns: table => new
            {
                ID = table.Column<long>(type: "INTEGER", nullable: false).Annotation("Sqlite:Autoincrement", true),
                doctypeviewmodel = table.Column<Guid>(type: "TEXT", nullable: false),
                CreateDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                isdel = table.Column<bool>(type: "INTEGER", nullable: false),
                fromstorage = table.Column<Guid>(type: "TEXT", nullable: false),
                tostorage = table.Column<Guid>(type: "TEXT", nullable: false),
                islock = table.Column<bool>(type: "INTEGER", nullable: false),
                LockUserLevel = table.Column<int>(type: "INTEGER", nullable: false),
                ManDrdMor = table.Column<int>(type: "INTEGER", nullable: false),
                RealDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                FacSn = table.Column<long>(type: "INTEGER", nullable: false),
                UserSn = table.Column<long>(type: "INTEGER", nullable: false),
                hassended = table.Column<bool>(type: "INTEGER", nullable: true),
                EghtesadNo = table.Column<string>(type: "TEXT", nullable: false),
                EghtesadCode = table.Column<string>(type: "TEXT", nullable: false),
                BuyCode = table.Column<string>(type: "TEXT", nullable: false),
                Sayer = table.Column<string>(type: "TEXT", nullable: false),
                hasgsant = table.Column<bool>(type: "INTEGER", nullable: false),
                Prvaddcode = table.Column<int>(type: "INTEGER", nullable: false),
                Buycharge = table.Column<int>(type: "INTEGER", nullable: false),
                gsp = table.Column<bool>(type: "INTEGER", nullable: false),
                hascustomer = table.Column<bool>(type: "INTEGER", nullable: false),
                MandRDMortype = table.Column<string>(type: "TEXT", nullable: false),
                MandRDDocNo = table.Column<string>(type: "TEXT", nullable: false),
                CustomerName = table.Column<string>(type: "TEXT", nullable: false),
                VehicleNo = table.Column<string>(type: "TEXT", nullable: false),
                cityid = table.Column<Guid?>(type: "TEXT", nullable: true),
                workno = table.Column<string>(type: "TEXT", nullable: false),
                acctno = table.Column<int>(type: "INTEGER", nullable: false),
                subacct = table.Column<long>(type: "INTEGER", nullable: false),
                autonum = table.Column<long>(type: "INTEGER", nullable: false),
                fcreatedate = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                // The Sqlite:Autoincrement annotation makes the ID an INTEGER PRIMARY KEY
                // AUTOINCREMENT. SQLite then assigns each inserted row one more than the largest
                // ID ever used in the table and never reuses the IDs of deleted rows. For example,
                // after rows 1, 2 and 3 are inserted and row 3 is deleted, the next insert gets 4,
                // not 3.
                table.PrimaryKey("PK_InventoryDocMasters", x => x.ID);
            });

        // Subject is the only nullable column here. The other 25 columns are NOT NULL, including
        // the SEO text, Mub and flag columns. LockUserLevel is a long in this table, while the two
        // Inventory tables and OnlineOrderMasters use int. SQLite's INTEGER type stores up to an
        // 8-byte signed value, so either CLR type maps onto the same column.
        migrationBuilder.CreateTable(
            name: "OnlineCategories",
            columns: table => new
            {
                ID = table.Column<Guid>(type: "TEXT", nullable: false),
                catid = table.Column<Guid>(type: "TEXT", nullable: false),
                Subject = table.Column<string>(type: "TEXT", nullable: true),
                catname = table.Column<string>(type: "TEXT", nullable: false),
                imguid = table.Column<string>(type: "TEXT", nullable: false),
                CreateDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                orderby = table.Column<long>(type: "INTEGER", nullable: false),
                seotitle = table.Column<string>(type: "TEXT", nullable: false),
                seodescription = table.Column<string>(type: "TEXT", nullable: false),
                seokeywords = table.Column<string>(type: "TEXT", nullable: false),
                shhead = table.Column<bool>(type: "INTEGER", nullable: false),
                shsubin = table.Column<bool>(type: "INTEGER", nullable: false),
                isdel = table.Column<bool>(type: "INTEGER", nullable: false),
                MubId = table.Column<Guid>(type: "TEXT", nullable: false),
                Mubname = table.Column<string>(type: "TEXT", nullable: false),
                Mubsql = table.Column<string>(type: "TEXT", nullable: false),
                islock = table.Column<bool>(type: "INTEGER", nullable: false),
                LockUserLevel = table.Column<long>(type: "INTEGER", nullable: false),
                fromlevel = table.Column<long>(type: "INTEGER", nullable: false),
                FacSn = table.Column<long>(type: "INTEGER", nullable: false),
                UserSn = table.Column<long>(type: "INTEGER", nullable: false),
                autonum = table.Column<long>(type: "INTEGER", nullable: false),
                fcreatedate = table.Column<DateTime>(type: "TEXT", nullable: false),
                txtreplace = table.Column<long>(type: "INTEGER", nullable: false)
            },
            constraints: table =>
            {
                // The Guid key is kept as TEXT. Uniqueness is therefore checked on the stored
                // string form.
                table.PrimaryKey("PK_OnlineCategories", x => x.ID);
            });

        // All twelve columns are NOT NULL. Ghemat and commission are 64-bit integers, so any
        // fractional amount has to be scaled before it is stored.
        migrationBuilder.CreateTable(
            name: "OnlineCityies",
            columns: table => new
            {
                ID = table.Column<Guid>(type: "TEXT", nullable: false),
                CreateDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                Ghemat = table.Column<long>(type: "INTEGER", nullable: false),
                isdel = table.Column<bool>(type: "INTEGER", nullable: false),
                islock = table.Column<bool>(type: "INTEGER", nullable: false),
                LockUserLevel = table.Column<long>(type: "INTEGER", nullable: false),
                FacSn = table.Column<long>(type: "INTEGER", nullable: false),
                UserSn = table.Column<long>(type: "INTEGER", nullable: false),
                commission = table.Column<long>(type: "INTEGER", nullable: false),
                cityname = table.Column<string>(type: "TEXT", nullable: false),
                autonum = table.Column<long>(type: "INTEGER", nullable: false),
                fcreatedate = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                // As in the other Guid-keyed tables, the database generates no ID. A row without
                // an application-supplied key cannot be inserted.
                table.PrimaryKey("PK_OnlineCityies", x => x.ID);
            });

        // custid here is a required string, not a key. The table's only identity is the Guid ID.
        // The last five columns (companyname, Mcode, nationality, degree and city) are the only
        // nullable ones. Every earlier column must be filled on insert, including the three bools
        // stored as INTEGER.
        migrationBuilder.CreateTable(
            name: "OnlineCustomers",
            columns: table => new
            {
                ID = table.Column<Guid>(type: "TEXT", nullable: false),
                CreateDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                isdel = table.Column<bool>(type: "INTEGER", nullable: false),
                islock = table.Column<bool>(type: "INTEGER", nullable: false),
                LockUserLevel = table.Column<long>(type: "INTEGER", nullable: false),
                custid = table.Column<string>(type: "TEXT", nullable: false),
                MelliCode = table.Column<string>(type: "TEXT", nullable: false),
                AuthCode = table.Column<string>(type: "TEXT", nullable: false),
                countTavalod = table.Column<long>(type: "INTEGER", nullable: false),
                Tavalod = table.Column<string>(type: "TEXT", nullable: false),
                Sex = table.Column<string>(type: "TEXT", nullable: false),
                FacSn = table.Column<long>(type: "INTEGER", nullable: false),
                UserSn = table.Column<long>(type: "INTEGER", nullable: false),
                mobile = table.Column<string>(type: "TEXT", nullable: false),
                Shenasname = table.Column<string>(type: "TEXT", nullable: false),
                sadereby = table.Column<string>(type: "TEXT", nullable: false),
                NameAzTavalod = table.Column<string>(type: "TEXT", nullable: false),
                emailPage = table.Column<string>(type: "TEXT", nullable: false),
                address = table.Column<string>(type: "TEXT", nullable: false),
                trusted = table.Column<bool>(type: "INTEGER", nullable: false),
                zero = table.Column<bool>(type: "INTEGER", nullable: false),
                Black = table.Column<bool>(type: "INTEGER", nullable: false),
                mahal = table.Column<string>(type: "TEXT", nullable: false),
                phone = table.Column<string>(type: "TEXT", nullable: false),
                Pyear = table.Column<long>(type: "INTEGER", nullable: false),
                autonum = table.Column<long>(type: "INTEGER", nullable: false),
                fcreatedate = table.Column<DateTime>(type: "TEXT", nullable: false),
                companyname = table.Column<string>(type: "TEXT", nullable: true),
                Mcode = table.Column<string>(type: "TEXT", nullable: true),
                nationality = table.Column<string>(type: "TEXT", nullable: true),
                degree = table.Column<string>(type: "TEXT", nullable: true),
                city = table.Column<string>(type: "TEXT", nullable: true)
            },
            constraints: table =>
            {
                // The key constraint is the only rule the schema places on customer rows. Nothing
                // prevents two rows with the same custid, mobile or MelliCode.
                table.PrimaryKey("PK_OnlineCustomers", x => x.ID);
            });

        // qty and price are 64-bit integers, so neither can hold a fractional part. Nothing in the
        // schema ties onlinemasterid or productid to a row in another table. Inserting a value
        // that matches no row succeeds, and deleting a referenced row leaves these detail rows in
        // place.
        migrationBuilder.CreateTable(
            name: "OnlineOrderDetails",
            columns: table => new
            {
                ID = table.Column<Guid>(type: "TEXT", nullable: false),
                CreateDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                isdel = table.Column<bool>(type: "INTEGER", nullable: false),
                islock = table.Column<bool>(type: "INTEGER", nullable: false),
                LockUserLevel = table.Column<long>(type: "INTEGER", nullable: false),
                onlinemasterid = table.Column<long>(type: "INTEGER", nullable: false),
                qty = table.Column<long>(type: "INTEGER", nullable: false),
                price = table.Column<long>(type: "INTEGER", nullable: false),
                FacSn = table.Column<long>(type: "INTEGER", nullable: false),
                UserSn = table.Column<long>(type: "INTEGER", nullable: false),
                productid = table.Column<Guid>(type: "TEXT", nullable: false),
                mubname = table.Column<string>(type: "TEXT", nullable: false),
                proname = table.Column<string>(type: "TEXT", nullable: false),
                autonum = table.Column<long>(type: "INTEGER", nullable: false),
                fcreatedate = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                // Each detail line has its own Guid key, so two lines with the same onlinemasterid
                // and productid can both exist.
                table.PrimaryKey("PK_OnlineOrderDetails", x => x.ID);
            });

        // BuyDoneDate and MandRDMorDate are DateOnly values declared as "date" rather than the
        // TEXT used for the DateTime columns. Under SQLite's affinity rules a declared type of
        // date gets NUMERIC affinity, so text that does not read as a number is kept as written.
        // backdocid is the only nullable column.
        migrationBuilder.CreateTable(
            name: "OnlineOrderMasters",
            columns: table => new
            {
                ID = table.Column<Guid>(type: "TEXT", nullable: false),
                CreateDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                BuyDoneDate = table.Column<DateOnly>(type: "date", nullable: false),
                isdel = table.Column<bool>(type: "INTEGER", nullable: false),
                islock = table.Column<bool>(type: "INTEGER", nullable: false),
                LockUserLevel = table.Column<int>(type: "INTEGER", nullable: false),
                custid = table.Column<Guid>(type: "TEXT", nullable: false),
                MandRDMorDate = table.Column<DateOnly>(type: "date", nullable: false),
                autonum = table.Column<long>(type: "INTEGER", nullable: false),
                FacSn = table.Column<long>(type: "INTEGER", nullable: false),
                UserSn = table.Column<long>(type: "INTEGER", nullable: false),
                fcreatedate = table.Column<DateTime>(type: "TEXT", nullable: false),
                backdocid = table.Column<Guid?>(type: "TEXT", nullable: true)
            },
            constraints: table =>
            {
                // The key is a Guid even though the order detail table refers to masters through a
                // long column. The schema itself enforces no link between the two.
                table.PrimaryKey("PK_OnlineOrderMasters", x => x.ID);
            });

        // All ten columns are NOT NULL, and the only constraint is the key.
        migrationBuilder.CreateTable(
            name: "OnlineOstans",
            columns: table => new
            {
                ID = table.Column<Guid>(type: "TEXT", nullable: false),
                CreateDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                isdel = table.Column<bool>(type: "INTEGER", nullable: false),
                islock = table.Column<bool>(type: "INTEGER", nullable: false),
                LockUserLevel = table.Column<long>(type: "INTEGER", nullable: false),
                FacSn = table.Column<long>(type: "INTEGER", nullable: false),
                UserSn = table.Column<long>(type: "INTEGER", nullable: false),
                ostanname = table.Column<string>(type: "TEXT", nullable: false),
                autonum = table.Column<long>(type: "INTEGER", nullable: false),
                fcreatedate = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                // The Guid key is stored as TEXT like the other Online tables, so rows can be
                // given keys before they reach the database.
                table.PrimaryKey("PK_OnlineOstans", x => x.ID);
            });

        // Every column is NOT NULL, including the three description columns and the three name
        // columns. A product without one of these texts needs an empty string. uprice and off are
        // 64-bit integers. syncdate is a DateTime kept as TEXT, like CreateDate and fcreatedate.
        migrationBuilder.CreateTable(
            name: "OnlineProducts",
            columns: table => new
            {
                ID = table.Column<Guid>(type: "TEXT", nullable: false),
                CreateDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                cntface = table.Column<bool>(type: "INTEGER", nullable: false),
                pcatid = table.Column<Guid>(type: "TEXT", nullable: false),
                isdel = table.Column<bool>(type: "INTEGER", nullable: false),
                islock = table.Column<bool>(type: "INTEGER", nullable: false),
                LockUserLevel = table.Column<long>(type: "INTEGER", nullable: false),
                mainimage = table.Column<string>(type: "TEXT", nullable: false),
                productcode = table.Column<long>(type: "INTEGER", nullable: false),
                productname = table.Column<string>(type: "TEXT", nullable: false),
                uprice = table.Column<long>(type: "INTEGER", nullable: false),
                hasoff = table.Column<bool>(type: "INTEGER", nullable: false),
                calcsale_pricemained = table.Column<bool>(type: "INTEGER", nullable: false),
                off = table.Column<long>(type: "INTEGER", nullable: false),
                syncdate = table.Column<DateTime>(type: "TEXT", nullable: false),
                downloadupdesp = table.Column<bool>(type: "INTEGER", nullable: false),
                upmode = table.Column<long>(type: "INTEGER", nullable: false),
                Remark = table.Column<string>(type: "TEXT", nullable: false),
                productid = table.Column<Guid>(type: "TEXT", nullable: false),
                Pdesp = table.Column<string>(type: "TEXT", nullable: false),
                seotitle = table.Column<string>(type: "TEXT", nullable: false),
                seodescription = table.Column<string>(type: "TEXT", nullable: false),
                seokeywords = table.Column<string>(type: "TEXT", nullable: false),
                pdesp2 = table.Column<string>(type: "TEXT", nullable: false),
                pdesp3 = table.Column<string>(type: "TEXT", nullable: false),
                NameFa = table.Column<string>(type: "TEXT", nullable: false),
                NameEn = table.Column<string>(type: "TEXT", nullable: false),
                NameTr = table.Column<string>(type: "TEXT", nullable: false),
                autonum = table.Column<long>(type: "INTEGER", nullable: false),
                fcreatedate = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                // productid is a separate required Guid column beside the key. The schema neither
                // makes it unique nor links it to another table.
                table.PrimaryKey("PK_OnlineProducts", x => x.ID);
            });

        // Has exactly the same columns and types as OnlineOrderDetails, except that onlinecustid
        // takes the place of onlinemasterid. Code that handles one table's rows can read the
        // other's with that single change.
        migrationBuilder.CreateTable(
            name: "OnlineRegistrationDetails",
            columns: table => new
            {
                ID = table.Column<Guid>(type: "TEXT", nullable: false),
                CreateDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                isdel = table.Column<bool>(type: "INTEGER", nullable: false),
                islock = table.Column<bool>(type: "INTEGER", nullable: false),
                LockUserLevel = table.Column<long>(type: "INTEGER", nullable: false),
                onlinecustid = table.Column<long>(type: "INTEGER", nullable: false),
                qty = table.Column<long>(type: "INTEGER", nullable: false),
                price = table.Column<long>(type: "INTEGER", nullable: false),
                FacSn = table.Column<long>(type: "INTEGER", nullable: false),
                UserSn = table.Column<long>(type: "INTEGER", nullable: false),
                productid = table.Column<Guid>(type: "TEXT", nullable: false),
                mubname = table.Column<string>(type: "TEXT", nullable: false),
                proname = table.Column<string>(type: "TEXT", nullable: false),
                autonum = table.Column<long>(type: "INTEGER", nullable: false),
                fcreatedate = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                // Like the order detail table, each registration line has its own Guid key and no
                // foreign key. Rows whose onlinecustid or productid match nothing are still
                // accepted.
                table.PrimaryKey("PK_OnlineRegistrationDetails", x => x.ID);
            });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // EF Core runs Down to revert the migration. Each DROP TABLE discards the table together
        // with all its rows, so reverting loses any data stored since Up ran. The drops follow the
        // same order as the creates, and with no foreign keys between the tables, any order would
        // succeed.
        migrationBuilder.DropTable(
            name: "InventoryDocDetails");

        migrationBuilder.DropTable(
            name: "InventoryDocMasters");

        migrationBuilder.DropTable(
            name: "OnlineCategories");

        migrationBuilder.DropTable(
            name: "OnlineCityies");

        migrationBuilder.DropTable(
            name: "OnlineCustomers");

        migrationBuilder.DropTable(
            name: "OnlineOrderDetails");

        migrationBuilder.DropTable(
            name: "OnlineOrderMasters");

        migrationBuilder.DropTable(
            name: "OnlineOstans");

        migrationBuilder.DropTable(
            name: "OnlineProducts");

        // This is the last of the ten drops and mirrors the last CreateTable in Up. After it, none
        // of the tables this migration added remain.
        migrationBuilder.DropTable(
            name: "OnlineRegistrationDetails");
    }

    private sealed partial class EntityTableConfigurations
    {
        /// <summary>
        /// Describes one entity with eleven properties on the builder it is given. The properties
        /// are configured by name, so each binds to a CLR property of that name or becomes a shadow
        /// property if none exists. The key property and the table name are also set here. The
        /// method only configures the builder; it reads and writes no data.
        /// </summary>
        internal void ConfigureEntity110(EntityTypeBuilder entity)
        {
            // ValueGeneratedOnAdd on a Guid key makes EF Core create a new Guid on the client when
            // an entity is added while its key still holds the CLR default. An entity added with a
            // key already set keeps that value.
            entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            // In every method of this class, each Guid, Guid?, DateTime, DateOnly and string
            // property gets its column type from StringTable.adsz(). Each bool, int and long
            // property gets its column type from StringTable.adtj().
            entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            entity.Property<bool>(StringTable.agia()).HasColumnType(StringTable.adtj());
            entity.Property<int>(StringTable.actn()).HasColumnType(StringTable.adtj());
            // IsRequired marks a string property as non-nullable in the model, so EF Core treats
            // the column as NOT NULL. Non-nullable value types such as bool, int and long are
            // required by their type alone.
            entity.Property<string>(StringTable.agib()).IsRequired().HasColumnType(StringTable.adsz());
            // The Guid? type alone makes this property optional, so no IsRequired call is needed
            // and a null value is allowed.
            entity.Property<Guid?>(StringTable.agic()).HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.agid()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            entity.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            // The key uses the same StringTable call as the first property, so the value-generated
            // Guid is also the primary key. Calling HasKey with a name no property carries would
            // fail when the model is built.
            entity.HasKey(StringTable.acsb());

            // ToTable sets the table name explicitly, so EF Core does not derive it from the
            // entity or DbSet name.
            entity.ToTable(StringTable.adnd());
        }

        /// <summary>
        /// Configures seven properties, the smallest set together with ConfigureEntity810. It is
        /// the only method here whose key is a long rather than a Guid. It is also the only method
        /// that does not configure StringTable.admk(), agfn() or agfo().
        /// </summary>
        internal void ConfigureEntity210(EntityTypeBuilder entity)
        {
            // A long key with ValueGeneratedOnAdd is generated by the store. EF Core holds a
            // temporary value while the entity is tracked and replaces it with the value the
            // database assigns once SaveChanges inserts the row.
            entity.Property<long>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adtj());
            entity.Property<Guid>(StringTable.agie()).HasColumnType(StringTable.adsz());
            entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            entity.Property<bool>(StringTable.agif()).HasColumnType(StringTable.adtj());
            entity.Property<Guid>(StringTable.agft()).HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.agfu()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.agig()).IsRequired().HasColumnType(StringTable.adsz());

            // The key is again the property configured first. Because its value comes from the
            // database, the entity has no final key until after it has been saved.
            entity.HasKey(StringTable.acsb());

            // The table name comes from StringTable.adne(). Each method in this class passes a
            // different StringTable call to ToTable.
            entity.ToTable(StringTable.adne());
        }

        /// <summary>
        /// Configures eleven properties with a value-generated Guid key. Three of them are bools,
        /// and two are required strings: StringTable.acnk() and StringTable.acou(). acnk() is also
        /// configured in ConfigureEntityWithIndexes, ConfigureEntity810 and ConfigureEntity96.
        /// </summary>
        internal void ConfigureEntity310(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            entity.Property<bool>(StringTable.adup()).HasColumnType(StringTable.adtj());
            entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
            entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            // A required Guid with no value generation. EF Core leaves it at whatever the entity
            // holds, so an unset property is saved as the CLR default.
            entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.aglc()).HasColumnType(StringTable.adtj());
            entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            entity.HasKey(StringTable.acsb());

            // Maps the entity to the table named by StringTable.adtx().
            entity.ToTable(StringTable.adtx());
        }

        /// <summary>
        /// Configures eleven properties. The int property on one line and the long properties on
        /// others all use the same StringTable.adtj() column type. The two Guid properties besides
        /// the key are required and not generated.
        /// </summary>
        internal void ConfigureEntity410(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            entity.Property<Guid>(StringTable.agld()).HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
            entity.Property<string>(StringTable.aglg()).IsRequired().HasColumnType(StringTable.adsz());
            // The only int here. Values beyond int's range cannot round-trip through this
            // property, even though the column type is shared with the long properties.
            entity.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.aduq()).HasColumnType(StringTable.adtj());

            // The Guid key is generated client-side when the entity is added with its key left at
            // the default.
            entity.HasKey(StringTable.acsb());

            // Maps the entity to the table named by StringTable.adtw().
            entity.ToTable(StringTable.adtw());
        }

        /// <summary>
        /// Configures 27 properties, the largest set in this class, and is the only method that
        /// also declares indexes. Most of the properties are required strings. One Guid? property,
        /// configured from StringTable.acon(), is optional.
        /// </summary>
        internal void ConfigureEntityWithIndexes(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.acol()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.acoq()).HasColumnType(StringTable.adtj());
            entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.acog()).HasColumnType(StringTable.adtj());
            entity.Property<string>(StringTable.adao()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.acoc()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
            entity.Property<bool>(StringTable.acoj()).HasColumnType(StringTable.adtj());
            entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            entity.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
            entity.Property<string>(StringTable.acno()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.acnz()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<int>(StringTable.acnm()).HasColumnType(StringTable.adtj());
            entity.Property<string>(StringTable.acnr()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.acnx()).IsRequired().HasColumnType(StringTable.adsz());
            // Optional because of its nullable type. Every other non-key property in this method
            // must hold a value.
            entity.Property<Guid?>(StringTable.acon()).HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.acnt()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.acoe()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<int>(StringTable.acnn()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.acos()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            entity.HasKey(StringTable.acsb());

            // HasIndex without IsUnique declares non-unique indexes, so duplicate values remain
            // allowed. Each index can speed lookups that filter on its property, and every insert
            // or update of those columns must also maintain the index. All three indexed
            // properties are required strings configured above.
            entity.HasIndex(StringTable.acnh());
            entity.HasIndex(StringTable.acno());
            entity.HasIndex(StringTable.acnk());

            // ToTable runs after the key and indexes are set. The call order among these
            // configuration calls does not affect the resulting model.
            entity.ToTable(StringTable.adnf());
        }

        /// <summary>
        /// Configures eighteen properties, twelve of them long. Apart from the key, it has two
        /// required Guid properties, two DateTime properties and one bool. There are no string or
        /// optional properties, so every value must be present.
        /// </summary>
        internal void ConfigureEntity510(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.agih()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.agii()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.agij()).HasColumnType(StringTable.adtj());
            entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            // Not value-generated. Its stored value is whatever the entity carries when saved.
            entity.Property<Guid>(StringTable.agik()).HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.agil()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.agim()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.agin()).HasColumnType(StringTable.adtj());
            entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.agio()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.agip()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.agiq()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.agir()).HasColumnType(StringTable.adtj());
            entity.Property<Guid>(StringTable.agis()).HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.agit()).HasColumnType(StringTable.adtj());

            // Only the first property is the key. None of the long properties carries a uniqueness
            // rule.
            entity.HasKey(StringTable.acsb());

            // Maps the entity to the table named by StringTable.adng().
            entity.ToTable(StringTable.adng());
        }

        /// <summary>
        /// Configures thirteen properties. They include one DateOnly, two ints, one required string
        /// and one optional Guid?. The key is a Guid generated client-side on add.
        /// </summary>
        internal void ConfigureEntity610(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            // A DateOnly property given the same StringTable.adsz() column type this class uses
            // for DateTime, Guid and string properties.
            entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            entity.Property<bool>(StringTable.agiu()).HasColumnType(StringTable.adtj());
            entity.Property<int>(StringTable.agiv()).HasColumnType(StringTable.adtj());
            entity.Property<int>(StringTable.agiw()).HasColumnType(StringTable.adtj());
            entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.agix()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.agiy()).HasColumnType(StringTable.adtj());
            entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            // The only optional property in this method. Entities may leave it null.
            entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

            entity.HasKey(StringTable.acsb());

            // Maps the entity to the table named by StringTable.adnh().
            entity.ToTable(StringTable.adnh());
        }

        /// <summary>
        /// Configures nineteen properties, including two DateOnly properties, three required Guids
        /// besides the key and one optional Guid?. It also has four required strings, one of them
        /// configured from StringTable.acuy(), which ConfigureEntity610 also uses.
        /// </summary>
        internal void ConfigureEntity710(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.agmt()).HasColumnType(StringTable.adtj());
            entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.agmu()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.agmv()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.agmw()).IsRequired().HasColumnType(StringTable.adsz());
            // Nullable by type, so this is the one property in the method an entity may leave
            // empty.
            entity.Property<Guid?>(StringTable.agmx()).HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.agmy()).HasColumnType(StringTable.adtj());
            entity.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
            entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<Guid>(StringTable.agmz()).HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.agna()).HasColumnType(StringTable.adtj());
            // The second DateOnly property. It follows the same column-type rule as the one
            // configured from StringTable.acxy().
            entity.Property<DateOnly>(StringTable.agnb()).HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
            entity.Property<string>(StringTable.agnc()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            // The key is the value-generated Guid configured first. None of the other Guid
            // properties is configured as part of it.
            entity.HasKey(StringTable.acsb());

            // Maps the entity to the table named by StringTable.adun().
            entity.ToTable(StringTable.adun());
        }

        /// <summary>
        /// Configures seven properties: a Guid key, a DateTime, two bools, one required string, one
        /// long and a second DateTime. It has no optional properties.
        /// </summary>
        internal void ConfigureEntity810(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            entity.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
            entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            // A single-property key. The method defines no composite keys or indexes.
            entity.HasKey(StringTable.acsb());

            // Maps the entity to the table named by StringTable.adni().
            entity.ToTable(StringTable.adni());
        }

        /// <summary>
        /// Configures ten properties. These are three required strings, two bools, one int, one
        /// long and two DateTime properties besides the value-generated Guid key.
        /// </summary>
        internal void ConfigureEntity96(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.acsg()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
            entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            entity.Property<string>(StringTable.acst()).IsRequired().HasColumnType(StringTable.adsz());
            entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            // The int property here shares the StringTable.adtj() column type with the long and
            // bool properties in this method.
            entity.Property<int>(StringTable.acsn()).HasColumnType(StringTable.adtj());
            entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            // As in every method of this class, the key is the property configured first with
            // ValueGeneratedOnAdd.
            entity.HasKey(StringTable.acsb());

            // Maps the entity to the table named by StringTable.adnj(). This is the last of the
            // ten table mappings in the class.
            entity.ToTable(StringTable.adnj());
        }
    }
}
