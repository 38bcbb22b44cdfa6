/*
 * Describes, for the SsoDisk migration, the columns of eleven record tables, one method per table.
 * Each method takes a non-generic EntityTypeBuilder, declares every property by name with its CLR
 * type and a column type, then sets the primary key, any indexes and the table name. Every column
 * name, column type and table name comes from a StringTable method. Most tables repeat the same
 * Guid Key, FirstStamp, Flag, Counter and LastStamp columns next to their own fields. Nullable
 * reference annotations are off, so whether a string column may hold null is decided only by
 * IsRequired.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

namespace Soldalin.App.Data.Migrations
{
    public partial class SsoDisk : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Maps the keyed record table: a generated Guid key, two DateTime stamps, two flags,
            /// three required strings, an int and a long Counter. It has no index beyond the
            /// primary key.
            /// </summary>
            internal void ConfigureKeyedRecord(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd lets EF Core supply the key when an entity is added, so
                // inserting code need not set it. The Guid is stored in a column of
                // StringTable.TextType(), not a binary type, so comparisons and ordering on this
                // column work on its text form.
                b.Property<Guid>(StringTable.Key()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                // DateTime values share the same text column type as Guids. Every FirstStamp,
                // LastStamp and DateOnly column in this class follows that pattern.
                b.Property<DateTime>(StringTable.FirstStamp()).HasColumnType(StringTable.TextType());
                // IsRequired makes the column non-null. Without it a string property would map to
                // a nullable column, because string is a reference type.
                b.Property<string>(StringTable.KeyedText()).IsRequired().HasColumnType(StringTable.TextType());
                // Booleans go into an integer-typed column, as do every int and long property in
                // this class.
                b.Property<bool>(StringTable.KeyedFlag()).HasColumnType(StringTable.IntegerType());
                b.Property<bool>(StringTable.Flag()).HasColumnType(StringTable.IntegerType());
                b.Property<string>(StringTable.KeyedSecondText()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<string>(StringTable.SharedText()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<int>(StringTable.KeyedNumber()).HasColumnType(StringTable.IntegerType());
                b.Property<long>(StringTable.Counter()).HasColumnType(StringTable.IntegerType());
                b.Property<DateTime>(StringTable.LastStamp()).HasColumnType(StringTable.TextType());
                // The key is named through the same StringTable.Key() call as the property above,
                // so the two must stay in step for HasKey to find the column.
                b.HasKey(StringTable.Key());
                // Only the table name is set. No schema argument is passed, so the table uses the
                // provider's default schema.
                b.ToTable(StringTable.KeyedRecordTable());
            }

            /// <summary>
            /// Same skeleton as the keyed record, but with three flags and two required strings and
            /// no int column. It also maps to its own table, KeyedRecordWithFlagsTable.
            /// </summary>
            internal void ConfigureKeyedRecordWithFlags(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.Key()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                b.Property<DateTime>(StringTable.FirstStamp()).HasColumnType(StringTable.TextType());
                // FlagsFirstFlag and FlagsSecondFlag are non-nullable bool, so every row carries a
                // value for each.
                b.Property<bool>(StringTable.FlagsFirstFlag()).HasColumnType(StringTable.IntegerType());
                b.Property<bool>(StringTable.Flag()).HasColumnType(StringTable.IntegerType());
                b.Property<bool>(StringTable.FlagsSecondFlag()).HasColumnType(StringTable.IntegerType());
                b.Property<string>(StringTable.SharedText()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<string>(StringTable.FlagsText()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.Counter()).HasColumnType(StringTable.IntegerType());
                b.Property<DateTime>(StringTable.LastStamp()).HasColumnType(StringTable.TextType());
                b.HasKey(StringTable.Key());
                b.ToTable(StringTable.KeyedRecordWithFlagsTable());
            }

            /// <summary>
            /// Combines a nullable Guid with two DateOnly dates, three flags, two required strings,
            /// two longs besides Counter and an int count.
            /// </summary>
            internal void ConfigureNullableGuidRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.Key()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                // Guid? makes this column nullable, unlike the Key, which as a non-nullable Guid
                // can never be null.
                b.Property<Guid?>(StringTable.NullableGuid()).HasColumnType(StringTable.TextType());
                b.Property<DateTime>(StringTable.FirstStamp()).HasColumnType(StringTable.TextType());
                // DateOnly is non-nullable here, so each row must hold a date. WideRecord shows
                // the nullable DateOnly? form for optional dates.
                b.Property<DateOnly>(StringTable.NullableGuidRecordDate()).HasColumnType(StringTable.TextType());
                b.Property<bool>(StringTable.SecondFlag()).HasColumnType(StringTable.IntegerType());
                b.Property<bool>(StringTable.Flag()).HasColumnType(StringTable.IntegerType());
                b.Property<string>(StringTable.NullableGuidRecordText()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.NullableGuidRecordFirstNumber()).HasColumnType(StringTable.IntegerType());
                b.Property<string>(StringTable.SharedText()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.NullableGuidRecordSecondNumber()).HasColumnType(StringTable.IntegerType());
                b.Property<int>(StringTable.NullableGuidRecordCount()).HasColumnType(StringTable.IntegerType());
                b.Property<bool>(StringTable.NullableGuidRecordFlag()).HasColumnType(StringTable.IntegerType());
                b.Property<long>(StringTable.Counter()).HasColumnType(StringTable.IntegerType());
                b.Property<DateOnly>(StringTable.SecondDate()).HasColumnType(StringTable.TextType());
                b.Property<DateTime>(StringTable.LastStamp()).HasColumnType(StringTable.TextType());
                b.HasKey(StringTable.Key());
                b.ToTable(StringTable.NullableGuidRecordTable());
            }

            /// <summary>
            /// Holds two optional Guids, two required Guid references, an int Code and a required
            /// Lookup string. Two separate single-column indexes speed up searches by IndexedGuid
            /// and by Lookup.
            /// </summary>
            internal void ConfigureIndexedGuidRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.Key()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                b.Property<DateTime>(StringTable.FirstStamp()).HasColumnType(StringTable.TextType());
                b.Property<DateOnly>(StringTable.Date()).HasColumnType(StringTable.TextType());
                b.Property<Guid?>(StringTable.IndexedGuid()).HasColumnType(StringTable.TextType());
                b.Property<Guid?>(StringTable.IndexedGuidSecond()).HasColumnType(StringTable.TextType());
                b.Property<bool>(StringTable.IndexedGuidFlag()).HasColumnType(StringTable.IntegerType());
                b.Property<bool>(StringTable.Flag()).HasColumnType(StringTable.IntegerType());
                // Reference is a non-nullable Guid in this table. CompositeIndexRecord and
                // ReferenceRecord also declare it non-nullable, while WideRecord declares it
                // Guid?.
                b.Property<Guid>(StringTable.Reference()).HasColumnType(StringTable.TextType());
                b.Property<int>(StringTable.Code()).HasColumnType(StringTable.IntegerType());
                b.Property<string>(StringTable.Lookup()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.Counter()).HasColumnType(StringTable.IntegerType());
                b.Property<DateTime>(StringTable.LastStamp()).HasColumnType(StringTable.TextType());
                // SecondReference is non-nullable here but Guid? in CompositeIndexRecord. Each
                // method configures its own table, so the same name can carry a different
                // nullability per table.
                b.Property<Guid>(StringTable.SecondReference()).HasColumnType(StringTable.TextType());
                b.HasKey(StringTable.Key());
                // IsUnique is not called, so this index allows many rows with the same
                // IndexedGuid.
                b.HasIndex(StringTable.IndexedGuid());
                // A second, independent index. A query that filters on both IndexedGuid and Lookup
                // can use only one of these, unlike the composite indexes below.
                b.HasIndex(StringTable.Lookup());
                b.ToTable(StringTable.IndexedGuidRecordTable());
            }

            /// <summary>
            /// Maps a table whose two indexes are composite. Reference and Lookup each lead one of
            /// them, so filters that start from either column have an index to use.
            /// </summary>
            internal void ConfigureCompositeIndexRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.Key()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                b.Property<DateTime>(StringTable.FirstStamp()).HasColumnType(StringTable.TextType());
                b.Property<bool>(StringTable.Flag()).HasColumnType(StringTable.IntegerType());
                b.Property<Guid>(StringTable.Reference()).HasColumnType(StringTable.TextType());
                // Two optional Guids are not part of any index. Searching by them scans the table.
                b.Property<Guid?>(StringTable.CompositeIndexFirstGuid()).HasColumnType(StringTable.TextType());
                b.Property<Guid?>(StringTable.CompositeIndexSecondGuid()).HasColumnType(StringTable.TextType());
                b.Property<string>(StringTable.Lookup()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<int>(StringTable.LookupNumber()).HasColumnType(StringTable.IntegerType());
                b.Property<long>(StringTable.Counter()).HasColumnType(StringTable.IntegerType());
                b.Property<string>(StringTable.CompositeIndexText()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<DateTime>(StringTable.LastStamp()).HasColumnType(StringTable.TextType());
                b.Property<Guid?>(StringTable.SecondReference()).HasColumnType(StringTable.TextType());
                b.HasKey(StringTable.Key());
                // Column order matters in a composite index. This one serves filters on Reference
                // alone or on Reference plus Lookup, but not on Lookup alone.
                b.HasIndex(StringTable.Reference(), StringTable.Lookup());
                // Lookup leads here, so this index covers filters on Lookup alone or Lookup with
                // LookupNumber. That is the case the previous index cannot serve.
                b.HasIndex(StringTable.Lookup(), StringTable.LookupNumber());
                b.ToTable(StringTable.CompositeIndexRecordTable());
            }

            /// <summary>
            /// Maps a table of mostly numeric columns: two ints, three longs, two flags, a
            /// DateOnly, a Label with its Guid LabelReference, and three required strings.
            /// </summary>
            internal void ConfigureNumericRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.Key()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                b.Property<int>(StringTable.NumericRecordNumber()).HasColumnType(StringTable.IntegerType());
                b.Property<DateTime>(StringTable.FirstStamp()).HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.NumericRecordFirstLong()).HasColumnType(StringTable.IntegerType());
                b.Property<bool>(StringTable.SecondFlag()).HasColumnType(StringTable.IntegerType());
                b.Property<bool>(StringTable.Flag()).HasColumnType(StringTable.IntegerType());
                b.Property<int>(StringTable.Code()).HasColumnType(StringTable.IntegerType());
                b.Property<long>(StringTable.NumericRecordSecondLong()).HasColumnType(StringTable.IntegerType());
                // The Label and LabelReference pair is declared the same way in WideRecord: a
                // required string next to a non-nullable Guid.
                b.Property<string>(StringTable.Label()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<Guid>(StringTable.LabelReference()).HasColumnType(StringTable.TextType());
                b.Property<DateOnly>(StringTable.NumericRecordDate()).HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.Counter()).HasColumnType(StringTable.IntegerType());
                b.Property<string>(StringTable.NumericRecordFirstText()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<string>(StringTable.NumericRecordSecondText()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<DateTime>(StringTable.LastStamp()).HasColumnType(StringTable.TextType());
                b.HasKey(StringTable.Key());
                b.ToTable(StringTable.NumericRecordTable());
            }

            /// <summary>
            /// Declares twenty-nine properties, the widest table here. It mixes seven required
            /// strings, optional Guids and dates, four longs besides Counter and two extra flags.
            /// Although it has Lookup and LookupNumber, only the primary key is indexed.
            /// </summary>
            internal void ConfigureWideRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.Key()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                b.Property<string>(StringTable.WideText1()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<string>(StringTable.WideText2()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<DateTime>(StringTable.FirstStamp()).HasColumnType(StringTable.TextType());
                // DateOnly? lets this column hold null, unlike WideDate further down, which must
                // always hold a date.
                b.Property<DateOnly?>(StringTable.WideOptionalDate1()).HasColumnType(StringTable.TextType());
                b.Property<string>(StringTable.WideText3()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<string>(StringTable.WideText4()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.WideLong1()).HasColumnType(StringTable.IntegerType());
                b.Property<Guid?>(StringTable.WideOptionalGuid1()).HasColumnType(StringTable.TextType());
                b.Property<bool>(StringTable.Flag()).HasColumnType(StringTable.IntegerType());
                // Reference is Guid? in this table, so rows here may omit it.
                b.Property<Guid?>(StringTable.Reference()).HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.WideLong2()).HasColumnType(StringTable.IntegerType());
                b.Property<int>(StringTable.WideNumber()).HasColumnType(StringTable.IntegerType());
                b.Property<string>(StringTable.WideText5()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<string>(StringTable.WideText6()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<string>(StringTable.Label()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<Guid>(StringTable.LabelReference()).HasColumnType(StringTable.TextType());
                b.Property<string>(StringTable.WideText7()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<DateOnly?>(StringTable.WideOptionalDate2()).HasColumnType(StringTable.TextType());
                b.Property<DateOnly>(StringTable.WideDate()).HasColumnType(StringTable.TextType());
                b.Property<string>(StringTable.Lookup()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<bool>(StringTable.WideFlag1()).HasColumnType(StringTable.IntegerType());
                b.Property<int>(StringTable.LookupNumber()).HasColumnType(StringTable.IntegerType());
                b.Property<long>(StringTable.Counter()).HasColumnType(StringTable.IntegerType());
                b.Property<Guid?>(StringTable.WideOptionalGuid2()).HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.WideLong3()).HasColumnType(StringTable.IntegerType());
                b.Property<long>(StringTable.WideLong4()).HasColumnType(StringTable.IntegerType());
                b.Property<bool>(StringTable.WideFlag2()).HasColumnType(StringTable.IntegerType());
                b.Property<DateTime>(StringTable.LastStamp()).HasColumnType(StringTable.TextType());
                // Only the Guid key is set. None of the Lookup, Reference or label columns gets an
                // index.
                b.HasKey(StringTable.Key());
                b.ToTable(StringTable.WideRecordTable());
            }

            /// <summary>
            /// A small table pairing the required Reference Guid with Total, Counter and a Guid
            /// plus long of its own.
            /// </summary>
            internal void ConfigureReferenceRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.Key()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                b.Property<DateTime>(StringTable.FirstStamp()).HasColumnType(StringTable.TextType());
                b.Property<bool>(StringTable.Flag()).HasColumnType(StringTable.IntegerType());
                b.Property<Guid>(StringTable.Reference()).HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.Total()).HasColumnType(StringTable.IntegerType());
                b.Property<long>(StringTable.Counter()).HasColumnType(StringTable.IntegerType());
                // ReferenceRecordGuid is non-nullable, so each row must carry a value here as well
                // as in Reference.
                b.Property<Guid>(StringTable.ReferenceRecordGuid()).HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.ReferenceRecordLong()).HasColumnType(StringTable.IntegerType());
                b.Property<DateTime>(StringTable.LastStamp()).HasColumnType(StringTable.TextType());
                b.HasKey(StringTable.Key());
                b.ToTable(StringTable.ReferenceRecordTable());
            }

            /// <summary>
            /// Seven columns, with one non-unique index on the required SingleIndex string.
            /// </summary>
            internal void ConfigureSingleIndexRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.Key()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                b.Property<DateTime>(StringTable.FirstStamp()).HasColumnType(StringTable.TextType());
                b.Property<bool>(StringTable.Flag()).HasColumnType(StringTable.IntegerType());
                b.Property<string>(StringTable.SingleIndex()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.Counter()).HasColumnType(StringTable.IntegerType());
                b.Property<DateTime>(StringTable.LastStamp()).HasColumnType(StringTable.TextType());
                // Detail here is a required string. CompositeKeyRecord declares a column of the
                // same name as long.
                b.Property<string>(StringTable.Detail()).IsRequired().HasColumnType(StringTable.TextType());
                b.HasKey(StringTable.Key());
                // Because SingleIndex is required, every row has a value in this index.
                b.HasIndex(StringTable.SingleIndex());
                b.ToTable(StringTable.SingleIndexRecordTable());
            }

            /// <summary>
            /// Maps to DateIndexedRecordTable, with a single index on the Date column.
            /// </summary>
            internal void ConfigureDateIndexedRecord2(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.Key()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                b.Property<DateTime>(StringTable.FirstStamp()).HasColumnType(StringTable.TextType());
                b.Property<DateOnly>(StringTable.Date()).HasColumnType(StringTable.TextType());
                b.Property<bool>(StringTable.Flag()).HasColumnType(StringTable.IntegerType());
                // Code is a required string in this table, while IndexedGuidRecord and
                // NumericRecord declare it as int. The column type follows the CLR type given
                // here.
                b.Property<string>(StringTable.Code()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.Counter()).HasColumnType(StringTable.IntegerType());
                // SecondDate is declared as a required string here, not as a DateOnly as in
                // NullableGuidRecord. Values are therefore read and written as plain text, with no
                // date conversion.
                b.Property<string>(StringTable.SecondDate()).IsRequired().HasColumnType(StringTable.TextType());
                b.Property<DateTime>(StringTable.LastStamp()).HasColumnType(StringTable.TextType());
                b.HasKey(StringTable.Key());
                // Indexing the DateOnly column helps searches by Date. The date is stored in a
                // text-typed column, so lookups compare its text form.
                b.HasIndex(StringTable.Date());
                b.ToTable(StringTable.DateIndexedRecordTable());
            }

            /// <summary>
            /// The only table without its own Guid Key, stamps, Flag or Counter. It holds five
            /// columns, and its identity is the pair of Guids.
            /// </summary>
            internal void ConfigureCompositeKeyRecord(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd is not called on either key part, so the code that adds an
                // entity must set both Guids itself.
                b.Property<Guid>(StringTable.Reference()).HasColumnType(StringTable.TextType());
                b.Property<Guid>(StringTable.SecondReference()).HasColumnType(StringTable.TextType());
                b.Property<long>(StringTable.CompositeKeyRecordLong()).HasColumnType(StringTable.IntegerType());
                b.Property<long>(StringTable.Total()).HasColumnType(StringTable.IntegerType());
                // Detail is a long in this table, not the string used by SingleIndexRecord.
                b.Property<long>(StringTable.Detail()).HasColumnType(StringTable.IntegerType());
                // A composite primary key: each (Reference, SecondReference) pair may appear once.
                // Reference leads the key, so lookups by Reference alone can also use it.
                b.HasKey(StringTable.Reference(), StringTable.SecondReference());
                b.ToTable(StringTable.CompositeKeyRecordTable());
            }
        }
    }
}
