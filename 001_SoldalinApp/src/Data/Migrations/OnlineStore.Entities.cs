/*
 * Declares the column layout of seven tables for an Entity Framework Core migration bound to
 * AppDbContext. Each method receives an EntityTypeBuilder and, in one pass, registers typed
 * properties, the primary key, any indexes and the table name. Every property name, column type
 * and table name is read from StringTable, so these strings must match the names the rest of the
 * model and the migration operations use. Every method registers the same five shared properties
 * (acsb, acyt, admk, agfn, agfo) alongside its own columns. Only two column-type values appear:
 * adsz for Guid, date, time and string properties, and adtj for bool, int and long properties.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261123105331_OnlineStore")]
    public partial class OnlineStore : Migration
    {
        [Serializable]
        private sealed partial class EntityTableConfigurations
        {
            /// <summary>
            /// Configures ten properties and maps them to table admy; like every method here, it
            /// ends with HasKey and ToTable after the property list.
            /// </summary>
            internal void ConfigureBasicEntity(EntityTypeBuilder entity)
            {
                // EF Core generates a client-side Guid for a ValueGeneratedOnAdd Guid key when an
                // added row still holds Guid.Empty, so inserts need not set this column.
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acvh()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.aggi()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // DateOnly? makes aggj a nullable column, while the DateOnly properties acvh and
                // acvf stay required, because non-nullable value types map to NOT NULL columns.
                entity.Property<DateOnly?>(StringTable.aggj()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acvf()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                // Strings are nullable reference types to EF, so IsRequired is what makes acuq a
                // NOT NULL column.
                entity.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // The key is the acsb Guid property registered at the top of this method, so its
                // type and generation setting come from that declaration.
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.admy());
            }

            /// <summary>
            /// Configures sixteen properties for table admz with no indexes; acnh, acwz and acnk
            /// are its three required string columns.
            /// </summary>
            internal void ConfigureCountedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acxo()).HasColumnType(StringTable.adtj());
                entity.Property<DateOnly>(StringTable.acxb()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.acxq()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acwz()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acxm()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acxe()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acxk()).HasColumnType(StringTable.adtj());
                // Uses the same acsb Guid key as every other table configured here.
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.admz());
            }

            /// <summary>
            /// Configures fifteen properties for table adul, including two optional Guid? columns
            /// (adqr and adql) beside one required Guid column (acva).
            /// </summary>
            internal void ConfigureNullableGuidEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agkj()).HasColumnType(StringTable.adtj());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agkk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                // acva is a non-nullable Guid here, so every row must carry a value, unlike the
                // two Guid? columns below.
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agmr()).HasColumnType(StringTable.adtj());
                // Guid? lets adqr hold NULL; no index or foreign key is declared for it in this
                // method.
                entity.Property<Guid?>(StringTable.adqr()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adul());
            }

            /// <summary>
            /// Configures the widest table, adtn, with twenty-two properties, several of them
            /// optional: DateOnly? acxy and agkt, DateTime? agkv and Guid? agkn, acrz and agkx.
            /// </summary>
            internal void ConfigureMultiFieldEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // acxy is DateOnly? here but a required DateOnly in ConfigureNullableGuidEntity
                // and ConfigureSingleIndexedEntity, so the same name has different nullability
                // depending on the table.
                entity.Property<DateOnly?>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly?>(StringTable.agkt()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.agkn()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agku()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acno()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime?>(StringTable.agkv()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                // adsy is a property name here, while the same StringTable suffix pattern adsz is
                // the column type passed to HasColumnType throughout.
                entity.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.agkw()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.agkx()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adtn());
            }

            /// <summary>
            /// Configures ten properties for table adoo and is one of two methods here that add two
            /// indexes.
            /// </summary>
            internal void ConfigureDoubleIndexedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.adow()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.aggk()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.aggl()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // HasIndex without IsUnique creates a non-unique index, so several rows may share
                // the same adow date.
                entity.HasIndex(StringTable.adow());
                // A second single-column index on the adoy Guid; the two indexes are independent,
                // not one composite index over both columns.
                entity.HasIndex(StringTable.adoy());
                entity.ToTable(StringTable.adoo());
            }

            /// <summary>
            /// Configures sixteen properties for table adon and indexes only adoy, the same
            /// property name that ConfigureDoubleIndexedEntity indexes on its table.
            /// </summary>
            internal void ConfigureSingleIndexedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.aggm()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // aggn and aggo are bool columns and therefore use the adtj column type, like
                // every bool in this file.
                entity.Property<bool>(StringTable.aggn()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.aggo()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggp()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                // aggq and adql are the optional Guid? columns of this table; acva and adoy remain
                // required.
                entity.Property<Guid?>(StringTable.aggq()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // Only adoy is indexed here; acva is also a Guid column in this table but gets no
                // index.
                entity.HasIndex(StringTable.adoy());
                entity.ToTable(StringTable.adon());
            }

            /// <summary>
            /// Configures twenty properties for table adoj and indexes two Guid columns, adpb and
            /// acva.
            /// </summary>
            internal void ConfigureDualIndexedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.aggr()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggs()).HasColumnType(StringTable.adtj());
                entity.Property<DateOnly>(StringTable.aggt()).HasColumnType(StringTable.adsz());
                // aebs is an int column; like every int, long and bool property here it uses the
                // adtj column type.
                entity.Property<int>(StringTable.aebs()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggu()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.aggv()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.aggw()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.aggx()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggy()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // adql is the only nullable column in this table; every other property is a
                // non-nullable value type or a required string.
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // Non-unique index on adpb, which is also a required Guid in
                // ConfigureMultiFieldEntity but is indexed only in this table.
                entity.HasIndex(StringTable.adpb());
                // acva appears as a required Guid in four of the seven tables, and this is the
                // only table where it is indexed.
                entity.HasIndex(StringTable.acva());
                // Maps these columns to table adoj; table names, like property names, come only
                // from StringTable, so renaming a table means changing the string that method
                // returns.
                entity.ToTable(StringTable.adoj());
            }
        }
    }
}
