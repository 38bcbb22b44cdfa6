/*
 * Configures EF Core entity types for the OnlineStore migration. Each Build method receives the
 * EntityTypeBuilder for one entity and declares its properties by the names returned from
 * ColumnTypeMap, imported as Columns. Every property is mapped by CLR type: Guid, DateTime,
 * DateOnly and string go to Columns.TextType(), and bool, int and long go to
 * Columns.IntegerType(). Each method then sets the Id key, adds any indexes and names the table.
 * The methods use no fields and touch only the builder they are given, so they can run in any
 * order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Columns = Soldalin.App.Data.Migrations.Schema.ColumnTypeMap;
#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class OnlineStore : Migration
    {
        private sealed partial class EntityTableConfigurations
        {
            /// <summary>
            /// Sixteen columns, keyed on Id. ParentId and ContactDate are the only Guid or DateTime
            /// columns here whose CLR types decide nullability in opposite ways: ParentId is a
            /// plain Guid, so it is required, while ContactDate is DateTime?, so it may be null.
            /// </summary>
            internal void BuildCoreEntityTable(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd on a Guid key lets EF Core create the Id when an entity is
                // added with Guid.Empty. Every Build method repeats this line, so every table gets
                // its key the same way.
                b.Property<Guid>(Columns.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Columns.TextType());

                b.Property<int>(Columns.SortOrderColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<DateTime>(Columns.CreatedAtColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<Guid>(Columns.ParentIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<bool>(Columns.IsActiveColumn())
                    .HasColumnType(Columns.IntegerType());

                // With nullable annotations disabled, a string property would be nullable by
                // default. IsRequired makes Title and Slug NOT NULL, so saving an entity with
                // either left null fails at the database.
                b.Property<string>(Columns.TitleColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<string>(Columns.SlugColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                // DateTime? is the only nullable property in this table. Every other value-type
                // column here is non-nullable by EF Core convention.
                b.Property<DateTime?>(Columns.ContactDateColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<long>(Columns.ConceptCodeColumn())
                    .HasColumnType(Columns.IntegerType());

                // DeleteUserId and EditUserId are int. Most other id columns in this file are Guid
                // stored as text; these two go to the integer column type, and code that joins on
                // them must match that type.
                b.Property<int>(Columns.DeleteUserIdColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<int>(Columns.EditUserIdColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<long>(Columns.VersionColumn())
                    .HasColumnType(Columns.IntegerType());

                // LastEditDate is a required string, separate from the DateTime LastEditTime
                // below. The two are stored independently, and nothing here keeps them in step.
                b.Property<string>(Columns.LastEditDateColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<DateTime>(Columns.LastEditTimeColumn())
                    .HasColumnType(Columns.TextType());

                // Single-column primary key on Id. Every Build method in this file uses the same
                // key shape.
                b.HasKey(Columns.IdColumn());

                // The table name comes from ColumnTypeMap, like every column name. Renaming it
                // there changes the table this entity maps to.
                b.ToTable(Columns.CoreEntityTable());
            }

            /// <summary>
            /// Extended table: twenty-two columns, keyed on Id. The numbered Extended columns are
            /// distinct properties with their own types, not slots in a series. For example,
            /// ExtendedNumberColumn1 is a long and ExtendedCountColumn1 is an int.
            /// </summary>
            internal void BuildExtendedEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Columns.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Columns.TextType());

                // All four ExtendedText columns are required. An insert with any of them null is
                // rejected.
                b.Property<string>(Columns.ExtendedTextColumn1())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<long>(Columns.ExtendedNumberColumn1())
                    .HasColumnType(Columns.IntegerType());

                b.Property<long>(Columns.ExtendedNumberColumn2())
                    .HasColumnType(Columns.IntegerType());

                b.Property<string>(Columns.ExtendedTextColumn2())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<DateTime>(Columns.ExtendedDateColumn1())
                    .HasColumnType(Columns.TextType());

                b.Property<long>(Columns.ExtendedNumberColumn3())
                    .HasColumnType(Columns.IntegerType());

                b.Property<string>(Columns.ExtendedTextColumn3())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<DateTime>(Columns.CreatedAtColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<long>(Columns.ExtendedNumberColumn4())
                    .HasColumnType(Columns.IntegerType());

                b.Property<long>(Columns.ExtendedNumberColumn5())
                    .HasColumnType(Columns.IntegerType());

                b.Property<long>(Columns.ExtendedNumberColumn6())
                    .HasColumnType(Columns.IntegerType());

                b.Property<bool>(Columns.IsActiveColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<string>(Columns.ExtendedTextColumn4())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<DateTime>(Columns.ExtendedDateColumn2())
                    .HasColumnType(Columns.TextType());

                b.Property<int>(Columns.ExtendedCountColumn1())
                    .HasColumnType(Columns.IntegerType());

                // ExtendedReferenceColumn is a non-nullable Guid. Unlike UnitId and CurrencyId
                // below, it always holds a value and defaults to Guid.Empty if never set.
                b.Property<Guid>(Columns.ExtendedReferenceColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<int>(Columns.ExtendedCountColumn2())
                    .HasColumnType(Columns.IntegerType());

                b.Property<long>(Columns.VersionColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<DateTime>(Columns.LastEditTimeColumn())
                    .HasColumnType(Columns.TextType());

                // UnitId and CurrencyId are Guid?, so these columns accept NULL. No foreign key or
                // index is declared on them here.
                b.Property<Guid?>(Columns.UnitIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<Guid?>(Columns.CurrencyIdColumn())
                    .HasColumnType(Columns.TextType());

                b.HasKey(Columns.IdColumn());

                b.ToTable(Columns.ExtendedEntityTable());
            }

            /// <summary>
            /// Keeps both a DateTime CreatedAt and a DateOnly CreatedOn. The CLR types decide which
            /// of the Guid columns are nullable: UserId, ParentId and ContactUserId are optional,
            /// while CompanyId is required.
            /// </summary>
            internal void BuildDateOnlyEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Columns.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Columns.TextType());

                b.Property<Guid?>(Columns.UserIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<DateTime>(Columns.CreatedAtColumn())
                    .HasColumnType(Columns.TextType());

                // DateOnly goes to the text column type just as DateTime does, so both date kinds
                // share one storage type across the file.
                b.Property<DateOnly>(Columns.CreatedOnColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<Guid>(Columns.CompanyIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<long>(Columns.SystemCodeColumn())
                    .HasColumnType(Columns.IntegerType());

                // ParentId is Guid? here but a plain Guid in the core table. The same column name
                // therefore has different nullability in the two tables.
                b.Property<Guid?>(Columns.ParentIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<bool>(Columns.IsActiveColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<Guid?>(Columns.ContactUserIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<int>(Columns.ReferenceLengthColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<long>(Columns.VersionColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<DateTime>(Columns.LastEditTimeColumn())
                    .HasColumnType(Columns.TextType());

                b.HasKey(Columns.IdColumn());

                b.ToTable(Columns.DateOnlyEntityTable());
            }

            /// <summary>
            /// OwnerId, RelatedId, ReferenceGuid, LinkId and CurrencyId are all nullable Guids
            /// here. Code and Name are the only required strings.
            /// </summary>
            internal void BuildReferenceEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Columns.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Columns.TextType());

                // OwnerId is optional in this table but required and indexed in the linked-index
                // table. Code that moves data between the two must supply a value when one is
                // missing.
                b.Property<Guid?>(Columns.OwnerIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<Guid?>(Columns.RelatedIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<DateTime>(Columns.CreatedAtColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<Guid?>(Columns.ReferenceGuidColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<DateOnly>(Columns.CreatedOnColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<string>(Columns.CodeColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<bool>(Columns.IsActiveColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<int>(Columns.CountColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<string>(Columns.NameColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<Guid?>(Columns.LinkIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<long>(Columns.VersionColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<long>(Columns.ReferenceNumberColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<DateTime>(Columns.LastEditTimeColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<Guid?>(Columns.CurrencyIdColumn())
                    .HasColumnType(Columns.TextType());

                b.HasKey(Columns.IdColumn());

                b.ToTable(Columns.ReferenceEntityTable());
            }

            /// <summary>
            /// IndexedKey is the one non-nullable Guid besides Id, and it is the only indexed
            /// column. GroupId, CategoryId and IndexedReference stay nullable.
            /// </summary>
            internal void BuildIndexedEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Columns.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Columns.TextType());

                b.Property<long>(Columns.IndexedNumberColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<Guid?>(Columns.GroupIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<Guid?>(Columns.CategoryIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<DateTime>(Columns.CreatedAtColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<Guid>(Columns.IndexedKeyColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<bool>(Columns.IsActiveColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<int>(Columns.IndexedCountColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<string>(Columns.IndexedTextColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<long>(Columns.VersionColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<Guid?>(Columns.IndexedReferenceColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<DateTime>(Columns.LastEditTimeColumn())
                    .HasColumnType(Columns.TextType());

                b.HasKey(Columns.IdColumn());

                // A non-unique index on IndexedKey. It speeds up lookups by that value but lets
                // several rows share the same key.
                b.HasIndex(Columns.IndexedKeyColumn());

                b.ToTable(Columns.IndexedEntityTable());
            }

            /// <summary>
            /// The smallest table in this file: seven columns, with two bool columns and one
            /// required Description.
            /// </summary>
            internal void BuildFlagEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Columns.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Columns.TextType());

                // A bool stored as the integer column type, as every bool in the file is. Queries
                // on the raw column compare numbers, not text.
                b.Property<bool>(Columns.FlagColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<DateTime>(Columns.CreatedAtColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<bool>(Columns.IsActiveColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<string>(Columns.DescriptionColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<long>(Columns.VersionColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<DateTime>(Columns.LastEditTimeColumn())
                    .HasColumnType(Columns.TextType());

                b.HasKey(Columns.IdColumn());

                b.ToTable(Columns.FlagEntityTable());
            }

            /// <summary>
            /// Both LinkId and CreatorId are required Guids here, while ScheduledReference is
            /// optional.
            /// </summary>
            internal void BuildScheduledEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Columns.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Columns.TextType());

                b.Property<DateTime>(Columns.CreatedAtColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<DateOnly>(Columns.CreatedOnColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<bool>(Columns.IsActiveColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<Guid?>(Columns.ScheduledReferenceColumn())
                    .HasColumnType(Columns.TextType());

                // LinkId is non-nullable in this table but Guid? in the reference and linked-index
                // tables. Rows here always carry a value, Guid.Empty if none was set.
                b.Property<Guid>(Columns.LinkIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<string>(Columns.ScheduledTextColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<long>(Columns.VersionColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<DateTime>(Columns.LastEditTimeColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<Guid>(Columns.CreatorIdColumn())
                    .HasColumnType(Columns.TextType());

                b.HasKey(Columns.IdColumn());

                b.ToTable(Columns.ScheduledEntityTable());
            }

            /// <summary>
            /// Three required strings (ContactName, Description, ContactValue) plus a required
            /// CreatorId. An entity must set all of them before it is saved.
            /// </summary>
            internal void BuildContactEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Columns.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Columns.TextType());

                b.Property<DateTime>(Columns.CreatedAtColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<string>(Columns.ContactNameColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<bool>(Columns.ContactFlagColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<bool>(Columns.IsActiveColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<string>(Columns.DescriptionColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<string>(Columns.ContactValueColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<long>(Columns.VersionColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<DateTime>(Columns.LastEditTimeColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<Guid>(Columns.CreatorIdColumn())
                    .HasColumnType(Columns.TextType());

                b.HasKey(Columns.IdColumn());

                b.ToTable(Columns.ContactEntityTable());
            }

            /// <summary>
            /// The only table with a composite index. It also indexes CreatedOn and MultiIndexKey
            /// on their own. DeleteUserId is an int here, as in the core table.
            /// </summary>
            internal void BuildMultiIndexEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Columns.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Columns.TextType());

                b.Property<DateTime>(Columns.CreatedAtColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<DateOnly>(Columns.CreatedOnColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<string>(Columns.CodeColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<Guid>(Columns.MultiIndexKeyColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<bool>(Columns.IsActiveColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<string>(Columns.NameColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<int>(Columns.SourceTypeColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<Guid?>(Columns.SourceIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<int>(Columns.DeleteUserIdColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<long>(Columns.VersionColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<long>(Columns.MultiIndexNumberColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<DateTime>(Columns.LastEditTimeColumn())
                    .HasColumnType(Columns.TextType());

                b.HasKey(Columns.IdColumn());

                // Indexes the DateOnly CreatedOn, so filters or ranges on the calendar day can use
                // the index instead of scanning the table.
                b.HasIndex(Columns.CreatedOnColumn());

                b.HasIndex(Columns.MultiIndexKeyColumn());

                // Composite index in column order SourceType, then SourceId. A query on SourceType
                // = 3 alone, or on SourceType = 3 with a given SourceId, can use it. A query on
                // SourceId alone cannot use the index as a prefix. SourceId may be NULL, and
                // because the index is not unique, duplicate pairs are allowed.
                b.HasIndex(Columns.SourceTypeColumn(), Columns.SourceIdColumn());

                b.ToTable(Columns.MultiIndexEntityTable());
            }

            /// <summary>
            /// OwnerId and CurrencyId are required Guids here. GroupId, RelatedId and LinkId are
            /// optional. LinkedDate is the only nullable DateOnly in the file.
            /// </summary>
            internal void BuildLinkedIndexEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Columns.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Columns.TextType());

                b.Property<Guid>(Columns.OwnerIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<Guid?>(Columns.GroupIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<Guid?>(Columns.RelatedIdColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<DateTime>(Columns.CreatedAtColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<long>(Columns.LinkedAmountColumn1())
                    .HasColumnType(Columns.IntegerType());

                b.Property<long>(Columns.LinkedAmountColumn2())
                    .HasColumnType(Columns.IntegerType());

                b.Property<string>(Columns.CodeColumn())
                    .IsRequired()
                    .HasColumnType(Columns.TextType());

                b.Property<bool>(Columns.IsActiveColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<bool>(Columns.LinkedFlagColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<Guid?>(Columns.LinkIdColumn())
                    .HasColumnType(Columns.TextType());

                // DateOnly? lets LinkedDate be NULL. The CreatedOn columns elsewhere use
                // non-nullable DateOnly and always hold a date.
                b.Property<DateOnly?>(Columns.LinkedDateColumn())
                    .HasColumnType(Columns.TextType());

                b.Property<int>(Columns.LinkedCountColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<long>(Columns.VersionColumn())
                    .HasColumnType(Columns.IntegerType());

                b.Property<DateTime>(Columns.LastEditTimeColumn())
                    .HasColumnType(Columns.TextType());

                // CurrencyId is a required Guid in this table, while the extended and reference
                // tables declare it Guid?. An entity added without setting it stores Guid.Empty.
                b.Property<Guid>(Columns.CurrencyIdColumn())
                    .HasColumnType(Columns.TextType());

                b.HasKey(Columns.IdColumn());

                // Four separate single-column, non-unique indexes. A query filtering on two of
                // these columns at once can seek on only one of them per index, because no
                // composite index covers the pairs.
                b.HasIndex(Columns.OwnerIdColumn());

                b.HasIndex(Columns.GroupIdColumn());

                b.HasIndex(Columns.LinkIdColumn());

                b.HasIndex(Columns.CurrencyIdColumn());

                b.ToTable(Columns.LinkedIndexEntityTable());
            }
        }
    }
}
