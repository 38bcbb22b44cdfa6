/*
 * Sets up EF Core entity types on whatever EntityTypeBuilder is passed in. Eight methods lay out
 * record entities: typed columns, a Guid primary key, secondary indexes and a table name. The
 * other methods add required many-to-one foreign-key relations. Every column, key, index, table
 * and related-type name comes from a Schema.ColumnTypeMap call. Column types follow one pattern
 * throughout: Guid, DateTime, DateOnly and string properties use adsz, while bool, int and long
 * properties use adtj. The methods keep no state and return nothing, so each one changes only the
 * builder it receives.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class UserMustChangePassword : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Lays out the entity for table adnw with fifteen columns, keyed on acsb. Five of its
            /// Guid columns (adqh, agke, aghe, acva, adql) are nullable, so rows may leave them
            /// empty, and both of its string columns must hold a value. ConfigureLinkedRecord
            /// declares adqh and adql as non-nullable and indexes them; this method adds no index
            /// beyond the primary key.
            /// </summary>
            internal void ConfigureAuditedRecord(EntityTypeBuilder b)
            {
                // The key column is a Guid marked generated-on-add. EF Core treats the default
                // Guid.Empty as unset and supplies a value when the entity is added, so callers
                // need not assign one. Every record method in this class opens with this same acsb
                // key.
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                // Nullable Guid, so the column accepts null and a row can exist without this
                // reference.
                b.Property<Guid?>(Schema.ColumnTypeMap.adqh()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.agke()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.aghe()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // With #nullable disable in force, EF Core would treat a string property as
                // optional. IsRequired makes the column NOT NULL instead.
                b.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // The CLR types bool, int and long are non-nullable on their own, so these columns
                // need no IsRequired.
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // agfn (long) and agfo (DateTime), together with acyt and admk, appear in all
                // eight record methods with the same CLR and column types. A change to one of
                // these shared columns has to be repeated in each method to keep the tables alike.
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());

                // Single-column primary key on the acsb property declared above.
                b.HasKey(Schema.ColumnTypeMap.acsb());

                // Each record method passes a different ColumnTypeMap name to ToTable, so no two
                // of them map to the same table.
                b.ToTable(Schema.ColumnTypeMap.adnw());
            }

            /// <summary>
            /// Lays out the entity for table adog with twelve columns. Its non-nullable Guid adpm
            /// has the only secondary index. ConfigureUserRelation and
            /// ConfigureUserAndParentRelations both name adpm as a required foreign key. adou is
            /// the column that ConfigureParentTwoRelation uses as its key.
            /// </summary>
            internal void ConfigureIndexedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.adou()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // Non-nullable, so every row must carry an adpm value; it is indexed further down.
                b.Property<Guid>(Schema.ColumnTypeMap.adpm()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.acxg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.agkf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.agkg()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // Plain HasIndex creates a non-unique index, so many rows may share one adpm
                // value; lookups and joins on adpm can use it.
                b.HasIndex(Schema.ColumnTypeMap.adpm());

                b.ToTable(Schema.ColumnTypeMap.adog());
            }

            /// <summary>
            /// Lays out the smallest entity here: seven columns for table adnx. These are the
            /// shared key, acyt, admk, agfn and agfo, plus the bool acrp and the required string
            /// acnk. No secondary index is declared.
            /// </summary>
            internal void ConfigureFlaggedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.acrp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acnk is also a required string in ConfigureNamedRecord.
                b.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adnx());
            }

            /// <summary>
            /// Lays out table adny with ten columns. They include the DateOnly acxy and two
            /// non-nullable Guids, acva and acyl, so each row must carry both.
            /// </summary>
            internal void ConfigureDatedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // DateOnly holds a calendar date with no time of day, yet it uses the same adsz
                // column type as the DateTime columns.
                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.agkh()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // Non-nullable here, unlike in ConfigureAuditedRecord and ConfigureLinkedRecord.
                // ConfigureTokenOwnerRelation names acva as a required foreign key.
                b.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acyn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid>(Schema.ColumnTypeMap.acyl()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adny());
            }

            /// <summary>
            /// Lays out table adoc with thirteen columns and three secondary indexes. The first is
            /// on the DateOnly acxy, the second on the Guid adqo, and the third is composite over
            /// the int adqq and the nullable Guid adqr.
            /// </summary>
            internal void ConfigureMultiIndexedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // adqo is the non-nullable foreign-key column that ConfigureSingleParentRelation
                // points at type adrj.
                b.Property<Guid>(Schema.ColumnTypeMap.adqo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // adqq and the nullable adqr on the next line form the composite index declared
                // below.
                b.Property<int>(Schema.ColumnTypeMap.adqq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.adqr()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agki()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // Indexing the date column lets queries that filter or sort by acxy avoid reading
                // every row.
                b.HasIndex(Schema.ColumnTypeMap.acxy());

                b.HasIndex(Schema.ColumnTypeMap.adqo());

                // One composite index over adqq then adqr, not two separate ones. Column order is
                // part of its definition: a lookup on adqq alone can use it, but a lookup on adqr
                // alone generally cannot.
                b.HasIndex(Schema.ColumnTypeMap.adqq(), Schema.ColumnTypeMap.adqr());

                b.ToTable(Schema.ColumnTypeMap.adoc());
            }

            /// <summary>
            /// Lays out the widest entity: sixteen columns for table adoi, with four single-column
            /// indexes on adqh, acuo, acva and adql. adqh and adql are non-nullable Guids, and they
            /// are the two foreign keys that ConfigureTwoParentRelations declares.
            /// </summary>
            internal void ConfigureLinkedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                // Non-nullable here, while ConfigureAuditedRecord declares an adqh column as
                // Guid?.
                b.Property<Guid>(Schema.ColumnTypeMap.adqh()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.agke()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agkj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agkk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.agkl()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // DateOnly? is the only nullable date column in this class, so a row may omit this
                // date.
                b.Property<DateOnly?>(Schema.ColumnTypeMap.agkm()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.aghw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // Each of the four HasIndex calls creates its own single-column, non-unique index.
                // A query filtering on two of these columns does not get a combined index.
                b.HasIndex(Schema.ColumnTypeMap.adqh());

                b.HasIndex(Schema.ColumnTypeMap.acuo());

                b.HasIndex(Schema.ColumnTypeMap.acva());

                b.HasIndex(Schema.ColumnTypeMap.adql());

                b.ToTable(Schema.ColumnTypeMap.adoi());
            }

            /// <summary>
            /// Lays out table adnz with ten columns: three required strings (acnv, acnh, acnk) and
            /// three bools (acox, acru, admk), plus the shared key, acyt, agfn and agfo. Only the
            /// primary key is indexed.
            /// </summary>
            internal void ConfigureNamedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acnv()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.acru()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adnz());
            }

            /// <summary>
            /// Lays out table adoa with fifteen columns. They include five required strings, two
            /// DateOnly dates (acvh, acvf), the non-nullable Guid acva and the nullable Guids agkn
            /// and acrz.
            /// </summary>
            internal void ConfigureDocumentRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateOnly>(Schema.ColumnTypeMap.acvh()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.agkn()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acrz is the column that ConfigureDualParentRelations,
                // ConfigureParentPairRelations and ConfigureSecondaryPairRelations use as a
                // foreign key toward adrr.
                b.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acvj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateOnly>(Schema.ColumnTypeMap.acvf()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acvl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adoa());
            }

            /// <summary>
            /// Adds one required many-to-one relation from the entity being built to the type named
            /// by adsc, through the foreign key adqf.
            /// </summary>
            internal void ConfigureParentOneRelation(EntityTypeBuilder b)
            {
                // A null navigation name and a WithMany with no argument leave no navigation
                // property on either side, so the relation exists only as a key and a constraint.
                // Restrict refuses to delete a principal row that still has dependents instead of
                // cascading. IsRequired makes the foreign key mandatory.
                b.HasOne(Schema.ColumnTypeMap.adsc(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqf()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureParentTwoRelation(EntityTypeBuilder b)
            {
                // Points adou at type adqy; ConfigureIndexedRecord declares an adou column.
                b.HasOne(Schema.ColumnTypeMap.adqy(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adou()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// This method, ConfigureParentFourRelation and ConfigureParentFiveRelation make the
            /// identical call: type adrn through key adoy. Whichever one a caller uses gives the
            /// same result, and keeping those entities alike means editing all three together.
            /// </summary>
            internal void ConfigureParentThreeRelation(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureParentFourRelation(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureParentFiveRelation(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureParentSixRelation(EntityTypeBuilder b)
            {
                // The same adro relation through adpb also appears in ConfigureDualParentRelations
                // and ConfigureUserAndParentRelations.
                b.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureTokenOwnerRelation(EntityTypeBuilder b)
            {
                // acva is the foreign key toward adrx; ConfigureDatedRecord and
                // ConfigureDocumentRecord declare it non-nullable.
                b.HasOne(Schema.ColumnTypeMap.adrx(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acva()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Adds two relations with different target types and different foreign-key columns, so
            /// neither call changes the other.
            /// </summary>
            internal void ConfigureDualParentRelations(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();

                // This adrr relation through acrz is repeated in ConfigureParentPairRelations and
                // ConfigureSecondaryPairRelations.
                b.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureUserAndParentRelations(EntityTypeBuilder b)
            {
                // Same relation as ConfigureUserRelation: type adsq through adpm, which
                // ConfigureIndexedRecord indexes.
                b.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();

                b.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureParentPairRelations(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();

                // Second key acry, toward adsa, independent of the acrz relation above.
                b.HasOne(Schema.ColumnTypeMap.adsa(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acry()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureSecondaryPairRelations(EntityTypeBuilder b)
            {
                b.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();

                // Second key adqb, toward adsw; the first relation matches the one in
                // ConfigureParentPairRelations.
                b.HasOne(Schema.ColumnTypeMap.adsw(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureUserRelation(EntityTypeBuilder b)
            {
                // Makes adpm a required reference to adsq with deletes restricted.
                b.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureSingleParentRelation(EntityTypeBuilder b)
            {
                // adqo, non-nullable and indexed in ConfigureMultiIndexedRecord, becomes a
                // required reference to adrj.
                b.HasOne(Schema.ColumnTypeMap.adrj(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqo()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureTwoParentRelations(EntityTypeBuilder b)
            {
                // adqh is required toward adqu; ConfigureLinkedRecord declares it as a
                // non-nullable Guid with its own index.
                b.HasOne(Schema.ColumnTypeMap.adqu(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqh()).OnDelete(DeleteBehavior.Restrict).IsRequired();

                // adql, likewise non-nullable and indexed in ConfigureLinkedRecord, is required
                // toward adsu, and deleting an adsu row that is still referenced is refused.
                b.HasOne(Schema.ColumnTypeMap.adsu(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adql()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }
        }
    }
}
