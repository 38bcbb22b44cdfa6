/*
 * Builds the column sets and primary keys for two tables of an EF Core migration, with StringTable
 * supplying the store type strings and the key names. Each Build method returns a generic record
 * whose type arguments are all add-column builders, so EF Core reads the record's properties as
 * the table's columns. The matching AddPrimaryKey overload takes the create-table builder typed on
 * that record and picks the key column through its Id property, so the columns must be built
 * first.
 */
using System;
using System.Linq.Expressions;
using App.Records2;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Schema;
using ColumnBuilder = Microsoft.EntityFrameworkCore.Migrations.Operations.Builders.OperationBuilder<Microsoft.EntityFrameworkCore.Migrations.Operations.AddColumnOperation>;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Soldalin.App.Data.Migrations
{
    public partial class Initial : Migration
    {
        private sealed partial class TableDefinitions
        {
            /// <summary>
            /// Guid, DateOnly and DateTime values use the text column type, while long and bool use
            /// the integer type; only the sixth column accepts null. Arguments bind to the record's
            /// constructor by position, so swapping two lines changes which property, and therefore
            /// which named column, gets each type.
            /// </summary>
            internal AssetLedgerEntry<ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder> BuildFirstTableColumns(ColumnsBuilder table)
            {
                return new AssetLedgerEntry<ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder>(
                    table.Column<Guid>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<Guid>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<Guid>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<DateOnly>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<long>(type: StringTable.IntegerColumnType(), nullable: false),
                    table.Column<Guid>(type: StringTable.TextColumnType(), nullable: true),
                    table.Column<DateTime>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<DateTime>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<bool>(type: StringTable.IntegerColumnType(), nullable: false),
                    table.Column<long>(type: StringTable.IntegerColumnType(), nullable: false));
            }

            internal void AddPrimaryKey(CreateTableBuilder<AssetLedgerEntry<ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder>> table)
            {
                // The lambda selects the record's Id builder, so the key lands on whichever column
                // the constructor stored in Id; the key name comes from StringTable.
                table.PrimaryKey(StringTable.FirstTablePrimaryKey(), entry => entry.Id);
            }

            internal RoomRecord<ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder> BuildSecondTableColumns(ColumnsBuilder table)
            {
                // The mapping follows the first table: string and both DateTime columns use the
                // text type, int, bool and long use the integer type, and no column is nullable.
                return new RoomRecord<ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder>(
                    table.Column<Guid>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<string>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<int>(type: StringTable.IntegerColumnType(), nullable: false),
                    table.Column<bool>(type: StringTable.IntegerColumnType(), nullable: false),
                    table.Column<DateTime>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<DateTime>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<bool>(type: StringTable.IntegerColumnType(), nullable: false),
                    table.Column<long>(type: StringTable.IntegerColumnType(), nullable: false));
            }

            internal void AddPrimaryKey(CreateTableBuilder<RoomRecord<ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder>> table)
            {
                // The compiler picks this overload from the RoomRecord type argument, so this
                // table gets its own key name rather than the first table's.
                table.PrimaryKey(StringTable.SecondTablePrimaryKey(), room => room.Id);
            }
        }
    }
}
