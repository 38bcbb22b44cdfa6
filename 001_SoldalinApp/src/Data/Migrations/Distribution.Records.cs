/*
 * Describes, in EF Core model-builder calls, the table layout that this migration targets. Each
 * method receives an EntityTypeBuilder for one record type and follows the same sequence: declare
 * each column by the name that ColumnTypeMap returns, give it the TextType() or IntegerType()
 * store type, set the key, add any non-unique indexes, then bind the entity to its table name.
 * Most record types share a common set of columns: a Guid KeyColumn, DateColumn, FlagColumn,
 * NumberColumn and StampColumn. ConfigureCodeRecord and ConfigureLongKeyRecord step outside that
 * pattern with a string key and a long key.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data.Migrations.Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class Distribution : Migration
    {
        [Serializable]
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Maps the widest record type, which has a Guid key and many required text, long, int,
            /// bool and optional Guid/DateTime columns. It is the only shown mapping that uses all
            /// of the MainTextColumn/MainLongColumn names. It also carries SharedCodeColumn, which
            /// ConfigureExtendedRecord declares as well.
            /// </summary>
            internal void ConfigureMainRecord(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd on a Guid key means EF Core assigns a new Guid on insert
                // when the entity's key is still Guid.Empty. Callers can therefore add rows
                // without choosing an id. The Guid itself is stored with the TextType() column
                // type, not a binary one.
                builder.Property<Guid>(ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                // The file runs under #nullable disable, so EF Core would treat a string property
                // as optional by default. IsRequired(true) makes this column non-nullable, and the
                // same call on every later string column keeps them all NOT NULL, so saving a null
                // string there fails.
                builder.Property<string>(ColumnTypeMap.MainTextColumn1()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.MainTextColumn2()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                // Guid? is a nullable value type, so this column accepts null without any
                // IsRequired call. A row with no value stores null here, and one with a value
                // stores it in the same text form as the key.
                builder.Property<Guid?>(ColumnTypeMap.MainOptionalGuidColumn1()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.IndexedTextColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                // Non-nullable DateTime, long, int and bool properties are required by convention,
                // so none of them need IsRequired. Only the string columns call it explicitly.
                builder.Property<DateTime>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.MainLongColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.SharedCodeColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.MainLongColumn2()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<int>(ColumnTypeMap.MainIntColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.MainTextColumn3()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                // This bool, like every bool in this file, is stored with IntegerType() rather
                // than a dedicated boolean type. Any raw query against the table therefore sees an
                // integer column.
                builder.Property<bool>(ColumnTypeMap.SecondFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.FlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<int>(ColumnTypeMap.MainIntColumn2()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.MainLongColumn3()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.MainLongColumn4()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.MainLongColumn5()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.MainLongColumn6()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.MainLongColumn7()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.MainTextColumn4()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.SharedTextColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<Guid?>(ColumnTypeMap.OptionalLinkColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.MainBoolColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                // DateTime? stays optional, unlike the required DateColumn and StampColumn. A row
                // can leave this value empty.
                builder.Property<DateTime?>(ColumnTypeMap.MainOptionalDateColumn1()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.MainTextColumn5()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.MainLongColumn8()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.MainTextColumn6()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.MainLongColumn9()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<Guid?>(ColumnTypeMap.MainOptionalGuidColumn2()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.NumberColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.MainTextColumn7()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.MainLongColumn10()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.MainBoolColumn2()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.MainBoolColumn3()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<Guid?>(ColumnTypeMap.MainOptionalGuidColumn3()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.StampColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.MainTextColumn8()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.MainTextColumn9()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.MainTextColumn10()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.MainLongColumn11()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<int>(ColumnTypeMap.MainIntColumn3()).HasColumnType(ColumnTypeMap.IntegerType());
                // HasKey names the same KeyColumn that is declared first, so the primary key takes
                // the Guid type and the generation rule configured there.
                builder.HasKey(ColumnTypeMap.KeyColumn());
                // HasIndex without IsUnique creates a non-unique index, so two rows may hold the
                // same value in this column, and likewise in the two indexed columns that follow.
                // The index speeds up lookups but enforces nothing.
                builder.HasIndex(ColumnTypeMap.MainTextColumn1());
                builder.HasIndex(ColumnTypeMap.IndexedTextColumn());
                builder.HasIndex(ColumnTypeMap.SharedTextColumn());
                // ToTable binds this entity to the table name from ColumnTypeMap.MainTable().
                // Renaming it there changes the target table for this mapping.
                builder.ToTable(ColumnTypeMap.MainTable());
            }

            /// <summary>
            /// Maps a small record type. Apart from SimpleIntColumn1, it has only the shared
            /// columns plus SharedTextColumn and an optional OptionalLinkColumn. It defines no
            /// secondary index, so queries on its other columns scan the table.
            /// </summary>
            internal void ConfigureSimpleRecord2(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.FlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.SharedTextColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                // OptionalLinkColumn is a Guid? here, as in the main table, so a row may carry no
                // link. Compare LinkColumn in other mappings, which is a non-nullable Guid.
                builder.Property<Guid?>(ColumnTypeMap.OptionalLinkColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<int>(ColumnTypeMap.SimpleIntColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.NumberColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.StampColumn()).HasColumnType(ColumnTypeMap.TextType());
                // The key is again the generated Guid KeyColumn. This table's only index is the
                // one implied by the primary key.
                builder.HasKey(ColumnTypeMap.KeyColumn());
                builder.ToTable(ColumnTypeMap.SimpleTable());
            }

            /// <summary>
            /// Maps a record type that is looked up through two non-nullable Guid columns.
            /// LinkColumn and IndexedGuidColumn1 each get a non-unique index.
            /// </summary>
            internal void ConfigureIndexedRecord(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.FlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                // LinkColumn is a non-nullable Guid here, so it is required by convention. A row
                // left at the default value stores Guid.Empty rather than null.
                builder.Property<Guid>(ColumnTypeMap.LinkColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.IndexedLongColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<Guid>(ColumnTypeMap.IndexedGuidColumn1()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.NumberColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.StampColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.KeyColumn());
                // Both indexes allow duplicates. Many rows can share one LinkColumn or
                // IndexedGuidColumn1 value.
                builder.HasIndex(ColumnTypeMap.LinkColumn());
                builder.HasIndex(ColumnTypeMap.IndexedGuidColumn1());
                builder.ToTable(ColumnTypeMap.IndexedTable());
            }

            /// <summary>
            /// Maps a record type that stores a DateOnly column, in addition to three required
            /// strings and an int column. It has no secondary indexes.
            /// </summary>
            internal void ConfigureDateOnlyRecord2(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<int>(ColumnTypeMap.DateOnlyIntColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                // DateOnly is mapped with the TextType() column type, the same store type used for
                // the DateTime columns. The date and the timestamp columns in this table therefore
                // share a store type.
                builder.Property<DateOnly>(ColumnTypeMap.DateOnlyColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.FlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.DateOnlyTextColumn1()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.DateOnlyTextColumn2()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.NumberColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.StampColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.DateOnlyTextColumn3()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.KeyColumn());
                builder.ToTable(ColumnTypeMap.DateOnlyTable());
            }

            /// <summary>
            /// Maps a two-column lookup record whose key is a string code rather than a generated
            /// id. The mapping has no DateColumn, FlagColumn, NumberColumn or StampColumn.
            /// </summary>
            internal void ConfigureCodeRecord(EntityTypeBuilder builder)
            {
                // The key column has no ValueGeneratedOnAdd, so the caller must set the code
                // before saving. It needs no IsRequired, because primary-key columns are
                // non-nullable.
                builder.Property<string>(ColumnTypeMap.CodeKeyColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.CodeTextColumn1()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                // The string key makes each code unique in this table. Adding a second row with an
                // existing code causes a key conflict on save.
                builder.HasKey(ColumnTypeMap.CodeKeyColumn());
                builder.ToTable(ColumnTypeMap.CodeTable());
            }

            /// <summary>
            /// Maps a record type that adds one bool, one int, three required strings and an
            /// optional Guid to the shared columns. It defines no secondary index.
            /// </summary>
            internal void ConfigureAuditRecord(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.FlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.AuditBoolColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<int>(ColumnTypeMap.AuditIntColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.AuditTextColumn1()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                // AuditOptionalGuidColumn1 is nullable, so a row may store no value here, unlike
                // the required text columns around it.
                builder.Property<Guid?>(ColumnTypeMap.AuditOptionalGuidColumn1()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.AuditTextColumn2()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.NumberColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.AuditTextColumn3()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.StampColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.KeyColumn());
                builder.ToTable(ColumnTypeMap.AuditTable());
            }

            /// <summary>
            /// Maps a record type keyed by a long instead of a Guid. It has two required Guid
            /// columns, a bool and two required strings. It lacks FlagColumn, NumberColumn and
            /// StampColumn.
            /// </summary>
            internal void ConfigureLongKeyRecord(EntityTypeBuilder builder)
            {
                // For a long key, ValueGeneratedOnAdd means a key left at 0 is treated as unset
                // and gets a value generated on insert. An entity whose key is already non-zero
                // keeps the value the caller gave it.
                builder.Property<long>(ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.IntegerType());
                // Both Guid columns in this mapping are non-nullable and have no index, so they
                // are required but are not used for fast lookup.
                builder.Property<Guid>(ColumnTypeMap.LongKeyGuidColumn1()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.LongKeyBoolColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<Guid>(ColumnTypeMap.LongKeyGuidColumn2()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.LongKeyTextColumn1()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.LongKeyTextColumn2()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                // The primary key here is the long KeyColumn, so the same column name holds
                // integers in this table but Guids in the others.
                builder.HasKey(ColumnTypeMap.KeyColumn());
                builder.ToTable(ColumnTypeMap.LongKeyTable());
            }

            /// <summary>
            /// Maps a record type that has both FlagColumn and SecondFlagColumn, plus
            /// FlaggedBoolColumn1, a required LinkColumn and two required shared strings. It has no
            /// secondary index.
            /// </summary>
            internal void ConfigureFlaggedRecord(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.FlaggedBoolColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                // SecondFlagColumn also appears in the main and extended mappings. Each table gets
                // its own column of that name, and nothing ties them together.
                builder.Property<bool>(ColumnTypeMap.SecondFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.FlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<Guid>(ColumnTypeMap.LinkColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.FlaggedLongColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.SharedTextColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                // SharedNoteColumn is required here and in ConfigureExtendedRecord, so both tables
                // reject a null note.
                builder.Property<string>(ColumnTypeMap.SharedNoteColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.NumberColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.StampColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.KeyColumn());
                builder.ToTable(ColumnTypeMap.FlaggedTable());
            }

            /// <summary>
            /// Maps a record type with a required LinkColumn, a second required Guid, two long
            /// columns, one int column and one required string. No index is added, so even
            /// LinkColumn lookups have no supporting index in this table.
            /// </summary>
            internal void ConfigureLinkedRecord2(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.FlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<Guid>(ColumnTypeMap.LinkColumn()).HasColumnType(ColumnTypeMap.TextType());
                // LinkedGuidColumn1 is a non-nullable Guid, so it must hold a value. The default
                // leaves Guid.Empty.
                builder.Property<Guid>(ColumnTypeMap.LinkedGuidColumn1()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.LinkedLongColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.LinkedTextColumn1()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<int>(ColumnTypeMap.LinkedIntColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.NumberColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.StampColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.LinkedLongColumn2()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.HasKey(ColumnTypeMap.KeyColumn());
                builder.ToTable(ColumnTypeMap.LinkedTable());
            }

            /// <summary>
            /// Maps the second-widest record type. It shares IndexedTextColumn, SharedCodeColumn,
            /// SharedTextColumn and SharedNoteColumn with other mappings and adds its own Extended
            /// columns.
            /// </summary>
            internal void ConfigureExtendedRecord(EntityTypeBuilder builder)
            {
                // Same generated Guid key as most other mappings, so a new row left at Guid.Empty
                // gets an id when it is added.
                builder.Property<Guid>(ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.ExtendedTextColumn1()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.ExtendedTextColumn2()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.IndexedTextColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.ExtendedLongColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.ExtendedLongColumn2()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.SharedCodeColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.ExtendedTextColumn3()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.SecondFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.ExtendedBoolColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.FlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.ExtendedBoolColumn2()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.ExtendedTextColumn4()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.SharedTextColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.ExtendedTextColumn5()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.SharedNoteColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<int>(ColumnTypeMap.ExtendedIntColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.ExtendedTextColumn6()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.ExtendedTextColumn7()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                // This is the only nullable column in this mapping. Every other column here is
                // either a required string or a non-nullable value type.
                builder.Property<Guid?>(ColumnTypeMap.ExtendedOptionalGuidColumn1()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.ExtendedTextColumn8()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.ExtendedTextColumn9()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<int>(ColumnTypeMap.ExtendedIntColumn2()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.ExtendedLongColumn3()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.NumberColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.StampColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.KeyColumn());
                // The indexes on IndexedTextColumn and SharedTextColumn repeat the ones in
                // ConfigureMainRecord, but each belongs to its own table. The added index on
                // ExtendedTextColumn4 is also non-unique.
                builder.HasIndex(ColumnTypeMap.IndexedTextColumn());
                builder.HasIndex(ColumnTypeMap.ExtendedTextColumn4());
                builder.HasIndex(ColumnTypeMap.SharedTextColumn());
                // Binds this mapping to ColumnTypeMap.ExtendedTable(). Each method targets its own
                // table-name call, so the mappings do not share a table through these calls.
                builder.ToTable(ColumnTypeMap.ExtendedTable());
            }
        }
    }
}
