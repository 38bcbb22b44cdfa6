using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Relational = Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class Recipes : Migration
    {
        #pragma warning disable CA1861
        private sealed partial class TableConfigurations
        {
            internal void ConfigureCoreTable(EntityTypeBuilder builder)
            {
                Relational.HasColumnType<Guid>(builder.Property<Guid>("Id").ValueGeneratedOnAdd(), s[417]);
                Relational.HasColumnType<bool>(builder.Property<bool>("SendToSepidar"), s[419]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("Ts"), s[417]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsActive"), s[419]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsDeleted"), s[419]);
                Relational.HasColumnType<Guid>(builder.Property<Guid>("InstituteId"), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("Mask"), s[419]);
                Relational.HasColumnType<string>(builder.Property<string>("Name").IsRequired(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("Description").IsRequired(), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("ChangeSet"), s[419]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("UpdatedAt"), s[417]);
                builder.HasKey("Id");
                builder.ToTable(s[754]);
            }

            internal void ConfigureTimedTable(EntityTypeBuilder builder)
            {
                Relational.HasColumnType<Guid>(builder.Property<Guid>("Id").ValueGeneratedOnAdd(), s[417]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("Ts"), s[417]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsDeleted"), s[419]);
                Relational.HasColumnType<Guid>(builder.Property<Guid>("InstituteId"), s[417]);
                Relational.HasColumnType<Guid>(builder.Property<Guid>("OwnerId"), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("Mask"), s[419]);
                Relational.HasColumnType<string>(builder.Property<string>("Value").IsRequired(), s[417]);
                Relational.HasColumnType<int>(builder.Property<int>("ChangeAttempt"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("ChangeSet"), s[419]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("UpdatedAt"), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("ReferenceId"), s[419]);
                builder.HasKey("Id");
                builder.ToTable(s[753]);
            }

            internal void ConfigureIndexedTable(EntityTypeBuilder builder)
            {
                Relational.HasColumnType<Guid>(builder.Property<Guid>("Id").ValueGeneratedOnAdd(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("City").IsRequired(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("Province").IsRequired(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("Address").IsRequired(), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("BirthDateTime"), s[419]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("Ts"), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("CreatedAt"), s[419]);
                Relational.HasColumnType<string>(builder.Property<string>("FinancialName").IsRequired(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("CreationSource").IsRequired(), s[417]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsActive"), s[419]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsBankDefault"), s[419]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsDeleted"), s[419]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsFinancialDefault"), s[419]);
                Relational.HasColumnType<string>(builder.Property<string>("NationalCode").IsRequired(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("Name").IsRequired(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("NationalId").IsRequired(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("Description").IsRequired(), s[417]);
                Relational.HasColumnType<int>(builder.Property<int>("InstituteType"), s[419]);
                Relational.HasColumnType<string>(builder.Property<string>("RegistrationNumber").IsRequired(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("EconomicCode").IsRequired(), s[417]);
                Relational.HasColumnType<Nullable<Guid>>(builder.Property<Nullable<Guid>>("LogoImageId"), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("PostalCode").IsRequired(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("AcceptCode").IsRequired(), s[417]);
                Relational.HasColumnType<int>(builder.Property<int>("Category"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("ChangeAttempt"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("ChangeSet"), s[419]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("UpdatedAt"), s[417]);
                builder.HasKey("Id");
                builder.HasIndex("Address");
                builder.HasIndex("NationalCode");
                builder.HasIndex("Name");
                builder.ToTable(s[759]);
            }

            internal void ConfigureCounterTable(EntityTypeBuilder builder)
            {
                Relational.HasColumnType<Guid>(builder.Property<Guid>("Id").ValueGeneratedOnAdd(), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("FileBlukPageNumber"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("MatchCodingPagenumber"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("NationalComdingPagenumber"), s[419]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("Ts"), s[417]);
                Relational.HasColumnType<Guid>(builder.Property<Guid>("InstituteId"), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("Mask"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("FromItemCode"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("ToItemCode"), s[419]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsDeleted"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("LastItemId"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("LastItemCode"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("LastCodingNationalNumber"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("LastCodingReferenceId"), s[419]);
                Relational.HasColumnType<Guid>(builder.Property<Guid>("MatchCodingId"), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("ChangeSet"), s[419]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("UpdatedAt"), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("LastRetailReceiveNumber"), s[419]);
                builder.HasKey("Id");
                builder.ToTable(s[749]);
            }

            internal void ConfigureScheduledTable2(EntityTypeBuilder builder)
            {
                Relational.HasColumnType<Guid>(builder.Property<Guid>("Id").ValueGeneratedOnAdd(), s[417]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("Ts"), s[417]);
                Relational.HasColumnType<DateOnly>(builder.Property<DateOnly>("InvoiceDate"), s[417]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsDeleted"), s[419]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsLocked"), s[419]);
                Relational.HasColumnType<int>(builder.Property<int>("InvoiceType"), s[419]);
                Relational.HasColumnType<int>(builder.Property<int>("SubjectType"), s[419]);
                Relational.HasColumnType<string>(builder.Property<string>("PatternName").IsRequired(), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("ChangeSet"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("CreatedAt"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("InvoiceNumber"), s[419]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("UpdatedAt"), s[417]);
                Relational.HasColumnType<Nullable<Guid>>(builder.Property<Nullable<Guid>>("PatternSettingsId"), s[417]);
                builder.HasKey("Id");
                builder.ToTable(s[745]);
            }

            internal void ConfigureSharedTable(EntityTypeBuilder builder)
            {
                Relational.HasColumnType<Guid>(builder.Property<Guid>("Id").ValueGeneratedOnAdd(), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("EccStatus"), s[419]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("Ts"), s[417]);
                Relational.HasColumnType<DateOnly>(builder.Property<DateOnly>("InvoiceDate"), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("Payload").IsRequired(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("PayloadGuid").IsRequired(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("Response").IsRequired(), s[417]);
                Relational.HasColumnType<Nullable<Guid>>(builder.Property<Nullable<Guid>>("GroupId"), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("Mask"), s[419]);
                Relational.HasColumnType<Guid>(builder.Property<Guid>("InstituteId"), s[417]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsDeleted"), s[419]);
                Relational.HasColumnType<string>(builder.Property<string>("PatternName").IsRequired(), s[417]);
                Relational.HasColumnType<Guid>(builder.Property<Guid>("InvoiceId"), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("HttpCode"), s[419]);
                Relational.HasColumnType<DateOnly>(builder.Property<DateOnly>("SendAt"), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("ChangeSet"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("CreatedAt"), s[419]);
                Relational.HasColumnType<string>(builder.Property<string>("Message").IsRequired(), s[417]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("UpdatedAt"), s[417]);
                builder.HasKey("Id");
                builder.ToTable(s[740]);
            }

            internal void ConfigureFlaggedTable2(EntityTypeBuilder builder)
            {
                Relational.HasColumnType<Guid>(builder.Property<Guid>("Id").ValueGeneratedOnAdd(), s[417]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("Ts"), s[417]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsSystem"), s[419]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsDeleted"), s[419]);
                Relational.HasColumnType<string>(builder.Property<string>("Name").IsRequired(), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("ChangeSet"), s[419]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("UpdatedAt"), s[417]);
                builder.HasKey("Id");
                builder.ToTable(s[743]);
            }

            internal void ConfigureStatusTable(EntityTypeBuilder builder)
            {
                Relational.HasColumnType<Guid>(builder.Property<Guid>("Id").ValueGeneratedOnAdd(), s[417]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("Ts"), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("Description").IsRequired(), s[417]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsSystem"), s[419]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsDeleted"), s[419]);
                Relational.HasColumnType<string>(builder.Property<string>("Code").IsRequired(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("Name").IsRequired(), s[417]);
                Relational.HasColumnType<int>(builder.Property<int>("MatchingCountSign"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("ChangeSet"), s[419]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("UpdatedAt"), s[417]);
                builder.HasKey("Id");
                builder.ToTable(s[744]);
            }

            internal void ConfigureLinkedTable(EntityTypeBuilder builder)
            {
                Relational.HasColumnType<Guid>(builder.Property<Guid>("Id").ValueGeneratedOnAdd(), s[417]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("Ts"), s[417]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IncludeInPriceList"), s[419]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsDeleted"), s[419]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsFinancialDefault"), s[419]);
                Relational.HasColumnType<string>(builder.Property<string>("Name").IsRequired(), s[417]);
                Relational.HasColumnType<string>(builder.Property<string>("Title").IsRequired(), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("ChangeSet"), s[419]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("UpdatedAt"), s[417]);
                builder.HasKey("Id");
                builder.ToTable("Category");
            }

            internal void ConfigureExtendedTable(EntityTypeBuilder builder)
            {
                Relational.HasColumnType<Guid>(builder.Property<Guid>("Id").ValueGeneratedOnAdd(), s[417]);
                Relational.HasColumnType<Nullable<Guid>>(builder.Property<Nullable<Guid>>("InstituteId"), s[417]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("Ts"), s[417]);
                Relational.HasColumnType<DateOnly>(builder.Property<DateOnly>("FromDate"), s[417]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsActive"), s[419]);
                Relational.HasColumnType<bool>(builder.Property<bool>("IsDeleted"), s[419]);
                Relational.HasColumnType<string>(builder.Property<string>("PeriodCode").IsRequired(), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("Sequence"), s[419]);
                Relational.HasColumnType<string>(builder.Property<string>("Name").IsRequired(), s[417]);
                Relational.HasColumnType<long>(builder.Property<long>("Mask"), s[419]);
                Relational.HasColumnType<int>(builder.Property<int>("PeriodType"), s[419]);
                Relational.HasColumnType<bool>(builder.Property<bool>("CancelPeriod"), s[419]);
                Relational.HasColumnType<long>(builder.Property<long>("ChangeSet"), s[419]);
                Relational.HasColumnType<DateOnly>(builder.Property<DateOnly>("ToDate"), s[417]);
                Relational.HasColumnType<DateTime>(builder.Property<DateTime>("UpdatedAt"), s[417]);
                builder.HasKey("Id");
                builder.ToTable(s[742]);
            }
        }
        #pragma warning restore CA1861
    }
}
