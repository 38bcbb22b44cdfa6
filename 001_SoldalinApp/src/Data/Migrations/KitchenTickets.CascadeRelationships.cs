#pragma warning disable 612, 618
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Schema;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114161216_KitchenTickets")]
    public partial class KitchenTickets : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Table with a generated Guid key and four non-unique indexes. Guid, DateTime,
            /// DateOnly and string properties use the adsz column type. Bool, int and long
            /// properties use adtj.
            /// </summary>
            internal void ConfigureIndexedRecordTable(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd makes the key get its value when the row is added, not from
                // the caller. HasKey below must name this same property.
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adqh()).HasColumnType(StringTable.adsz());
                // Guid? columns are nullable, so these rows may have no value here. The index
                // below on this column still covers them.
                b.Property<Guid?>(StringTable.acuo()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agke()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agkj()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agkk()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                // Bools share the adtj column type with the numeric columns. Changing either type
                // changes how existing rows are stored.
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.agkl()).HasColumnType(StringTable.adtj());
                b.Property<Guid?>(StringTable.acva()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly?>(StringTable.agkm()).HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adql()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // None of these indexes calls IsUnique, so duplicate values are allowed.
                b.HasIndex(StringTable.adqh());
                b.HasIndex(StringTable.acuo());
                b.HasIndex(StringTable.acva());
                b.HasIndex(StringTable.adql());

                b.ToTable(StringTable.adoi());
            }

            /// <summary>
            /// IsRequired makes each of the three string columns non-nullable. Saving a null there
            /// fails.
            /// </summary>
            internal void ConfigureRequiredTextRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.adnz());
            }

            /// <summary>
            /// Here acva is a non-nullable Guid, while ConfigureIndexedRecordTable declares a
            /// column of the same name as Guid?.
            /// </summary>
            internal void ConfigureDatedRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acvb()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.acvh()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agkn()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acvj()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.acvf()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acvl()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.adoa());
            }

            /// <summary>
            /// Despite the method names, every relationship in this class uses
            /// DeleteBehavior.Restrict. Deleting a principal row that still has dependents is
            /// rejected instead of cascading.
            /// </summary>
            internal void ConfigureCascadeRelationship1(EntityTypeBuilder b)
            {
                // The null navigation and the empty WithMany() mean neither side has a navigation
                // property. The link exists only through the foreign key. IsRequired makes that
                // key mandatory.
                b.HasOne(StringTable.adsc(), null).WithMany().HasForeignKey(StringTable.adqf()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationship2(EntityTypeBuilder b)
            {
                b.HasOne(StringTable.adqy(), null).WithMany().HasForeignKey(StringTable.adou()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationship3(EntityTypeBuilder b)
            {
                b.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// This body is identical to ConfigureCascadeRelationship3 and 5. Each one configures
            /// only the builder passed to it.
            /// </summary>
            internal void ConfigureCascadeRelationship4(EntityTypeBuilder b)
            {
                b.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationship5(EntityTypeBuilder b)
            {
                b.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationship6(EntityTypeBuilder b)
            {
                b.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationship7(EntityTypeBuilder b)
            {
                b.HasOne(StringTable.adrx(), null).WithMany().HasForeignKey(StringTable.acva()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationship8(EntityTypeBuilder b)
            {
                // Both principals restrict deletes, so either one blocks removal while this row
                // refers to it.
                b.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationship9(EntityTypeBuilder b)
            {
                b.HasOne(StringTable.adsq(), null).WithMany().HasForeignKey(StringTable.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationship10(EntityTypeBuilder b)
            {
                // The acrz foreign key is required here, while ConfigureDatedRecordTable declares
                // acrz as Guid?.
                b.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne(StringTable.adsa(), null).WithMany().HasForeignKey(StringTable.acry()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationship11(EntityTypeBuilder b)
            {
                b.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne(StringTable.adsw(), null).WithMany().HasForeignKey(StringTable.adqb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationship12(EntityTypeBuilder b)
            {
                b.HasOne(StringTable.adsq(), null).WithMany().HasForeignKey(StringTable.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationship13(EntityTypeBuilder b)
            {
                b.HasOne(StringTable.adrj(), null).WithMany().HasForeignKey(StringTable.adqo()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureCascadeRelationship14(EntityTypeBuilder b)
            {
                // These foreign keys use the same names as the non-nullable, indexed adqh and adql
                // columns in ConfigureIndexedRecordTable.
                b.HasOne(StringTable.adqu(), null).WithMany().HasForeignKey(StringTable.adqh()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne(StringTable.adsu(), null).WithMany().HasForeignKey(StringTable.adql()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }
        }
    }
}
#pragma warning restore 612, 618
