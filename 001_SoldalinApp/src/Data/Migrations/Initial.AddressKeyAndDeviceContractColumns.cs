/*
 * Supplies pieces of the initial migration's table setup: one method adds the primary key to the
 * address table, and another builds the device contract table's fifteen column definitions. Each
 * column is described by an AddColumnOperation builder placed into a generic record. Its
 * properties can then be passed where CreateTable expects an object of column builders.
 */
using System;
using App.Records;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Schema;
using ColumnOperation = Microsoft.EntityFrameworkCore.Migrations.Operations.Builders.OperationBuilder<Microsoft.EntityFrameworkCore.Migrations.Operations.AddColumnOperation>;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class Initial : Migration
    {
        private sealed partial class TableDefinitions
        {
            internal void AddPrimaryKey(CreateTableBuilder<AddressRecord<ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation>> table)
            {
                // The lambda picks the record's Id property. CreateTable maps that property to its
                // column, so the key covers that one column under the name given by
                // StringTable.PrimaryKeyName().
                table.PrimaryKey(StringTable.PrimaryKeyName(), x => x.Id);
            }

            internal DeviceContractRecord<ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation> DefineColumns7(ColumnsBuilder table)
            {
                // The arguments are positional, so each builder is bound to whichever record
                // property holds the same position. Reordering them would attach a type and
                // nullability to the wrong column.
                return new DeviceContractRecord<ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation>(
                    table.Column<Guid>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<string>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<Guid>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<Guid>(type: StringTable.TextColumnType(), nullable: true),
                    table.Column<string>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<string>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<Guid>(type: StringTable.TextColumnType(), nullable: true),
                    table.Column<DateOnly>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<DateOnly>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<string>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<string>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<DateTime>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<DateTime>(type: StringTable.TextColumnType(), nullable: false),
                    table.Column<bool>(type: StringTable.IntegerColumnType(), nullable: false),
                    table.Column<long>(type: StringTable.IntegerColumnType(), nullable: false));
            }
        }
    }
}
