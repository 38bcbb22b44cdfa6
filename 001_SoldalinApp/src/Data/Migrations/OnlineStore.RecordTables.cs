/*
 * Builds the EF Core model for eleven tables in the OnlineStore migration. Each internal method
 * takes an EntityTypeBuilder and declares typed properties with column types, marks the required
 * strings, sets the primary key, adds any indexes and names the table. Column names, column types
 * and table names all come from StringTable methods rather than literals, so the names stored in
 * the database depend on what those methods return. Guid, DateTime, DateOnly and string properties
 * take their column type from adsz, while bool, int and long properties take it from adtj. The
 * methods share no state, so they can run in any order, and each one only touches the builder
 * passed to it.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

#pragma warning disable CA1861 // Avoid constant arrays as arguments

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class OnlineStore : Migration
    {
        private sealed partial class EntityTableConfigurations
        {
            /// <summary>
            /// Maps the table named by advm with thirteen columns and a single Guid primary key.
            /// Three string columns are required, adpb is the only nullable column, and no
            /// secondary index is declared.
            /// </summary>
            internal void ConfigureKeyedRecordTable(EntityTypeBuilder b)
            {
                // The key property is generated on add, so EF Core supplies its value when a new
                // entity is inserted. The same first step opens every method here except the link
                // table at the end.
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                // acyt (DateTime) and admk (bool) appear in every table here except the link
                // table. agfn (long) and agfo (DateTime) follow the same pattern.
                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                // Nullable reference types are disabled for this file, so EF Core would treat a
                // string property as optional without IsRequired. This call makes the column
                // reject nulls, and every string column in the file uses it.
                b.Property<string>(StringTable.agoh())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // Guid? makes this column nullable. Plain Guid columns such as acva are required,
                // because a value type cannot hold null.
                b.Property<Guid?>(StringTable.adpb())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.agoi())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.agoj())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // An int property takes adtj, the same column type as the bool and long
                // properties, rather than adsz.
                b.Property<int>(StringTable.adpj())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.acyl())
                    .HasColumnType(StringTable.adsz());

                // HasKey refers to a property by name, so this string must match the Guid property
                // declared first. Otherwise the key would not land on the generated column.
                b.HasKey(StringTable.acsb());

                // ToTable fixes the database table name, so the table does not take the entity's
                // own name.
                b.ToTable(StringTable.advm());
            }

            /// <summary>
            /// Maps the table named by acnn: nine columns, with three bool flags and two required
            /// strings. There are no nullable columns and no secondary index.
            /// </summary>
            internal void ConfigureFlaggedRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                // agiz, admk and agfm are all bool and take adtj. Changing that column type here
                // changes only this table's mapping.
                b.Property<bool>(StringTable.agiz())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.agfm())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.agja())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // The table name comes from acnn. Another method maps a different string column by
                // the same acnk name into its own table.
                b.ToTable(StringTable.acnn());
            }

            /// <summary>
            /// Maps the table named by aduh with fifteen columns. acpb is the only nullable column,
            /// and no secondary index is declared.
            /// </summary>
            internal void ConfigureNullableGuidRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                // acpb is a nullable Guid, so a row may leave it empty. It is the only column in
                // this table that can be null.
                b.Property<Guid?>(StringTable.acpb())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.aglw())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.acox())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.aglx())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // agly, aglz and agfn are separate long columns, and each is required because long
                // is a value type.
                b.Property<long>(StringTable.agly())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aglz())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.agma())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.agmb())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                // agkr is a DateOnly here, but ConfigureDateIndexedTable2 maps a property with the
                // same name as a required string. Each builder's mapping applies only to its own
                // table.
                b.Property<DateOnly>(StringTable.agkr())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.aduh());
            }

            /// <summary>
            /// Maps the table named by adta with thirteen columns. adpz and agju are nullable
            /// Guids, and two separate single-column indexes are declared.
            /// </summary>
            internal void ConfigureDoubleIndexedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.adpz())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.agju())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.agkp())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                // acrz is a required Guid in this table, but it is nullable in
                // ConfigureWideRecordTable. Whether it may be null depends on which table is being
                // mapped.
                b.Property<Guid>(StringTable.acrz())
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.acoz())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acvd())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // adqb is required here, although ConfigureCompositeIndexTable declares it as
                // Guid?.
                b.Property<Guid>(StringTable.adqb())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // HasIndex is non-unique unless IsUnique is called, so many rows may share an adpz
                // value or leave it null.
                b.HasIndex(StringTable.adpz());

                // A separate index on acvd lets a lookup filtered on acvd alone use an index
                // without involving adpz.
                b.HasIndex(StringTable.acvd());

                b.ToTable(StringTable.adta());
            }

            /// <summary>
            /// Maps the table named by adnk with twelve columns. agjb, agjc and adqb are nullable
            /// Guids, and two composite indexes are declared whose column order matters.
            /// </summary>
            internal void ConfigureCompositeIndexTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.acrz())
                    .HasColumnType(StringTable.adsz());

                // agjb and agjc are both optional Guid columns. A row may leave one or both empty.
                b.Property<Guid?>(StringTable.agjb())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.agjc())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acvd())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.adpj())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.adtt())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // adqb is optional in this table, unlike its required mapping in
                // ConfigureDoubleIndexedTable and its place in the link table key.
                b.Property<Guid?>(StringTable.adqb())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // Composite indexes are ordered. A filter on acrz, or on acrz and acvd together,
                // can seek this index. A filter on acvd alone cannot use it, which the next index
                // covers.
                b.HasIndex(StringTable.acrz(), StringTable.acvd());

                // This index leads with acvd. For example, acvd = x with adpj = 3 seeks on both
                // columns, and acvd = x alone still uses the leading column.
                b.HasIndex(StringTable.acvd(), StringTable.adpj());

                b.ToTable(StringTable.adnk());
            }

            /// <summary>
            /// Maps the table named by adva with fifteen columns. Three are required strings, none
            /// is nullable, and no secondary index is declared.
            /// </summary>
            internal void ConfigureCounterRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                // agnt and acoz are int while agnu, agnv and agfn are long, and all five take
                // adtj.
                b.Property<int>(StringTable.agnt())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agnu())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.acox())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                // acoz is an int here and in ConfigureDoubleIndexedTable, but a required string in
                // ConfigureDateIndexedTable2.
                b.Property<int>(StringTable.acoz())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agnv())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acuy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                // agnw is a required DateOnly, so every row must carry a date.
                b.Property<DateOnly>(StringTable.agnw())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acvl())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acuq())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.adva());
            }

            /// <summary>
            /// Maps the table named by adnm with twenty-nine columns. Nine are required strings,
            /// and five are nullable: the dates agje and agji and the Guids adpb, acrz and agjk. No
            /// index is declared here, even though acrz and acvd are indexed in other tables.
            /// </summary>
            internal void ConfigureWideRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.agjd())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.adtp())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                // DateOnly? lets agje stay empty. agji is likewise optional, while agjj below is a
                // required DateOnly.
                b.Property<DateOnly?>(StringTable.agje())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acvb())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.agjf())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aght())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.adpb())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                // acrz is nullable in this table, while the other tables that map it declare it as
                // a required Guid.
                b.Property<Guid?>(StringTable.acrz())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agjg())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.adtq())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.adtr())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acou())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acuy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.agjh())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly?>(StringTable.agji())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.agjj())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acvd())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // adts and agjn are the bool columns besides admk, and all three take adtj.
                b.Property<bool>(StringTable.adts())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.adpj())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                // agjk is an optional Guid, while agjl and agjm that follow are required longs.
                b.Property<Guid?>(StringTable.agjk())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agjl())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agjm())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.agjn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.adnm());
            }

            /// <summary>
            /// Maps the table named by adnl with nine columns: Guids, longs, one DateTime pair and
            /// a bool. It has no strings, no nullable columns and no secondary index.
            /// </summary>
            internal void ConfigureTimestampedRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.acrz())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghv())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                // agjo is a required Guid, so each row must reference a value. Unlike the key,
                // nothing here generates it.
                b.Property<Guid>(StringTable.agjo())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghx())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.adnl());
            }

            /// <summary>
            /// Maps the table named by adnn with seven columns and one index, on the required
            /// string actw.
            /// </summary>
            internal void ConfigureSingleIndexTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.actw())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // aghz is a required string here, but ConfigureCompositeKeyLinkTable maps a column
                // with the same name as a long.
                b.Property<string>(StringTable.aghz())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // The index on actw is non-unique, so several rows may hold the same actw text.
                b.HasIndex(StringTable.actw());

                b.ToTable(StringTable.adnn());
            }

            /// <summary>
            /// Maps the table named by adtf with eight columns and one index, on the DateOnly
            /// column acxy.
            /// </summary>
            internal void ConfigureDateIndexedTable2(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                // acoz is a required string in this table, unlike its int mapping in the other
                // tables.
                b.Property<string>(StringTable.acoz())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.agkr())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // An index on the date column acxy supports equality and range filters on that
                // date, such as every row between two days.
                b.HasIndex(StringTable.acxy());

                b.ToTable(StringTable.adtf());
            }

            /// <summary>
            /// Maps the link table named by adno with five columns and no generated value. The
            /// caller must set both key Guids before inserting.
            /// </summary>
            internal void ConfigureCompositeKeyLinkTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acrz())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.adqb())
                    .HasColumnType(StringTable.adsz());

                // agjp, aghv and aghz are required longs stored alongside each key pair.
                b.Property<long>(StringTable.agjp())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghv())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghz())
                    .HasColumnType(StringTable.adtj());

                // The composite primary key (acrz, adqb) allows each pair only once. For example,
                // (A, B1) and (A, B2) may both exist, but a second (A, B1) is rejected. Because
                // acrz leads the key, lookups by acrz alone can use it.
                b.HasKey(StringTable.acrz(), StringTable.adqb());

                // The table name comes from adno. The table has no acsb column and no agfn or agfo
                // columns, unlike every other table in this file.
                b.ToTable(StringTable.adno());
            }
        }
    }
}
