/*
 * Builds the relational model for ten entity types in the Distribution migration. Each
 * configuration method takes a non-generic entity type builder and declares that entity's
 * properties by name and CLR type. It pins each column's store type to one of two type names from
 * Schema.ColumnTypeMap, then sets the primary key, any indexes and the table name. Every method
 * declares a Guid Id key generated on add, plus CreatedAt, UpdatedAt, IsDeleted and Version, so
 * those five columns appear in each table. Guid, DateTime and DateOnly values go into text-typed
 * columns, and bool, int and long values go into integer-typed columns. The methods read no fields
 * of the class and touch only the builder they are given; every column, table and type name comes
 * from a ColumnTypeMap call.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class Distribution : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Maps the entity stored under TextFieldRecordsTable. Besides the shared audit
            /// columns, it has three required strings (Number, FiscalYear and ShopName), an
            /// optional LockedAt timestamp, a long ReferenceNumber and two int sequence columns. No
            /// secondary index is declared, so only lookups by Id have an index to use.
            /// </summary>
            internal void ConfigureRecordWithTextFields(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                // The Guid key is declared ValueGeneratedOnAdd, so EF Core supplies a value when
                // an entity is added without its key set. The column is text-typed, like every
                // Guid column in these methods. The same three-part pattern (Property by name,
                // HasColumnType, key marked generated) opens each configuration method in this
                // class.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.TextColumnType());
                // ProjectId is a non-nullable int, so EF Core treats the column as required and it
                // cannot hold null. An entity that never sets it is stored with the int default,
                // 0, rather than being rejected.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.ProjectId()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.CreatedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.SupervisorId()), Schema.ColumnTypeMap.TextColumnType());
                // The IsDeleted flag goes into an integer-typed column, as does every bool in
                // these methods. This method sets no query filter on it, so the model built here
                // does not hide rows whose flag is set.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsDeleted()), Schema.ColumnTypeMap.IntegerColumnType());
                // Because #nullable is disabled, a string property would otherwise map to a
                // nullable column. IsRequired(true) makes Number non-null, and every string
                // property in this file gets the same call, so none of these tables accepts a null
                // string.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Number()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.FiscalYear()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                // LockedAt is declared as DateTime?, so its column accepts null. CreatedAt and
                // UpdatedAt are plain DateTime and must always hold a value.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.DateTime>>(a.Property<System.Nullable<System.DateTime>>(Schema.ColumnTypeMap.LockedAt()), Schema.ColumnTypeMap.TextColumnType());
                // ReferenceNumber is a long, while DocumentSequence and EffectSequence below are
                // ints. Their upper limits differ: the int columns stop at 2,147,483,647, and the
                // long column goes up to 9,223,372,036,854,775,807.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.ReferenceNumber()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.DocumentSequence()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.EffectSequence()), Schema.ColumnTypeMap.IntegerColumnType());
                // Version is a long in an integer-typed column. This method does not mark it as a
                // concurrency token, so nothing in this configuration makes EF Core compare it
                // when saving updates.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.Version()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.ShopName()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()), Schema.ColumnTypeMap.TextColumnType());
                // The primary key is the single Id column. HasKey takes property names here
                // because the builder is non-generic and the properties were declared by name
                // above, so the string must match the name passed to Property<Guid> exactly.
                a.HasKey(new string[]
                {
                    Schema.ColumnTypeMap.Id()
                });
                // ToTable binds the entity to the table name that TextFieldRecordsTable() returns.
                // Without this call, EF Core would pick a table name by convention.
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.TextFieldRecordsTable());
            }

            /// <summary>
            /// Maps the entity in ReferenceRecordsTable, the widest configuration here with
            /// twenty-two properties. These include several long amount fields, a required
            /// ReferenceCode, SerialCode, Title and Comment, a required CustomerId, and two
            /// optional Guid links. It declares no secondary index.
            /// </summary>
            internal void ConfigureRecordWithReferences(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.ReferenceCode()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                // TotalAmount, TaxAmount, DiscountAmount, PaidAmount, RemainingAmount and Fee are
                // independent long columns. No check ties them together, so for example a row with
                // TotalAmount 1000, PaidAmount 400 and RemainingAmount 0 is stored as given.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.TotalAmount()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.TaxAmount()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Comment()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                // IssuedAt, and SentAt further down, are non-nullable DateTime columns. They
                // cannot hold null, so a value the entity never assigns reaches the database as
                // DateTime's default.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.IssuedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.DiscountAmount()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.SerialCode()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.CreatedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.PaidAmount()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.RemainingAmount()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.Fee()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsDeleted()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Title()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.SentAt()), Schema.ColumnTypeMap.TextColumnType());
                // Status and Kind are declared as int. The table stores bare numbers with no
                // constraint limiting their range, so any int value is accepted.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.Status()), Schema.ColumnTypeMap.IntegerColumnType());
                // CustomerId is a required Guid, but no foreign key or index is declared for it in
                // this method. Matching rows by customer has no index to use.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.CustomerId()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.Kind()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.Version()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()), Schema.ColumnTypeMap.TextColumnType());
                // BatchId and RelatedId are nullable Guids, so both links are optional columns.
                // They are text-typed like every other Guid column here, and neither one is
                // indexed.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.BatchId()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.RelatedId()), Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(new string[]
                {
                    Schema.ColumnTypeMap.Id()
                });
                // Binds this entity to the table name from ReferenceRecordsTable(). This call is
                // made after the key is defined, which is the same order used in every method
                // here.
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.ReferenceRecordsTable());
            }

            /// <summary>
            /// Maps the entity in DateOnlyRecordsTable. It combines a calendar Date stored as
            /// DateOnly with the full DateTime audit stamps. It also carries five optional Guid
            /// links (ParentId, SourceId, HoldId, OwnerId and RelatedId), and none of them is
            /// indexed.
            /// </summary>
            internal void ConfigureDateOnlyRecord3(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.TextColumnType());
                // ParentId is nullable here, but ConfigureLinkedRecord3 declares a ParentId of
                // type Guid. Each table's nullability comes from its own method, so editing one
                // leaves the other unchanged.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.ParentId()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.SourceId()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.CreatedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.HoldId()), Schema.ColumnTypeMap.TextColumnType());
                // Date is a non-nullable DateOnly held in a text-typed column, separate from the
                // CreatedAt and UpdatedAt timestamps. Filtering or sorting on it works on the
                // stored text form.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateOnly>(a.Property<System.DateOnly>(Schema.ColumnTypeMap.Date()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Description()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsDeleted()), Schema.ColumnTypeMap.IntegerColumnType());
                // Count is an int and Quantity, declared below, is a long, so the two have
                // different ranges. Count tops out at 2,147,483,647, while Quantity can go past
                // that limit.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.Count()), Schema.ColumnTypeMap.IntegerColumnType());
                // Note and Description are both required strings. Callers that have nothing to
                // store must pass an empty string rather than null.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Note()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.OwnerId()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.Version()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.Quantity()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.RelatedId()), Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(new string[]
                {
                    Schema.ColumnTypeMap.Id()
                });
                // Binds this entity to the table name from DateOnlyRecordsTable(). The primary key
                // on Id is the only index this table gets.
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.DateOnlyRecordsTable());
            }

            /// <summary>
            /// Maps the entity in IndexedDocumentsTable. It adds one non-unique index, on StoreId,
            /// which is the only required Guid besides the key. SecondaryId, OrderId and
            /// ParentOrderId are optional.
            /// </summary>
            internal void ConfigureIndexedDocument(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.TextColumnType());
                // SequenceNumber (long) and SortOrder (int) are separate numeric columns with no
                // uniqueness declared. Two documents may therefore share either value.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.SequenceNumber()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.SecondaryId()), Schema.ColumnTypeMap.TextColumnType());
                // OrderId and ParentOrderId are both nullable Guids with no foreign key declared
                // here. The schema does not check that they point at existing rows.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.OrderId()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.CreatedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.StoreId()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsDeleted()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.SortOrder()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Label()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.Version()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.ParentOrderId()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()), Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(new string[]
                {
                    Schema.ColumnTypeMap.Id()
                });
                // HasIndex without IsUnique creates an ordinary index, so many documents may share
                // a StoreId. No index name is passed, so EF Core names the index by its own
                // convention.
                a.HasIndex(new string[]
                {
                    Schema.ColumnTypeMap.StoreId()
                });
                // Binds this entity to the table name from IndexedDocumentsTable(). The call comes
                // after the key and index definitions.
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.IndexedDocumentsTable());
            }

            /// <summary>
            /// Maps the smallest entity here: seven properties in FlagRecordsTable, namely the
            /// shared columns, a required Name and an IsDefault flag. No constraint limits
            /// IsDefault to one row, so several rows can hold true at the same time.
            /// </summary>
            internal void ConfigureFlagRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsDefault()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.CreatedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsDeleted()), Schema.ColumnTypeMap.IntegerColumnType());
                // Name is required but not indexed or unique. Duplicate names are accepted by the
                // schema built here.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Name()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.Version()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()), Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(new string[]
                {
                    Schema.ColumnTypeMap.Id()
                });
                // Binds this entity to the table name from FlagRecordsTable(). The table gets no
                // secondary index.
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.FlagRecordsTable());
            }

            /// <summary>
            /// Maps the entity in ScheduledRecordsTable. It has a DateOnly Date, a required
            /// Subject, and three Guid references: OwnerId and TargetId are required, while
            /// ScheduleId is optional. No secondary index is declared.
            /// </summary>
            internal void ConfigureScheduledRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.CreatedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateOnly>(a.Property<System.DateOnly>(Schema.ColumnTypeMap.Date()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsDeleted()), Schema.ColumnTypeMap.IntegerColumnType());
                // ScheduleId is a nullable Guid, so a row may exist without a schedule link. A
                // null here is stored as a null in the text-typed column.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.ScheduleId()), Schema.ColumnTypeMap.TextColumnType());
                // OwnerId is a non-nullable Guid here, while ConfigureDateOnlyRecord3 and
                // ConfigureLinkedRecord3 declare OwnerId as Guid?. The same column name therefore
                // has different nullability per table.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.OwnerId()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Subject()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.Version()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.TargetId()), Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(new string[]
                {
                    Schema.ColumnTypeMap.Id()
                });
                // Binds this entity to the table name from ScheduledRecordsTable(). Lookups by
                // OwnerId or TargetId have no index to use.
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.ScheduledRecordsTable());
            }

            /// <summary>
            /// Maps the entity in NotifiedRecordsTable. It has the same key, audit and Version
            /// columns as the other methods, three required strings (Message, Name and Channel), a
            /// required TargetId and an IsActive flag next to IsDeleted.
            /// </summary>
            internal void ConfigureNotifiedRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.CreatedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Message()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                // IsActive and IsDeleted are independent integer-typed flags. Nothing in this
                // configuration stops a row from being both active and deleted.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsActive()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsDeleted()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Name()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                // Channel is a required free-text column, so any string, including an empty one,
                // is accepted. Nothing here limits it to a fixed set.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Channel()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.Version()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.TargetId()), Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(new string[]
                {
                    Schema.ColumnTypeMap.Id()
                });
                // Binds this entity to the table name from NotifiedRecordsTable(). Apart from the
                // key, the table has no index.
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.NotifiedRecordsTable());
            }

            /// <summary>
            /// Maps the entity in MultiIndexedRecordsTable. It gets three indexes: single-column
            /// ones on Date and AccountId, and a composite one over EntryType then
            /// EntryReferenceId. Amount is a long, AccountId is a required Guid and
            /// EntryReferenceId is optional.
            /// </summary>
            internal void ConfigureMultiIndexedRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.CreatedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateOnly>(a.Property<System.DateOnly>(Schema.ColumnTypeMap.Date()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Description()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.AccountId()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsDeleted()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Note()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.EntryType()), Schema.ColumnTypeMap.IntegerColumnType());
                // EntryReferenceId is nullable, so a row can carry an EntryType without pointing
                // at anything. It pairs with EntryType in the composite index below.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.EntryReferenceId()), Schema.ColumnTypeMap.TextColumnType());
                // DocumentSequence is an int here, as it is in ConfigureRecordWithTextFields. The
                // two tables hold their own columns, though, with no shared sequence between them.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.DocumentSequence()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.Version()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.Amount()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()), Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(new string[]
                {
                    Schema.ColumnTypeMap.Id()
                });
                // Each HasIndex call produces its own non-unique index. This one covers the
                // DateOnly Date column and supports equality and range filters on it.
                a.HasIndex(new string[]
                {
                    Schema.ColumnTypeMap.Date()
                });
                // The AccountId index lets lookups of all rows for one account avoid reading the
                // whole table. Any number of rows may share an account.
                a.HasIndex(new string[]
                {
                    Schema.ColumnTypeMap.AccountId()
                });
                // The composite index lists EntryType before EntryReferenceId. It therefore serves
                // filters on EntryType alone or on both columns, but not on EntryReferenceId
                // alone, and swapping the order would change which queries can use it.
                a.HasIndex(new string[]
                {
                    Schema.ColumnTypeMap.EntryType(),
                    Schema.ColumnTypeMap.EntryReferenceId()
                });
                // Binds this entity to the table name from MultiIndexedRecordsTable(). The call
                // comes after all three HasIndex calls.
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.MultiIndexedRecordsTable());
            }

            /// <summary>
            /// Maps the entity in LinkedRecordsTable, which has the most indexes here: four
            /// single-column ones on ParentId, SecondaryId, OwnerId and RelatedId. ParentId and
            /// RelatedId are required Guids in this table, while ConfigureDateOnlyRecord3 declares
            /// them as nullable.
            /// </summary>
            internal void ConfigureLinkedRecord3(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.ParentId()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.SecondaryId()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.SourceId()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.CreatedAt()), Schema.ColumnTypeMap.TextColumnType());
                // PlannedQuantity and ActualQuantity are separate long columns with nothing
                // relating them. For example, planned 10 and actual 12 are stored exactly as
                // given.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.PlannedQuantity()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.ActualQuantity()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Description()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsDeleted()), Schema.ColumnTypeMap.IntegerColumnType());
                // IsConfirmed is another integer-typed flag, independent of IsDeleted. No default
                // value is configured here.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsConfirmed()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.OwnerId()), Schema.ColumnTypeMap.TextColumnType());
                // DueDate is the only nullable DateOnly in this file, so a linked record may have
                // no due date. The other DateOnly columns, each named Date, must always hold a
                // value.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.DateOnly>>(a.Property<System.Nullable<System.DateOnly>>(Schema.ColumnTypeMap.DueDate()), Schema.ColumnTypeMap.TextColumnType());
                // Priority is an int with no range constraint, so any int value, negative ones
                // included, is accepted.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.Priority()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.Version()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.RelatedId()), Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(new string[]
                {
                    Schema.ColumnTypeMap.Id()
                });
                // This is the first of four separate non-unique indexes. Each one adds write cost
                // on insert, and on any update that changes its column, in exchange for faster
                // lookups by that column.
                a.HasIndex(new string[]
                {
                    Schema.ColumnTypeMap.ParentId()
                });
                // SecondaryId is nullable, but it is still indexed. Queries that look up linked
                // records by this optional link have an index to use.
                a.HasIndex(new string[]
                {
                    Schema.ColumnTypeMap.SecondaryId()
                });
                a.HasIndex(new string[]
                {
                    Schema.ColumnTypeMap.OwnerId()
                });
                a.HasIndex(new string[]
                {
                    Schema.ColumnTypeMap.RelatedId()
                });
                // Binds this entity to the table name from LinkedRecordsTable(). The call comes
                // after the key and the four index definitions.
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.LinkedRecordsTable());
            }

            /// <summary>
            /// Maps the entity in ContactRecordsTable: required Phone, Email and Name strings with
            /// IsActive and IsPrimary flags. No index is declared, so neither Email nor Phone is
            /// unique at the database level and duplicates are accepted.
            /// </summary>
            internal void ConfigureContactRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Phone()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Email()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.CreatedAt()), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsActive()), Schema.ColumnTypeMap.IntegerColumnType());
                // As with IsDefault in ConfigureFlagRecord, no constraint limits IsPrimary to a
                // single row. This entity also has no Guid column besides Id, so the flag is not
                // scoped to any owner within this table.
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsPrimary()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.IsDeleted()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.Name()).IsRequired(true), Schema.ColumnTypeMap.TextColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.Version()), Schema.ColumnTypeMap.IntegerColumnType());
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()), Schema.ColumnTypeMap.TextColumnType());
                a.HasKey(new string[]
                {
                    Schema.ColumnTypeMap.Id()
                });
                // Binds this entity to the table name from ContactRecordsTable(). This is the last
                // configuration in the class, and, like the others, it ends with ToTable after
                // HasKey.
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.ContactRecordsTable());
            }
        }
    }
}
