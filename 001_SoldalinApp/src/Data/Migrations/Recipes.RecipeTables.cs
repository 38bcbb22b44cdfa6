/*
 * Builds the Entity Framework Core model for ten recipe-related tables inside the Recipes
 * migration, with one method per table and each method working only on the EntityTypeBuilder it is
 * handed. Every method follows the same order: it declares each column by name and CLR type with a
 * store type from Schema.ColumnTypeMap, then sets the primary key, then any indexes, and finally
 * the table name. Across all ten methods, Guid, DateTime, DateOnly and string properties get the
 * text store type, while bool, int and long get the integer store type. The methods shown read no
 * fields of the class, so each result depends only on the builder passed in.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations
{
    public partial class Recipes : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Configures the recipes table. Value-type properties declared without ? are
            /// non-nullable in EF Core, and the one string, Remarks, is marked required, so all
            /// nine columns here are NOT NULL.
            /// </summary>
            internal void ConfigureRecipes(EntityTypeBuilder tjh)
            {
                // The Id is a Guid stored with the text type. ValueGeneratedOnAdd tells EF Core
                // that a value is produced when the entity is added, so inserts need not set it.
                // Every method in the class declares its Id this way.
                tjh.Property<Guid>(Schema.ColumnTypeMap.Id()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).ValueGeneratedOnAdd();
                tjh.Property<DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // Booleans use the integer store type, and the same bool-to-integer pairing
                // repeats for IsDeleted in every method of the class.
                tjh.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<Guid>(Schema.ColumnTypeMap.ItemId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.Quantity()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                // IsRequired makes Remarks NOT NULL, so a null Remarks is rejected when the row is
                // saved. Every string property in the file is marked the same way, so text fields
                // must hold at least an empty string rather than null.
                tjh.Property<string>(Schema.ColumnTypeMap.Remarks()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                // RowVersion is configured here only as a long with the integer store type. No
                // other behaviour for it is set in this method.
                tjh.Property<long>(Schema.ColumnTypeMap.RowVersion()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<Guid>(Schema.ColumnTypeMap.SourceId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());

                // HasKey takes its name from the same ColumnTypeMap call used for the Id property
                // above, so the key and the column stay in step if that name changes.
                tjh.HasKey(Schema.ColumnTypeMap.Id());
                // ToTable runs last in each method and sets only the table name. The columns
                // declared above keep their own names.
                tjh.ToTable(Schema.ColumnTypeMap.RecipesTable());
            }

            /// <summary>
            /// Configures the recipe-ingredients table. Unlike the recipes table, it has a nullable
            /// GroupId, a DateOnly Date and an int Position, and Name and Notes are required
            /// strings.
            /// </summary>
            internal void ConfigureRecipeIngredients(EntityTypeBuilder tjh)
            {
                tjh.Property<Guid>(Schema.ColumnTypeMap.Id()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).ValueGeneratedOnAdd();
                tjh.Property<DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // DateOnly uses the text store type like DateTime does, so dates are kept in the
                // text form the provider writes for DateOnly.
                tjh.Property<DateOnly>(Schema.ColumnTypeMap.Date()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // Guid? makes GroupId the only nullable column in this table, so an ingredient row
                // can exist without a group.
                tjh.Property<Guid?>(Schema.ColumnTypeMap.GroupId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.Name()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<string>(Schema.ColumnTypeMap.Notes()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                // Position is an int, so it holds values up to 2,147,483,647. The long columns in
                // the file reach 9,223,372,036,854,775,807, yet both kinds share the integer store
                // type.
                tjh.Property<int>(Schema.ColumnTypeMap.Position()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.RowVersion()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<Guid>(Schema.ColumnTypeMap.StockItemId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());

                tjh.HasKey(Schema.ColumnTypeMap.Id());
                tjh.ToTable(Schema.ColumnTypeMap.RecipeIngredientsTable());
            }

            /// <summary>
            /// Configures the recipe-steps table. ParentId and ItemId are non-nullable Guids, so
            /// each step row must carry both, while Quantity and TotalCost are long integer
            /// columns.
            /// </summary>
            internal void ConfigureRecipeSteps(EntityTypeBuilder tjh)
            {
                tjh.Property<Guid>(Schema.ColumnTypeMap.Id()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).ValueGeneratedOnAdd();
                tjh.Property<DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<Guid>(Schema.ColumnTypeMap.ItemId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.Name()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<Guid>(Schema.ColumnTypeMap.ParentId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.Quantity()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.RowVersion()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                // TotalCost is a long in an integer column, so it holds whole numbers only. Any
                // fractional amount has to be scaled to an integer unit before it is saved.
                tjh.Property<long>(Schema.ColumnTypeMap.TotalCost()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());

                tjh.HasKey(Schema.ColumnTypeMap.Id());
                tjh.ToTable(Schema.ColumnTypeMap.RecipeStepsTable());
            }

            /// <summary>
            /// Configures the recipe-ratings table, with three required strings (Kind, Label and
            /// Status) and one nullable timestamp, LockedAt. Here GroupId is a non-nullable Guid,
            /// unlike the nullable GroupId of the ingredients table, so the same column name
            /// follows different null rules in the two tables.
            /// </summary>
            internal void ConfigureRecipeRatings(EntityTypeBuilder tjh)
            {
                tjh.Property<Guid>(Schema.ColumnTypeMap.Id()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).ValueGeneratedOnAdd();
                tjh.Property<int>(Schema.ColumnTypeMap.AttemptCount()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<Guid>(Schema.ColumnTypeMap.GroupId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.Kind()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<string>(Schema.ColumnTypeMap.Label()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                // DateTime? lets LockedAt be NULL. Every other DateTime column in the file is
                // non-nullable.
                tjh.Property<DateTime?>(Schema.ColumnTypeMap.LockedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.Mark()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<int>(Schema.ColumnTypeMap.Position()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<int>(Schema.ColumnTypeMap.Priority()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.RowVersion()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.Status()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());

                tjh.HasKey(Schema.ColumnTypeMap.Id());
                tjh.ToTable(Schema.ColumnTypeMap.RecipeRatingsTable());
            }

            /// <summary>
            /// Configures the recipe-orders table, the widest in the file with 22 properties.
            /// PlacedById is a required Guid, while UserId and WorkspaceId may be null.
            /// </summary>
            internal void ConfigureRecipeOrders(EntityTypeBuilder tjh)
            {
                tjh.Property<Guid>(Schema.ColumnTypeMap.Id()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).ValueGeneratedOnAdd();
                tjh.Property<string>(Schema.ColumnTypeMap.Address()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                // Amount, Balance, Charge, Deposit, Discount and Fee are all long values in
                // integer columns, so each amount is a whole number. For example, 12.50 can only
                // be kept as 1250 if values are counted in hundredths.
                tjh.Property<long>(Schema.ColumnTypeMap.Amount()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.Balance()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.BuyerName()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<DateTime>(Schema.ColumnTypeMap.CancelledAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.Charge()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.Comment()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.Deposit()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.Discount()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.Fee()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.Name()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<DateTime>(Schema.ColumnTypeMap.OrderedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // PaymentMethod is stored as a plain int with the integer store type, and no value
                // conversion is configured for it here.
                tjh.Property<int>(Schema.ColumnTypeMap.PaymentMethod()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<Guid>(Schema.ColumnTypeMap.PlacedById()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<int>(Schema.ColumnTypeMap.Portions()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.RowVersion()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                // UserId and WorkspaceId are Guid?, which makes them the only nullable columns in
                // this table.
                tjh.Property<Guid?>(Schema.ColumnTypeMap.UserId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<Guid?>(Schema.ColumnTypeMap.WorkspaceId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());

                tjh.HasKey(Schema.ColumnTypeMap.Id());
                tjh.ToTable(Schema.ColumnTypeMap.RecipeOrdersTable());
            }

            /// <summary>
            /// Configures the recipe-categories table. Five of its Guid columns (AccountId,
            /// BranchId, CustomerId, OwnerId and WorkspaceId) are nullable, so a category row may
            /// leave any of them empty. Level is an int and Sequence is a long.
            /// </summary>
            internal void ConfigureRecipeCategories(EntityTypeBuilder tjh)
            {
                tjh.Property<Guid>(Schema.ColumnTypeMap.Id()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).ValueGeneratedOnAdd();
                tjh.Property<Guid?>(Schema.ColumnTypeMap.AccountId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<Guid?>(Schema.ColumnTypeMap.BranchId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<Guid?>(Schema.ColumnTypeMap.CustomerId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<DateOnly>(Schema.ColumnTypeMap.Date()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.Description()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<int>(Schema.ColumnTypeMap.Level()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.Notes()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<Guid?>(Schema.ColumnTypeMap.OwnerId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.RowVersion()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                // Sequence is a long while Level is an int. Both share the integer store type, so
                // they differ only in the range EF Core accepts for each property.
                tjh.Property<long>(Schema.ColumnTypeMap.Sequence()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<Guid?>(Schema.ColumnTypeMap.WorkspaceId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());

                tjh.HasKey(Schema.ColumnTypeMap.Id());
                tjh.ToTable(Schema.ColumnTypeMap.RecipeCategoriesTable());
            }

            /// <summary>
            /// Configures the recipe-tags table. TagId is required, while CategoryId, AreaId and
            /// TargetId are nullable; the table also has an int Flags and a long Counter.
            /// </summary>
            internal void ConfigureRecipeTags(EntityTypeBuilder tjh)
            {
                tjh.Property<Guid>(Schema.ColumnTypeMap.Id()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).ValueGeneratedOnAdd();
                tjh.Property<long>(Schema.ColumnTypeMap.Counter()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<Guid?>(Schema.ColumnTypeMap.CategoryId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<Guid?>(Schema.ColumnTypeMap.AreaId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<Guid>(Schema.ColumnTypeMap.TagId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                // Flags is an int in an integer column, and nothing in this mapping restricts
                // which bits may be set.
                tjh.Property<int>(Schema.ColumnTypeMap.Flags()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.Title()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<long>(Schema.ColumnTypeMap.RowVersion()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<Guid?>(Schema.ColumnTypeMap.TargetId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());

                tjh.HasKey(Schema.ColumnTypeMap.Id());
                // HasIndex with one name creates a non-unique index on TagId, because IsUnique is
                // not called. Several rows may share the same TagId, and lookups by TagId can use
                // the index.
                tjh.HasIndex(Schema.ColumnTypeMap.TagId());
                tjh.ToTable(Schema.ColumnTypeMap.RecipeTagsTable());
            }

            /// <summary>
            /// Configures the recipe-images table, the smallest in the file. It holds the shared
            /// Id, timestamps, IsDeleted and RowVersion, plus a required FileName and an IsPrimary
            /// flag.
            /// </summary>
            internal void ConfigureRecipeImages(EntityTypeBuilder tjh)
            {
                tjh.Property<Guid>(Schema.ColumnTypeMap.Id()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).ValueGeneratedOnAdd();
                // IsPrimary is a bool in an integer column, and nothing in this mapping limits how
                // many rows may have it set.
                tjh.Property<bool>(Schema.ColumnTypeMap.IsPrimary()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.FileName()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<long>(Schema.ColumnTypeMap.RowVersion()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());

                tjh.HasKey(Schema.ColumnTypeMap.Id());
                tjh.ToTable(Schema.ColumnTypeMap.RecipeImagesTable());
            }

            /// <summary>
            /// Configures the recipe-comments table. OwnerId and AuthorId are required Guids,
            /// MemberId is nullable, and Body is the required text column.
            /// </summary>
            internal void ConfigureRecipeComments(EntityTypeBuilder tjh)
            {
                tjh.Property<Guid>(Schema.ColumnTypeMap.Id()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).ValueGeneratedOnAdd();
                tjh.Property<DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<DateOnly>(Schema.ColumnTypeMap.Date()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<Guid?>(Schema.ColumnTypeMap.MemberId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<Guid>(Schema.ColumnTypeMap.OwnerId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.Body()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<long>(Schema.ColumnTypeMap.RowVersion()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<Guid>(Schema.ColumnTypeMap.AuthorId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());

                tjh.HasKey(Schema.ColumnTypeMap.Id());
                tjh.ToTable(Schema.ColumnTypeMap.RecipeCommentsTable());
            }

            /// <summary>
            /// Configures the recipe-schedules table, the only one in the file with more than one
            /// index.
            /// </summary>
            internal void ConfigureRecipeSchedules(EntityTypeBuilder tjh)
            {
                tjh.Property<Guid>(Schema.ColumnTypeMap.Id()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).ValueGeneratedOnAdd();
                tjh.Property<DateTime>(Schema.ColumnTypeMap.CreatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<DateOnly>(Schema.ColumnTypeMap.Date()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.Description()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<Guid>(Schema.ColumnTypeMap.PlanId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<bool>(Schema.ColumnTypeMap.IsDeleted()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<string>(Schema.ColumnTypeMap.Notes()).HasColumnType(Schema.ColumnTypeMap.TextColumnType()).IsRequired();
                tjh.Property<int>(Schema.ColumnTypeMap.Slot()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<Guid?>(Schema.ColumnTypeMap.ShiftId()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
                tjh.Property<int>(Schema.ColumnTypeMap.Position()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<long>(Schema.ColumnTypeMap.RowVersion()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                // Duration is a long in an integer column, and its unit is not fixed by this
                // mapping.
                tjh.Property<long>(Schema.ColumnTypeMap.Duration()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
                tjh.Property<DateTime>(Schema.ColumnTypeMap.UpdatedAt()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());

                tjh.HasKey(Schema.ColumnTypeMap.Id());
                // Date and PlanId each get their own non-unique single-column index, so a query
                // filtering on either one alone can use an index.
                tjh.HasIndex(Schema.ColumnTypeMap.Date());
                tjh.HasIndex(Schema.ColumnTypeMap.PlanId());
                // This composite index lists Slot before ShiftId, so it serves lookups on Slot
                // alone or on Slot with ShiftId, but not on ShiftId alone; swapping the names
                // would change which queries it helps. Because Slot is non-nullable, rows with a
                // null ShiftId still appear in the index under their Slot.
                tjh.HasIndex(Schema.ColumnTypeMap.Slot(), Schema.ColumnTypeMap.ShiftId());

                // The table name is set after the indexes, which refer to property names rather
                // than to the table name.
                tjh.ToTable(Schema.ColumnTypeMap.RecipeSchedulesTable());
            }
        }
    }
}
