/*
 * Declares the column layout of eleven record tables for an Entity Framework Core migration model.
 * Each method receives a non-generic EntityTypeBuilder, so every property is named by a string
 * from Schema.ColumnTypeMap and gets its CLR type from the generic argument of Property<T>. Guid,
 * DateTime and DateOnly values take TextType(), and bool, int and long values take IntegerType().
 * Every method then sets the Id column as the key and names the table. Only the indexed-record and
 * indexed-link-record methods add indexes. The methods share no state, so they can run in any
 * order, each on its own builder.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class BuildOrders : Migration {
        private sealed partial class EntityConfigurations {
            /// <summary>
            /// Maps the widest indexed table: required text fields, dates, counts, amounts, several
            /// Guid references (two of them nullable), and three indexes over the parent and owner
            /// columns. Its parent, owner and date columns are the ones queries are expected to
            /// filter on, because those are the ones indexed.
            /// </summary>
            internal void ConfigureIndexedRecords(EntityTypeBuilder b) {
                // ValueGeneratedOnAdd lets EF Core create the Guid key itself when a row is
                // inserted. An entity added with Id equal to Guid.Empty receives a fresh Guid
                // before the insert, while one that already carries an Id keeps it.
                b.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // With nullable annotations disabled, a string property would otherwise map to a
                // nullable column. IsRequired is what makes the title column NOT NULL, so an
                // entity saved with a null title is rejected instead of being stored.
                b.Property<string>(Schema.ColumnTypeMap.TitleColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // DateTime is stored under TextType(), so ordering or comparing this column in the
                // database depends on how the provider formats the text, not on a native date
                // type.
                b.Property<DateTime>(Schema.ColumnTypeMap.CreatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // DateOnly is non-nullable here, so every row must carry a date. Compare the
                // DateOnly? column below, which may be left empty.
                b.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<string>(Schema.ColumnTypeMap.NumberColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The nullable Guid? makes this parent reference optional. ParentIdColumn further
                // down is a plain Guid and so is required, which means a row can have both, or
                // only the required one.
                b.Property<Guid?>(Schema.ColumnTypeMap.OptionalParentIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<Guid?>(Schema.ColumnTypeMap.OptionalReferenceIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateOnly?>(Schema.ColumnTypeMap.OptionalDateColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // A bool stored under IntegerType() is written as a number, with false and true
                // held as two distinct integers. Raw SQL filters must compare against those
                // numbers, not against a text value.
                b.Property<bool>(Schema.ColumnTypeMap.FlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<Guid>(Schema.ColumnTypeMap.OwnerIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<int>(Schema.ColumnTypeMap.CountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<long>(Schema.ColumnTypeMap.AmountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // The version is configured as an ordinary long column. Nothing in this
                // configuration gives it special behaviour on update.
                b.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<long>(Schema.ColumnTypeMap.BalanceColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<Guid>(Schema.ColumnTypeMap.ParentIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The key uses the same IdColumn() name as the Guid property above. HasKey takes
                // only the name, so renaming one without the other would point the key at a
                // different property.
                b.HasKey(Schema.ColumnTypeMap.IdColumn());

                // Indexes the optional parent reference on its own. Rows where the column is null
                // are still part of the table, and the index does not filter them out.
                b.HasIndex(Schema.ColumnTypeMap.OptionalParentIdColumn());

                // A single-column index on the required parent Guid. The composite index below has
                // the owner first, so it cannot serve a lookup by parent alone, which is why this
                // one is also needed.
                b.HasIndex(Schema.ColumnTypeMap.ParentIdColumn());

                // Column order matters in this composite index. It serves a filter on owner alone,
                // owner plus parent, or owner plus parent plus date. For example, owner = X,
                // parent = Y, date between two values can use all three columns. A filter on date
                // alone cannot use it.
                b.HasIndex(Schema.ColumnTypeMap.OwnerIdColumn(), Schema.ColumnTypeMap.ParentIdColumn(), Schema.ColumnTypeMap.DateColumn());

                // Sets the table name explicitly. Without ToTable, EF Core would derive the name
                // from the entity or DbSet instead of from Schema.ColumnTypeMap.
                b.ToTable(Schema.ColumnTypeMap.IndexedRecordsTable());
            }

            /// <summary>
            /// Maps a table with a required number and description, a required link Guid and a
            /// required owner Guid taken from SimpleRecordOwnerColumn rather than the shared
            /// OwnerIdColumn. It has no indexes, so lookups by those Guids are not backed by an
            /// index from this configuration.
            /// </summary>
            internal void ConfigureSimpleRecords(EntityTypeBuilder b) {
                b.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.CreatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<string>(Schema.ColumnTypeMap.NumberColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The link column is a non-nullable Guid. A row with no link therefore stores
                // Guid.Empty rather than null.
                b.Property<Guid>(Schema.ColumnTypeMap.SimpleRecordLinkColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<bool>(Schema.ColumnTypeMap.FlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<string>(Schema.ColumnTypeMap.DescriptionColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<Guid>(Schema.ColumnTypeMap.SimpleRecordOwnerColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The key is again the Guid Id, matching the ValueGeneratedOnAdd property at the
                // top of this method.
                b.HasKey(Schema.ColumnTypeMap.IdColumn());

                b.ToTable(Schema.ColumnTypeMap.SimpleRecordsTable());
            }

            /// <summary>
            /// Maps a table without a date-only column: a required text field, an owner Guid, an
            /// amount, a link Guid and the common created, flag, version and updated columns. All
            /// of the Guids here are required.
            /// </summary>
            internal void ConfigureTimestampedRecords(EntityTypeBuilder b) {
                b.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.CreatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<bool>(Schema.ColumnTypeMap.FlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<Guid>(Schema.ColumnTypeMap.OwnerIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<long>(Schema.ColumnTypeMap.AmountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<string>(Schema.ColumnTypeMap.TimestampedRecordTextColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // A required Guid named through its own TimestampedRecordLinkColumn entry. Using a
                // shared link name instead would change the column this maps to.
                b.Property<Guid>(Schema.ColumnTypeMap.TimestampedRecordLinkColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.HasKey(Schema.ColumnTypeMap.IdColumn());

                b.ToTable(Schema.ColumnTypeMap.TimestampedRecordsTable());
            }

            /// <summary>
            /// Maps a table whose contact reference is optional, with a required name and
            /// description, a kind number and a required link Guid.
            /// </summary>
            internal void ConfigureContactRecords(EntityTypeBuilder b) {
                b.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.CreatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // ContactIdColumn is Guid? here, but the status-record table declares the same
                // column name as a required Guid. Nullability is decided per table, so a change to
                // one mapping does not carry over to the other.
                b.Property<Guid?>(Schema.ColumnTypeMap.ContactIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<bool>(Schema.ColumnTypeMap.FlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<string>(Schema.ColumnTypeMap.NameColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<string>(Schema.ColumnTypeMap.DescriptionColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The kind is stored as a plain int. Any meaning given to its values lives outside
                // this mapping, so the column itself accepts any 32-bit integer.
                b.Property<int>(Schema.ColumnTypeMap.KindColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<Guid>(Schema.ColumnTypeMap.ContactRecordLinkColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.HasKey(Schema.ColumnTypeMap.IdColumn());

                b.ToTable(Schema.ColumnTypeMap.ContactRecordsTable());
            }

            /// <summary>
            /// Maps a table with an owner Guid, a required name, a link Guid and two separate long
            /// amounts: the shared AmountColumn and LinkedRecordAmountColumn.
            /// </summary>
            internal void ConfigureLinkedRecords(EntityTypeBuilder b) {
                b.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.CreatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<bool>(Schema.ColumnTypeMap.FlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<Guid>(Schema.ColumnTypeMap.OwnerIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<string>(Schema.ColumnTypeMap.NameColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<Guid>(Schema.ColumnTypeMap.LinkedRecordLinkColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<long>(Schema.ColumnTypeMap.AmountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // This second amount has its own column name. Swapping it with AmountColumn would
                // silently exchange the two values, since both are long under IntegerType().
                b.Property<long>(Schema.ColumnTypeMap.LinkedRecordAmountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.HasKey(Schema.ColumnTypeMap.IdColumn());

                b.ToTable(Schema.ColumnTypeMap.LinkedRecordsTable());
            }

            /// <summary>
            /// Maps a status table holding a status number, required code, text and note strings,
            /// an optional change time, an amount, a kind and an ordering integer, plus the common
            /// columns. Its contact Guid is required.
            /// </summary>
            internal void ConfigureStatusRecords(EntityTypeBuilder b) {
                b.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<int>(Schema.ColumnTypeMap.StatusColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<DateTime>(Schema.ColumnTypeMap.CreatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // This is the same ContactIdColumn name as in the contact-record table, but here
                // it is non-nullable, so every status row must name a contact.
                b.Property<Guid>(Schema.ColumnTypeMap.ContactIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<bool>(Schema.ColumnTypeMap.FlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<string>(Schema.ColumnTypeMap.StatusCodeColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<string>(Schema.ColumnTypeMap.StatusTextColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The nullable DateTime? allows a row whose status has not yet changed to leave
                // this column empty. The created and updated columns, in contrast, are required.
                b.Property<DateTime?>(Schema.ColumnTypeMap.StatusChangedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<long>(Schema.ColumnTypeMap.StatusAmountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<int>(Schema.ColumnTypeMap.KindColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // The ordering value is a plain int with no index or unique constraint. Duplicate
                // order values across rows are therefore allowed by this mapping.
                b.Property<int>(Schema.ColumnTypeMap.StatusOrderColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<string>(Schema.ColumnTypeMap.StatusNoteColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.HasKey(Schema.ColumnTypeMap.IdColumn());

                b.ToTable(Schema.ColumnTypeMap.StatusRecordsTable());
            }

            /// <summary>
            /// Maps the largest table: required code, title, note and name strings, six separate
            /// long amounts, two DateTime columns, two int counts, a required link Guid, and two
            /// optional Guids for owner and link.
            /// </summary>
            internal void ConfigureLargeRecords(EntityTypeBuilder b) {
                b.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<string>(Schema.ColumnTypeMap.LargeRecordCodeColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The six amount columns are distinct entries in Schema.ColumnTypeMap. Each maps
                // one long property, and they differ only by name, so a mix-up between them would
                // still compile and run.
                b.Property<long>(Schema.ColumnTypeMap.LargeRecordFirstAmountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<long>(Schema.ColumnTypeMap.LargeRecordSecondAmountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<string>(Schema.ColumnTypeMap.LargeRecordTitleColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.LargeRecordFirstDateColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<long>(Schema.ColumnTypeMap.LargeRecordThirdAmountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<string>(Schema.ColumnTypeMap.LargeRecordNoteColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.CreatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<long>(Schema.ColumnTypeMap.LargeRecordFourthAmountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<long>(Schema.ColumnTypeMap.LargeRecordFifthAmountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<long>(Schema.ColumnTypeMap.LargeRecordSixthAmountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<bool>(Schema.ColumnTypeMap.FlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<string>(Schema.ColumnTypeMap.NameColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.LargeRecordSecondDateColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<int>(Schema.ColumnTypeMap.LargeRecordFirstCountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<Guid>(Schema.ColumnTypeMap.LargeRecordLinkColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<int>(Schema.ColumnTypeMap.LargeRecordSecondCountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The owner reference here comes from OptionalOwnerIdColumn and is nullable,
                // unlike the required OwnerIdColumn used by the other tables.
                b.Property<Guid?>(Schema.ColumnTypeMap.OptionalOwnerIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<Guid?>(Schema.ColumnTypeMap.OptionalLinkIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The key is the Guid Id; as elsewhere in these methods, no other column is given
                // a key or an index.
                b.HasKey(Schema.ColumnTypeMap.IdColumn());

                b.ToTable(Schema.ColumnTypeMap.LargeRecordsTable());
            }

            /// <summary>
            /// Maps a reference table with many optional Guids (account, link, source, party and
            /// another link), a required number and description, a date, a count and an amount.
            /// </summary>
            internal void ConfigureReferenceRecords(EntityTypeBuilder b) {
                b.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // Each nullable Guid in this table may be null on its own. Nothing here ties them
                // together, so any combination of set and empty references is accepted.
                b.Property<Guid?>(Schema.ColumnTypeMap.OptionalAccountIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<Guid?>(Schema.ColumnTypeMap.ReferenceRecordOptionalLinkColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.CreatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<Guid?>(Schema.ColumnTypeMap.OptionalSourceIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<string>(Schema.ColumnTypeMap.NumberColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<bool>(Schema.ColumnTypeMap.FlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<int>(Schema.ColumnTypeMap.CountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<string>(Schema.ColumnTypeMap.DescriptionColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // PartyIdColumn is optional here but a required Guid in the named-record table,
                // another case of one column name with different nullability per table.
                b.Property<Guid?>(Schema.ColumnTypeMap.PartyIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<long>(Schema.ColumnTypeMap.ReferenceRecordAmountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<Guid?>(Schema.ColumnTypeMap.OptionalLinkIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.HasKey(Schema.ColumnTypeMap.IdColumn());

                b.ToTable(Schema.ColumnTypeMap.ReferenceRecordsTable());
            }

            /// <summary>
            /// Maps a link table with an amount, two optional link Guids, a required
            /// IndexedLinkIdColumn Guid, a sequence number, required text, a further optional Guid,
            /// and an index on the required link column.
            /// </summary>
            internal void ConfigureIndexedLinkRecords(EntityTypeBuilder b) {
                b.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<long>(Schema.ColumnTypeMap.IndexedLinkAmountColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<Guid?>(Schema.ColumnTypeMap.OptionalFirstLinkColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<Guid?>(Schema.ColumnTypeMap.OptionalSecondLinkColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.CreatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<Guid>(Schema.ColumnTypeMap.IndexedLinkIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<bool>(Schema.ColumnTypeMap.FlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // The sequence is a plain int with no uniqueness rule, so two rows may share a
                // sequence value.
                b.Property<int>(Schema.ColumnTypeMap.SequenceColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<string>(Schema.ColumnTypeMap.IndexedLinkTextColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<Guid?>(Schema.ColumnTypeMap.IndexedLinkOptionalIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.HasKey(Schema.ColumnTypeMap.IdColumn());

                // Indexes only the required IndexedLinkIdColumn. The optional link columns above
                // get no index from this mapping, so filtering on them is not backed by one.
                b.HasIndex(Schema.ColumnTypeMap.IndexedLinkIdColumn());

                b.ToTable(Schema.ColumnTypeMap.IndexedLinkRecordsTable());
            }

            /// <summary>
            /// Maps a small table with two bool flags, a required name and the common created,
            /// version and updated columns.
            /// </summary>
            internal void ConfigureFlagRecords(EntityTypeBuilder b) {
                b.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // SecondFlagColumn is a separate bool under IntegerType(). It sits alongside the
                // shared FlagColumn, so the two can hold different values in the same row.
                b.Property<bool>(Schema.ColumnTypeMap.SecondFlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<DateTime>(Schema.ColumnTypeMap.CreatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<bool>(Schema.ColumnTypeMap.FlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<string>(Schema.ColumnTypeMap.FlagRecordNameColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.HasKey(Schema.ColumnTypeMap.IdColumn());

                b.ToTable(Schema.ColumnTypeMap.FlagRecordsTable());
            }

            /// <summary>
            /// Maps a named table with a date, an optional link Guid, a required party Guid, a
            /// required name from NamedRecordNameColumn, a required link Guid and the common
            /// columns.
            /// </summary>
            internal void ConfigureNamedRecords(EntityTypeBuilder b) {
                b.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateTime>(Schema.ColumnTypeMap.CreatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<bool>(Schema.ColumnTypeMap.FlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<Guid?>(Schema.ColumnTypeMap.NamedRecordOptionalLinkColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The party reference is non-nullable here, so each row must carry a party Guid,
                // unlike the reference-record table, where the same column is optional.
                b.Property<Guid>(Schema.ColumnTypeMap.PartyIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<string>(Schema.ColumnTypeMap.NamedRecordNameColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                b.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAtColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.Property<Guid>(Schema.ColumnTypeMap.NamedRecordLinkColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                b.HasKey(Schema.ColumnTypeMap.IdColumn());

                // The last table name. Like the others it comes from Schema.ColumnTypeMap, so
                // renaming it there changes the table this entity maps to.
                b.ToTable(Schema.ColumnTypeMap.NamedRecordsTable());
            }
        }
    }
}
