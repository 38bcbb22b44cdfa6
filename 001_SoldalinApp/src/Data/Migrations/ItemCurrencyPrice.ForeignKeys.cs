/*
 * Configures required many-to-one relationships on an Entity Framework Core entity builder for a
 * migration model, taking each related type name and foreign-key property name from
 * Schema.StringTable; each method works only on the builder it is given and shares no state, so
 * callers may apply them in any combination.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations;

public partial class ItemCurrencyPrice : Migration
{
    private sealed partial class EntityConfigurations
    {
        internal void ConfigureFirstForeignKey(EntityTypeBuilder builder)
        {
            // The null navigation name and empty WithMany leave both sides without navigation
            // properties; Restrict blocks deleting a principal row that is still referenced.
            builder.HasOne(Schema.StringTable.adsq(), null)
                .WithMany()
                .HasForeignKey(Schema.StringTable.adpm())
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();
        }

        internal void ConfigureSecondForeignKey(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.StringTable.adrj(), null)
                .WithMany()
                .HasForeignKey(Schema.StringTable.adqo())
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();
        }

        internal void ConfigureBothForeignKeys(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.StringTable.adqu(), null)
                .WithMany()
                .HasForeignKey(Schema.StringTable.adqh())
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            // A second, independent relationship on the same builder, so this entity gets two
            // required foreign keys.
            builder.HasOne(Schema.StringTable.adsu(), null)
                .WithMany()
                .HasForeignKey(Schema.StringTable.adql())
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();
        }
    }
}
