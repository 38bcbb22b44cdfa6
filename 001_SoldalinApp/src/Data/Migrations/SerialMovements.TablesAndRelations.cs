/*
 * Describes, for an Entity Framework Core migration, nine tables and a set of required foreign-key
 * links by configuring EntityTypeBuilder instances through property, type and table names taken
 * from StringTable. Each ConfigureTable method declares typed properties and gives each one a
 * column type. It then sets a single Guid primary key, adds any indexes and maps the entity to its
 * table name. Each ConfigureRelation method adds one or two restrict-on-delete, required links
 * from the entity being built to other entity types. The methods keep no state and return nothing,
 * so every effect lands on the builder passed in, and the caller decides which entity each method
 * configures. All nine tables share the key property acsb plus acyt, admk, agfn and agfo.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class SerialMovements : Migration
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Column types follow one pattern in every table method. StringTable.adsz is used for
            /// Guid, DateTime, DateOnly and string, including their nullable forms.
            /// StringTable.adtj is used for int, long and bool. A property added here should take
            /// the column type its CLR type has in this pattern.
            /// </summary>
            internal void ConfigureTable01(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd lets EF Core produce the Guid when an entity is inserted
                // with its key left at the default, so callers need not assign it. Every table
                // method opens with this same key declaration, which its HasKey call then names.
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.agjz()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // Under #nullable disable a string property is optional by default, so IsRequired
                // is what makes this column non-nullable. The same holds for every IsRequired
                // string in these methods.
                builder.Property<string>(StringTable.agka()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agkb()).IsRequired().HasColumnType(StringTable.adsz());
                // DateTime? gives a nullable column, while non-nullable value types such as the
                // DateTime and long properties around it are required without any IsRequired call.
                builder.Property<DateTime?>(StringTable.agkc()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acvd()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.agkd()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.aghl()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // The key is the single generated Guid declared first; no table here uses a
                // composite key.
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnv());
            }

            /// <summary>
            /// Five of the Guid properties in this table are declared as Guid?, so rows may leave
            /// those columns empty.
            /// </summary>
            internal void ConfigureTable02(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.adqh()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.agke()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.aghe()).HasColumnType(StringTable.adsz());
                // DateOnly shares its column type with Guid, DateTime and string rather than with
                // the numeric properties.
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
            /// Of the tables here, this one alone gets one secondary index, on the Guid property
            /// adpm.
            /// </summary>
            internal void ConfigureTable03(EntityTypeBuilder builder)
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
                // adpm is a non-nullable Guid and is also the foreign key in ConfigureRelation09
                // and ConfigureRelation12. An index on it speeds joins and the lookup for
                // dependent rows that a restrict rule needs when a referenced row is deleted. The
                // index is not unique, so many rows may share one adpm.
                builder.HasIndex(StringTable.adpm());
                builder.ToTable(StringTable.adog());
            }

            /// <summary>
            /// Declares the fewest properties of the nine tables: the shared columns plus acrp and
            /// the required string acnk.
            /// </summary>
            internal void ConfigureTable04(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acrp()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // acnk is also declared as a required string in ConfigureTable08.
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnx());
            }

            internal void ConfigureTable05(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.agkh()).HasColumnType(StringTable.adsz());
                // acva is a non-nullable Guid here and in ConfigureTable09, whereas
                // ConfigureTable02 and ConfigureTable07 declare it as Guid?. ConfigureRelation07
                // uses acva as a required foreign key.
                builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acyn()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.acyl()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adny());
            }

            /// <summary>
            /// Carries the most indexes after ConfigureTable07: two single-column ones and one
            /// composite.
            /// </summary>
            internal void ConfigureTable06(EntityTypeBuilder builder)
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
                // Separate single-column indexes let acxy and adqo each be searched on its own.
                builder.HasIndex(StringTable.acxy());
                builder.HasIndex(StringTable.adqo());
                // A composite index ordered adqq then adqr serves lookups on adqq alone or on both
                // together. Lookups on adqr alone generally cannot use it. No index here is
                // unique, so duplicate values and pairs are allowed.
                builder.HasIndex(StringTable.adqq(), StringTable.adqr());
                builder.ToTable(StringTable.adoc());
            }

            /// <summary>
            /// Gets four separate single-column indexes, more than any other table here.
            /// </summary>
            internal void ConfigureTable07(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                // adqh and adql are non-nullable Guid here but Guid? in ConfigureTable02, so a
                // shared name does not carry the same nullability across tables.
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
                builder.Property<DateOnly?>(StringTable.agkm()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adql()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                // Four non-unique indexes, one each on adqh, acuo, acva and adql. Each speeds only
                // searches that filter on its own property.
                builder.HasIndex(StringTable.adqh());
                builder.HasIndex(StringTable.acuo());
                builder.HasIndex(StringTable.acva());
                builder.HasIndex(StringTable.adql());
                builder.ToTable(StringTable.adoi());
            }

            /// <summary>
            /// Declares three bool properties (acox, acru, admk) and two required strings besides
            /// acnk.
            /// </summary>
            internal void ConfigureTable08(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnz());
            }

            /// <summary>
            /// Holds the most required strings of the nine tables, and two DateOnly properties.
            /// </summary>
            internal void ConfigureTable09(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acvb()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acvh()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.agkn()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acvj()).IsRequired().HasColumnType(StringTable.adsz());
                // acvd is a required string here but a long in ConfigureTable01; the same property
                // name carries a different CLR and column type in each table.
                builder.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acvf()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acvl()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adoa());
            }

            /// <summary>
            /// HasOne with a type name and a null navigation links this entity to the type named by
            /// StringTable.adsc without a navigation property here. WithMany() with no argument
            /// adds no collection on the other side, so the link exists only through the foreign
            /// key property.
            /// </summary>
            internal void ConfigureRelation01(EntityTypeBuilder builder)
            {
                // OnDelete Restrict makes deleting a referenced row fail while rows here still
                // point to it, instead of cascading or setting null. IsRequired makes the link
                // mandatory for every row. With no HasPrincipalKey call, the foreign key targets
                // the other entity's primary key.
                builder.HasOne(StringTable.adsc(), null).WithMany().HasForeignKey(StringTable.adqf()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Same shape as ConfigureRelation01, with adou, a Guid property of ConfigureTable03,
            /// pointing to the type named by StringTable.adqy.
            /// </summary>
            internal void ConfigureRelation02(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adqy(), null).WithMany().HasForeignKey(StringTable.adou()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// ConfigureRelation03, 04 and 05 make the identical call linking adoy to the type
            /// named by adrn. Each builder passed to any of them gets its own copy of that
            /// relationship.
            /// </summary>
            internal void ConfigureRelation03(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRelation04(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRelation05(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Links adpb, a non-nullable Guid in ConfigureTable01, to the type named by adro.
            /// ConfigureRelation08 and ConfigureRelation09 repeat this exact call beside a second
            /// link.
            /// </summary>
            internal void ConfigureRelation06(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRelation07(EntityTypeBuilder builder)
            {
                // acva is the foreign key here; it is non-nullable in ConfigureTable05 and
                // ConfigureTable09.
                builder.HasOne(StringTable.adrx(), null).WithMany().HasForeignKey(StringTable.acva()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRelation08(EntityTypeBuilder builder)
            {
                // Two independent required links on one builder; each names its own foreign key,
                // so neither call depends on the other having run.
                builder.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                // acrz links to the type named by adrr; ConfigureRelation10 and
                // ConfigureRelation11 reuse this same call.
                builder.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRelation09(EntityTypeBuilder builder)
            {
                // adpm is the Guid that ConfigureTable03 indexes, so this link's foreign key
                // lookups can use that index.
                builder.HasOne(StringTable.adsq(), null).WithMany().HasForeignKey(StringTable.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRelation10(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                // A second link from acry to the type named by adsa, under the same restrict and
                // required rules as the first.
                builder.HasOne(StringTable.adsa(), null).WithMany().HasForeignKey(StringTable.acry()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRelation11(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                // Pairs the shared acrz link with one from adqb to the type named by adsw.
                builder.HasOne(StringTable.adsw(), null).WithMany().HasForeignKey(StringTable.adqb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRelation12(EntityTypeBuilder builder)
            {
                // Same call as the first line of ConfigureRelation09, so a builder given this
                // method gets only the adpm link and not the adpb one.
                builder.HasOne(StringTable.adsq(), null).WithMany().HasForeignKey(StringTable.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }
        }
    }
}
