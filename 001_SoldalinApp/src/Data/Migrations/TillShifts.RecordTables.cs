/*
 * Builds EF Core model entries for ten record tables and one relationship, using the string-based
 * builder API, so each column is known only by its name and CLR type and no entity class is
 * involved. Each Configure...Table method takes an EntityTypeBuilder and declares its columns with
 * Property<T>. It fixes each column's store type to what Schema.ColumnTypeMap.TextType() or
 * IntegerType() returns, then sets Id as primary key, adds any indexes, and names the table last.
 * All table, column and entity names come from Schema.ColumnTypeMap, so changing a name there
 * changes every table that uses it. ConfigureRequiredParentRelation stands apart: it adds a
 * required foreign key with restricted delete to whatever builder it is given.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class TillShifts : Migration
    {
        [Serializable]
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Maps the base record table onto the builder it receives. The Id, Created,
            /// StatusFlag, Version and ModifiedUtc columns declared here appear in every table
            /// method in this class, with the same CLR and store types. Passing a null builder
            /// throws on the first Property call, because nothing checks it first.
            /// </summary>
            internal void ConfigureBaseRecordTable(EntityTypeBuilder entity)
            {
                // The key is a Guid with the text store type. ValueGeneratedOnAdd lets EF Core
                // fill in a new Guid when an entity is added with no key set, so callers need not
                // create ids themselves.
                entity.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // Property<int> on a non-nullable value type makes the column NOT NULL. Every int,
                // long, bool, DateTime and DateOnly column declared without a question mark in
                // these methods behaves the same way.
                entity.Property<int>(Schema.ColumnTypeMap.BaseRecordIntColumn1())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // DateTime values use the text store type, not a numeric one, so ordering and
                // comparing them in the database depends on how the provider formats them as text.
                entity.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<Guid>(Schema.ColumnTypeMap.BaseRecordGuidColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The bool flag is stored with the integer store type. Every table in this class
                // declares this same column name with this same type.
                entity.Property<bool>(Schema.ColumnTypeMap.StatusFlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // Because nullable reference checks are off in this file, a string property would
                // be optional by default. IsRequired makes the column NOT NULL, so saving a null
                // here fails instead of storing a null.
                entity.Property<string>(Schema.ColumnTypeMap.BaseRecordTextColumn1())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<string>(Schema.ColumnTypeMap.BaseRecordTextColumn2())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // DateTime? is the only nullable column in this table apart from the defaults for
                // strings, so it is the one column here that may be left empty.
                entity.Property<DateTime?>(Schema.ColumnTypeMap.BaseRecordOptionalDateTimeColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // SharedValueColumn is a long with the integer store type in this table. The
                // document table declares the same column name as a required string, so a shared
                // name does not mean a shared type.
                entity.Property<long>(Schema.ColumnTypeMap.SharedValueColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // SharedIntColumn appears both here and in the multi-index table, and both declare
                // it as a non-nullable int.
                entity.Property<int>(Schema.ColumnTypeMap.SharedIntColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<int>(Schema.ColumnTypeMap.BaseRecordIntColumn2())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // Version is an ordinary long with the integer store type. No concurrency or
                // generation setting is attached to it in this configuration.
                entity.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<string>(Schema.ColumnTypeMap.BaseRecordTextColumn3())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.ModifiedUtcColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The primary key has one column, the Id declared at the top. That declaration
                // gives the key its Guid type and its generation on add.
                entity.HasKey(Schema.ColumnTypeMap.IdColumn());

                // ToTable comes last and sets the table name this entity type is stored under.
                entity.ToTable(Schema.ColumnTypeMap.BaseRecordTableName());
            }

            /// <summary>
            /// Maps the extended record table, the widest one in this class. It declares only a
            /// primary key and no indexes, so lookups on any of its other columns have no index in
            /// this model.
            /// </summary>
            internal void ConfigureExtendedRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The four ExtendedRecordText columns are all required strings, so rows written
                // without any of them are rejected.
                entity.Property<string>(Schema.ColumnTypeMap.ExtendedRecordTextColumn1())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // These long columns hold 64-bit values, and all of them use the same integer
                // store type as the int and bool columns.
                entity.Property<long>(Schema.ColumnTypeMap.ExtendedRecordLongColumn1())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<long>(Schema.ColumnTypeMap.ExtendedRecordLongColumn2())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<string>(Schema.ColumnTypeMap.ExtendedRecordTextColumn2())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // The two ExtendedRecordDateTime columns are non-nullable, unlike the optional
                // DateTime in the base table, so each row must carry both values.
                entity.Property<DateTime>(Schema.ColumnTypeMap.ExtendedRecordDateTimeColumn1())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<long>(Schema.ColumnTypeMap.ExtendedRecordLongColumn3())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<string>(Schema.ColumnTypeMap.ExtendedRecordTextColumn3())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<long>(Schema.ColumnTypeMap.ExtendedRecordLongColumn4())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<long>(Schema.ColumnTypeMap.ExtendedRecordLongColumn5())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<long>(Schema.ColumnTypeMap.ExtendedRecordLongColumn6())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<bool>(Schema.ColumnTypeMap.StatusFlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<string>(Schema.ColumnTypeMap.ExtendedRecordTextColumn4())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.ExtendedRecordDateTimeColumn2())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<int>(Schema.ColumnTypeMap.ExtendedRecordIntColumn1())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // This Guid is not marked ValueGeneratedOnAdd, so EF Core does not generate it.
                // Whatever value the entity holds is what gets written.
                entity.Property<Guid>(Schema.ColumnTypeMap.ExtendedRecordGuidColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<int>(Schema.ColumnTypeMap.ExtendedRecordIntColumn2())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.ModifiedUtcColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // Guid? makes this id column optional. SharedIdColumn2 below is also nullable
                // here, while the foreign-indexed table declares it as a required Guid.
                entity.Property<Guid?>(Schema.ColumnTypeMap.ExtendedRecordOptionalIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<Guid?>(Schema.ColumnTypeMap.SharedIdColumn2())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.HasKey(Schema.ColumnTypeMap.IdColumn());

                // Only Id is keyed and nothing is indexed, so any relationships that reference
                // this table are configured outside this method.
                entity.ToTable(Schema.ColumnTypeMap.ExtendedRecordTableName());
            }

            /// <summary>
            /// Maps the reference record table. Five of its Guid columns are nullable and none is
            /// indexed here. SharedIdColumn5 and SharedIdColumn3 are nullable in this table, while
            /// the foreign-indexed table declares SharedIdColumn5 as a required Guid.
            /// </summary>
            internal void ConfigureReferenceRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<Guid?>(Schema.ColumnTypeMap.SharedIdColumn5())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<Guid?>(Schema.ColumnTypeMap.SharedIdColumn3())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<Guid?>(Schema.ColumnTypeMap.ReferenceRecordOptionalIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // DateOnly is a non-nullable date with no time part, stored with the text store
                // type. The same column name has the same type in the date-only and multi-index
                // tables.
                entity.Property<DateOnly>(Schema.ColumnTypeMap.SharedDateColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // SharedTextColumn1 and SharedTextColumn2 are required strings in every table that
                // declares them, so the rule is the same across tables.
                entity.Property<string>(Schema.ColumnTypeMap.SharedTextColumn1())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<bool>(Schema.ColumnTypeMap.StatusFlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<int>(Schema.ColumnTypeMap.ReferenceRecordIntColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<string>(Schema.ColumnTypeMap.SharedTextColumn2())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // SharedIdColumn1 is nullable here and in the foreign-indexed table, but it is a
                // required Guid in the date-only and document tables.
                entity.Property<Guid?>(Schema.ColumnTypeMap.SharedIdColumn1())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<long>(Schema.ColumnTypeMap.ReferenceRecordLongColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.ModifiedUtcColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<Guid?>(Schema.ColumnTypeMap.SharedIdColumn2())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // Like every other table, this one is keyed only on its generated Guid Id. None of
                // its optional id columns is part of the key.
                entity.HasKey(Schema.ColumnTypeMap.IdColumn());

                entity.ToTable(Schema.ColumnTypeMap.ReferenceRecordTableName());
            }

            /// <summary>
            /// Maps the indexed record table. It follows the same pattern as the others, but adds
            /// one index on its required Guid column, declared after the key and before the table
            /// name.
            /// </summary>
            internal void ConfigureIndexedRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // A single required long column that belongs only to this table.
                entity.Property<long>(Schema.ColumnTypeMap.IndexedRecordLongColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // SharedIdColumn4 is nullable here and also nullable in the foreign-indexed table,
                // where it is indexed.
                entity.Property<Guid?>(Schema.ColumnTypeMap.SharedIdColumn4())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<Guid?>(Schema.ColumnTypeMap.IndexedRecordOptionalIdColumn1())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // This required Guid is the indexed column further down. It is not generated, so
                // the caller supplies its value.
                entity.Property<Guid>(Schema.ColumnTypeMap.IndexedRecordGuidColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<bool>(Schema.ColumnTypeMap.StatusFlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<int>(Schema.ColumnTypeMap.IndexedRecordIntColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<string>(Schema.ColumnTypeMap.IndexedRecordTextColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<Guid?>(Schema.ColumnTypeMap.IndexedRecordOptionalIdColumn2())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.ModifiedUtcColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.HasKey(Schema.ColumnTypeMap.IdColumn());

                // HasIndex without IsUnique builds a non-unique index. Two rows may share the same
                // IndexedRecordGuidColumn value, and lookups by that value can use the index.
                entity.HasIndex(Schema.ColumnTypeMap.IndexedRecordGuidColumn());

                entity.ToTable(Schema.ColumnTypeMap.IndexedRecordTableName());
            }

            /// <summary>
            /// Maps the flagged record table. It holds the columns every table shares, plus one
            /// extra bool stored as an integer and one required text column.
            /// </summary>
            internal void ConfigureFlaggedRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // A second bool, separate from the shared status flag. Both use the integer store
                // type.
                entity.Property<bool>(Schema.ColumnTypeMap.FlaggedRecordBoolColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<bool>(Schema.ColumnTypeMap.StatusFlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // SharedTextColumn3 is a required string here and in the simple record table.
                entity.Property<string>(Schema.ColumnTypeMap.SharedTextColumn3())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.ModifiedUtcColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.HasKey(Schema.ColumnTypeMap.IdColumn());

                entity.ToTable(Schema.ColumnTypeMap.FlaggedRecordTableName());
            }

            /// <summary>
            /// Maps the date-only record table. It pairs a required DateOnly with two required
            /// Guids and one optional Guid, and declares no indexes.
            /// </summary>
            internal void ConfigureDateOnlyRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateOnly>(Schema.ColumnTypeMap.SharedDateColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<bool>(Schema.ColumnTypeMap.StatusFlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<Guid?>(Schema.ColumnTypeMap.DateOnlyRecordOptionalIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // In this table SharedIdColumn1 is a non-nullable Guid, so every row must carry
                // it, unlike the reference table where it may be null.
                entity.Property<Guid>(Schema.ColumnTypeMap.SharedIdColumn1())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<string>(Schema.ColumnTypeMap.DateOnlyRecordTextColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.ModifiedUtcColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // Declared after the timestamps, this Guid is still a normal required column. Its
                // position in the method does not change its rules.
                entity.Property<Guid>(Schema.ColumnTypeMap.DateOnlyRecordGuidColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.HasKey(Schema.ColumnTypeMap.IdColumn());

                entity.ToTable(Schema.ColumnTypeMap.DateOnlyRecordTableName());
            }

            /// <summary>
            /// Maps the multi-index record table. Besides the key it declares three indexes: two on
            /// single columns and one composite index.
            /// </summary>
            internal void ConfigureMultiIndexRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateOnly>(Schema.ColumnTypeMap.SharedDateColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<string>(Schema.ColumnTypeMap.SharedTextColumn1())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<Guid>(Schema.ColumnTypeMap.MultiIndexRecordGuidColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<bool>(Schema.ColumnTypeMap.StatusFlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<string>(Schema.ColumnTypeMap.SharedTextColumn2())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // This int is the leading column of the composite index below, so its declaration
                // must stay in step with that index.
                entity.Property<int>(Schema.ColumnTypeMap.MultiIndexRecordIntColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // This nullable Guid is the second column of the composite index. A null value
                // still counts as a row in the index.
                entity.Property<Guid?>(Schema.ColumnTypeMap.MultiIndexRecordOptionalIdColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<int>(Schema.ColumnTypeMap.SharedIntColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<long>(Schema.ColumnTypeMap.MultiIndexRecordLongColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.ModifiedUtcColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.HasKey(Schema.ColumnTypeMap.IdColumn());

                // A non-unique index on the date column, for searches or range scans by date
                // without reading the whole table.
                entity.HasIndex(Schema.ColumnTypeMap.SharedDateColumn());

                // A non-unique index on the required Guid column. Duplicate values are allowed.
                entity.HasIndex(Schema.ColumnTypeMap.MultiIndexRecordGuidColumn());

                // The composite index sorts by the int column first, then by the optional id. A
                // filter like int = 3 AND id = some value, or int = 3 alone, can seek on it. A
                // filter on the id alone cannot use its leading column.
                entity.HasIndex(Schema.ColumnTypeMap.MultiIndexRecordIntColumn(), Schema.ColumnTypeMap.MultiIndexRecordOptionalIdColumn());

                entity.ToTable(Schema.ColumnTypeMap.MultiIndexRecordTableName());
            }

            /// <summary>
            /// Maps the foreign-indexed record table. It indexes four of its Guid columns one by
            /// one, but only three of them are required or optional ids that are also shared with
            /// other tables.
            /// </summary>
            internal void ConfigureForeignIndexedRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // SharedIdColumn5 is a required Guid here but nullable in the reference table.
                // This table indexes it.
                entity.Property<Guid>(Schema.ColumnTypeMap.SharedIdColumn5())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<Guid?>(Schema.ColumnTypeMap.SharedIdColumn4())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<Guid?>(Schema.ColumnTypeMap.SharedIdColumn3())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<long>(Schema.ColumnTypeMap.ForeignIndexedRecordLongColumn1())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<long>(Schema.ColumnTypeMap.ForeignIndexedRecordLongColumn2())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<string>(Schema.ColumnTypeMap.SharedTextColumn1())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<bool>(Schema.ColumnTypeMap.StatusFlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                // A second bool besides the status flag, stored with the integer store type like
                // every other bool in this class.
                entity.Property<bool>(Schema.ColumnTypeMap.ForeignIndexedRecordBoolColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<Guid?>(Schema.ColumnTypeMap.SharedIdColumn1())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // DateOnly? makes this date optional, unlike the required DateOnly columns in
                // other tables.
                entity.Property<DateOnly?>(Schema.ColumnTypeMap.ForeignIndexedRecordOptionalDateColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<int>(Schema.ColumnTypeMap.ForeignIndexedRecordIntColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.ModifiedUtcColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // SharedIdColumn2 is required in this table and optional in the extended and
                // reference tables.
                entity.Property<Guid>(Schema.ColumnTypeMap.SharedIdColumn2())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.HasKey(Schema.ColumnTypeMap.IdColumn());

                // Each of these four HasIndex calls creates a separate single-column index, not
                // one composite index. So each id can be searched on its own, and each index adds
                // cost to every insert and update.
                entity.HasIndex(Schema.ColumnTypeMap.SharedIdColumn5());

                entity.HasIndex(Schema.ColumnTypeMap.SharedIdColumn4());

                entity.HasIndex(Schema.ColumnTypeMap.SharedIdColumn1());

                entity.HasIndex(Schema.ColumnTypeMap.SharedIdColumn2());

                entity.ToTable(Schema.ColumnTypeMap.ForeignIndexedRecordTableName());
            }

            /// <summary>
            /// Maps the simple record table. It has two required strings and two extra bools next
            /// to the shared columns, and no indexes.
            /// </summary>
            internal void ConfigureSimpleRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<string>(Schema.ColumnTypeMap.SimpleRecordTextColumn1())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<string>(Schema.ColumnTypeMap.SimpleRecordTextColumn2())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // Both SimpleRecordBool columns are non-nullable bools stored as integers, so each
                // row stores a definite value for them.
                entity.Property<bool>(Schema.ColumnTypeMap.SimpleRecordBoolColumn1())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<bool>(Schema.ColumnTypeMap.SimpleRecordBoolColumn2())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<bool>(Schema.ColumnTypeMap.StatusFlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<string>(Schema.ColumnTypeMap.SharedTextColumn3())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.ModifiedUtcColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.HasKey(Schema.ColumnTypeMap.IdColumn());

                entity.ToTable(Schema.ColumnTypeMap.SimpleRecordTableName());
            }

            /// <summary>
            /// Maps the document record table. It has several required strings, two required
            /// DateOnly columns, two optional Guids and one required Guid, and no indexes.
            /// </summary>
            internal void ConfigureDocumentRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.CreatedColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<string>(Schema.ColumnTypeMap.DocumentRecordTextColumn1())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // DocumentRecordDateColumn1 and DocumentRecordDateColumn2 are both non-nullable
                // DateOnly values with the text store type.
                entity.Property<DateOnly>(Schema.ColumnTypeMap.DocumentRecordDateColumn1())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<Guid?>(Schema.ColumnTypeMap.DocumentRecordOptionalIdColumn1())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<bool>(Schema.ColumnTypeMap.StatusFlagColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<Guid?>(Schema.ColumnTypeMap.DocumentRecordOptionalIdColumn2())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<string>(Schema.ColumnTypeMap.SharedTextColumn2())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // SharedIdColumn1 is required here, as in the date-only table.
                entity.Property<Guid>(Schema.ColumnTypeMap.SharedIdColumn1())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<string>(Schema.ColumnTypeMap.DocumentRecordTextColumn2())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                // Here SharedValueColumn is a required string with the text store type, while the
                // base table declares it as a long with the integer store type. Code that reads
                // this column must expect the type of its own table.
                entity.Property<string>(Schema.ColumnTypeMap.SharedValueColumn())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateOnly>(Schema.ColumnTypeMap.DocumentRecordDateColumn2())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<long>(Schema.ColumnTypeMap.VersionColumn())
                    .HasColumnType(Schema.ColumnTypeMap.IntegerType());

                entity.Property<string>(Schema.ColumnTypeMap.DocumentRecordTextColumn3())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.Property<DateTime>(Schema.ColumnTypeMap.ModifiedUtcColumn())
                    .HasColumnType(Schema.ColumnTypeMap.TextType());

                entity.HasKey(Schema.ColumnTypeMap.IdColumn());

                entity.ToTable(Schema.ColumnTypeMap.DocumentRecordTableName());
            }

            /// <summary>
            /// Adds a many-to-one link from the entity on this builder to the entity named by
            /// ParentEntityName(), using ParentIdColumn() as the foreign key. It declares no
            /// columns or table, so it works on a builder whose entity type is configured
            /// elsewhere.
            /// </summary>
            internal void ConfigureRequiredParentRelation(EntityTypeBuilder entity)
            {
                // The null navigation name and the empty WithMany() mean neither side gets a
                // navigation property. Restrict makes deleting a parent that still has dependents
                // fail instead of cascading. IsRequired makes the foreign key mandatory, so every
                // dependent needs a parent.
                entity.HasOne(Schema.ColumnTypeMap.ParentEntityName(), null)
                    .WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.ParentIdColumn())
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            }
        }
    }
}
