using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Migrations
{
    internal partial class AppDbContextModelSnapshot : ModelSnapshot
    {
#pragma warning disable 612, 618
        private sealed partial class EntityConfigurations
        {
            internal void ConfigureEntity012(EntityTypeBuilder e)
            {
                e.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.agih())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agii())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agij())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid>(Schema.StringTable.agik())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.agil())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agim())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agin())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agio())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agip())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agiq())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agir())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<Guid>(Schema.StringTable.agis())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.agit())
                    .HasColumnType(Schema.StringTable.adtj());

                e.HasKey(Schema.StringTable.acsb());

                e.ToTable(Schema.StringTable.adng());
            }

            internal void ConfigureEntity022(EntityTypeBuilder e)
            {
                e.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateOnly>(Schema.StringTable.acxy())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<bool>(Schema.StringTable.agiu())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<int>(Schema.StringTable.agiv())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<int>(Schema.StringTable.agiw())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<string>(Schema.StringTable.acuy())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agix())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agiy())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid?>(Schema.StringTable.adql())
                    .HasColumnType(Schema.StringTable.adsz());

                e.HasKey(Schema.StringTable.acsb());

                e.ToTable(Schema.StringTable.adnh());
            }

            internal void ConfigureEntity032(EntityTypeBuilder e)
            {
                e.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.agmt())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateOnly>(Schema.StringTable.acxy())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<string>(Schema.StringTable.agmu())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<string>(Schema.StringTable.agmv())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<string>(Schema.StringTable.agmw())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid?>(Schema.StringTable.agmx())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.agmy())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<Guid>(Schema.StringTable.adpb())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<string>(Schema.StringTable.acuy())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid>(Schema.StringTable.agmz())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.agna())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<DateOnly>(Schema.StringTable.agnb())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.aghp())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<string>(Schema.StringTable.agnc())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                e.HasKey(Schema.StringTable.acsb());

                e.ToTable(Schema.StringTable.adun());
            }

            internal void ConfigureEntity042(EntityTypeBuilder e)
            {
                e.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<bool>(Schema.StringTable.acru())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<string>(Schema.StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                e.HasKey(Schema.StringTable.acsb());

                e.ToTable(Schema.StringTable.adni());
            }

            internal void ConfigureEntity052(EntityTypeBuilder e)
            {
                e.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<string>(Schema.StringTable.acsg())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<bool>(Schema.StringTable.acru())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<string>(Schema.StringTable.acst())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<string>(Schema.StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<int>(Schema.StringTable.acsn())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                e.HasKey(Schema.StringTable.acsb());

                e.ToTable(Schema.StringTable.adnj());
            }

            internal void ConfigureEntity062(EntityTypeBuilder e)
            {
                e.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateOnly>(Schema.StringTable.acxy())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<string>(Schema.StringTable.agoh())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid?>(Schema.StringTable.adpb())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<string>(Schema.StringTable.agoi())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid>(Schema.StringTable.acva())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<string>(Schema.StringTable.agoj())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<int>(Schema.StringTable.adpj())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid>(Schema.StringTable.acyl())
                    .HasColumnType(Schema.StringTable.adsz());

                e.HasKey(Schema.StringTable.acsb());

                e.ToTable(Schema.StringTable.advm());
            }

            internal void ConfigureEntity072(EntityTypeBuilder e)
            {
                e.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<bool>(Schema.StringTable.agiz())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<bool>(Schema.StringTable.agfm())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<string>(Schema.StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<string>(Schema.StringTable.agja())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                e.HasKey(Schema.StringTable.acsb());

                e.ToTable(Schema.StringTable.acnn());
            }

            internal void ConfigureEntity082(EntityTypeBuilder e)
            {
                e.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid?>(Schema.StringTable.acpb())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateOnly>(Schema.StringTable.aglw())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<bool>(Schema.StringTable.acox())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<string>(Schema.StringTable.aglx())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.agly())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<string>(Schema.StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.aglz())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<int>(Schema.StringTable.agma())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<bool>(Schema.StringTable.agmb())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<DateOnly>(Schema.StringTable.agkr())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                e.HasKey(Schema.StringTable.acsb());

                e.ToTable(Schema.StringTable.aduh());
            }

            internal void ConfigureEntity092(EntityTypeBuilder e)
            {
                e.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateOnly>(Schema.StringTable.acxy())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid?>(Schema.StringTable.adpz())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid?>(Schema.StringTable.agju())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<bool>(Schema.StringTable.agkp())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<Guid>(Schema.StringTable.acrz())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<int>(Schema.StringTable.acoz())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<string>(Schema.StringTable.acvd())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid>(Schema.StringTable.adqb())
                    .HasColumnType(Schema.StringTable.adsz());

                e.HasKey(Schema.StringTable.acsb());

                e.HasIndex(Schema.StringTable.adpz());

                e.HasIndex(Schema.StringTable.acvd());

                e.ToTable(Schema.StringTable.adta());
            }

            internal void ConfigureEntity102(EntityTypeBuilder e)
            {
                e.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<Guid>(Schema.StringTable.acrz())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid?>(Schema.StringTable.agjb())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid?>(Schema.StringTable.agjc())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<string>(Schema.StringTable.acvd())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<int>(Schema.StringTable.adpj())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                e.Property<string>(Schema.StringTable.adtt())
                    .IsRequired()
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                e.Property<Guid?>(Schema.StringTable.adqb())
                    .HasColumnType(Schema.StringTable.adsz());

                e.HasKey(Schema.StringTable.acsb());

                e.HasIndex(Schema.StringTable.acrz(), Schema.StringTable.acvd());

                e.HasIndex(Schema.StringTable.acvd(), Schema.StringTable.adpj());

                e.ToTable(Schema.StringTable.adnk());
            }
        }
#pragma warning restore 612, 618
    }
}
