/*
 * Describes, for an EF Core migration, the column layout of ten tables: sale campaigns, campaign
 * stages, products, campaign discounts, campaign schedules, code lookups, orders, notifications,
 * customers and campaign audits. Each method takes a non-generic EntityTypeBuilder and declares
 * its columns by name with a CLR type and a column type, both taken from Schema.ColumnTypeMap,
 * then sets the primary key, any indexes and the table name. The methods share no state and do not
 * call one another, so they can run in any order, each on its own builder. Within a method, the
 * typed Property calls come before HasKey and HasIndex, so those calls refer by name to properties
 * that already carry a CLR type. With nullable annotations off, a column's nullability comes only
 * from IsRequired and from nullable value types such as Guid? or DateOnly?.
 */
#nullable disable

using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Data.Migrations;

public partial class SaleCampaigns : Microsoft.EntityFrameworkCore.Migrations.Migration
{
    private sealed partial class EntityConfigurator
    {
        /// <summary>
        /// Configures the sale campaign table. Money-like amounts, counters and the tax rate are
        /// all long with the integer column type, while Status is an int with the same column type.
        /// Nothing here marks Version as a concurrency token; it is a plain long column.
        /// </summary>
        internal void ConfigureSaleCampaignTable2(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            // With ValueGeneratedOnAdd on a Guid key, EF Core generates the value on insert when
            // the entity still holds Guid.Empty. The Guid is then stored with the text column
            // type, like every other Guid in this class.
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.BudgetAmount()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<string>(Schema.ColumnTypeMap.Title()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.Number()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<string>(Schema.ColumnTypeMap.Summary()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.MaxUses()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            // EndDate is the only DateOnly column in these methods, and it is nullable, so a
            // campaign row may have no end date. CreatedAt and UpdatedAt are non-nullable DateTime
            // values.
            builder.Property<global::System.DateOnly?>(Schema.ColumnTypeMap.EndDate()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.StoreId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            // Every bool column here is given the integer column type, so IsDeleted is stored as a
            // number rather than as text.
            builder.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.CampaignId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.DiscountAmount()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<int>(Schema.ColumnTypeMap.Status()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<string>(Schema.ColumnTypeMap.Label()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.Version()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<long>(Schema.ColumnTypeMap.MinOrderAmount()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<long>(Schema.ColumnTypeMap.TaxRate()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<long>(Schema.ColumnTypeMap.MaxDiscountAmount()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<long>(Schema.ColumnTypeMap.UsedCount()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.TotalSales()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<long>(Schema.ColumnTypeMap.Cost()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            // The key is the single Id column. HasKey receives the same name that the first
            // Property call declared, so the key uses the Guid property already defined.
            builder.HasKey(Schema.ColumnTypeMap.Id());
            // These HasIndex calls create plain, non-unique indexes. Several campaigns can
            // therefore share a StoreId or a CampaignId. No relationship is declared, so neither
            // column gets a foreign-key constraint from this method.
            builder.HasIndex(Schema.ColumnTypeMap.StoreId());
            builder.HasIndex(Schema.ColumnTypeMap.CampaignId());
            builder.ToTable(Schema.ColumnTypeMap.SaleCampaignsTable());
        }

        /// <summary>
        /// Configures the campaign stage table: a numbered stage tied by Guid to an order and a
        /// store, plus the audit and soft-delete columns that most of these tables share.
        /// </summary>
        internal void ConfigureCampaignStageTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.StageNumber()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.OrderId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.StoreId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<long>(Schema.ColumnTypeMap.Version()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.HasKey(Schema.ColumnTypeMap.Id());
            // OrderId and StoreId get separate non-unique indexes rather than one composite index.
            // A lookup that filters on both columns can use only one of them directly.
            builder.HasIndex(Schema.ColumnTypeMap.OrderId());
            builder.HasIndex(Schema.ColumnTypeMap.StoreId());
            builder.ToTable(Schema.ColumnTypeMap.CampaignStagesTable());
        }

        /// <summary>
        /// Configures the product table, the widest one here. Every string column is required, so
        /// an empty value has to be written as an empty string, never as null. The nullable Guid
        /// columns CategoryId, SupplierId, UnitId and ParentId may be left empty.
        /// </summary>
        internal void ConfigureProductTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<string>(Schema.ColumnTypeMap.Code()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<string>(Schema.ColumnTypeMap.Name()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            // CategoryId is Guid?, so the column accepts null. No relationship is declared for it
            // or for the other optional Guid columns, so any link they express is not enforced by
            // this configuration.
            builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.CategoryId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<string>(Schema.ColumnTypeMap.Barcode()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.PurchasePrice()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<string>(Schema.ColumnTypeMap.Unit()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.Price()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            // Kind, Flags and SortOrder are int properties. The other numeric product columns are
            // long. All of them share the integer column type.
            builder.Property<int>(Schema.ColumnTypeMap.Kind()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<string>(Schema.ColumnTypeMap.Description()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<bool>(Schema.ColumnTypeMap.IsActive()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<int>(Schema.ColumnTypeMap.Flags()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<long>(Schema.ColumnTypeMap.MinStock()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<long>(Schema.ColumnTypeMap.MaxStock()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<long>(Schema.ColumnTypeMap.Stock()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<long>(Schema.ColumnTypeMap.ReorderPoint()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<long>(Schema.ColumnTypeMap.SalePrice()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<string>(Schema.ColumnTypeMap.TaxCode()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<string>(Schema.ColumnTypeMap.Reference()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.SupplierId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<bool>(Schema.ColumnTypeMap.IsService()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            // DeletedAt is nullable, unlike CreatedAt and UpdatedAt, so a product that is not
            // deleted can leave it empty. Nothing here ties it to the IsDeleted flag.
            builder.Property<global::System.DateTime?>(Schema.ColumnTypeMap.DeletedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<string>(Schema.ColumnTypeMap.Brand()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.Weight()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<string>(Schema.ColumnTypeMap.ImagePath()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.Discount()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.UnitId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.Version()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<string>(Schema.ColumnTypeMap.Notes()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.TaxRate()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<bool>(Schema.ColumnTypeMap.IsTaxable()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<bool>(Schema.ColumnTypeMap.AllowNegativeStock()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.ParentId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            // The three custom text fields are required like the other strings, so each insert
            // must supply a non-null value for all three.
            builder.Property<string>(Schema.ColumnTypeMap.CustomField1()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<string>(Schema.ColumnTypeMap.CustomField2()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<string>(Schema.ColumnTypeMap.CustomField3()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.Cost()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<int>(Schema.ColumnTypeMap.SortOrder()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            // The primary key is the Guid Id. Code, Barcode and Reference below are only indexed,
            // not keys.
            builder.HasKey(Schema.ColumnTypeMap.Id());
            // All three product indexes are non-unique. Two products with the same Code, Barcode
            // or Reference are therefore accepted by the schema this method describes.
            builder.HasIndex(Schema.ColumnTypeMap.Code());
            builder.HasIndex(Schema.ColumnTypeMap.Barcode());
            builder.HasIndex(Schema.ColumnTypeMap.Reference());
            builder.ToTable(Schema.ColumnTypeMap.ProductsTable());
        }

        /// <summary>
        /// Configures the campaign discount table: a percentage with an optional supplier and a
        /// required reference, plus the shared audit columns. It declares no indexes beyond the
        /// primary key.
        /// </summary>
        internal void ConfigureCampaignDiscountTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<string>(Schema.ColumnTypeMap.Reference()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            // SupplierId is nullable and has no index here, so a search by supplier on this table
            // has no index declared by this method to use.
            builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.SupplierId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            // Percent is an int with the integer column type. Nothing in this configuration limits
            // its range.
            builder.Property<int>(Schema.ColumnTypeMap.Percent()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<long>(Schema.ColumnTypeMap.Version()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.HasKey(Schema.ColumnTypeMap.Id());
            builder.ToTable(Schema.ColumnTypeMap.CampaignDiscountsTable());
        }

        /// <summary>
        /// Configures the campaign schedule table, which pairs a CampaignId with a ScheduleId and a
        /// long Priority. Both Guid columns are non-nullable and each gets its own index.
        /// </summary>
        internal void ConfigureCampaignScheduleTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.CampaignId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.Priority()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.ScheduleId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.Version()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.HasKey(Schema.ColumnTypeMap.Id());
            // Both indexes are non-unique, so the same CampaignId and ScheduleId pair can appear
            // in more than one row. Only the Id key keeps rows distinct.
            builder.HasIndex(Schema.ColumnTypeMap.CampaignId());
            builder.HasIndex(Schema.ColumnTypeMap.ScheduleId());
            builder.ToTable(Schema.ColumnTypeMap.CampaignSchedulesTable());
        }

        /// <summary>
        /// Configures a two-column key/value table. It is the only table here whose primary key is
        /// a string rather than a generated number or Guid.
        /// </summary>
        internal void ConfigureCodeLookupTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            // Key has no IsRequired and no ValueGeneratedOnAdd, so the caller must supply it.
            // Because it becomes the primary key on the next lines, EF Core still treats it as
            // non-nullable.
            builder.Property<string>(Schema.ColumnTypeMap.Key()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<string>(Schema.ColumnTypeMap.Value()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            // Because Key is the primary key, a second row with the same Key is rejected, which
            // means each key can map to only one Value.
            builder.HasKey(Schema.ColumnTypeMap.Key());
            builder.ToTable(Schema.ColumnTypeMap.CodeLookupsTable());
        }

        /// <summary>
        /// Configures the order table. It has no indexes beyond the key, so lookups by OrderNumber
        /// or CustomerId rely on a full scan unless an index is added elsewhere.
        /// </summary>
        internal void ConfigureOrderTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<bool>(Schema.ColumnTypeMap.IsPaid()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            // PaymentMethod is an int stored with the integer column type, and IsPaid is a
            // separate bool column. Nothing here ties the two values together.
            builder.Property<int>(Schema.ColumnTypeMap.PaymentMethod()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<string>(Schema.ColumnTypeMap.CustomerName()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            // CustomerId is nullable, so an order can exist without a customer row. CustomerName
            // is a separate required string, so a name can be kept even when no Id is set.
            builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.CustomerId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<string>(Schema.ColumnTypeMap.OrderNumber()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.Version()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<string>(Schema.ColumnTypeMap.Address()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.HasKey(Schema.ColumnTypeMap.Id());
            builder.ToTable(Schema.ColumnTypeMap.OrdersTable());
        }

        /// <summary>
        /// Configures the notification table. Its key is a generated long instead of a Guid, and it
        /// has no IsDeleted, Version or UpdatedAt columns, unlike the other tables here.
        /// </summary>
        internal void ConfigureNotificationTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            // With a long key marked ValueGeneratedOnAdd, EF Core leaves the value to the store on
            // insert, and the number produced there is read back into the entity after the save.
            // This differs from the Guid keys in the other methods.
            builder.Property<long>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.RecipientId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<bool>(Schema.ColumnTypeMap.IsSent()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.SenderId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<string>(Schema.ColumnTypeMap.Subject()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<string>(Schema.ColumnTypeMap.Body()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            // Only Id is keyed. RecipientId and SenderId get no index, and nothing prevents two
            // identical notifications.
            builder.HasKey(Schema.ColumnTypeMap.Id());
            builder.ToTable(Schema.ColumnTypeMap.NotificationsTable());
        }

        /// <summary>
        /// Configures the customer table. It holds a loyalty Points total, an IsActive flag
        /// separate from IsDeleted, and required Reference and DisplayName strings.
        /// </summary>
        internal void ConfigureCustomerTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<bool>(Schema.ColumnTypeMap.IsActive()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            // Here CampaignId is a non-nullable Guid, so every customer row carries some campaign
            // value. Unlike the campaign and schedule tables, this table declares no index on it.
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.CampaignId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.Points()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<string>(Schema.ColumnTypeMap.Reference()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<string>(Schema.ColumnTypeMap.DisplayName()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.Version()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.HasKey(Schema.ColumnTypeMap.Id());
            builder.ToTable(Schema.ColumnTypeMap.CustomersTable());
        }

        /// <summary>
        /// Configures the campaign audit table, which records a required Action string, the acting
        /// UserId, the CampaignId, a DiscountAmount and an int Status for each entry.
        /// </summary>
        internal void ConfigureCampaignAuditTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.Id()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.CampaignId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<global::System.Guid>(Schema.ColumnTypeMap.UserId()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<long>(Schema.ColumnTypeMap.DiscountAmount()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            // Action is required text. Any set of allowed values would have to be enforced outside
            // this configuration, since this method adds no constraint on it.
            builder.Property<string>(Schema.ColumnTypeMap.Action()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.Property<int>(Schema.ColumnTypeMap.Status()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<long>(Schema.ColumnTypeMap.Version()).HasColumnType(Schema.ColumnTypeMap.IntegerType());
            builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextType());
            builder.HasKey(Schema.ColumnTypeMap.Id());
            // No indexes are declared, so audit rows for one campaign or user are found only
            // through a full scan unless an index is added elsewhere.
            builder.ToTable(Schema.ColumnTypeMap.CampaignAuditsTable());
        }
    }
}
