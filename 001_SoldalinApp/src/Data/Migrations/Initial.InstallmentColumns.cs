/*
 * Describes, for an EF Core migration, the columns, keys and entity mappings of the installment
 * table and two other tables, with every column stored as TEXT or INTEGER. DefineColumns11 gathers
 * ten column builders into an InstallmentColumns record. That record type is the type argument of
 * the CreateTableBuilder that AddPrimaryKeyOnId receives, so its lambdas can pick out the Id and
 * PlanId columns. The two EntityTypeBuilder methods describe, column by column, what each of the
 * two entities maps to. Table, column and constraint names come from StringTable.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Schema;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Soldalin.App.Data.Migrations
{
    using InstallmentColumns = global::App.Records.InstallmentRecord<
        OperationBuilder<AddColumnOperation>,
        OperationBuilder<AddColumnOperation>,
        OperationBuilder<AddColumnOperation>,
        OperationBuilder<AddColumnOperation>,
        OperationBuilder<AddColumnOperation>,
        OperationBuilder<AddColumnOperation>,
        OperationBuilder<AddColumnOperation>,
        OperationBuilder<AddColumnOperation>,
        OperationBuilder<AddColumnOperation>,
        OperationBuilder<AddColumnOperation>>;

    /// <inheritdoc />
    public partial class Initial : Migration
    {
        private sealed partial class TableDefinitions
        {
            /// <summary>
            /// Returns builders only; no column exists until the migration runs the operation that
            /// uses them.
            /// </summary>
            internal InstallmentColumns DefineColumns11(ColumnsBuilder table)
            {
                // The record constructor is positional, so the order of these calls decides which
                // property gets each column. Swapping two calls of the same CLR type still
                // compiles but attaches names and constraints to the wrong column.
                return new InstallmentColumns(
                    table.Column<Guid>(type: "TEXT", nullable: false),
                    table.Column<Guid>(type: "TEXT", nullable: false),
                    table.Column<int>(type: "INTEGER", nullable: false),
                    table.Column<DateOnly>(type: "TEXT", nullable: false),
                    table.Column<long>(type: "INTEGER", nullable: false),
                    table.Column<int>(type: "INTEGER", nullable: false),
                    table.Column<DateTime>(type: "TEXT", nullable: false),
                    table.Column<DateTime>(type: "TEXT", nullable: false),
                    table.Column<bool>(type: "INTEGER", nullable: false),
                    table.Column<long>(type: "INTEGER", nullable: false));
            }

            /// <summary>
            /// Takes a builder typed on InstallmentColumns, so x.Id and x.PlanId are the builders
            /// made in DefineColumns11.
            /// </summary>
            internal void AddPrimaryKeyOnId(CreateTableBuilder<InstallmentColumns> table)
            {
                table.PrimaryKey(StringTable.PrimaryKeyName(), x => x.Id);
                // With Restrict, the database refuses to delete a principal row while an
                // installment still points at it, rather than deleting the installment too.
                table.ForeignKey(
                    name: StringTable.ForeignKeyName(),
                    column: x => x.PlanId,
                    principalTable: StringTable.PrincipalTableName(),
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Restrict);
            }

            /// <summary>
            /// Every column type is set explicitly, so the model matches the TEXT or INTEGER types
            /// that the migration columns use.
            /// </summary>
            internal void ConfigureEntityMappings(EntityTypeBuilder b)
            {
                // With ValueGeneratedOnAdd, EF Core supplies the Guid on insert when the entity
                // still holds the default value.
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                // IsRequired makes this string column non-nullable; string properties without it,
                // such as IndexedOptionalTextColumn, stay nullable.
                b.Property<string>(StringTable.IndexedTextColumn())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.FirstTimestampColumn())
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.FirstFlagColumn())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.SecondFlagColumn())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.ThirdFlagColumn())
                    .HasColumnType("INTEGER");

                b.Property<int>(StringTable.FirstNumberColumn())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.RequiredTextColumn())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<int>(StringTable.SecondNumberColumn())
                    .HasColumnType("INTEGER");

                // The nullable Guid lets rows have no value in this column.
                b.Property<Guid?>(StringTable.OptionalReferenceColumn())
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.LongValueColumn())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.IndexedOptionalTextColumn())
                    .HasColumnType("TEXT");

                b.Property<int>(StringTable.ThirdNumberColumn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.SecondTimestampColumn())
                    .HasColumnType("TEXT");

                // Id, with the generated Guid above, is the only key of this entity.
                b.HasKey("Id");

                // This index and the one after it each cover a single column and are not unique,
                // so repeated values are allowed.
                b.HasIndex(StringTable.IndexedTextColumn());

                b.HasIndex(StringTable.IndexedOptionalTextColumn());

                b.ToTable(StringTable.FirstEntityTable());
            }

            /// <summary>
            /// Uses the same StringTable column names as the first entity for the shared timestamp,
            /// flag and long columns, but maps them to a different table.
            /// </summary>
            internal void ConfigureSecondaryEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.FirstTimestampColumn())
                    .HasColumnType("TEXT");

                b.Property<Guid?>(StringTable.OptionalOwnerColumn())
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.SecondRequiredTextColumn())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.FirstFlagColumn())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.SecondFlagColumn())
                    .HasColumnType("INTEGER");

                // The nullable DateTime allows rows to have no value here, while both other
                // timestamps are always required.
                b.Property<DateTime?>(StringTable.OptionalTimestampColumn())
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.ThirdRequiredTextColumn())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<Guid>(StringTable.IndexedReferenceColumn())
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.LongValueColumn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.SecondTimestampColumn())
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.FourthRequiredTextColumn())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // The only index on this entity, a non-unique one on the reference column.
                b.HasIndex(StringTable.IndexedReferenceColumn());

                b.ToTable(StringTable.SecondEntityTable());
            }
        }
    }
}
