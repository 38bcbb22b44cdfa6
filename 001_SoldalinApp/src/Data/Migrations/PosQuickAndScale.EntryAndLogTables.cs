/*
 * Describes eleven database tables for Entity Framework Core's migration model, one method per
 * table. Each method takes the EntityTypeBuilder for one entity and declares every column with its
 * CLR type, its column type and, for strings, that it is required. It then sets the key and, as
 * its last step, the table name. All column names, table names and column type strings come from
 * Schema.ColumnTypeMap methods, so a rename there reaches every table that uses the name. The
 * methods read no state but the builder passed in, so they can run in any order. They only build
 * model metadata and run no SQL themselves.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations
{
    public partial class PosQuickAndScale : Migration
    {
        private sealed partial class CachedConfigurations
        {
            /// <summary>
            /// The only table here without a generated single-column Guid key; rows are identified
            /// by the pair of acrz and adqb instead. Neither column is generated, so the caller
            /// must set both. Two rows left with default Guid.Empty in both columns would collide
            /// on the key.
            /// </summary>
            internal void ConfigureCompositeKeyTable(EntityTypeBuilder b)
            {
                // Guid is a non-nullable value type, so this column is NOT NULL. Every Guid column
                // in these methods uses the adsz column type.
                b.Property<Guid>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid>(Schema.ColumnTypeMap.adqb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // The three long columns use adtj, the second of the two column type strings found
                // throughout. Long, int and bool properties map to adtj; Guid, DateTime, DateOnly
                // and string properties map to adsz.
                b.Property<long>(Schema.ColumnTypeMap.agjp())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghv())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // Key column order follows the argument order, acrz then adqb. Reordering the
                // arguments changes the key definition the migration compares against, even with
                // the same two columns.
                b.HasKey(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb());

                // ToTable runs after all properties and the key, matching the order used by every
                // other method here.
                b.ToTable(Schema.ColumnTypeMap.adno());
            }

            /// <summary>
            /// A table keyed by a generated Guid, with a DateTime, a DateOnly, two required
            /// strings, two bools, a long, a second DateTime, an optional Guid and a required Guid.
            /// </summary>
            internal void ConfigureDatedRecordTable(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd tells EF to create a new Guid on insert when the key still
                // holds Guid.Empty. A row added without an id gets one; a row added with an id
                // keeps it.
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // With nullable annotations disabled, a string property would otherwise map to a
                // nullable column. IsRequired makes the column NOT NULL, so saving a null here
                // fails.
                b.Property<string>(Schema.ColumnTypeMap.agfy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.agjq())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // The pair of a long agfn and a DateTime agfo recurs in all ten tables with a
                // generated key, but not in the composite-key table.
                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // Guid? yields a nullable column, so rows may leave adql empty. The adqb column
                // below is declared as plain Guid and so always holds a value.
                b.Property<Guid?>(Schema.ColumnTypeMap.adql())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid>(Schema.ColumnTypeMap.adqb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // A single-column key on the generated Guid; the other tables with a generated key
                // repeat this pattern.
                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adnq());
            }

            /// <summary>
            /// A table keyed by a generated Guid that also holds two further required Guids (agjr
            /// and acrz), three long columns, a required string, a bool and two DateTimes.
            /// </summary>
            internal void ConfigureTimedEntryTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid>(Schema.ColumnTypeMap.agjr())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agjs())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // Required string: NOT NULL, so an insert with a null value fails.
                b.Property<string>(Schema.ColumnTypeMap.adsy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // agjt is the third long column in this table, alongside agjs and agfn; all three
                // use adtj.
                b.Property<long>(Schema.ColumnTypeMap.agjt())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adnp());
            }

            /// <summary>
            /// The widest keyed table apart from the audit trail, and the only method that declares
            /// indexes. It mixes required and nullable Guids, a nullable DateOnly and an int
            /// counter with several longs.
            /// </summary>
            internal void ConfigureIndexedRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.aghs())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.agfy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // A nullable Guid that is also indexed below, so lookups by adpz do not need a
                // full scan.
                b.Property<Guid?>(Schema.ColumnTypeMap.adpz())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.agju())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // DateOnly? makes this date optional, unlike acxy above, which every row must
                // carry.
                b.Property<DateOnly?>(Schema.ColumnTypeMap.aghu())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // acoz is declared as int, not long. It shares the adtj column type, but the CLR
                // type limits values to the int range.
                b.Property<int>(Schema.ColumnTypeMap.acoz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghv())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.adqb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // The primary key is the generated Guid, so the indexes below are secondary and do
                // not enforce uniqueness.
                b.HasKey(Schema.ColumnTypeMap.acsb());

                // A single-column index on adpz. Declaring it after the properties means it refers
                // to the Guid? column defined above.
                b.HasIndex(Schema.ColumnTypeMap.adpz());

                // adqb gets its own index because it is only the second column of the composite
                // index below. A filter on adqb alone cannot use that composite index as a
                // leading-column lookup.
                b.HasIndex(Schema.ColumnTypeMap.adqb());

                // Column order is acrz, adqb, acxy. A filter on acrz, or on acrz and adqb, or on
                // both plus a range of acxy dates can use this index. A filter on acxy alone
                // cannot.
                b.HasIndex(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb(), Schema.ColumnTypeMap.acxy());

                b.ToTable(Schema.ColumnTypeMap.adoh());
            }

            /// <summary>
            /// A table keyed by a generated Guid with a date pair, two required strings, a bool, a
            /// long, two extra required Guids (agjv and agjw) and a second DateTime.
            /// </summary>
            internal void ConfigureDocumentTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.agfy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // Declared as plain Guid, so every row must supply agjv. EF writes Guid.Empty if
                // the entity leaves it unset, because no value generation is configured for this
                // column.
                b.Property<Guid>(Schema.ColumnTypeMap.agjv())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.agjw())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adns());
            }

            /// <summary>
            /// A compact table keyed by a generated Guid: two DateTimes, a bool, a required acrz
            /// Guid, two longs, a required string and one more required Guid, agjx.
            /// </summary>
            internal void ConfigureEventLogTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghv())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // adsy is required here, as it is in the timed-entry table. Both declarations must
                // be kept in step if that column's rule changes.
                b.Property<string>(Schema.ColumnTypeMap.adsy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.agjx())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adnr());
            }

            /// <summary>
            /// A table keyed by a generated Guid with a date pair, an optional adpb Guid, a bool,
            /// two required strings, an int, a long, a required agjy Guid and a second DateTime.
            /// </summary>
            internal void ConfigureDatedEntryTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // adpb is nullable in this table but required in the sequenced table below. Each
                // table carries its own declaration, so changing one does not change the other.
                b.Property<Guid?>(Schema.ColumnTypeMap.adpb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // adpj is an int here and in the sequenced table, so both columns are limited to
                // the int range.
                b.Property<int>(Schema.ColumnTypeMap.adpj())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.agjy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adnu());
            }

            /// <summary>
            /// A table keyed by a generated Guid with two required Guids (acrz and advt), a
            /// required string, a bool, three longs and two DateTimes.
            /// </summary>
            internal void ConfigureAmountEntryTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid>(Schema.ColumnTypeMap.advt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghv())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // aghx is one of three long columns here, with aghv and agfn; all map to adtj.
                b.Property<long>(Schema.ColumnTypeMap.aghx())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adnt());
            }

            /// <summary>
            /// A table keyed by a generated Guid with an int agjz, a required adpb Guid, three
            /// required strings, an optional DateTime, two more ints and two longs.
            /// </summary>
            internal void ConfigureSequencedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.agjz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // adpb is a non-null Guid in this table, unlike its nullable declaration in the
                // dated-entry table.
                b.Property<Guid>(Schema.ColumnTypeMap.adpb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.agka())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.agkb())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // DateTime? makes agkc optional, so rows may leave it empty; every other DateTime
                // column in this table is required.
                b.Property<DateTime?>(Schema.ColumnTypeMap.agkc())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.acvd())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.adpj())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // agkd is the third int column in this table, after agjz and adpj.
                b.Property<int>(Schema.ColumnTypeMap.agkd())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.aghl())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adnv());
            }

            /// <summary>
            /// The widest table here, with twenty-two properties. Besides the generated key it
            /// holds four required strings, seven longs, two ints, four required DateTimes, a bool,
            /// a required Guid and two optional Guids.
            /// </summary>
            internal void ConfigureAuditTrailTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.agli())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // aglj and aglk are consecutive long columns; both use adtj.
                b.Property<long>(Schema.ColumnTypeMap.aglj())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aglk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.agll())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.aglm())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agln())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.aglo())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aglp())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aglq())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aglr())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // agls is one of four non-null DateTimes in this table, with aglm, acyt and agfo.
                b.Property<DateTime>(Schema.ColumnTypeMap.agls())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.aglt())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.adti())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.aglu())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // agfv and adql are the two nullable Guids here; all other Guids in this table are
                // required.
                b.Property<Guid?>(Schema.ColumnTypeMap.agfv())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.adql())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // Only the generated acsb Guid forms the key, so no other column constrains
                // uniqueness in this table.
                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.aduc());
            }

            /// <summary>
            /// A table keyed by a generated Guid with five optional Guid columns (adqh, agke, aghe,
            /// acva and adql), a date pair, two required strings, a bool, an int and two longs.
            /// </summary>
            internal void ConfigureReferenceTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // The first of five nullable Guid columns in this table; a row may leave any of
                // them empty.
                b.Property<Guid?>(Schema.ColumnTypeMap.adqh())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.agke())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.aghe())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.agfy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // acoz is an int here, as in the indexed-record table.
                b.Property<int>(Schema.ColumnTypeMap.acoz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // acva is nullable, so a row may omit it.
                b.Property<Guid?>(Schema.ColumnTypeMap.acva())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // aghp is the second long column, with agfn; both use adtj.
                b.Property<long>(Schema.ColumnTypeMap.aghp())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.adql())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // The table name is set last, after the key, as in every other method here.
                b.ToTable(Schema.ColumnTypeMap.adnw());
            }
        }
    }
}
