/*
 * Each method declares one or two required many-to-one foreign keys on the entity type passed in
 * as an EF Core `EntityTypeBuilder`. The related entity types and foreign key property names all
 * come from `Schema.ColumnTypeMap`. Each method configures only the builder it is given, so the
 * caller chooses which key pairs each entity gets.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations
{
    public partial class ServiceContracts : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Adds two independent relationships to the same builder: one for the reference key
            /// and one for the owner key.
            /// </summary>
            internal void ConfigureReferenceAndOwnerKeys(EntityTypeBuilder builder)
            {
                // The null navigation name and the argument-less `WithMany()` leave both sides
                // without navigation properties, so only the foreign key links them. `Restrict`
                // makes deleting a referenced principal fail while dependents remain, instead of
                // cascading. `IsRequired` makes the key non-nullable.
                builder.HasOne(Schema.ColumnTypeMap.ReferenceEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.ReferenceKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(Schema.ColumnTypeMap.OwnerEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.OwnerKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureTargetAndSourceKeys(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.TargetEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.TargetKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(Schema.ColumnTypeMap.SourceEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.SourceKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Configures the same target relationship as `ConfigureTargetAndSourceKeys`, but pairs
            /// it with the scope key instead of the source key.
            /// </summary>
            internal void ConfigureAccessAndScopeKeys(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.TargetEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.TargetKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(Schema.ColumnTypeMap.ScopeEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.ScopeKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Configures only the reference half of `ConfigureReferenceAndOwnerKeys`, for entities
            /// without an owner key.
            /// </summary>
            internal void ConfigureSingleRequiredKey(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.ReferenceEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.ReferenceKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureSingleRelationKey(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.RelationEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.RelationKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Configures two separate required keys, each pointing at its own linked entity type.
            /// </summary>
            internal void ConfigureLinkedRelationKeys(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.LinkedEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.LinkedKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(Schema.ColumnTypeMap.SecondLinkedEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.SecondLinkedKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }
        }
    }
}
