/*
 * Describes the column layout and primary key of two tables for the Initial migration, in the
 * shape EF Core's CreateTable callbacks expect, where each property of the returned object becomes
 * one column. BuildTableColumns returns fourteen column builders wrapped in a CategoryRecord.
 * AddPrimaryKeyOnId keys that table on its Id property. BuildOtherTableColumns returns twelve
 * column builders in a UserActivityRecord. Store types come from two StringTable accessors: one
 * for the Guid, string and DateTime columns, the other for the int, bool and long columns.
 */
namespace Soldalin.App.Data.Migrations;

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Microsoft.EntityFrameworkCore.Infrastructure;
using global::App.Records2;
using global::Schema;
using ColumnBuilder = Microsoft.EntityFrameworkCore.Migrations.Operations.Builders.OperationBuilder<Microsoft.EntityFrameworkCore.Migrations.Operations.AddColumnOperation>;

/// <inheritdoc />
public partial class Initial : Migration
{
    private sealed partial class TableDefinitions
    {
        /// <summary>
        /// One shared instance through which the migration reaches these builder methods.
        /// </summary>
        public static readonly TableDefinitions Instance = new TableDefinitions();

        /// <summary>
        /// Arguments fill the record's constructor parameters by position, so swapping two lines
        /// silently moves a column definition to a different property, and so to a different column
        /// name, because every type argument is the same ColumnBuilder type and the compiler cannot
        /// tell them apart.
        /// </summary>
        internal CategoryRecord<ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder> BuildTableColumns(ColumnsBuilder table)
        {
            // Of the fourteen columns, only the fourth (Guid) and the eighth (string) are created
            // nullable; every other column is NOT NULL.
            return new CategoryRecord<ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder>(
                table.Column<Guid>(type: StringTable.adsz(), nullable: false),
                table.Column<string>(type: StringTable.adsz(), nullable: false),
                table.Column<string>(type: StringTable.adsz(), nullable: false),
                table.Column<Guid>(type: StringTable.adsz(), nullable: true),
                table.Column<int>(type: StringTable.adtj(), nullable: false),
                table.Column<int>(type: StringTable.adtj(), nullable: false),
                table.Column<int>(type: StringTable.adtj(), nullable: false),
                table.Column<string>(type: StringTable.adsz(), nullable: true),
                table.Column<bool>(type: StringTable.adtj(), nullable: false),
                table.Column<bool>(type: StringTable.adtj(), nullable: false),
                table.Column<DateTime>(type: StringTable.adsz(), nullable: false),
                table.Column<DateTime>(type: StringTable.adsz(), nullable: false),
                table.Column<bool>(type: StringTable.adtj(), nullable: false),
                table.Column<long>(type: StringTable.adtj(), nullable: false));
        }

        /// <summary>
        /// The key name comes from StringTable.agco. The selector reads a CategoryRecord property,
        /// so this applies only to a table whose columns came from BuildTableColumns.
        /// </summary>
        internal void AddPrimaryKeyOnId(CreateTableBuilder<CategoryRecord<ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder>> table)
        {
            table.PrimaryKey(StringTable.agco(), x => x.Id);
        }

        /// <summary>
        /// The same positional rule as BuildTableColumns applies here. The second and sixth columns
        /// (both Guid) are nullable, and the other ten are required.
        /// </summary>
        internal UserActivityRecord<ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder> BuildOtherTableColumns(ColumnsBuilder table)
        {
            return new UserActivityRecord<ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder>(
                table.Column<Guid>(type: StringTable.adsz(), nullable: false),
                table.Column<Guid>(type: StringTable.adsz(), nullable: true),
                table.Column<string>(type: StringTable.adsz(), nullable: false),
                table.Column<string>(type: StringTable.adsz(), nullable: false),
                table.Column<string>(type: StringTable.adsz(), nullable: false),
                table.Column<Guid>(type: StringTable.adsz(), nullable: true),
                table.Column<string>(type: StringTable.adsz(), nullable: false),
                table.Column<string>(type: StringTable.adsz(), nullable: false),
                table.Column<DateTime>(type: StringTable.adsz(), nullable: false),
                table.Column<DateTime>(type: StringTable.adsz(), nullable: false),
                table.Column<bool>(type: StringTable.adtj(), nullable: false),
                table.Column<long>(type: StringTable.adtj(), nullable: false));
        }
    }
}
