/*
 * Builds the entity-type and relationship part of the InvoiceRegister migration's model. Eight
 * methods each declare one entity's columns, primary key, secondary indexes and table name on the
 * EntityTypeBuilder they receive. The remaining methods add one or two required foreign-key
 * relationships to a builder. Every column name, table name, related type name and store type
 * comes from a Schema.ColumnTypeMap call, so each string lives in one place and has to match the
 * names used for the same column elsewhere. The methods share no state and change only the builder
 * passed in, so the caller decides which entity each one shapes.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Soldalin.App.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20261113073759_InvoiceRegister")]
public partial class InvoiceRegister : Migration
{
    private sealed partial class TableConfigurations
    {
        /// <summary>
        /// Declares fifteen columns for the table named by adnw() and adds no secondary index, so
        /// only the primary key is indexed. The columns adqh, agke, aghe, acva and adql are
        /// nullable Guid? here, so rows may leave them empty. ConfigureGuidIndexedRecord declares
        /// adqh and adql as non-nullable Guid, and ConfigureDateOnlyRecord does the same for acva,
        /// so the same column name does not imply the same nullability across tables.
        /// </summary>
        internal void ConfigureDatedGuidRecord(EntityTypeBuilder builder)
        {
            // Each of the eight entity methods starts with acsb() as a Guid marked
            // ValueGeneratedOnAdd and later makes it the key. EF Core therefore supplies a new
            // Guid on insert when the entity has none, rather than waiting for the database.
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.adqh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agke()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // acyt (DateTime), admk (bool), agfn (long) and agfo (DateTime) occur with these same
            // types in all eight entity methods. A change to any of them stays consistent across
            // the tables only if it is repeated in every method.
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.aghe()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // IsRequired makes this string column NOT NULL. Under #nullable disable a string
            // property would otherwise map to a nullable column. The value-type properties are
            // non-null without it because their CLR types cannot hold null.
            builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            // Throughout these methods Guid, Guid?, DateTime, DateOnly, DateOnly? and string
            // properties use the adsz() store type, while bool, int and long use adtj(). A new
            // column of one of these CLR types should follow the same pairing.
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // The key is named through the same acsb() call as the property declared first, so
            // both refer to one property.
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            // Each entity method passes a different ColumnTypeMap member to ToTable (adnw, adog,
            // adnx, adny, adoc, adoi, adnz, adoa), so the eight builders map to eight separate
            // tables.
            builder.ToTable(Schema.ColumnTypeMap.adnw());
        }

        /// <summary>
        /// Declares twelve columns for the table named by adog(). Apart from the key, adpm is the
        /// only non-nullable Guid column. The same name is the foreign key in
        /// ConfigureRelationEight and ConfigureDoubleRelationTwo.
        /// </summary>
        internal void ConfigureIndexedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.adou()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adpm()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<int>(Schema.ColumnTypeMap.acxg()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.agkf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agkg()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            // The single-column index on adpm lets lookups and joins through that foreign-key
            // column avoid scanning the whole table.
            builder.HasIndex(Schema.ColumnTypeMap.adpm());
            builder.ToTable(Schema.ColumnTypeMap.adog());
        }

        /// <summary>
        /// Declares the smallest entity: seven columns, with two bools (acrp and admk) and one
        /// required string, acnk. There is no index beyond the key.
        /// </summary>
        internal void ConfigureFlaggedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.acrp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adnx());
        }

        /// <summary>
        /// Declares ten columns for the table named by adny(). acva and acyl are non-nullable Guid,
        /// so every row needs both, while agkh is Guid? and may be empty. acva is also the foreign
        /// key named in ConfigureRelationSeven.
        /// </summary>
        internal void ConfigureDateOnlyRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agkh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acyn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.acyl()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adny());
        }

        /// <summary>
        /// Declares thirteen columns and three secondary indexes for the table named by adoc().
        /// adqo is a non-nullable Guid and is the foreign key named in ConfigureRelationNine.
        /// </summary>
        internal void ConfigureMultiIndexedDateRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adqo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<int>(Schema.ColumnTypeMap.adqq()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.adqr()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agki()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            // Indexes the DateOnly column acxy on its own, separately from the composite index
            // below.
            builder.HasIndex(Schema.ColumnTypeMap.acxy());
            builder.HasIndex(Schema.ColumnTypeMap.adqo());
            // This is one composite index with adqq first and adqr second, not two indexes. A
            // filter on adqq alone, or on adqq and adqr together, can use it. A filter on adqr
            // alone generally cannot, because the index entries are ordered by adqq first.
            builder.HasIndex(Schema.ColumnTypeMap.adqq(), Schema.ColumnTypeMap.adqr());
            builder.ToTable(Schema.ColumnTypeMap.adoc());
        }

        /// <summary>
        /// Declares sixteen columns and four single-column indexes, on adqh, acuo, acva and adql,
        /// for the table named by adoi(). adqh and adql are non-nullable Guid here and are the two
        /// foreign keys configured by ConfigureDoubleRelationFive.
        /// </summary>
        internal void ConfigureGuidIndexedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adqh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agke()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agkj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agkk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<bool>(Schema.ColumnTypeMap.agkl()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // agkm is the only nullable DateOnly column in these methods, so rows may leave this
            // date empty.
            builder.Property<DateOnly?>(Schema.ColumnTypeMap.agkm()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<int>(Schema.ColumnTypeMap.aghw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.HasIndex(Schema.ColumnTypeMap.adqh());
            builder.HasIndex(Schema.ColumnTypeMap.acuo());
            builder.HasIndex(Schema.ColumnTypeMap.acva());
            builder.HasIndex(Schema.ColumnTypeMap.adql());
            builder.ToTable(Schema.ColumnTypeMap.adoi());
        }

        /// <summary>
        /// Declares ten columns for the table named by adnz(): three required strings (acnv, acnh
        /// and acnk) and three bools (acox, acru and admk). No secondary index is added.
        /// </summary>
        internal void ConfigureTextRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acnv()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<bool>(Schema.ColumnTypeMap.acru()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adnz());
        }

        /// <summary>
        /// Declares fifteen columns for the table named by adoa(). Five strings are required (acvb,
        /// acuy, acvj, acvd and acvl), and there are two non-nullable DateOnly columns, acvh and
        /// acvf. acrz is Guid? and is the foreign key to adrr() in three of the double-relationship
        /// methods.
        /// </summary>
        internal void ConfigureDocumentRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acvh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agkn()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acvj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acvf()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acvl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adoa());
        }

        /// <summary>
        /// HasOne receives the related type name from adsc() and a null navigation name, and
        /// WithMany() receives no inverse. The relationship therefore exists only through the
        /// adqf() foreign-key column, with no navigation property on either side. IsRequired means
        /// each dependent row must reference an existing principal. Restrict means deleting a
        /// principal that is still referenced is rejected, rather than cascading to the dependents
        /// or clearing their foreign keys.
        /// </summary>
        internal void ConfigureRelationOne(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adsc(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqf()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Uses the same required, restrict-on-delete shape, linking to the type named by adqy()
        /// through the adou() column.
        /// </summary>
        internal void ConfigureRelationTwo(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adqy(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adou()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// ConfigureRelationThree, ConfigureRelationFour and ConfigureRelationFive configure the
        /// same principal (adrn) and foreign key (adoy). Each acts only on the builder it is given,
        /// so the same relationship shape can be placed on several dependent types that carry an
        /// adoy column.
        /// </summary>
        internal void ConfigureRelationThree(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Same principal and foreign key as ConfigureRelationThree.
        /// </summary>
        internal void ConfigureRelationFour(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Same principal and foreign key as ConfigureRelationThree.
        /// </summary>
        internal void ConfigureRelationFive(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// The link to adro() through adpb() also appears as the first relationship in
        /// ConfigureDoubleRelationOne and the second in ConfigureDoubleRelationTwo.
        /// </summary>
        internal void ConfigureRelationSix(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// The foreign key acva is non-nullable Guid in ConfigureDateOnlyRecord and
        /// ConfigureDocumentRecord, Guid? in ConfigureDatedGuidRecord, and Guid? with an index in
        /// ConfigureGuidIndexedRecord.
        /// </summary>
        internal void ConfigureRelationSeven(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrx(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acva()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Adds two independent required relationships to one builder, so a dependent row must
        /// carry valid references in both adpb and acrz. Deleting either referenced principal is
        /// rejected while the row exists.
        /// </summary>
        internal void ConfigureDoubleRelationOne(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            builder.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Combines the adpm link to adsq() with the adpb link to adro(). adpm carries a
        /// single-column index in ConfigureIndexedRecord.
        /// </summary>
        internal void ConfigureDoubleRelationTwo(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// The acrz link to adrr() recurs in ConfigureDoubleRelationOne and
        /// ConfigureDoubleRelationFour. Here it is paired with a link to adsa() through acry.
        /// </summary>
        internal void ConfigureDoubleRelationThree(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            builder.HasOne(Schema.ColumnTypeMap.adsa(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acry()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Pairs the same acrz link to adrr() with a link to the type named by adsw() through the
        /// adqb column.
        /// </summary>
        internal void ConfigureDoubleRelationFour(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            builder.HasOne(Schema.ColumnTypeMap.adsw(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Same relationship as the first one in ConfigureDoubleRelationTwo, for a builder that
        /// needs only the adpm link.
        /// </summary>
        internal void ConfigureRelationEight(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// The foreign key adqo is a non-nullable Guid with its own index in
        /// ConfigureMultiIndexedDateRecord.
        /// </summary>
        internal void ConfigureRelationNine(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrj(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqo()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Links to adqu() through adqh and to adsu() through adql. Both column names are
        /// non-nullable and indexed in ConfigureGuidIndexedRecord, so each join from those columns
        /// to its principal can use an index.
        /// </summary>
        internal void ConfigureDoubleRelationFive(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adqu(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqh()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            builder.HasOne(Schema.ColumnTypeMap.adsu(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adql()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }
    }
}
