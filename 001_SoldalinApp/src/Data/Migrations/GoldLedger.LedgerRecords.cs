/*
 * Describes the columns, keys, indexes and table names of eight entity types for the GoldLedger
 * migration's model, with one method per entity that fills in the EntityTypeBuilder it is given.
 * Every column and table name comes from a ColumnTypeMap method rather than a literal, so changing
 * one of those methods changes the model here. Column types follow the CLR type: Guid, DateTime,
 * DateOnly and string properties get ColumnTypeMap.adsz(), while long, int and bool properties get
 * ColumnTypeMap.adtj(). Seven of the methods share a Guid key from acsb() and the acyt, admk, agfn
 * and agfo columns; ConfigureTextKeyedLookups instead keys on a string. Each method works only on
 * the builder passed to it.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Soldalin.App.Data;
using Soldalin.App.Data.Migrations.Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class GoldLedger : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Maps an entity with many optional Guid references, a required DateOnly (acxy), an
            /// optional DateOnly (adow) and three required strings. Under EF Core conventions,
            /// nullable CLR types such as Guid? and DateOnly? give nullable columns, and
            /// non-nullable value types such as long or DateOnly give NOT NULL columns.
            /// </summary>
            internal void ConfigureLedgerEntries(EntityTypeBuilder a)
            {
                // With ValueGeneratedOnAdd, EF Core supplies the Guid when an entity is added
                // without a key set, so callers need not assign one before saving.
                a.Property<Guid>(ColumnTypeMap.acsb()).HasColumnType(ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                a.Property<long>(ColumnTypeMap.aggz()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<Guid?>(ColumnTypeMap.agha()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.aghb()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.aghc()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<Guid?>(ColumnTypeMap.aghd()).HasColumnType(ColumnTypeMap.adsz());
                // The acyt, admk, agfn and agfo columns recur with the same CLR and column types
                // in every Guid-keyed mapping in this class. Changing one of them here but not in
                // the others would make this table's shape differ from the rest.
                a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<Guid?>(ColumnTypeMap.aghe()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<DateOnly?>(ColumnTypeMap.adow()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.aghf()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<int>(ColumnTypeMap.acoz()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.aghg()).HasColumnType(ColumnTypeMap.adtj());
                // Because #nullable disable is in force, EF Core cannot infer non-nullability from
                // the string type. IsRequired is therefore what makes this column NOT NULL, and
                // removing it would let null values be stored.
                a.Property<string>(ColumnTypeMap.acou()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<string>(ColumnTypeMap.acuy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<Guid>(ColumnTypeMap.acva()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<Guid?>(ColumnTypeMap.acry()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<Guid?>(ColumnTypeMap.adti()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.aghh()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.aghi()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<Guid?>(ColumnTypeMap.aghj()).HasColumnType(ColumnTypeMap.adsz());
                // adpj is the second column of the composite index declared below, so changing its
                // type also changes that index.
                a.Property<int>(ColumnTypeMap.adpj()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.aghk()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<string>(ColumnTypeMap.aghl()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<int>(ColumnTypeMap.aghm()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<int>(ColumnTypeMap.aghn()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.agho()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.aghp()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.aghq()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<Guid?>(ColumnTypeMap.adql()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<Guid?>(ColumnTypeMap.adqb()).HasColumnType(ColumnTypeMap.adsz());
                // The key is named by string, so it binds to the Guid acsb() property configured
                // at the top of this method.
                a.HasKey(ColumnTypeMap.acsb());
                // None of these indexes calls IsUnique, so they speed up lookups but still allow
                // repeated values in the indexed columns.
                a.HasIndex(ColumnTypeMap.acxy());
                a.HasIndex(ColumnTypeMap.acva());
                // This composite index leads with acoz. It serves filters on acoz alone or on acoz
                // together with adpj, but its ordering does not help a filter on adpj alone.
                a.HasIndex(ColumnTypeMap.acoz(), ColumnTypeMap.adpj());
                // The table name comes from ColumnTypeMap.adod(). Each method in this class uses a
                // different ColumnTypeMap method for its table name, so the eight entities land in
                // separate tables.
                a.ToTable(ColumnTypeMap.adod());
            }
            /// <summary>
            /// Maps an entity with two non-null Guid columns, adpb and acrz, each with its own
            /// index, together with three required strings and an optional DateOnly (aghu).
            /// </summary>
            internal void ConfigureRecordsWithKeyedIndexes(EntityTypeBuilder a)
            {
                a.Property<Guid>(ColumnTypeMap.acsb()).HasColumnType(ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                a.Property<long>(ColumnTypeMap.aghr()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<string>(ColumnTypeMap.aghs()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.acxd()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<string>(ColumnTypeMap.agfy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.aght()).HasColumnType(ColumnTypeMap.adtj());
                // aghu is the only date column in this mapping that may be null; acyt and agfo
                // stay NOT NULL.
                a.Property<DateOnly?>(ColumnTypeMap.aghu()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<Guid>(ColumnTypeMap.adpb()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.aghv()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<int>(ColumnTypeMap.aghw()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<string>(ColumnTypeMap.adsy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.agho()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.acqh()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.aghp()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.aghx()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.aghq()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.acqf()).HasColumnType(ColumnTypeMap.adtj());
                a.HasKey(ColumnTypeMap.acsb());
                // Two single-column indexes are used here rather than one composite index, so a
                // query filtering on either Guid alone can use an index.
                a.HasIndex(ColumnTypeMap.adpb());
                a.HasIndex(ColumnTypeMap.acrz());
                a.ToTable(ColumnTypeMap.adok());
            }
            /// <summary>
            /// The smallest Guid-keyed mapping with indexes. Besides the shared acsb, acyt, admk,
            /// agfn and agfo columns it has one long (agfw) and two non-null Guids, adpm and adpb,
            /// each indexed on its own.
            /// </summary>
            internal void ConfigureTransactionRecords(EntityTypeBuilder a)
            {
                a.Property<Guid>(ColumnTypeMap.acsb()).HasColumnType(ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                a.Property<long>(ColumnTypeMap.agfw()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<Guid>(ColumnTypeMap.adpm()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<Guid>(ColumnTypeMap.adpb()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                a.HasKey(ColumnTypeMap.acsb());
                a.HasIndex(ColumnTypeMap.adpm());
                a.HasIndex(ColumnTypeMap.adpb());
                a.ToTable(ColumnTypeMap.adol());
            }
            /// <summary>
            /// The largest mapping in the class, with many required strings, longs and booleans.
            /// Its three indexes are all on required string columns (acpg, acnh and acnk), so
            /// filters on those values can use an index instead of scanning the table.
            /// </summary>
            internal void ConfigureLargeRecords(EntityTypeBuilder a)
            {
                a.Property<Guid>(ColumnTypeMap.acsb()).HasColumnType(ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                a.Property<string>(ColumnTypeMap.acpg()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<string>(ColumnTypeMap.acpr()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<Guid?>(ColumnTypeMap.acpb()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<string>(ColumnTypeMap.acnh()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.acqp()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<string>(ColumnTypeMap.adao()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.acqo()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<int>(ColumnTypeMap.acpo()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<string>(ColumnTypeMap.aghy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<bool>(ColumnTypeMap.acox()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<int>(ColumnTypeMap.acoz()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.acpz()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.acqd()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.acqt()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.acqb()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.acqr()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<string>(ColumnTypeMap.acpu()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<string>(ColumnTypeMap.acnk()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<Guid?>(ColumnTypeMap.acrk()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<bool>(ColumnTypeMap.acpm()).HasColumnType(ColumnTypeMap.adtj());
                // This is the only nullable DateTime in these mappings. Every other DateTime
                // property is declared non-nullable and so maps to a NOT NULL column.
                a.Property<DateTime?>(ColumnTypeMap.adtk()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<string>(ColumnTypeMap.acqj()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.acpw()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<string>(ColumnTypeMap.acpi()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.acrd()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<Guid?>(ColumnTypeMap.acrb()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<string>(ColumnTypeMap.acrf()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.acqh()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<bool>(ColumnTypeMap.acqx()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<bool>(ColumnTypeMap.acqv()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<Guid?>(ColumnTypeMap.acpd()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<string>(ColumnTypeMap.adue()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<string>(ColumnTypeMap.aduf()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<string>(ColumnTypeMap.adug()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.acqf()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<int>(ColumnTypeMap.acqz()).HasColumnType(ColumnTypeMap.adtj());
                // Only the Guid key is unique; the string indexes below are non-unique, so several
                // rows may share an acpg, acnh or acnk value.
                a.HasKey(ColumnTypeMap.acsb());
                a.HasIndex(ColumnTypeMap.acpg());
                a.HasIndex(ColumnTypeMap.acnh());
                a.HasIndex(ColumnTypeMap.acnk());
                a.ToTable(ColumnTypeMap.adnb());
            }
            /// <summary>
            /// Declares acnk and acrk as ConfigureLargeRecords does, but with no index on either,
            /// so filtering this table by them finds no supporting index here.
            /// </summary>
            internal void ConfigureSimpleRecords(EntityTypeBuilder a)
            {
                a.Property<Guid>(ColumnTypeMap.acsb()).HasColumnType(ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<string>(ColumnTypeMap.acnk()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<Guid?>(ColumnTypeMap.acrk()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<int>(ColumnTypeMap.acrm()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                // The primary key is the only index on this table.
                a.HasKey(ColumnTypeMap.acsb());
                a.ToTable(ColumnTypeMap.adna());
            }
            /// <summary>
            /// Here acry and acrz are both non-null Guids, whereas ConfigureLedgerEntries declares
            /// acry as Guid?. Nullability is set per entity, so the same column name can be
            /// required in one table and optional in another.
            /// </summary>
            internal void ConfigureTwoIndexRecords(EntityTypeBuilder a)
            {
                a.Property<Guid>(ColumnTypeMap.acsb()).HasColumnType(ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.acsa()).HasColumnType(ColumnTypeMap.adtj());
                // Declaring acry as Guid rather than Guid? makes the column NOT NULL, so every row
                // must carry a value.
                a.Property<Guid>(ColumnTypeMap.acry()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                a.HasKey(ColumnTypeMap.acsb());
                a.HasIndex(ColumnTypeMap.acrz());
                a.HasIndex(ColumnTypeMap.acry());
                a.ToTable(ColumnTypeMap.adoe());
            }
            /// <summary>
            /// The only mapping without a Guid key. The string actw() is the primary key and has no
            /// ValueGeneratedOnAdd, so callers must supply each key, and the primary key rejects a
            /// repeated value.
            /// </summary>
            internal void ConfigureTextKeyedLookups(EntityTypeBuilder a)
            {
                // There is no IsRequired here, but EF Core always treats primary key properties as
                // required, so this column is still NOT NULL once HasKey below runs.
                a.Property<string>(ColumnTypeMap.actw()).HasColumnType(ColumnTypeMap.adsz());
                // The single value column is required, so each key maps to exactly one non-null
                // string.
                a.Property<string>(ColumnTypeMap.aghz()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.HasKey(ColumnTypeMap.actw());
                a.ToTable(ColumnTypeMap.adnc());
            }
            /// <summary>
            /// Maps an entity with two booleans (admk and agia), an int (actn), three required
            /// strings and an optional Guid (agic). It declares no indexes beyond the primary key.
            /// </summary>
            internal void ConfigureFlaggedRecords(EntityTypeBuilder a)
            {
                a.Property<Guid>(ColumnTypeMap.acsb()).HasColumnType(ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<bool>(ColumnTypeMap.agia()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<int>(ColumnTypeMap.actn()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<string>(ColumnTypeMap.agib()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                // agic is the only nullable column in this mapping; every other property here maps
                // to a NOT NULL column.
                a.Property<Guid?>(ColumnTypeMap.agic()).HasColumnType(ColumnTypeMap.adsz());
                a.Property<string>(ColumnTypeMap.agid()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                a.Property<string>(ColumnTypeMap.acuq()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                a.HasKey(ColumnTypeMap.acsb());
                // The table name comes from ColumnTypeMap.adnd(), which differs from the other
                // seven table names used in this class.
                a.ToTable(ColumnTypeMap.adnd());
            }
        }
    }
}
