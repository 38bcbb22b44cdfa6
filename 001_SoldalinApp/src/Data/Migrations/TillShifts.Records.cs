/*
 * Describes the table schema for nine entity types within an Entity Framework Core migration, with
 * one configuration method per table. Each method takes a non-generic entity type builder and
 * declares properties only by string name and CLR type. It then sets the key, any indexes and the
 * table name, and every name and column type comes from Schema.ColumnTypeMap. Guid, DateTime and
 * DateOnly properties get the text column type, while bool, int and long properties get the
 * integer column type. The storage type therefore follows the CLR type, not the column's meaning.
 * The methods share no state, and each one touches only the builder it is given, so they can run
 * in any order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations {
    /// <inheritdoc />
    public partial class TillShifts : Migration {
        private sealed partial class TableConfigurations {
            /// <summary>
            /// Declares eight properties, a Guid key, the table name, and no indexes. Its shared
            /// columns are the Guid key, Created, Flag, Revision and Modified. Seven of the other
            /// eight tables here declare these same columns, and only the keyed lookup table lacks
            /// them.
            /// </summary>
            internal void ConfigureAuditedRecord(EntityTypeBuilder a) {
                // ValueGeneratedOnAdd on the Guid key lets EF Core create a key value for a new
                // row that is added without one, so callers need not assign it.
                a.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<bool>(Schema.ColumnTypeMap.EnabledColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<bool>(Schema.ColumnTypeMap.FlagColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                // Nullable annotations are disabled in this file, so a string property would be
                // nullable by convention. IsRequired turns LabelColumn into a NOT NULL column, and
                // the database rejects a row whose label is null.
                a.Property<string>(Schema.ColumnTypeMap.LabelColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<int>(Schema.ColumnTypeMap.SortOrderColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                // RevisionColumn is a long, while SortOrderColumn above is an int. A sort order
                // past 2,147,483,647 cannot be stored, but the revision can go much higher.
                a.Property<long>(Schema.ColumnTypeMap.RevisionColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.ModifiedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // HasKey refers to the key only by its string name. Declaring the property above
                // first fixes its CLR type as Guid before the key uses it.
                a.HasKey(Schema.ColumnTypeMap.KeyColumn());
                // The table name comes from ColumnTypeMap and not from the entity, so changing
                // what AuditedRecordTable returns changes the table this migration expects.
                a.ToTable(Schema.ColumnTypeMap.AuditedRecordTable());
            }

            /// <summary>
            /// A two-column table keyed by a string instead of a Guid. No value generation is set
            /// on that key, so the code that inserts a row must supply it, and two rows with the
            /// same key cannot coexist.
            /// </summary>
            internal void ConfigureKeyedLookup(EntityTypeBuilder a) {
                a.Property<string>(Schema.ColumnTypeMap.LookupKeyColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // LookupValueColumn is the only non-key column. It is a non-nullable long, so
                // every key needs a value and a missing one is stored as zero, not null.
                a.Property<long>(Schema.ColumnTypeMap.LookupValueColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.HasKey(Schema.ColumnTypeMap.LookupKeyColumn());
                a.ToTable(Schema.ColumnTypeMap.KeyedLookupTable());
            }

            /// <summary>
            /// The widest of the amount-holding tables, with 18 properties. Six are required
            /// strings, five are long amount columns, and one date is optional. It has no index
            /// beyond the primary key.
            /// </summary>
            internal void ConfigureLargeRecord(EntityTypeBuilder a) {
                a.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<string>(Schema.ColumnTypeMap.ReferenceColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<long>(Schema.ColumnTypeMap.AmountColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<string>(Schema.ColumnTypeMap.DescriptionColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // DateOnly? makes OptionalDateColumn nullable, while CreatedColumn above is a
                // plain DateTime and therefore NOT NULL. A row can leave this date empty but must
                // still carry a created time.
                a.Property<DateOnly?>(Schema.ColumnTypeMap.OptionalDateColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // TotalColumn, BaseAmountColumn and ExtraAmountColumn are separate stored columns.
                // Nothing in this configuration ties the total to the other two, so any relation
                // between them must be kept by the code that writes them.
                a.Property<long>(Schema.ColumnTypeMap.TotalColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<long>(Schema.ColumnTypeMap.BaseAmountColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<long>(Schema.ColumnTypeMap.ExtraAmountColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<string>(Schema.ColumnTypeMap.CategoryColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<bool>(Schema.ColumnTypeMap.EnabledColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<bool>(Schema.ColumnTypeMap.FlagColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                // BalanceColumn is also just a stored long. The schema neither recomputes it nor
                // limits it to positive values.
                a.Property<long>(Schema.ColumnTypeMap.BalanceColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<string>(Schema.ColumnTypeMap.LabelColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<string>(Schema.ColumnTypeMap.NoteColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // StatusTextColumn is a required string, unlike the int state codes in other
                // tables here. Any text is accepted, but null is not.
                a.Property<string>(Schema.ColumnTypeMap.StatusTextColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<long>(Schema.ColumnTypeMap.RevisionColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.ModifiedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(Schema.ColumnTypeMap.KeyColumn());
                a.ToTable(Schema.ColumnTypeMap.LargeRecordTable());
            }

            /// <summary>
            /// Declares ten properties: two required DateOnly bounds, a nullable closing date and a
            /// closed flag.
            /// </summary>
            internal void ConfigureDateOnlyRecord(EntityTypeBuilder a) {
                a.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<DateOnly>(Schema.ColumnTypeMap.StartDateColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // ClosedColumn and ClosedDateColumn below are independent columns. A row can be
                // marked closed with no closed date, or hold a date while not closed, unless
                // writers keep the two in step.
                a.Property<bool>(Schema.ColumnTypeMap.ClosedColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<bool>(Schema.ColumnTypeMap.FlagColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<DateOnly?>(Schema.ColumnTypeMap.ClosedDateColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // StartDateColumn and EndDateColumn are both non-nullable, but no constraint
                // orders them, so this schema accepts an end date earlier than the start.
                a.Property<DateOnly>(Schema.ColumnTypeMap.EndDateColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<long>(Schema.ColumnTypeMap.RevisionColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                // PeriodNameColumn is required, but nothing here makes it unique, so two rows may
                // share a name.
                a.Property<string>(Schema.ColumnTypeMap.PeriodNameColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.ModifiedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(Schema.ColumnTypeMap.KeyColumn());
                a.ToTable(Schema.ColumnTypeMap.DateOnlyRecordTable());
            }

            /// <summary>
            /// Declares sixteen properties, among them three required strings and two flags. It has
            /// no index, so lookups on CountDateColumn or KindColumn scan the table.
            /// </summary>
            internal void ConfigureCountedRecord(EntityTypeBuilder a) {
                a.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<long>(Schema.ColumnTypeMap.CountColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<DateOnly>(Schema.ColumnTypeMap.CountDateColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<string>(Schema.ColumnTypeMap.DescriptionColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<long>(Schema.ColumnTypeMap.QuantityColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<bool>(Schema.ColumnTypeMap.FlagColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<bool>(Schema.ColumnTypeMap.CountedFlagColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<string>(Schema.ColumnTypeMap.CounterLabelColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // KindColumn, and StageColumn further down, are int columns with no range
                // constraint. Whatever values callers use for them are stored as plain integers.
                a.Property<int>(Schema.ColumnTypeMap.KindColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<string>(Schema.ColumnTypeMap.LabelColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<long>(Schema.ColumnTypeMap.ExpectedColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                // DifferenceColumn is a stored value and is not derived from ExpectedColumn or any
                // other column. Updating one leaves the other unchanged, so writers must keep them
                // consistent.
                a.Property<long>(Schema.ColumnTypeMap.DifferenceColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<long>(Schema.ColumnTypeMap.RevisionColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.ModifiedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<int>(Schema.ColumnTypeMap.StageColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.HasKey(Schema.ColumnTypeMap.KeyColumn());
                a.ToTable(Schema.ColumnTypeMap.CountedRecordTable());
            }

            /// <summary>
            /// The broadest table here, with 22 properties. Six are nullable: two dates, three
            /// Guids and one DateTime. OwnerIdColumn, AccountIdColumn and the nullable Guid columns
            /// are plain columns, with no foreign key or index declared for them in this
            /// configuration.
            /// </summary>
            internal void ConfigureExtendedRecord(EntityTypeBuilder a) {
                a.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<string>(Schema.ColumnTypeMap.TitleColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<DateOnly?>(Schema.ColumnTypeMap.DateColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<DateOnly?>(Schema.ColumnTypeMap.DueDateColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<Guid>(Schema.ColumnTypeMap.OwnerIdColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // Guid? makes ParentIdColumn nullable, so a row may have no parent. The same holds
                // for LinkedIdColumn and BatchIdColumn, while OwnerIdColumn and AccountIdColumn
                // must always hold a value.
                a.Property<Guid?>(Schema.ColumnTypeMap.ParentIdColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<bool>(Schema.ColumnTypeMap.FlagColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<Guid?>(Schema.ColumnTypeMap.LinkedIdColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<string>(Schema.ColumnTypeMap.SourceColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<int>(Schema.ColumnTypeMap.StateColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<string>(Schema.ColumnTypeMap.NumberColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<string>(Schema.ColumnTypeMap.CodeColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // ProcessedAtColumn is the only nullable DateTime in these configurations. Here a
                // missing value is stored as null rather than a default time.
                a.Property<DateTime?>(Schema.ColumnTypeMap.ProcessedAtColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<Guid>(Schema.ColumnTypeMap.AccountIdColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<long>(Schema.ColumnTypeMap.ValueColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<string>(Schema.ColumnTypeMap.PayloadColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // AttemptsColumn and VersionColumn are int, while RevisionColumn is long, so the
                // first two overflow past 2,147,483,647 and the revision does not.
                a.Property<int>(Schema.ColumnTypeMap.AttemptsColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<int>(Schema.ColumnTypeMap.VersionColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<long>(Schema.ColumnTypeMap.RevisionColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<Guid?>(Schema.ColumnTypeMap.BatchIdColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.ModifiedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(Schema.ColumnTypeMap.KeyColumn());
                a.ToTable(Schema.ColumnTypeMap.ExtendedRecordTable());
            }

            /// <summary>
            /// Declares ten properties plus two separate single-column indexes, one on the business
            /// date and one on the group id.
            /// </summary>
            internal void ConfigureIndexedRecord(EntityTypeBuilder a) {
                a.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<long>(Schema.ColumnTypeMap.SerialColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<DateOnly>(Schema.ColumnTypeMap.BusinessDateColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<bool>(Schema.ColumnTypeMap.FlagColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<Guid>(Schema.ColumnTypeMap.GroupIdColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // OpenCountColumn and CloseCountColumn are independent int columns. Nothing here
                // keeps one at or below the other.
                a.Property<int>(Schema.ColumnTypeMap.OpenCountColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<int>(Schema.ColumnTypeMap.CloseCountColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<long>(Schema.ColumnTypeMap.RevisionColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.ModifiedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(Schema.ColumnTypeMap.KeyColumn());
                // The two HasIndex calls create two independent indexes, not one composite index.
                // Neither is unique, so many rows may share a business date or a group id.
                a.HasIndex(Schema.ColumnTypeMap.BusinessDateColumn());
                a.HasIndex(Schema.ColumnTypeMap.GroupIdColumn());
                a.ToTable(Schema.ColumnTypeMap.IndexedRecordTable());
            }

            /// <summary>
            /// Declares sixteen properties, three bool options and an index on GroupIdColumn only.
            /// AccountIdColumn is also a Guid column but gets no index here.
            /// </summary>
            internal void ConfigureSingleIndexRecord(EntityTypeBuilder a) {
                a.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<long>(Schema.ColumnTypeMap.SerialColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // ModeColumn is a required string, while KindColumn below is an int, so the two
                // are stored and compared differently.
                a.Property<string>(Schema.ColumnTypeMap.ModeColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<bool>(Schema.ColumnTypeMap.FlagColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                // PrimaryOptionColumn and SecondaryOptionColumn are separate bool columns. The
                // schema allows both to be true, or both false, at once.
                a.Property<bool>(Schema.ColumnTypeMap.PrimaryOptionColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<bool>(Schema.ColumnTypeMap.SecondaryOptionColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<int>(Schema.ColumnTypeMap.KindColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<Guid>(Schema.ColumnTypeMap.AccountIdColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // LimitColumn is a non-nullable long with no constraint, so zero or negative
                // limits are accepted by the database.
                a.Property<long>(Schema.ColumnTypeMap.LimitColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<Guid>(Schema.ColumnTypeMap.GroupIdColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<long>(Schema.ColumnTypeMap.RevisionColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                // ReviewerIdColumn and RelatedIdColumn are nullable Guids, so rows can exist
                // without them. GroupIdColumn and AccountIdColumn are required.
                a.Property<Guid?>(Schema.ColumnTypeMap.ReviewerIdColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.ModifiedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<Guid?>(Schema.ColumnTypeMap.RelatedIdColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(Schema.ColumnTypeMap.KeyColumn());
                a.HasIndex(Schema.ColumnTypeMap.GroupIdColumn());
                a.ToTable(Schema.ColumnTypeMap.SingleIndexRecordTable());
            }

            /// <summary>
            /// Declares twenty properties with separate indexes on OwnerIdColumn and
            /// AccountIdColumn. It is the only configuration here that indexes an account id.
            /// </summary>
            internal void ConfigurePairIndexedRecord(EntityTypeBuilder a) {
                a.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<int>(Schema.ColumnTypeMap.PositionColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // OpeningAmountColumn, ReceivedColumn, PaidColumn, DiscountColumn and
                // ClosingAmountColumn below are all independently stored longs. The schema derives
                // none of them from the others.
                a.Property<long>(Schema.ColumnTypeMap.OpeningAmountColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<DateOnly>(Schema.ColumnTypeMap.EntryDateColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<int>(Schema.ColumnTypeMap.TypeColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<Guid>(Schema.ColumnTypeMap.OwnerIdColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<long>(Schema.ColumnTypeMap.ReceivedColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<bool>(Schema.ColumnTypeMap.FlagColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<long>(Schema.ColumnTypeMap.PaidColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                // ItemCountColumn is an int while the amounts are long, so it shares the int limit
                // of 2,147,483,647.
                a.Property<int>(Schema.ColumnTypeMap.ItemCountColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<long>(Schema.ColumnTypeMap.DiscountColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<string>(Schema.ColumnTypeMap.CodeColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // CodeColumn and UnitColumn are required strings. An empty string passes the NOT
                // NULL rule, but null does not.
                a.Property<string>(Schema.ColumnTypeMap.UnitColumn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<Guid>(Schema.ColumnTypeMap.AccountIdColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<long>(Schema.ColumnTypeMap.ClosingAmountColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<int>(Schema.ColumnTypeMap.VersionColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<long>(Schema.ColumnTypeMap.RevisionColumn()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                a.Property<DateTime>(Schema.ColumnTypeMap.ModifiedColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.Property<Guid?>(Schema.ColumnTypeMap.RelatedIdColumn()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(Schema.ColumnTypeMap.KeyColumn());
                // Both HasIndex calls create non-unique single-column indexes, so many rows may
                // share an owner or an account.
                a.HasIndex(Schema.ColumnTypeMap.OwnerIdColumn());
                a.HasIndex(Schema.ColumnTypeMap.AccountIdColumn());
                // As with every method here, the table name comes from ColumnTypeMap, so this
                // configuration maps to whatever name PairIndexedRecordTable returns.
                a.ToTable(Schema.ColumnTypeMap.PairIndexedRecordTable());
            }
        }
    }
}
