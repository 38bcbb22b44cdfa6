/*
 * Builds part of an Entity Framework Core migration model: the columns, keys, table names and
 * required foreign-key links of entities whose property, type and table names all come from
 * StringTable lookups. The two table methods give an entity typed columns, a primary key and a
 * table name. Each numbered relation method adds one or two many-to-one links from the entity it
 * is given to a principal type. The methods share no state and change only the EntityTypeBuilder
 * passed in, so the caller decides which entity each relation lands on.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class OnlineStore : Migration
    {
        private sealed partial class EntityTableConfigurations
        {
            /// <summary>
            /// Maps the first entity: a generated Guid key, three required strings, two DateTime
            /// columns, four bools and one long. It then keys the entity on the same name as its
            /// first property and names its table.
            /// </summary>
            internal void ConfigureFirstTable(EntityTypeBuilder entity)
            {
                // ValueGeneratedOnAdd lets EF Core supply the Guid when a row is inserted, so
                // callers need not set the key. The column type from adsz() is used here for Guid,
                // string and date values, and the one from adtj() for bool and long values.
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                // IsRequired makes the string column non-nullable, so saving a row with this value
                // null fails. The bool, DateTime and long columns are value types and are
                // non-nullable without it.
                entity.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.adak()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // The key names the Guid property declared first, so both calls must keep using
                // the same StringTable lookup.
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnz());
            }

            /// <summary>
            /// Maps the second entity the same way, adding DateOnly columns and two nullable Guid
            /// columns, agkn() and acrz(), which may hold no value, next to the non-nullable Guid
            /// from acva().
            /// </summary>
            internal void ConfigureSecondTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acvb()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acvh()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.agkn()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acvj()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acvf()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acvl()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adoa());
            }

            /// <summary>
            /// Adds a many-to-one link to the principal type named by adsc(). The null navigation
            /// name and the empty WithMany leave no navigation property on either side, so the link
            /// exists only through the foreign-key column adqf().
            /// </summary>
            internal void ConfigureCascadeRelationOne(EntityTypeBuilder entity)
            {
                // Restrict makes the database refuse to delete a principal row while dependents
                // still reference it, rather than deleting them with it. IsRequired means each
                // dependent row must point to a principal. Every relation method below uses both
                // settings.
                entity.HasOne(StringTable.adsc(), null).WithMany().HasForeignKey(StringTable.adqf()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationTwo(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adqy(), null).WithMany().HasForeignKey(StringTable.adou()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationThree(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Four has the same body as Three and Five, so the three differ only in the entity
            /// builder each caller passes in.
            /// </summary>
            internal void ConfigureCascadeRelationFour(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationFive(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationSix(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationSeven(EntityTypeBuilder entity)
            {
                // Uses acva() as the foreign key, the same name as the non-nullable Guid declared
                // in ConfigureSecondTable.
                entity.HasOne(StringTable.adrx(), null).WithMany().HasForeignKey(StringTable.acva()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Adds two independent links on one entity: adpb() to the adro() type and acrz() to
            /// the adrr() type. Each call adds only its own foreign key.
            /// </summary>
            internal void ConfigureCascadeRelationEight(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationNine(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adsq(), null).WithMany().HasForeignKey(StringTable.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationTen(EntityTypeBuilder entity)
            {
                // The acrz() link to adrr() also appears in Eight and Eleven, so every entity
                // given one of these methods references that principal through a foreign key of
                // the same name.
                entity.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(StringTable.adsa(), null).WithMany().HasForeignKey(StringTable.acry()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationEleven(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(StringTable.adsw(), null).WithMany().HasForeignKey(StringTable.adqb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationTwelve(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adsq(), null).WithMany().HasForeignKey(StringTable.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationThirteen(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adrj(), null).WithMany().HasForeignKey(StringTable.adqo()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationFourteen(EntityTypeBuilder entity)
            {
                // Adds two links to different principal types, adqu() through adqh() and adsu()
                // through adql(), each restricted on delete and required like the rest.
                entity.HasOne(StringTable.adqu(), null).WithMany().HasForeignKey(StringTable.adqh()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(StringTable.adsu(), null).WithMany().HasForeignKey(StringTable.adql()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }
        }
    }
}
