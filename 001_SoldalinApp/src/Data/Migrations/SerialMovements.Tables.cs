/*
 * Describes six database tables through Entity Framework Core's model builder. Each Configure
 * method takes a non-generic EntityTypeBuilder, declares its columns by name and CLR type, marks
 * the key, adds any indexes and maps the entity to a table name, with every name coming from a
 * StringTable call. Every table shares a Guid key named by StringTable.acsb() that is generated on
 * add, plus the acyt and agfo DateTime columns, the admk bool and the agfn long. Store types use
 * only two names: adsz for Guid, string, DateTime and DateOnly columns, and adtj for bool, int and
 * long. AddPrimaryKeyOnId works on its own, on the CreateTableBuilder used when a table is
 * created, and builds its key selector as an expression tree rather than a typed lambda.
 */
using System;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class SerialMovements : Migration
    {
        /// <summary>
        /// Adds a named primary key on the column property called Id for any column shape TColumns,
        /// so one helper serves tables whose anonymous column types differ. TColumns must expose a
        /// public property named exactly Id, or Expression.Property throws ArgumentException when
        /// the key is built.
        /// </summary>
        private static void AddPrimaryKeyOnId<TColumns>(CreateTableBuilder<TColumns> table)
        {
            // The name from StringTable.adaj() only labels the lambda parameter; which column
            // becomes the key is decided by the property lookup below.
            var columns = Expression.Parameter(typeof(TColumns), StringTable.adaj());
            // Builds columns => columns.Id typed as Func<TColumns, object> with no Convert node,
            // so it only works while Id has a reference type, as the
            // OperationBuilder<AddColumnOperation> column properties of a migration do; a
            // value-typed Id would make Expression.Lambda throw. The constraint is named by
            // StringTable.agko().
            table.PrimaryKey(
                StringTable.agko(),
                Expression.Lambda<Func<TColumns, object>>(Expression.Property(columns, "Id"), columns));
        }

        /// <summary>
        /// Declares the admm table: acnh and acnk are required strings, ador is a nullable string,
        /// acrk is a nullable Guid, and the other value-typed columns are non-null through their
        /// CLR types. acnh and ador each get an index.
        /// </summary>
        private static void ConfigureMainTable(EntityTypeBuilder entity)
        {
            // ValueGeneratedOnAdd lets EF supply a new Guid key when an entity is inserted without
            // one; every Configure method opens with this same key declaration.
            entity.Property<Guid>(StringTable.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(StringTable.adsz());

            // IsRequired makes this string column NOT NULL; with nullable reference types
            // disabled, a string without it, such as ador below, maps to a nullable column.
            entity.Property<string>(StringTable.acnh())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<DateTime>(StringTable.acyt())
                .HasColumnType(StringTable.adsz());

            // Booleans are stored under adtj, the same type name given to the int and long
            // columns, so the store type does not follow the CLR width.
            entity.Property<bool>(StringTable.acox())
                .HasColumnType(StringTable.adtj());

            entity.Property<bool>(StringTable.admk())
                .HasColumnType(StringTable.adtj());

            entity.Property<bool>(StringTable.agfm())
                .HasColumnType(StringTable.adtj());

            entity.Property<int>(StringTable.actn())
                .HasColumnType(StringTable.adtj());

            entity.Property<string>(StringTable.acnk())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<int>(StringTable.acto())
                .HasColumnType(StringTable.adtj());

            // Guid? yields a nullable column, while a plain Guid such as the acsb key is NOT NULL.
            entity.Property<Guid?>(StringTable.acrk())
                .HasColumnType(StringTable.adsz());

            // This long agfn, together with the agfo DateTime below, appears with the same types
            // in all six tables.
            entity.Property<long>(StringTable.agfn())
                .HasColumnType(StringTable.adtj());

            entity.Property<string>(StringTable.ador())
                .HasColumnType(StringTable.adsz());

            entity.Property<int>(StringTable.actq())
                .HasColumnType(StringTable.adtj());

            entity.Property<DateTime>(StringTable.agfo())
                .HasColumnType(StringTable.adsz());

            // The key, index and table calls name properties with the same StringTable calls as
            // the declarations above, so renaming a property means changing these calls as well.
            entity.HasKey(StringTable.acsb());

            // Each HasIndex call creates its own single-column, non-unique index, because IsUnique
            // is never called.
            entity.HasIndex(StringTable.acnh());

            entity.HasIndex(StringTable.ador());

            entity.ToTable(StringTable.admm());
        }

        /// <summary>
        /// Declares the adof table, with required strings agfq, agfs and acyv, a nullable agfp Guid
        /// and agfr DateTime, and a non-null adqf Guid that is its one indexed column.
        /// </summary>
        private static void ConfigureRelatedTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(StringTable.adsz());

            entity.Property<DateTime>(StringTable.acyt())
                .HasColumnType(StringTable.adsz());

            entity.Property<Guid?>(StringTable.agfp())
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.agfq())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<bool>(StringTable.acox())
                .HasColumnType(StringTable.adtj());

            entity.Property<bool>(StringTable.admk())
                .HasColumnType(StringTable.adtj());

            // DateTime? keeps this column nullable, while acyt and agfo stay non-null.
            entity.Property<DateTime?>(StringTable.agfr())
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.agfs())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<Guid>(StringTable.adqf())
                .HasColumnType(StringTable.adsz());

            entity.Property<long>(StringTable.agfn())
                .HasColumnType(StringTable.adtj());

            entity.Property<DateTime>(StringTable.agfo())
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.acyv())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.HasKey(StringTable.acsb());

            entity.HasIndex(StringTable.adqf());

            entity.ToTable(StringTable.adof());
        }

        /// <summary>
        /// Declares the admn table, with five required strings (acyx, acyy, agfu, acyz, acyv), two
        /// nullable Guids (agft, agfv) and an index on the acyt DateTime. It has no acox bool.
        /// </summary>
        private static void ConfigureIndexedTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.acyx())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<DateTime>(StringTable.acyt())
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.acyy())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<Guid?>(StringTable.agft())
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.agfu())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<bool>(StringTable.admk())
                .HasColumnType(StringTable.adtj());

            entity.Property<string>(StringTable.acyz())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<long>(StringTable.agfn())
                .HasColumnType(StringTable.adtj());

            entity.Property<DateTime>(StringTable.agfo())
                .HasColumnType(StringTable.adsz());

            entity.Property<Guid?>(StringTable.agfv())
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.acyv())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.HasKey(StringTable.acsb());

            entity.HasIndex(StringTable.acyt());

            entity.ToTable(StringTable.admn());
        }

        /// <summary>
        /// Declares the admo table: three bools (acox, acru, admk), the int acoz, the nullable Guid
        /// acte and five required strings (acta, acsx, acsy, actc, acnk). There is no HasIndex
        /// call, so the table gets no secondary index.
        /// </summary>
        private static void ConfigureLogTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.acta())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.acsx())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.acsy())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<DateTime>(StringTable.acyt())
                .HasColumnType(StringTable.adsz());

            // acte is the only nullable column in this table apart from the string-free value
            // columns, which are all non-null.
            entity.Property<Guid?>(StringTable.acte())
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.actc())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<bool>(StringTable.acox())
                .HasColumnType(StringTable.adtj());

            entity.Property<bool>(StringTable.acru())
                .HasColumnType(StringTable.adtj());

            entity.Property<bool>(StringTable.admk())
                .HasColumnType(StringTable.adtj());

            entity.Property<int>(StringTable.acoz())
                .HasColumnType(StringTable.adtj());

            entity.Property<string>(StringTable.acnk())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<long>(StringTable.agfn())
                .HasColumnType(StringTable.adtj());

            entity.Property<DateTime>(StringTable.agfo())
                .HasColumnType(StringTable.adsz());

            entity.HasKey(StringTable.acsb());

            entity.ToTable(StringTable.admo());
        }

        /// <summary>
        /// Declares the admq table, the only one here with DateOnly columns (adow and acwo), stored
        /// under the same adsz type name as the string and Guid columns. It carries a second long,
        /// agfw, next to agfn, and a non-null acva Guid beside the nullable acuo and agfx.
        /// </summary>
        private static void ConfigureInventoryTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(StringTable.adsz());

            entity.Property<long>(StringTable.agfw())
                .HasColumnType(StringTable.adtj());

            entity.Property<string>(StringTable.acsx())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.acsy())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<Guid?>(StringTable.acuo())
                .HasColumnType(StringTable.adsz());

            entity.Property<Guid?>(StringTable.agfx())
                .HasColumnType(StringTable.adsz());

            entity.Property<DateTime>(StringTable.acyt())
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.agfy())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<int>(StringTable.agfz())
                .HasColumnType(StringTable.adtj());

            entity.Property<string>(StringTable.agga())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            // DateOnly, like DateTime, is given the adsz type name rather than adtj.
            entity.Property<DateOnly>(StringTable.adow())
                .HasColumnType(StringTable.adsz());

            entity.Property<int>(StringTable.aggb())
                .HasColumnType(StringTable.adtj());

            entity.Property<bool>(StringTable.admk())
                .HasColumnType(StringTable.adtj());

            entity.Property<bool>(StringTable.aggc())
                .HasColumnType(StringTable.adtj());

            entity.Property<DateOnly>(StringTable.acwo())
                .HasColumnType(StringTable.adsz());

            entity.Property<string>(StringTable.acuy())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<Guid>(StringTable.acva())
                .HasColumnType(StringTable.adsz());

            entity.Property<int>(StringTable.adpj())
                .HasColumnType(StringTable.adtj());

            entity.Property<long>(StringTable.agfn())
                .HasColumnType(StringTable.adtj());

            entity.Property<DateTime>(StringTable.agfo())
                .HasColumnType(StringTable.adsz());

            entity.HasKey(StringTable.acsb());

            // The index covers only the adow DateOnly column; acwo is left unindexed.
            entity.HasIndex(StringTable.adow());

            entity.ToTable(StringTable.admq());
        }

        /// <summary>
        /// Declares the admp table, the smallest here: a non-null acuo Guid, a long acur, an int
        /// acut and one required string acuq, with no secondary index.
        /// </summary>
        private static void ConfigureSimpleTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(StringTable.adsz());

            // A plain Guid, so this acuo column is NOT NULL, while the column with the same name
            // in ConfigureInventoryTable is Guid? and accepts null.
            entity.Property<Guid>(StringTable.acuo())
                .HasColumnType(StringTable.adsz());

            entity.Property<DateTime>(StringTable.acyt())
                .HasColumnType(StringTable.adsz());

            entity.Property<long>(StringTable.acur())
                .HasColumnType(StringTable.adtj());

            entity.Property<bool>(StringTable.acox())
                .HasColumnType(StringTable.adtj());

            entity.Property<bool>(StringTable.admk())
                .HasColumnType(StringTable.adtj());

            entity.Property<int>(StringTable.acut())
                .HasColumnType(StringTable.adtj());

            entity.Property<long>(StringTable.agfn())
                .HasColumnType(StringTable.adtj());

            entity.Property<string>(StringTable.acuq())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            entity.Property<DateTime>(StringTable.agfo())
                .HasColumnType(StringTable.adsz());

            // The primary key is this table's only index.
            entity.HasKey(StringTable.acsb());

            entity.ToTable(StringTable.admp());
        }
    }
}
