/*
 * Describes three database tables and one primary key for an Entity Framework Core migration,
 * taking every table, column, key and index name from StringTable calls. DefineJobKey works on a
 * create-table builder, while each Build method configures an EntityTypeBuilder with typed
 * columns, a generated Guid key, its indexes and the table name. Column store types come from two
 * StringTable values: Guid, string and DateTime properties use adsz, while bool, int and long use
 * adtj. The names acsb, acyt, admk, agfn and agfo recur in all three tables, so one string names a
 * column in each.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Schema;
using AddColumn = Microsoft.EntityFrameworkCore.Migrations.Operations.Builders.OperationBuilder<Microsoft.EntityFrameworkCore.Migrations.Operations.AddColumnOperation>;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    using JobColumns = global::App.Records.ServiceJobRecord<
        AddColumn, AddColumn, AddColumn, AddColumn, AddColumn, AddColumn, AddColumn, AddColumn, AddColumn, AddColumn, AddColumn,
        AddColumn, AddColumn, AddColumn, AddColumn, AddColumn, AddColumn, AddColumn, AddColumn, AddColumn, AddColumn, AddColumn>;

    public partial class HandoverJobs : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Sets the primary key on the Id column. JobColumns aliases ServiceJobRecord over 22
            /// AddColumn builders, so x.Id selects the builder for that column, and agks supplies
            /// the key's name.
            /// </summary>
            internal void DefineJobKey(CreateTableBuilder<JobColumns> table)
            {
                table.PrimaryKey(StringTable.agks(), x => x.Id);
            }

            internal void BuildJobTable(EntityTypeBuilder b)
            {
                // The Guid key is generated on add, so EF Core supplies a value at insert when
                // none is set. HasKey below reuses the acsb name and must stay in step with it.
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnh()).IsRequired(true).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.actn()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnk()).IsRequired(true).HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.acto()).HasColumnType(StringTable.adtj());
                // A nullable Guid with no IsRequired call, so this column accepts nulls.
                b.Property<Guid?>(StringTable.acrk()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                // This string has no IsRequired(true), and nullable annotations are disabled, so
                // the column is optional, unlike acnh and acnk.
                b.Property<string>(StringTable.ador()).HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.actq()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                // The key is the single generated Guid column, so each row is identified by that
                // value alone.
                b.HasKey(StringTable.acsb());
                // Two single-column indexes, on the required string acnh and the optional string
                // ador. Neither is marked unique, so duplicate values are allowed.
                b.HasIndex(StringTable.acnh());
                b.HasIndex(StringTable.ador());
                b.ToTable(StringTable.admm());
            }

            /// <summary>
            /// Configures the event table with 13 columns. The nullable Guid agfp and the nullable
            /// DateTime agfr are its only value-type columns that accept nulls.
            /// </summary>
            internal void BuildJobEventTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agfp()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfq()).IsRequired(true).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<DateTime?>(StringTable.agfr()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.adtm()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.agfs()).IsRequired(true).HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adqf()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acyv()).IsRequired(true).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                // A non-unique index on the non-nullable Guid adqf, so many events can share one
                // value.
                b.HasIndex(StringTable.adqf());
                b.ToTable(StringTable.adof());
            }

            /// <summary>
            /// Configures the item table with 12 columns. It has five required strings and two
            /// nullable Guids, agft and agfv.
            /// </summary>
            internal void BuildJobItemTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acyx()).IsRequired(true).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acyy()).IsRequired(true).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agft()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfu()).IsRequired(true).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acyz()).IsRequired(true).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agfv()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acyv()).IsRequired(true).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                // The only index here is on the DateTime acyt. It is not unique, so rows with
                // equal timestamps are allowed.
                b.HasIndex(StringTable.acyt());
                b.ToTable(StringTable.admn());
            }
        }
    }
}
