/*
 * Describes the shape of twelve tables through EF Core's untyped EntityTypeBuilder API. For each
 * entity it declares the columns with their CLR and store types, sets the primary key, adds any
 * indexes and names the table. Every column name, store type and table name comes from a
 * Schema.ColumnTypeMap call, so the same call that declares a property is reused in HasKey or
 * HasIndex to refer to it. Each method works only on the builder it receives and uses no other
 * state. Except for the composite-key table, every table shares the acsb, acyt, admk, agfn and
 * agfo columns, with acsb as a generated Guid key.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

namespace Soldalin.App.Data.Migrations

{
    public partial class TillShifts : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Configures the widest table in the file. Every Guid, string, DateTime and DateOnly
            /// property in this file gets its store type from adsz, and every long, int and bool
            /// property gets it from adtj. A new column should follow this split by CLR type.
            /// </summary>
            internal void ConfigureMainEntity(EntityTypeBuilder a)
            {
                // ValueGeneratedOnAdd makes EF Core produce a Guid when a row is added with its
                // key still at the default value, so inserts need not set it. acsb is the
                // generated key in every method except ConfigureCompositeKeyEntity.
                a.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                // IsRequired makes this string column non-nullable. Every string column in this
                // file is marked this way, so none of them can store null.
                a.Property<string>(Schema.ColumnTypeMap.agjd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.adtp()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // Because the generic argument is DateOnly?, this column is nullable. The plain
                // DateOnly column agjj further down is not. For value types, the generic argument
                // alone decides nullability, with no IsRequired call.
                a.Property<DateOnly?>(Schema.ColumnTypeMap.agje()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.agjf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.aght()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Guid? columns such as adpb, acrz and agjk accept null. acrz is nullable only in
                // this table; every other method that declares it uses a plain, non-nullable Guid,
                // so its nullability is decided per table.
                a.Property<Guid?>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.agjg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // int and long are different CLR types but share the adtj store type. Switching
                // the generic argument changes the mapped property type, not the store type passed
                // here.
                a.Property<int>(Schema.ColumnTypeMap.adtq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<string>(Schema.ColumnTypeMap.adtr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.agjh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateOnly?>(Schema.ColumnTypeMap.agji()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateOnly>(Schema.ColumnTypeMap.agjj()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<bool>(Schema.ColumnTypeMap.adts()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<Guid?>(Schema.ColumnTypeMap.agjk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.agjl()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<long>(Schema.ColumnTypeMap.agjm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<bool>(Schema.ColumnTypeMap.agjn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // The key is named by the same acsb call that declared the first property, so both
                // refer to the same column. The bracketed list is a collection expression that
                // builds the string array HasKey takes.
                a.HasKey([Schema.ColumnTypeMap.acsb()]);
                // Each method passes a different ColumnTypeMap call to ToTable, so every entity
                // gets its own table.
                a.ToTable(Schema.ColumnTypeMap.adnm());
            }

            /// <summary>
            /// Configures a narrow table: the shared columns, two non-nullable Guids (acrz and
            /// agjo) and two more long columns (aghv and aghx). It has no string columns and no
            /// indexes beyond the primary key.
            /// </summary>
            internal void ConfigureSummaryEntity(EntityTypeBuilder a)
            {
                a.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Unlike in ConfigureMainEntity, acrz is a non-nullable Guid here, so every row
                // must carry a value.
                a.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<Guid>(Schema.ColumnTypeMap.agjo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.HasKey([Schema.ColumnTypeMap.acsb()]);
                a.ToTable(Schema.ColumnTypeMap.adnl());
            }

            /// <summary>
            /// Configures a table with two required strings (actw and aghz) and one secondary
            /// index.
            /// </summary>
            internal void ConfigureIndexedTextEntity(EntityTypeBuilder a)
            {
                a.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<string>(Schema.ColumnTypeMap.actw()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // aghz is a required string here, but a long in ConfigureCompositeKeyEntity and
                // ConfigureMultiIndexEntity. The ColumnTypeMap call only names the column; the
                // generic argument sets its type per table.
                a.Property<string>(Schema.ColumnTypeMap.aghz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.HasKey([Schema.ColumnTypeMap.acsb()]);
                // HasIndex without IsUnique creates a non-unique index, so lookups by actw get an
                // index but duplicate actw values are still allowed.
                a.HasIndex([Schema.ColumnTypeMap.actw()]);
                a.ToTable(Schema.ColumnTypeMap.adnn());
            }

            /// <summary>
            /// Configures a table indexed by the DateOnly column acxy, with two required strings
            /// (acoz and agkr).
            /// </summary>
            internal void ConfigureDateIndexedEntity(EntityTypeBuilder a)
            {
                a.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acoz is a string in this table, but an int in ConfigureMultiIndexEntity, so the
                // same name carries different types per table.
                a.Property<string>(Schema.ColumnTypeMap.acoz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<string>(Schema.ColumnTypeMap.agkr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.HasKey([Schema.ColumnTypeMap.acsb()]);
                // This index is non-unique, so many rows may share one acxy date.
                a.HasIndex([Schema.ColumnTypeMap.acxy()]);
                a.ToTable(Schema.ColumnTypeMap.adtf());
            }

            /// <summary>
            /// Configures the only table without the shared columns or a generated key. Its five
            /// columns are all non-nullable, and its key is the pair acrz and adqb.
            /// </summary>
            internal void ConfigureCompositeKeyEntity(EntityTypeBuilder a)
            {
                // Neither key column calls ValueGeneratedOnAdd, so every insert must supply both
                // Guids.
                a.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.agjp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<long>(Schema.ColumnTypeMap.aghz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Each acrz and adqb pair can occur only once. The order of names in the array
                // sets the key's column order, with acrz first, so reordering it changes the key
                // definition.
                a.HasKey([Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb()]);
                a.ToTable(Schema.ColumnTypeMap.adno());
            }

            /// <summary>
            /// Configures a table with two bool columns (agjq and admk), a nullable Guid adql and a
            /// non-nullable Guid adqb alongside the shared columns. It declares no secondary index.
            /// </summary>
            internal void ConfigureGuidReferenceEntity(EntityTypeBuilder a)
            {
                a.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<bool>(Schema.ColumnTypeMap.agjq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // adql is the only nullable column in this table; every other column here requires
                // a value.
                a.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.HasKey([Schema.ColumnTypeMap.acsb()]);
                a.ToTable(Schema.ColumnTypeMap.adnq());
            }

            /// <summary>
            /// Configures a table holding two non-nullable Guids (agjr and acrz), three long
            /// columns (agjs, agfn and agjt) and the required string adsy.
            /// </summary>
            internal void ConfigureAmountEntity(EntityTypeBuilder a)
            {
                a.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<Guid>(Schema.ColumnTypeMap.agjr()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // This long column uses adtj like every other long in the file.
                a.Property<long>(Schema.ColumnTypeMap.agjs()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<long>(Schema.ColumnTypeMap.agjt()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.HasKey([Schema.ColumnTypeMap.acsb()]);
                a.ToTable(Schema.ColumnTypeMap.adnp());
            }

            /// <summary>
            /// Configures the table with the most indexes: the key plus three non-unique indexes.
            /// Two of its Guid columns (adpz and agju) and one DateOnly column (aghu) are nullable.
            /// </summary>
            internal void ConfigureMultiIndexEntity(EntityTypeBuilder a)
            {
                a.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.aghs()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<Guid?>(Schema.ColumnTypeMap.adpz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<Guid?>(Schema.ColumnTypeMap.agju()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateOnly?>(Schema.ColumnTypeMap.aghu()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acoz is an int here, while ConfigureDateIndexedEntity declares it as a string.
                a.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // aghz is a long here, matching ConfigureCompositeKeyEntity but not the string
                // column of the same name in ConfigureIndexedTextEntity.
                a.Property<long>(Schema.ColumnTypeMap.aghz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.HasKey([Schema.ColumnTypeMap.acsb()]);
                // The index is on the nullable Guid adpz, so rows without a value are still stored
                // and indexed by the database's own rules for null.
                a.HasIndex([Schema.ColumnTypeMap.adpz()]);
                // This single-column index on adqb serves queries that filter on adqb alone, which
                // the three-column index below does not lead with.
                a.HasIndex([Schema.ColumnTypeMap.adqb()]);
                // Column order here is acrz, then adqb, then acxy. A query filtering on acrz, or
                // on acrz and adqb, or on all three can use this index's leading columns. A query
                // filtering only on acxy gains little from it.
                a.HasIndex([Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb(), Schema.ColumnTypeMap.acxy()]);
                a.ToTable(Schema.ColumnTypeMap.adoh());
            }

            /// <summary>
            /// Configures a table whose non-shared columns are the DateOnly acxy, two required
            /// strings (agfy and acuy) and two non-nullable Guids (agjv and agjw). It declares no
            /// secondary index.
            /// </summary>
            internal void ConfigureBasicEntity2(EntityTypeBuilder a)
            {
                a.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // Both agjv and agjw are plain Guid, so each row must carry a value for them.
                a.Property<Guid>(Schema.ColumnTypeMap.agjv()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<Guid>(Schema.ColumnTypeMap.agjw()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.HasKey([Schema.ColumnTypeMap.acsb()]);
                a.ToTable(Schema.ColumnTypeMap.adns());
            }

            /// <summary>
            /// Configures a table with two non-nullable Guids (acrz and agjx), a long aghv and the
            /// required string adsy, besides the shared columns.
            /// </summary>
            internal void ConfigureTimestampedEntity2(EntityTypeBuilder a)
            {
                a.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // adsy is also a required string in ConfigureAmountEntity, so both tables store it
                // with the same type and nullability.
                a.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<Guid>(Schema.ColumnTypeMap.agjx()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.HasKey([Schema.ColumnTypeMap.acsb()]);
                a.ToTable(Schema.ColumnTypeMap.adnr());
            }

            /// <summary>
            /// Configures a table with the DateOnly acxy, a nullable Guid adpb, an int adpj, two
            /// required strings (acou and acuy) and a non-nullable Guid agjy.
            /// </summary>
            internal void ConfigureNullableDateEntity(EntityTypeBuilder a)
            {
                a.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // adpb is nullable here as in ConfigureMainEntity, while agjy below requires a
                // value.
                a.Property<Guid?>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // adpj is an int here as in ConfigureMainEntity, so it uses adtj like the long and
                // bool columns.
                a.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<Guid>(Schema.ColumnTypeMap.agjy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.HasKey([Schema.ColumnTypeMap.acsb()]);
                a.ToTable(Schema.ColumnTypeMap.adnu());
            }

            /// <summary>
            /// Configures a table with two non-nullable Guids (acrz and advt), a required string
            /// acou and two extra long columns (aghv and aghx). It declares no secondary index.
            /// </summary>
            internal void ConfigureCountedEntity(EntityTypeBuilder a)
            {
                a.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<Guid>(Schema.ColumnTypeMap.advt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // aghx also appears as a long in ConfigureSummaryEntity.
                a.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                a.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                a.HasKey([Schema.ColumnTypeMap.acsb()]);
                // This is the last of the twelve table mappings, and its table name differs from
                // every other ToTable call in the file.
                a.ToTable(Schema.ColumnTypeMap.adnt());
            }
        }
    }
}
