/*
 * Helpers for the Initial migration's table definitions: one sets a primary key on the Id column,
 * the other creates two required string columns and returns them as a pair. The key name and
 * column types come from StringTable calls. The table builder is typed over a Product shape with
 * thirty column builders, so the key selector picks one of them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using App.Records2;
using Schema;
using Soldalin.App.Data;
using ColumnOperation = Microsoft.EntityFrameworkCore.Migrations.Operations.Builders.OperationBuilder<Microsoft.EntityFrameworkCore.Migrations.Operations.AddColumnOperation>;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class Initial : Migration
    {
        private sealed partial class TableDefinitions
        {
            internal void AddPrimaryKeyOnId(CreateTableBuilder<Product<
                ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation,
                ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation,
                ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation,
                ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation,
                ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation,
                ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation>> table)
            {
                // The key must select the Id member, so Id has to be one of the columns the table
                // was created with.
                table.PrimaryKey(StringTable.agdd(), x => x.Id);
            }

            internal LookupPair<ColumnOperation, ColumnOperation> BuildLookupColumns(ColumnsBuilder table)
            {
                // Both columns are non-nullable strings with the same store type, in the order
                // they are created.
                return new LookupPair<ColumnOperation, ColumnOperation>(
                    table.Column<string>(type: StringTable.adsz(), nullable: false),
                    table.Column<string>(type: StringTable.adsz(), nullable: false));
            }
        }
    }
}
