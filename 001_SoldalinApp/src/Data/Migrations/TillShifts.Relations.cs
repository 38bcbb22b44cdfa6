using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class TillShifts : Migration
    {
        private sealed partial class TableConfigurations
        {
            internal void ConfigureRelationOne(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adqy(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.adou())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }

            internal void ConfigureRelationTwo(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adrn(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.adoy())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }

            internal void ConfigureRelationThree(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adrn(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.adoy())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }

            internal void ConfigureRelationFour(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adrn(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.adoy())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }

            internal void ConfigureRelationFive(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adro(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.adpb())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }

            internal void ConfigureRelationSix(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adrx(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.acva())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }

            internal void ConfigureRelationsSevenAndEight(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adro(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.adpb())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne(Schema.ColumnTypeMap.adrr(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.acrz())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }

            internal void ConfigureRelationsNineAndTen(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adsq(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.adpm())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne(Schema.ColumnTypeMap.adro(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.adpb())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }

            internal void ConfigureRelationsElevenAndTwelve(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adrr(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.acrz())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne(Schema.ColumnTypeMap.adsa(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.acry())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }

            internal void ConfigureRelationsThirteenAndFourteen(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adrr(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.acrz())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne(Schema.ColumnTypeMap.adsw(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.adqb())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }

            internal void ConfigureRelationFifteen(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adsq(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.adpm())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }

            internal void ConfigureRelationSixteen(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adrj(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.adqo())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }

            internal void ConfigureRelationsSeventeenAndEighteen(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adqu(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.adqh())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne(Schema.ColumnTypeMap.adsu(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.adql())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }
        }
    }
}
