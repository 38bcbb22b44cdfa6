/*
 * Defines ten entity shapes for the EF Core model that the DbContext and Migration attributes tie
 * to AppDbContext, one per method of the nested TableConfigurations class. Each method takes a
 * non-generic EntityTypeBuilder, declares properties by name and CLR type, makes acsb the primary
 * key and names the table, with every name and column type fetched from Schema.StringTable
 * accessors. Column types follow one rule throughout: Guid, Guid?, DateTime, DateOnly and string
 * properties take adsz, while bool, int and long take adtj. The methods touch no shared state and
 * call none of each other, so each can run on its own builder in any order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114175237_Consignments")]
    partial class Consignments
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Builds a Guid-keyed shape of eleven properties. ValueGeneratedOnAdd on acsb lets EF
            /// Core fill in a new Guid when an entity is added with the key still at its default,
            /// so callers need not assign it. The three strings agib, agid and acuq are marked
            /// required, and agic, declared Guid?, is the only property here that accepts null; the
            /// two bools and the int are value types and so are never null either.
            /// </summary>
            internal void ConfigureBaseEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.agia()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<int>(Schema.StringTable.actn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.agib()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                // Declaring Guid? rather than Guid is what makes agic optional; properties typed
                // plain Guid, such as agie or acrz in other methods, cannot be null and hold
                // Guid.Empty when left unset.
                builder.Property<Guid?>(Schema.StringTable.agic()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.agid()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acuq()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

                // HasKey reuses the acsb accessor from the first Property call, so the key is that
                // generated Guid rather than a new property; every method in this class pairs them
                // the same way.
                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adnd());
            }

            /// <summary>
            /// The one shape whose acsb key is a long instead of a Guid, and the only method that
            /// omits admk, agfn and agfo, which the other nine all declare. For an integer key,
            /// ValueGeneratedOnAdd leaves the number to the database: EF Core holds a temporary
            /// value for a newly added entity and replaces it with the stored one when SaveChanges
            /// completes. None of its seven properties is nullable.
            /// </summary>
            internal void ConfigureLongKeyEntity(EntityTypeBuilder builder)
            {
                builder.Property<long>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adtj());
                // agie and agft get no generated value, so an entity saved without setting them
                // carries Guid.Empty in both.
                builder.Property<Guid>(Schema.StringTable.agie()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.agif()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.agft()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.agfu()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.agig()).IsRequired().HasColumnType(Schema.StringTable.adsz());

                // The long key keeps the ValueGeneratedOnAdd set on its declaration above, so its
                // value comes from the store rather than from the caller.
                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adne());
            }

            /// <summary>
            /// Eleven-property Guid-keyed shape with three bools (adup, acox, admk), two longs
            /// (aglc, agfn), the Guid acrz and two required strings. acnk, acou and acox reappear
            /// with the same CLR types in ConfigureIndexedEntity, and a type change made in one
            /// method is not carried over to the other.
            /// </summary>
            internal void ConfigureFlaggedEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.adup()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.acox()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aglc()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acou()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adtx());
            }

            /// <summary>
            /// Guid-keyed shape of eleven properties in which acrz and agld are further
            /// non-nullable Guids, aghv, agfn and aduq are longs and aghw is an int; aglg is the
            /// single string and is required.
            /// </summary>
            internal void ConfigureTrackedEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.agld()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aghv()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.aglg()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.aghw()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aduq()).HasColumnType(Schema.StringTable.adtj());

                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adtw());
            }

            /// <summary>
            /// Widest shape here, with twenty-seven properties: the Guid key, thirteen required
            /// strings, four bools, two ints, four longs, two DateTimes and acon as the one
            /// nullable property. It is also the only method that declares secondary indexes, which
            /// it adds after the key.
            /// </summary>
            internal void ConfigureIndexedEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acnv()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acol()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acnh()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.acoq()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.acog()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.adao()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acoc()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.acox()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.acoj()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.agfm()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acno()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acnz()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acou()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.acnm()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acnr()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acnx()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                // acon is the only Guid? in this shape, so it is the one property an entity may
                // leave null; all thirteen strings are IsRequired.
                builder.Property<Guid?>(Schema.StringTable.acon()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acnt()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acoe()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.acnn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.acos()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

                builder.HasKey(Schema.StringTable.acsb());

                // HasIndex without IsUnique builds a non-unique single-column index, so two rows
                // may share the same acnh value; the three calls give three separate indexes, not
                // one composite index over acnh, acno and acnk.
                builder.HasIndex(Schema.StringTable.acnh());

                builder.HasIndex(Schema.StringTable.acno());

                builder.HasIndex(Schema.StringTable.acnk());

                builder.ToTable(Schema.StringTable.adnf());
            }

            /// <summary>
            /// Eighteen properties and no strings: besides the key there are twelve longs, two
            /// further non-nullable Guids (agik, agis), two DateTimes and the bool admk. Nothing
            /// here is nullable, so every column of this shape holds a value on insert, with unset
            /// longs stored as 0 and unset Guids as Guid.Empty.
            /// </summary>
            internal void ConfigureCounterEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agih()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agii()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agij()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.agik()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agil()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agim()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agin()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agio()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agip()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agiq()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agir()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.agis()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agit()).HasColumnType(Schema.StringTable.adtj());

                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adng());
            }

            /// <summary>
            /// One of only two methods using DateOnly: acxy holds a calendar date without a time
            /// part, while acyt and agfo stay DateTime, and both kinds take adsz. Beside them sit
            /// two bools, two ints, three longs, the required string acuy and adql, a Guid? and the
            /// only nullable property in this shape.
            /// </summary>
            internal void ConfigureDateOnlyEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.agiu()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<int>(Schema.StringTable.agiv()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<int>(Schema.StringTable.agiw()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agix()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agiy()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.adql()).HasColumnType(Schema.StringTable.adsz());

                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adnh());
            }

            /// <summary>
            /// Nineteen properties, among them two DateOnly values (acxy, agnb), five required
            /// strings, five longs and the non-nullable Guids adpb and agmz. agmx, a Guid?, is the
            /// only property that accepts null. acxy and acuy have the same CLR types here as in
            /// ConfigureDateOnlyEntity.
            /// </summary>
            internal void ConfigureScheduledEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agmt()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.agmu()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.agmv()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.agmw()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.agmx()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agmy()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.adpb()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.agmz()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agna()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateOnly>(Schema.StringTable.agnb()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.aghp()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.agnc()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adun());
            }

            /// <summary>
            /// Seven properties, as few as ConfigureLongKeyEntity but with a Guid key: the bools
            /// acru and admk, the required string acnk, the long agfn and the DateTimes acyt and
            /// agfo. None is nullable.
            /// </summary>
            internal void ConfigureAuditedEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.acru()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adni());
            }

            /// <summary>
            /// Adds two required strings (acsg, acst) and the int acsn to the same acru, admk,
            /// acnk, agfn, acyt and agfo set declared in ConfigureAuditedEntity, for ten properties
            /// in all; none is nullable.
            /// </summary>
            internal void ConfigureNamedEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acsg()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.acru()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acst()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.acsn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adnj());
            }
        }
    }
}
