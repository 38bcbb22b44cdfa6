#pragma warning disable 219, 612, 618
#nullable disable

using Microsoft.EntityFrameworkCore;

namespace Migrations
{
    internal partial class AppDbContextModelSnapshot : global::Microsoft.EntityFrameworkCore.Infrastructure.ModelSnapshot
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Maps the accounts table: a Guid key and eleven further columns, three of them
            /// nullable Guid references (AuthorId, BuyFeeMethodId, SellFeeMethodId), plus one
            /// non-unique index on Currency.
            /// </summary>
            internal void ConfigureIndexedRecord2(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                // Guid key stored as TEXT; ValueGeneratedOnAdd lets EF Core supply a new Guid when
                // an entity is added with the default Guid.Empty key, so callers need not set it
                // themselves.
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                // The column name is whatever Schema.StringTable.agfw() returns when this method
                // runs; a long maps to an INTEGER column.
                b.Property<long>(global::Schema.StringTable.agfw())
                    .HasColumnType("INTEGER");

                // Nullable Guid, so the column accepts NULL, unlike the non-nullable Currency
                // column below.
                b.Property<global::System.Guid?>("AuthorId")
                    .HasColumnType("TEXT");

                // ConfigureForeignKeyOne binds its foreign key to a property with this exact
                // string name.
                b.Property<global::System.Guid?>("BuyFeeMethodId")
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                // ConfigureParentAndOwnerLinks and ConfigureParentLinkTwo bind a foreign key to a
                // property with this exact name, and the index below covers it.
                b.Property<global::System.Guid>("Currency")
                    .HasColumnType("TEXT");

                b.Property<bool>("IsActive")
                    .HasColumnType("INTEGER");

                // Declared as int rather than bool, so unlike IsActive the INTEGER column can hold
                // values other than 0 and 1.
                b.Property<int>("IsFiat")
                    .HasColumnType("INTEGER");

                // IsRequired makes the column NOT NULL; with nullable annotations disabled, this
                // call alone marks the string as required.
                b.Property<string>(global::Schema.StringTable.agkf())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>("RecordVersion")
                    .HasColumnType("INTEGER");

                b.Property<global::System.Guid?>("SellFeeMethodId")
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                // Single-column primary key on Id; every table mapped in this file uses this same
                // key.
                b.HasKey("Id");

                // Non-unique index: several rows may share one Currency value, and lookups or
                // joins on it need not scan the whole table.
                b.HasIndex("Currency");

                // A literal table name; most other methods take theirs from Schema.StringTable.
                b.ToTable("accounts");
            }

            /// <summary>
            /// Maps the actors table: key, one boolean column named by acrp(), CreatedAt and
            /// UpdatedAt, IsActive, a required Name and a long RecordVersion, with no indexes.
            /// </summary>
            internal void ConfigureSimpleRecord2(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                // Boolean stored in an INTEGER column, as IsActive is.
                b.Property<bool>(global::Schema.StringTable.acrp())
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<bool>("IsActive")
                    .HasColumnType("INTEGER");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>("RecordVersion")
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable("actors");
            }

            /// <summary>
            /// Maps banesh_entries. LockedByUserId is its only nullable column, and UserId and the
            /// acva() column are plain non-nullable Guids with no index declared here.
            /// </summary>
            internal void ConfigureDatedRecord(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                // DateOnly carries no time part, unlike the DateTime CreatedAt; both are held in
                // TEXT columns.
                b.Property<global::System.DateOnly>("EntryDate")
                    .HasColumnType("TEXT");

                b.Property<bool>("IsActive")
                    .HasColumnType("INTEGER");

                b.Property<global::System.Guid?>("LockedByUserId")
                    .HasColumnType("TEXT");

                // ConfigureOptionalLink binds its foreign key to acva(); in this table it is a
                // non-nullable Guid.
                b.Property<global::System.Guid>(global::Schema.StringTable.acva())
                    .HasColumnType("TEXT");

                b.Property<string>("Pass")
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>("RecordVersion")
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid>("UserId")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable("banesh_entries");
            }

            /// <summary>
            /// Maps the table named by aduv(): three NOT NULL text columns (agni(), Name, agnj()),
            /// two booleans and a non-nullable UserId, and no indexes.
            /// </summary>
            internal void ConfigureRequiredTextRecord(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<string>(global::Schema.StringTable.agni())
                    .IsRequired()
                    .HasColumnType("TEXT");

                // acox() also names a boolean column in ConfigureFlaggedRecord, so the same column
                // name appears in two tables.
                b.Property<bool>(global::Schema.StringTable.acox())
                    .HasColumnType("INTEGER");

                b.Property<bool>("IsActive")
                    .HasColumnType("INTEGER");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(global::Schema.StringTable.agnj())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>("RecordVersion")
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid>("UserId")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // The table name comes from aduv() when the snapshot is built, so it holds only if
                // that method returns the same value each time.
                b.ToTable(global::Schema.StringTable.aduv());
            }

            /// <summary>
            /// Maps the table named by adoc() and declares three indexes: one on EntryDate, one on
            /// the adqo() Guid, and a composite one over adqq() then adqr().
            /// </summary>
            internal void ConfigureMultiIndexedRecord(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<global::System.DateOnly>("EntryDate")
                    .HasColumnType("TEXT");

                // agfy() is also a required string column in ConfigureLinkedRecord.
                b.Property<string>(global::Schema.StringTable.agfy())
                    .IsRequired()
                    .HasColumnType("TEXT");

                // Non-nullable Guid; ConfigureGroupLink binds its foreign key to this name.
                b.Property<global::System.Guid>(global::Schema.StringTable.adqo())
                    .HasColumnType("TEXT");

                b.Property<bool>("IsActive")
                    .HasColumnType("INTEGER");

                b.Property<string>(global::Schema.StringTable.acuy())
                    .IsRequired()
                    .HasColumnType("TEXT");

                // int column that leads the composite index declared below.
                b.Property<int>(global::Schema.StringTable.adqq())
                    .HasColumnType("INTEGER");

                // Nullable Guid that forms the second part of the composite index.
                b.Property<global::System.Guid?>(global::Schema.StringTable.adqr())
                    .HasColumnType("TEXT");

                b.Property<int>(global::Schema.StringTable.adpj())
                    .HasColumnType("INTEGER");

                b.Property<long>("RecordVersion")
                    .HasColumnType("INTEGER");

                b.Property<long>(global::Schema.StringTable.agki())
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // Non-unique index on EntryDate, which supports equality and range filters on the
                // date.
                b.HasIndex("EntryDate");

                // Index on the adqo() column that ConfigureGroupLink uses as a foreign key, so
                // joins along that link can seek instead of scan.
                b.HasIndex(global::Schema.StringTable.adqo());

                // Column order matters: with adqq() first, filters on adqq() alone or on both
                // columns can seek the index, but a filter on adqr() alone cannot. Example: adqq =
                // 3 AND adqr = g seeks directly to matching rows, while adqr = g by itself cannot
                // use the leading column.
                b.HasIndex(global::Schema.StringTable.adqq(), global::Schema.StringTable.adqr());

                b.ToTable(global::Schema.StringTable.adoc());
            }

            /// <summary>
            /// Maps the table named by adoi(). adqh() and adql() are non-nullable Guids; AuthorId,
            /// agke() and acva() are nullable Guids; agkm() is an optional DateOnly. Four
            /// single-column indexes cover the reference columns.
            /// </summary>
            internal void ConfigureLinkedRecord(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                // This name matches the foreign key of the first link in ConfigureDualGuidLinks.
                b.Property<global::System.Guid>(global::Schema.StringTable.adqh())
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid?>("AuthorId")
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid?>(global::Schema.StringTable.agke())
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<long>(global::Schema.StringTable.agkj())
                    .HasColumnType("INTEGER");

                b.Property<long>(global::Schema.StringTable.agkk())
                    .HasColumnType("INTEGER");

                // Required string, as the agfy() column is in ConfigureMultiIndexedRecord.
                b.Property<string>(global::Schema.StringTable.agfy())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<bool>("IsActive")
                    .HasColumnType("INTEGER");

                b.Property<bool>(global::Schema.StringTable.agkl())
                    .HasColumnType("INTEGER");

                // Here acva() is a nullable Guid, while ConfigureDatedRecord and
                // ConfigureDetailedRecord declare a column of the same name as non-nullable.
                b.Property<global::System.Guid?>(global::Schema.StringTable.acva())
                    .HasColumnType("TEXT");

                // Nullable DateOnly, so a row may have no date here, unlike the EntryDate columns
                // elsewhere.
                b.Property<global::System.DateOnly?>(global::Schema.StringTable.agkm())
                    .HasColumnType("TEXT");

                b.Property<int>(global::Schema.StringTable.aghw())
                    .HasColumnType("INTEGER");

                b.Property<long>("RecordVersion")
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                // This name matches the foreign key of the second link in ConfigureDualGuidLinks.
                b.Property<global::System.Guid>(global::Schema.StringTable.adql())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // Four separate single-column indexes follow, one per reference column, rather
                // than one composite index.
                b.HasIndex(global::Schema.StringTable.adqh());

                b.HasIndex("AuthorId");

                b.HasIndex(global::Schema.StringTable.acva());

                b.HasIndex(global::Schema.StringTable.adql());

                b.ToTable(global::Schema.StringTable.adoi());
            }

            /// <summary>
            /// Maps the table named by adnz(): two required strings from acnv() and acnh(), four
            /// boolean columns including IsActive, a required Name, and no indexes.
            /// </summary>
            internal void ConfigureFlaggedRecord(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<string>(global::Schema.StringTable.acnv())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(global::Schema.StringTable.acnh())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                // Same column name as in ConfigureRequiredTextRecord, also a boolean.
                b.Property<bool>(global::Schema.StringTable.acox())
                    .HasColumnType("INTEGER");

                b.Property<bool>(global::Schema.StringTable.adak())
                    .HasColumnType("INTEGER");

                b.Property<bool>(global::Schema.StringTable.acru())
                    .HasColumnType("INTEGER");

                b.Property<bool>("IsActive")
                    .HasColumnType("INTEGER");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>("RecordVersion")
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(global::Schema.StringTable.adnz());
            }

            /// <summary>
            /// Maps the table named by adoa(): five NOT NULL strings, two DateOnly columns, a
            /// non-nullable acva() Guid and nullable agkn() and acrz() Guids, with no indexes.
            /// </summary>
            internal void ConfigureDetailedRecord(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<string>(global::Schema.StringTable.acvb())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateOnly>(global::Schema.StringTable.acvh())
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid?>(global::Schema.StringTable.agkn())
                    .HasColumnType("TEXT");

                b.Property<bool>("IsActive")
                    .HasColumnType("INTEGER");

                // ConfigureDualParentLinks, ConfigureRouteAndOwnerLinks and
                // ConfigureRouteAndSourceLinks all bind a foreign key to a property with this
                // name.
                b.Property<global::System.Guid?>(global::Schema.StringTable.acrz())
                    .HasColumnType("TEXT");

                b.Property<string>(global::Schema.StringTable.acuy())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid>(global::Schema.StringTable.acva())
                    .HasColumnType("TEXT");

                b.Property<string>(global::Schema.StringTable.acvj())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(global::Schema.StringTable.acvd())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateOnly>(global::Schema.StringTable.acvf())
                    .HasColumnType("TEXT");

                b.Property<long>("RecordVersion")
                    .HasColumnType("INTEGER");

                b.Property<string>(global::Schema.StringTable.acvl())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(global::Schema.StringTable.adoa());
            }

            /// <summary>
            /// Adds a required many-to-one link from the entity this builder configures to the type
            /// named by adsc(), through foreign key adqf(). The null navigation name and empty
            /// WithMany leave neither side with a navigation property.
            /// </summary>
            internal void ConfigureSingleForeignKey(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                // Restrict means deleting a principal row that still has dependents fails instead
                // of cascading, so dependents must be removed or repointed first; IsRequired means
                // a dependent needs a matching principal key to be saved.
                b.HasOne(global::Schema.StringTable.adsc(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.adqf())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }

            /// <summary>
            /// Links the BuyFeeMethodId property, declared in ConfigureIndexedRecord2, to the type
            /// named by adqy(), with the same required and Restrict settings.
            /// </summary>
            internal void ConfigureForeignKeyOne(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne(global::Schema.StringTable.adqy(), null)
                    .WithMany()
                    .HasForeignKey("BuyFeeMethodId")
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }

            /// <summary>
            /// ConfigureOwnerLinkOne, Two and Three hold the same configuration: each links foreign
            /// key adoy() to the type named by adrn(), and each can be applied to a different
            /// entity builder.
            /// </summary>
            internal void ConfigureOwnerLinkOne(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne(global::Schema.StringTable.adrn(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.adoy())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }

            /// <summary>
            /// Same configuration as ConfigureOwnerLinkOne; editing one of the three leaves the
            /// other two unchanged.
            /// </summary>
            internal void ConfigureOwnerLinkTwo(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne(global::Schema.StringTable.adrn(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.adoy())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }

            /// <summary>
            /// Third copy of the adoy() to adrn() link, with the same settings.
            /// </summary>
            internal void ConfigureOwnerLinkThree(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne(global::Schema.StringTable.adrn(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.adoy())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }

            /// <summary>
            /// Links foreign key adpb() to the type named by adro(); ConfigureDualParentLinks and
            /// ConfigureParentAndOwnerLinks repeat this exact link alongside a second one.
            /// </summary>
            internal void ConfigureParentLinkOne(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne(global::Schema.StringTable.adro(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.adpb())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }

            /// <summary>
            /// Links acva() to the type named by adrx(); IsRequired marks this link as mandatory,
            /// as it does every link in this file.
            /// </summary>
            internal void ConfigureOptionalLink(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne(global::Schema.StringTable.adrx(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.acva())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }

            /// <summary>
            /// Declares two independent required links on one entity: adpb() to the type named by
            /// adro(), and acrz() to the type named by adrr().
            /// </summary>
            internal void ConfigureDualParentLinks(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne(global::Schema.StringTable.adro(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.adpb())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();

                // The same acrz() to adrr() link also opens both Route methods below.
                b.HasOne(global::Schema.StringTable.adrr(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.acrz())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }

            /// <summary>
            /// Combines the Currency link of ConfigureParentLinkTwo with the adpb() link of
            /// ConfigureParentLinkOne on one entity.
            /// </summary>
            internal void ConfigureParentAndOwnerLinks(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                // HasForeignKey binds by the string Currency, matching the Guid property of that
                // name declared in ConfigureIndexedRecord2.
                b.HasOne(global::Schema.StringTable.adsq(), null)
                    .WithMany()
                    .HasForeignKey("Currency")
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne(global::Schema.StringTable.adro(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.adpb())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }

            /// <summary>
            /// Pairs the acrz() to adrr() link with a second link from acry() to the type named by
            /// adsa().
            /// </summary>
            internal void ConfigureRouteAndOwnerLinks(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne(global::Schema.StringTable.adrr(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.acrz())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne(global::Schema.StringTable.adsa(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.acry())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }

            /// <summary>
            /// Pairs the acrz() to adrr() link with a second link from adqb() to the type named by
            /// adsw().
            /// </summary>
            internal void ConfigureRouteAndSourceLinks(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne(global::Schema.StringTable.adrr(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.acrz())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne(global::Schema.StringTable.adsw(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.adqb())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }

            /// <summary>
            /// Only the Currency link to the type named by adsq(), without the adpb() link that
            /// ConfigureParentAndOwnerLinks adds.
            /// </summary>
            internal void ConfigureParentLinkTwo(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne(global::Schema.StringTable.adsq(), null)
                    .WithMany()
                    .HasForeignKey("Currency")
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }

            /// <summary>
            /// Links adqo() to the type named by adrj(); ConfigureMultiIndexedRecord declares a
            /// non-nullable, indexed Guid of that name.
            /// </summary>
            internal void ConfigureGroupLink(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne(global::Schema.StringTable.adrj(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.adqo())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }

            /// <summary>
            /// Links two foreign keys to two different principal types, adqh() to the type named by
            /// adqu() and adql() to the type named by adsu(); ConfigureLinkedRecord declares
            /// non-nullable, indexed Guid columns with both names.
            /// </summary>
            internal void ConfigureDualGuidLinks(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne(global::Schema.StringTable.adqu(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.adqh())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();

                // With Restrict on both links, one row here blocks deletion of either principal it
                // refers to until it is removed or repointed.
                b.HasOne(global::Schema.StringTable.adsu(), null)
                    .WithMany()
                    .HasForeignKey(global::Schema.StringTable.adql())
                    .OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict)
                    .IsRequired();
            }
        }
    }
}
