/*
 * Builds the column, key, index and table mapping for nine entity types, one method per type, each
 * taking an untyped EntityTypeBuilder and declaring its properties by string name with an explicit
 * TEXT or INTEGER column type. Guids, dates and strings are stored as TEXT, while integers, longs
 * and booleans are stored as INTEGER. Each method finishes by naming a primary key, adding any
 * indexes and binding the type to a table name. The methods share no state and do not depend on
 * each other, so the calls to them can come in any order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations;

public partial class ItemCurrencyPrice : Migration
{
    private sealed partial class EntityConfigurations
    {
        /// <summary>
        /// Maps a Guid-keyed row of counts, prices and dates to Item_Currency_Price, with separate
        /// single-column indexes on OrganizationId and __provider.
        /// </summary>
        internal void ConfigureCurrencyPriceTable(EntityTypeBuilder entity)
        {
            // ValueGeneratedOnAdd on a Guid key makes EF Core create a new Guid when a row is
            // inserted with an empty key, so callers do not need to set Id themselves.
            entity.Property<Guid>("Id").ValueGeneratedOnAdd().HasColumnType("TEXT");
            entity.Property<int>("AmountCount").HasColumnType("INTEGER");
            entity.Property<DateTime>("CreatedAt").HasColumnType("TEXT");
            entity.Property<long>("CreatedBy").HasColumnType("INTEGER");
            entity.Property<DateOnly>("IssueDatePersian").HasColumnType("TEXT");
            entity.Property<int>("MonthInCalendar").HasColumnType("INTEGER");
            entity.Property<Guid>("OrganizationId").HasColumnType("TEXT");
            entity.Property<long>("PageNumber").HasColumnType("INTEGER");
            entity.Property<bool>("ShowInPublic").HasColumnType("INTEGER");
            entity.Property<long>("SumPrice").HasColumnType("INTEGER");
            entity.Property<int>("UnitCount").HasColumnType("INTEGER");
            entity.Property<long>("UnitPrice").HasColumnType("INTEGER");
            // IsRequired makes these string columns NOT NULL. Value-type properties such as int,
            // long, bool and DateTime are already required, and only the types marked with a
            // question mark, such as Guid?, can hold null.
            entity.Property<string>("Value").IsRequired().HasColumnType("TEXT");
            entity.Property<string>("Value_2").IsRequired().HasColumnType("TEXT");
            // Properties are named by strings, not by expressions. If a name here matches no CLR
            // property, EF Core keeps it as a shadow property, so a misspelled name adds a new
            // column instead of failing to compile.
            entity.Property<Guid>("__provider").HasColumnType("TEXT");
            entity.Property<long>("agerzha").HasColumnType("INTEGER");
            entity.Property<int>("amwtebnry").HasColumnType("INTEGER");
            entity.Property<long>("cgfxjxozo").HasColumnType("INTEGER");
            entity.Property<DateTime>("exchavdmgc").HasColumnType("TEXT");
            entity.Property<Guid?>("cuzxrcdadh").HasColumnType("TEXT");
            // HasKey and HasIndex name columns by the same strings declared above. Renaming a
            // property means changing every string that refers to it in the same method.
            entity.HasKey("Id");
            entity.HasIndex("OrganizationId");
            entity.HasIndex("__provider");
            entity.ToTable("Item_Currency_Price");
        }

        /// <summary>
        /// Maps the history rows to Item_Currency_PriceHistory. Many columns match those in the
        /// price table, but several, such as cuzxrcdadh, are nullable Guid? here as well.
        /// </summary>
        internal void ConfigureCurrencyPriceHistoryTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>("Id").ValueGeneratedOnAdd().HasColumnType("TEXT");
            entity.Property<long>("paxgfvrly").HasColumnType("INTEGER");
            entity.Property<Guid?>("cgfaetzgw").HasColumnType("TEXT");
            entity.Property<long>("qimyekkqc").HasColumnType("INTEGER");
            entity.Property<long>("rzxrtdggb").HasColumnType("INTEGER");
            entity.Property<Guid?>("cgfaetzuz").HasColumnType("TEXT");
            entity.Property<DateTime>("CreatedAt").HasColumnType("TEXT");
            entity.Property<Guid?>("zpoup").HasColumnType("TEXT");
            entity.Property<DateOnly>("IssueDatePersian").HasColumnType("TEXT");
            entity.Property<DateOnly?>("ptzpbvodl").HasColumnType("TEXT");
            entity.Property<long>("agerpiaahm").HasColumnType("INTEGER");
            entity.Property<bool>("ShowInPublic").HasColumnType("INTEGER");
            entity.Property<int>("fmaxayaoh").HasColumnType("INTEGER");
            entity.Property<long>("greclynja").HasColumnType("INTEGER");
            entity.Property<string>("Value").IsRequired().HasColumnType("TEXT");
            entity.Property<string>("Value_2").IsRequired().HasColumnType("TEXT");
            entity.Property<Guid>("__provider").HasColumnType("TEXT");
            entity.Property<Guid?>("ywawcyccwm").HasColumnType("TEXT");
            entity.Property<Guid?>("zfbosmma").HasColumnType("TEXT");
            entity.Property<long>("nnamamzmb").HasColumnType("INTEGER");
            entity.Property<long>("npezvloqd").HasColumnType("INTEGER");
            entity.Property<Guid?>("twhtymtlpt").HasColumnType("TEXT");
            entity.Property<int>("amwtebnry").HasColumnType("INTEGER");
            entity.Property<long>("olaicsyyai").HasColumnType("INTEGER");
            entity.Property<long>("cgfxjxozo").HasColumnType("INTEGER");
            entity.Property<string>("mkvuspohr").IsRequired().HasColumnType("TEXT");
            entity.Property<int>("pastlahos").HasColumnType("INTEGER");
            entity.Property<int>("clqqynudx").HasColumnType("INTEGER");
            entity.Property<long>("slsqxrert").HasColumnType("INTEGER");
            entity.Property<long>("olcisymdj").HasColumnType("INTEGER");
            entity.Property<DateTime>("exchavdmgc").HasColumnType("TEXT");
            entity.Property<long>("uppbvwyqi").HasColumnType("INTEGER");
            entity.Property<Guid?>("cuzxrcdadh").HasColumnType("TEXT");
            entity.Property<Guid?>("dvyhtoagbb").HasColumnType("TEXT");
            entity.HasKey("Id");
            // Indexing IssueDatePersian supports lookups and range scans by that date. Because
            // DateOnly is stored as TEXT, ordering depends on how the provider formats the date as
            // a string.
            entity.HasIndex("IssueDatePersian");
            entity.HasIndex("__provider");
            // This composite index is ordered fmaxayaoh first, then amwtebnry. A filter on
            // fmaxayaoh alone, or on both columns, can seek into it, but a filter on amwtebnry
            // alone cannot use it as a prefix.
            entity.HasIndex("fmaxayaoh", "amwtebnry");
            entity.ToTable("Item_Currency_PriceHistory");
        }

        /// <summary>
        /// Maps to table tblTaxLaws. Here Provider_Id is a long column, while the other methods use
        /// a Guid __provider column instead.
        /// </summary>
        internal void ConfigureCurrencyRateTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>("Id").ValueGeneratedOnAdd().HasColumnType("TEXT");
            entity.Property<long>("vcdeuqsts").HasColumnType("INTEGER");
            entity.Property<string>("Value").IsRequired().HasColumnType("TEXT");
            entity.Property<long>("cgdelijir").HasColumnType("INTEGER");
            entity.Property<DateTime>("CreatedAt").HasColumnType("TEXT");
            entity.Property<string>("Value_2").IsRequired().HasColumnType("TEXT");
            entity.Property<long>("Provider_Id").HasColumnType("INTEGER");
            entity.Property<DateOnly?>("Llddmedkv").HasColumnType("TEXT");
            entity.Property<Guid>("OrganizationId").HasColumnType("TEXT");
            entity.Property<bool>("ShowInPublic").HasColumnType("INTEGER");
            entity.Property<Guid>("dgqguvqsr").HasColumnType("TEXT");
            entity.Property<long>("agerdxqxd").HasColumnType("INTEGER");
            entity.Property<int>("tvjnaujma").HasColumnType("INTEGER");
            // The only required string in this method besides Value and Value_2. Inserting a row
            // with a null here fails at the database.
            entity.Property<string>("QZLVMWFVLdogfddvj").IsRequired().HasColumnType("TEXT");
            entity.Property<long>("cgfxjxozo").HasColumnType("INTEGER");
            entity.Property<long>("slsqxrert").HasColumnType("INTEGER");
            entity.Property<long>("astgtalw").HasColumnType("INTEGER");
            entity.Property<long>("olcisymdj").HasColumnType("INTEGER");
            entity.Property<long>("dlqminyucy").HasColumnType("INTEGER");
            entity.Property<DateTime>("exchavdmgc").HasColumnType("TEXT");
            entity.Property<long>("uppbvwyqi").HasColumnType("INTEGER");
            entity.Property<long>("hwefjbsmvz").HasColumnType("INTEGER");
            // The indexes are on OrganizationId and dgqguvqsr, which are both non-nullable Guids,
            // so every row has an entry in each of them.
            entity.HasKey("Id");
            entity.HasIndex("OrganizationId");
            entity.HasIndex("dgqguvqsr");
            entity.ToTable("tblTaxLaws");
        }

        /// <summary>
        /// The smallest mapping with its own indexes: a Guid key, two Guid lookup columns (aghhomnj
        /// and OrganizationId), each indexed, and audit-style date and number columns.
        /// </summary>
        internal void ConfigureCurrencyLinkTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>("Id").ValueGeneratedOnAdd().HasColumnType("TEXT");
            entity.Property<long>("hlbfviywb").HasColumnType("INTEGER");
            entity.Property<DateTime>("CreatedAt").HasColumnType("TEXT");
            entity.Property<Guid>("aghhomnj").HasColumnType("TEXT");
            entity.Property<Guid>("OrganizationId").HasColumnType("TEXT");
            entity.Property<bool>("ShowInPublic").HasColumnType("INTEGER");
            entity.Property<long>("cgfxjxozo").HasColumnType("INTEGER");
            entity.Property<DateTime>("exchavdmgc").HasColumnType("TEXT");
            entity.HasKey("Id");
            entity.HasIndex("aghhomnj");
            entity.HasIndex("OrganizationId");
            entity.ToTable("Parameter_PasswordFieldMap");
        }

        /// <summary>
        /// Maps to tblVchMain. It mixes required strings, long totals, booleans and optional Guid
        /// and DateTime values, and unlike most methods here it declares no OrganizationId column.
        /// </summary>
        internal void ConfigureItemPriceTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>("Id").ValueGeneratedOnAdd().HasColumnType("TEXT");
            entity.Property<string>("NameEnglish").IsRequired().HasColumnType("TEXT");
            entity.Property<string>("NamePersian").IsRequired().HasColumnType("TEXT");
            // ParentId is an optional Guid, while ParentId_2 is a required string, and only
            // ParentId_2 is indexed. Lookups by ParentId therefore scan the table.
            entity.Property<Guid?>("ParentId").HasColumnType("TEXT");
            entity.Property<string>("ParentId_2").IsRequired().HasColumnType("TEXT");
            entity.Property<DateTime>("CreatedAt").HasColumnType("TEXT");
            entity.Property<long>("customerPrefsCash").HasColumnType("INTEGER");
            entity.Property<string>("Code_2").IsRequired().HasColumnType("TEXT");
            entity.Property<long>("customerPrefsCredit").HasColumnType("INTEGER");
            entity.Property<string>("Code").IsRequired().HasColumnType("TEXT");
            entity.Property<bool>("ShowAsVisible").HasColumnType("INTEGER");
            entity.Property<bool>("ShowInPublic").HasColumnType("INTEGER");
            entity.Property<int>("fmaxayaoh").HasColumnType("INTEGER");
            entity.Property<long>("salesTotalCash").HasColumnType("INTEGER");
            entity.Property<long>("ResultSales").HasColumnType("INTEGER");
            entity.Property<long>("ResultSalesreturn").HasColumnType("INTEGER");
            entity.Property<long>("SalesTotal").HasColumnType("INTEGER");
            entity.Property<long>("salesTotalCredit").HasColumnType("INTEGER");
            entity.Property<string>("salesTotalAmount").IsRequired().HasColumnType("TEXT");
            entity.Property<string>("salesReturnTotalCash_2").IsRequired().HasColumnType("TEXT");
            // Update_Date is nullable, while CreatedAt and exchavdmgc are not. A row can exist
            // without ever having Update_Date set.
            entity.Property<DateTime?>("Update_Date").HasColumnType("TEXT");
            entity.Property<string>("salesReturnTotalCredit_2").IsRequired().HasColumnType("TEXT");
            entity.Property<long>("Result_Sales_2").HasColumnType("INTEGER");
            entity.Property<long>("purchasesTotalCredit").HasColumnType("INTEGER");
            entity.Property<Guid?>("__provider").HasColumnType("TEXT");
            entity.Property<long>("cgfxjxozo").HasColumnType("INTEGER");
            entity.Property<string>("Value").IsRequired().HasColumnType("TEXT");
            entity.Property<long>("astgtalw").HasColumnType("INTEGER");
            entity.Property<bool>("Purchase_Total_2").HasColumnType("INTEGER");
            entity.Property<bool>("Results_Purchase_Returns").HasColumnType("INTEGER");
            entity.Property<Guid?>("ghdrlyxksd").HasColumnType("TEXT");
            entity.Property<DateTime>("exchavdmgc").HasColumnType("TEXT");
            entity.Property<long>("hwefjbsmvz").HasColumnType("INTEGER");
            entity.Property<int>("TreeId").HasColumnType("INTEGER");
            // The three indexes are on NameEnglish, ParentId_2 and salesReturnTotalCash_2. None is
            // declared unique, so duplicate values in those columns are allowed.
            entity.HasKey("Id");
            entity.HasIndex("NameEnglish");
            entity.HasIndex("ParentId_2");
            entity.HasIndex("salesReturnTotalCash_2");
            entity.ToTable("tblVchMain");
        }

        /// <summary>
        /// Maps to tblVchHead2 with a Guid key and no secondary index. Queries on
        /// salesReturnTotalCash_2 here do not get the index that the same-named column has in
        /// tblVchMain.
        /// </summary>
        internal void ConfigureItemPriceSummaryTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>("Id").ValueGeneratedOnAdd().HasColumnType("TEXT");
            entity.Property<DateTime>("CreatedAt").HasColumnType("TEXT");
            entity.Property<bool>("ShowInPublic").HasColumnType("INTEGER");
            entity.Property<string>("salesReturnTotalCash_2").IsRequired().HasColumnType("TEXT");
            entity.Property<Guid?>("ihukghjdafewcyasxa").HasColumnType("TEXT");
            entity.Property<int>("bexvosgeaffrclngkkdcdvthqihhfew").HasColumnType("INTEGER");
            entity.Property<long>("cgfxjxozo").HasColumnType("INTEGER");
            entity.Property<DateTime>("exchavdmgc").HasColumnType("TEXT");
            // With only the key indexed, looking up a row by any column other than Id reads the
            // whole table.
            entity.HasKey("Id");
            entity.ToTable("tblVchHead2");
        }

        /// <summary>
        /// Maps to tblCloud_DB_Buyers_Logins. Both Guid columns are required and indexed, which
        /// supports lookups by either one.
        /// </summary>
        internal void ConfigureCurrencyAuditTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>("Id").ValueGeneratedOnAdd().HasColumnType("TEXT");
            entity.Property<DateTime>("CreatedAt").HasColumnType("TEXT");
            entity.Property<bool>("ShowInPublic").HasColumnType("INTEGER");
            entity.Property<Guid>("dgqguvqsr").HasColumnType("TEXT");
            entity.Property<long>("kgqjdugfl").HasColumnType("INTEGER");
            // In this table ywawcyccwm is a non-nullable Guid, whereas the history mapping
            // declares a column of the same name as Guid?. Values copied from history rows may be
            // null and would be rejected here.
            entity.Property<Guid>("ywawcyccwm").HasColumnType("TEXT");
            entity.Property<long>("cgfxjxozo").HasColumnType("INTEGER");
            entity.Property<DateTime>("exchavdmgc").HasColumnType("TEXT");
            entity.HasKey("Id");
            entity.HasIndex("dgqguvqsr");
            entity.HasIndex("ywawcyccwm");
            entity.ToTable("tblCloud_DB_Buyers_Logins");
        }

        /// <summary>
        /// Maps a two-column table named _EFMigrationsHistory whose key is a string rather than a
        /// generated Guid.
        /// </summary>
        internal void ConfigureCurrencyCodeTable(EntityTypeBuilder entity)
        {
            entity.Property<string>("NamePersian").HasColumnType("TEXT");
            entity.Property<string>("tcvvkdjoih").IsRequired().HasColumnType("TEXT");
            // With NamePersian as the key and no ValueGeneratedOnAdd, the caller must supply a
            // unique, non-null string for each row. Inserting a second row with the same
            // NamePersian violates the primary key.
            entity.HasKey("NamePersian");
            entity.ToTable("_EFMigrationsHistory");
        }
    }
}
