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
    public partial class GoldLedger : Migration
    {
        private sealed partial class TableConfigurations
        {
            internal void ConfigureLongKeyedLog(EntityTypeBuilder b)
            {
                b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<Guid>("DependentProviderUid")
                    .HasColumnType("TEXT");

                b.Property<DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<bool>("DeletedState")
                    .HasColumnType("INTEGER");

                b.Property<Guid>("PredecessorProviderUid")
                    .HasColumnType("TEXT");

                b.Property<string>("RelationKind")
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>("StepCriterionId")
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable("criterion_bindings");
            }

            internal void ConfigureLedgerSnapshot(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.acox())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<Guid>(StringTable.acrz())
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.aglc())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acou())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.adtx());
            }

            internal void ConfigureGoldBalance(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<Guid>(StringTable.acrz())
                    .HasColumnType("TEXT");

                b.Property<Guid>(StringTable.agld())
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.aghv())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.aglg())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<int>(StringTable.aghw())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.adtw());
            }

            internal void ConfigureIndexedAccount(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acnv())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acol())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acnh())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.acoq())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.acog())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.adao())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acoc())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.acox())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.acoj())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.agfm())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acno())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acnz())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acou())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<int>(StringTable.acnm())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acnr())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acnx())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<Guid?>(StringTable.acon())
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acnt())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acoe())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<int>(StringTable.acnn())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.acos())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.HasIndex(StringTable.acnh());

                b.HasIndex(StringTable.acno());

                b.HasIndex(StringTable.acnk());

                b.ToTable(StringTable.adnf());
            }

            internal void ConfigureEventJournal(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agih())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agii())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agij())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<Guid>(StringTable.agik())
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agil())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agim())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agin())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agio())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agip())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agiq())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agir())
                    .HasColumnType("INTEGER");

                b.Property<Guid>(StringTable.agis())
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agit())
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.ToTable(StringTable.adng());
            }

            internal void ConfigureScheduleEntry(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.agiu())
                    .HasColumnType("INTEGER");

                b.Property<int>(StringTable.agiv())
                    .HasColumnType("INTEGER");

                b.Property<int>(StringTable.agiw())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acuy())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agix())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agiy())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.adnh());
            }

            internal void ConfigureFlagRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.acru())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.adni());
            }

            internal void ConfigureStatusRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acsg())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.acru())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acst())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<int>(StringTable.acsn())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.adnj());
            }

            internal void ConfigureApprovalRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.agiz())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.agfm())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.agja())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.acnn());
            }

            internal void ConfigureOrderRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<Guid?>(StringTable.acpb())
                    .HasColumnType("TEXT");

                b.Property<DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<DateOnly>(StringTable.aglw())
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.acox())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.aglx())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agly())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.aglz())
                    .HasColumnType("INTEGER");

                b.Property<int>(StringTable.agma())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.agmb())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateOnly>(StringTable.agkr())
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.aduh());
            }

            internal void ConfigureIndexedProfile(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType("TEXT");

                b.Property<Guid?>(StringTable.adpz())
                    .HasColumnType("TEXT");

                b.Property<Guid?>(StringTable.agju())
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.agkp())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<Guid>(StringTable.acrz())
                    .HasColumnType("TEXT");

                b.Property<int>(StringTable.acoz())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acvd())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.Property<Guid>(StringTable.adqb())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.HasIndex(StringTable.adpz());

                b.HasIndex(StringTable.acvd());

                b.ToTable(StringTable.adta());
            }
        }
    }
}
