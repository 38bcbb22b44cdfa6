/*
 * Builds part of an EF Core migration's target model: each of the ten methods takes an untyped
 * EntityTypeBuilder and declares named properties with their CLR types and column types, then the
 * primary key, any indexes and the table name. The property, column-type and table names all come
 * from StringTable calls. The methods use nothing but the builder passed in, so they do not depend
 * on each other and can run in any order. Every method declares the same five shared properties
 * (acsb, acyt, admk, agfn, agfo) and keys on acsb. Each maps to its own table name.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable
namespace Soldalin.App.Data.Migrations;

public partial class GoldLedger : Migration
{
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Declares eleven columns and keys the table on acsb. It is the only method with both
            /// a DateOnly column (acxy) and a nullable Guid (adpb), alongside two required strings,
            /// an int and a long.
            /// </summary>
            internal void ConfigureLedgerEntry2(EntityTypeBuilder builder)
            {
                // Only two column-type strings are used in this class. StringTable.adsz() goes
                // with Guid, DateTime, DateOnly and string properties, and StringTable.adtj() goes
                // with bool, int and long properties. A new property should follow the same
                // pairing. ValueGeneratedOnAdd marks the Guid key as generated when a row is
                // added, so an insert does not have to supply acsb.
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                // Guid? makes adpb an optional column here. In ConfigureGoldHolding the same name
                // is declared as a non-nullable Guid, so the two tables differ in whether adpb may
                // be null.
                builder.Property<Guid?>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // Under #nullable disable a string property is optional by convention. IsRequired
                // is what makes this column non-null, so an insert with a null value fails.
                builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.agjy()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // The key names the Guid property declared first, so the primary key has the
                // generated-on-add setting and column type given above.
                builder.HasKey(StringTable.acsb());
                // Binds this entity to table adnu. Every method in this class passes a different
                // table name.
                builder.ToTable(StringTable.adnu());
            }

            /// <summary>
            /// Declares ten columns with two required Guids (acrz, advt) and no nullable ones.
            /// Besides the shared agfn it has two more long columns, aghv and aghx. No index is
            /// declared apart from the key.
            /// </summary>
            internal void ConfigureLedgerBatch(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.advt()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghx()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnt());
            }

            /// <summary>
            /// Declares fourteen columns, including three required strings (agka, agkb, aghl). Here
            /// adpb is a non-nullable Guid, and the only optional column is the nullable DateTime
            /// agkc.
            /// </summary>
            internal void ConfigureGoldHolding(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.agjz()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.agka()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agkb()).IsRequired().HasColumnType(StringTable.adsz());
                // DateTime? lets agkc be null. Every non-nullable value-type property in these
                // methods is a required column.
                builder.Property<DateTime?>(StringTable.agkc()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acvd()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.agkd()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.aghl()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnv());
            }

            /// <summary>
            /// The widest table in this class, with twenty-two columns: four required strings,
            /// seven longs counting agfn, two ints, three DateTime columns besides acyt and agfo, a
            /// required Guid adti and two optional Guids (agfv, adql). Only the key is declared, so
            /// no column here has an index.
            /// </summary>
            internal void ConfigureTransactionRecord(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agli()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aglj()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aglk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.agll()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.aglm()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agln()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.aglo()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aglp()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aglq()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aglr()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agls()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aglt()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.adti()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aglu()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.agfv()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.aduc());
            }

            /// <summary>
            /// Declares fifteen columns, five of them nullable Guids (adqh, agke, aghe, acva,
            /// adql). acva is optional here but required in ConfigureOrderItem, and adqh and adql
            /// are required in ConfigureOrderPayment, so each table sets the nullability of the
            /// same name on its own.
            /// </summary>
            internal void ConfigureCustomerProfile(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.adqh()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.agke()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.aghe()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.acva()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnw());
            }

            /// <summary>
            /// Declares twelve columns and adds one non-unique index besides the key.
            /// </summary>
            internal void ConfigureStockMovement(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.acuo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.adou()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adpm()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.agkf()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.agkg()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                // Indexes the required Guid adpm, so lookups filtered on that column can seek
                // instead of scanning the whole table.
                builder.HasIndex(StringTable.adpm());
                builder.ToTable(StringTable.adog());
            }

            /// <summary>
            /// The smallest table: the five shared columns plus one more bool (acrp) and one
            /// required string (acnk), with no index.
            /// </summary>
            internal void ConfigureAuditEvent(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acrp()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnx());
            }

            /// <summary>
            /// Declares ten columns with two required Guids (acva, acyl) and one optional Guid
            /// (agkh). It also has the DateOnly column acxy found in three other tables.
            /// </summary>
            internal void ConfigureOrderItem(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.agkh()).HasColumnType(StringTable.adsz());
                // acva is a non-nullable Guid here, so every row must carry it, while
                // ConfigureCustomerProfile and ConfigureOrderPayment allow null for the same name.
                builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acyn()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.acyl()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adny());
            }

            /// <summary>
            /// Declares thirteen columns and three indexes besides the key, more indexes than any
            /// method except ConfigureOrderPayment.
            /// </summary>
            internal void ConfigureSettlementRequest(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adqo()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.adqq()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.adqr()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agki()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                // A single-column index on the DateOnly acxy supports range or equality filters on
                // that date.
                builder.HasIndex(StringTable.acxy());
                builder.HasIndex(StringTable.adqo());
                // Composite index in column order adqq then adqr. A filter such as adqq = 3 and
                // adqr = some Guid, or adqq = 3 alone, can use it; a filter on adqr alone cannot
                // seek on it. Since adqr is Guid?, rows with a null adqr are still stored in the
                // index.
                builder.HasIndex(StringTable.adqq(), StringTable.adqr());
                builder.ToTable(StringTable.adoc());
            }

            /// <summary>
            /// Declares sixteen columns and four single-column indexes. It is the only method with
            /// a nullable DateOnly (agkm), and it has two bool columns (admk, agkl) and three
            /// longs.
            /// </summary>
            internal void ConfigureOrderPayment(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                // adqh is a required Guid here, unlike its nullable form in
                // ConfigureCustomerProfile.
                builder.Property<Guid>(StringTable.adqh()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.acuo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.agke()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agkj()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agkk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.agkl()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.acva()).HasColumnType(StringTable.adsz());
                // DateOnly? allows agkm to be null, unlike the required DateOnly acxy in the other
                // tables.
                builder.Property<DateOnly?>(StringTable.agkm()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adql()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                // Each of the four indexes covers one column. Two of them, acuo and acva, are on
                // nullable Guids, and a separate index is needed for each column that is filtered
                // on its own.
                builder.HasIndex(StringTable.adqh());
                builder.HasIndex(StringTable.acuo());
                builder.HasIndex(StringTable.acva());
                builder.HasIndex(StringTable.adql());
                // Maps this entity to table adoi. The earlier index calls only take effect
                // together with this table mapping in the target model.
                builder.ToTable(StringTable.adoi());
            }
        }
    }
