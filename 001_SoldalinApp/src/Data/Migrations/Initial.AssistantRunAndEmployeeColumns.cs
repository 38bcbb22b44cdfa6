/*
 * Builds column and key definitions that an Entity Framework Core migration uses when creating its
 * tables. Each builder method returns a generic record whose properties each hold one column
 * operation. EF Core takes the property names of that object as the column names. The key method
 * then selects one of those properties by lambda to form the primary key. The store types are TEXT
 * and INTEGER, so Guid, date and time values are kept as TEXT and bool values as INTEGER.
 */
using Soldalin.App.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Projections;
using System;
using ColumnOp = Microsoft.EntityFrameworkCore.Migrations.Operations.Builders.OperationBuilder<Microsoft.EntityFrameworkCore.Migrations.Operations.AddColumnOperation>;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class Initial : Migration
    {
        private sealed partial class TableDefinitions
        {
            /// <summary>
            /// Both columns are required: one string stored as TEXT and one long stored as INTEGER.
            /// </summary>
            internal KeyedEntry<ColumnOp, ColumnOp> BuildColumnPair(ColumnsBuilder table) => new KeyedEntry<ColumnOp, ColumnOp>(table.Column<string>(type: "TEXT", nullable: false), table.Column<long>(type: "INTEGER", nullable: false));

            /// <summary>
            /// The primary key is named PK_AssistantRun and covers whichever column the record
            /// exposes as Key.
            /// </summary>
            internal void AddPrimaryKeyOnId(CreateTableBuilder<KeyedEntry<ColumnOp, ColumnOp>> table) { table.PrimaryKey("PK_AssistantRun", x => x.Key); }

            /// <summary>
            /// Eighteen columns in positional order: a Guid, six strings, five longs, a DateOnly, a
            /// bool, two DateTimes, a bool and a long. Only the DateOnly column allows null.
            /// </summary>
            internal EmployeeRecord<ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp> BuildTableColumns2(ColumnsBuilder table) => new EmployeeRecord<ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp, ColumnOp>(table.Column<Guid>(type: "TEXT", nullable: false), table.Column<string>(type: "TEXT", nullable: false), table.Column<string>(type: "TEXT", nullable: false), table.Column<string>(type: "TEXT", nullable: false), table.Column<string>(type: "TEXT", nullable: false), table.Column<string>(type: "TEXT", nullable: false), table.Column<string>(type: "TEXT", nullable: false), table.Column<long>(type: "INTEGER", nullable: false), table.Column<long>(type: "INTEGER", nullable: false), table.Column<long>(type: "INTEGER", nullable: false), table.Column<long>(type: "INTEGER", nullable: false), table.Column<long>(type: "INTEGER", nullable: false), table.Column<DateOnly>(type: "TEXT", nullable: true), table.Column<bool>(type: "INTEGER", nullable: false), table.Column<DateTime>(type: "TEXT", nullable: false), table.Column<DateTime>(type: "TEXT", nullable: false), table.Column<bool>(type: "INTEGER", nullable: false), table.Column<long>(type: "INTEGER", nullable: false));
        }
    }
}
