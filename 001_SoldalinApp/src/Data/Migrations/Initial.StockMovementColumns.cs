/*
 * Declares the sixteen columns of a stock-movement table for the Initial migration and packs each
 * AddColumnOperation builder into one generic record, so a caller receives them as a single value.
 * The record's constructor takes the columns by position, so argument order decides which builder
 * lands in which slot.
 */
#nullable disable

using App.Records;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using ColumnOperation = Microsoft.EntityFrameworkCore.Migrations.Operations.Builders.OperationBuilder<Microsoft.EntityFrameworkCore.Migrations.Operations.AddColumnOperation>;
using StringTable = Schema.StringTable;

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class Initial : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        private sealed partial class TableDefinitions
        {
            /// <summary>
            /// Each column takes its store type from one of two StringTable members. adsz serves
            /// the Guid, DateOnly, string and DateTime columns, and adtj serves the int, long and
            /// bool columns. Only the eighth, ninth and eleventh columns (two Guids and a DateOnly)
            /// allow null, so reordering the arguments would move that nullability into different
            /// record slots.
            /// </summary>
            internal StockMovementRecord<ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation, ColumnOperation> BuildColumns12(ColumnsBuilder table) => new(
                table.Column<System.Guid>(type: StringTable.adsz(), nullable: false),
                table.Column<System.Guid>(type: StringTable.adsz(), nullable: false),
                table.Column<System.Guid>(type: StringTable.adsz(), nullable: false),
                table.Column<System.DateOnly>(type: StringTable.adsz(), nullable: false),
                table.Column<int>(type: StringTable.adtj(), nullable: false),
                table.Column<long>(type: StringTable.adtj(), nullable: false),
                table.Column<long>(type: StringTable.adtj(), nullable: false),
                table.Column<System.Guid>(type: StringTable.adsz(), nullable: true),
                table.Column<System.Guid>(type: StringTable.adsz(), nullable: true),
                table.Column<string>(type: StringTable.adsz(), nullable: false),
                table.Column<System.DateOnly>(type: StringTable.adsz(), nullable: true),
                table.Column<string>(type: StringTable.adsz(), nullable: false),
                table.Column<System.DateTime>(type: StringTable.adsz(), nullable: false),
                table.Column<System.DateTime>(type: StringTable.adsz(), nullable: false),
                table.Column<bool>(type: StringTable.adtj(), nullable: false),
                table.Column<long>(type: StringTable.adtj(), nullable: false));
        }
    }
}
