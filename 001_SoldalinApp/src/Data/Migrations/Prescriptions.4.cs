using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations;

/// <inheritdoc />
public partial class Prescriptions : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Tables are created principals first. OrganizationUnits comes before Tenants and
        // TenantEnterates, Drugs and Prescriptions before PrescriptionLines, and Interactions
        // before TenantEnterates, because each foreign key needs its referenced table to exist.
        // Keep this order when adding tables.
        migrationBuilder.CreateTable(
            name: "Drugs",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                Name = table.Column<string>(type: "TEXT", nullable: false),
                ScientificName = table.Column<string>(type: "TEXT", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table => { table.PrimaryKey("PK_Drugs", x => x.Id); });

        // Interactions has no foreign keys of its own, so it can be created at any point before
        // TenantEnterates, which references it.
        migrationBuilder.CreateTable(
            name: "Interactions",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                CustomerId = table.Column<Guid>(type: "TEXT", nullable: false),
                OccurredAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                OpenByAccountId = table.Column<Guid>(type: "TEXT", nullable: true),
                Note = table.Column<string>(type: "TEXT", nullable: true),
                Outcome = table.Column<int>(type: "INTEGER", nullable: false),
                Stage = table.Column<int>(type: "INTEGER", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table => { table.PrimaryKey("PK_Interactions", x => x.Id); });

        // InteractionId and TenantEnterateId are optional and no foreign key is declared for them
        // here. The database does not check that they point at an existing row, and removing an
        // interaction or enterate record leaves these values in place.
        migrationBuilder.CreateTable(
            name: "Prescriptions",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                CustomerId = table.Column<Guid>(type: "TEXT", nullable: false),
                StartDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                InteractionId = table.Column<Guid>(type: "TEXT", nullable: true),
                TenantEnterateId = table.Column<Guid>(type: "TEXT", nullable: true),
                IsFinal = table.Column<bool>(type: "INTEGER", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table => { table.PrimaryKey("PK_Prescriptions", x => x.Id); });

        // OrganizationUnits is created before every table that references it, and it also
        // references itself through ParentId.
        migrationBuilder.CreateTable(
            name: "OrganizationUnits",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                Code = table.Column<string>(type: "TEXT", nullable: true),
                ParentId = table.Column<Guid>(type: "TEXT", nullable: true),
                StringPath = table.Column<string>(type: "TEXT", nullable: false),
                Type = table.Column<int>(type: "INTEGER", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                // A unit with a null ParentId is a top-level unit.
                table.PrimaryKey("PK_OrganizationUnits", x => x.Id);
                // No onDelete is given, so the migration default of no action applies. A unit that
                // still has child units cannot be deleted until the children are moved or deleted
                // first.
                table.ForeignKey(
                    name: "FK_OrganizationUnits_OrganizationUnits_ParentId",
                    column: x => x.ParentId,
                    principalTable: "OrganizationUnits",
                    principalColumn: "Id");
            });

        // PrescriptionLines depends on both Drugs and Prescriptions, so it is created after them
        // and dropped before them.
        migrationBuilder.CreateTable(
            name: "PrescriptionLines",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                DrugId = table.Column<Guid>(type: "TEXT", nullable: false),
                Duration = table.Column<int>(type: "INTEGER", nullable: false),
                PrescriptionId = table.Column<Guid>(type: "TEXT", nullable: false),
                Rate = table.Column<int>(type: "INTEGER", nullable: false),
                Schedule = table.Column<string>(type: "TEXT", nullable: false),
                Note = table.Column<string>(type: "TEXT", nullable: true),
                UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_PrescriptionLines", x => x.Id);
                // Deleting a drug cascades and removes every prescription line that uses it,
                // across all prescriptions.
                table.ForeignKey(
                    name: "FK_PrescriptionLines_Drugs_DrugId",
                    column: x => x.DrugId,
                    principalTable: "Drugs",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                // Deleting a prescription also deletes its lines.
                table.ForeignKey(
                    name: "FK_PrescriptionLines_Prescriptions_PrescriptionId",
                    column: x => x.PrescriptionId,
                    principalTable: "Prescriptions",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Tenants must come after OrganizationUnits, because every tenant needs an existing root
        // unit.
        migrationBuilder.CreateTable(
            name: "Tenants",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                RootId = table.Column<Guid>(type: "TEXT", nullable: false),
                IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                LastWeaveUtc = table.Column<long>(type: "INTEGER", nullable: false),
                Key = table.Column<string>(type: "TEXT", nullable: false),
                Name = table.Column<string>(type: "TEXT", nullable: false),
                Slug = table.Column<string>(type: "TEXT", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Tenants", x => x.Id);
                // RootId is required and has no delete action. An organisation unit that is the
                // root of any tenant cannot be deleted while that tenant row exists.
                table.ForeignKey(
                    name: "FK_Tenants_OrganizationUnits_RootId",
                    column: x => x.RootId,
                    principalTable: "OrganizationUnits",
                    principalColumn: "Id");
            });

        // TenantEnterates references Interactions, OrganizationUnits and Tenants, so it is created
        // last.
        migrationBuilder.CreateTable(
            name: "TenantEnterates",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                BranchId = table.Column<Guid>(type: "TEXT", nullable: true),
                InteractionId = table.Column<Guid>(type: "TEXT", nullable: false),
                IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                LastSyncId = table.Column<long>(type: "INTEGER", nullable: false),
                NationalCode = table.Column<long>(type: "INTEGER", nullable: false),
                SourceDatabaseName = table.Column<string>(type: "TEXT", nullable: false),
                SourceId = table.Column<int>(type: "INTEGER", nullable: false),
                SourceUpdated = table.Column<DateTime>(type: "TEXT", nullable: false),
                SourceVoucherCode = table.Column<string>(type: "TEXT", nullable: false),
                TenantId = table.Column<Guid>(type: "TEXT", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_TenantEnterates", x => x.Id);
                // InteractionId is required and has no delete action, so an interaction cannot be
                // deleted while an enterate record points at it.
                table.ForeignKey(
                    name: "FK_TenantEnterates_Interactions_InteractionId",
                    column: x => x.InteractionId,
                    principalTable: "Interactions",
                    principalColumn: "Id");
                // BranchId is optional. Restrict blocks deleting a branch unit while enterate
                // records still reference it. A null BranchId takes no part in the check.
                table.ForeignKey(
                    name: "FK_TenantEnterates_OrganizationUnits_BranchId",
                    column: x => x.BranchId,
                    principalTable: "OrganizationUnits",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Restrict);
                // Deleting a tenant removes all of its enterate records.
                table.ForeignKey(
                    name: "FK_TenantEnterates_Tenants_TenantId",
                    column: x => x.TenantId,
                    principalTable: "Tenants",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Each foreign-key column gets its own index. This keeps parent-to-child lookups and the
        // delete checks from scanning the whole child table.
        migrationBuilder.CreateIndex(
            name: "IX_OrganizationUnits_ParentId",
            table: "OrganizationUnits",
            column: "ParentId");

        migrationBuilder.CreateIndex(
            name: "IX_PrescriptionLines_DrugId",
            table: "PrescriptionLines",
            column: "DrugId");

        migrationBuilder.CreateIndex(
            name: "IX_PrescriptionLines_PrescriptionId",
            table: "PrescriptionLines",
            column: "PrescriptionId");

        // The index on RootId is not unique, so several tenants may share one root unit.
        migrationBuilder.CreateIndex(
            name: "IX_Tenants_RootId",
            table: "Tenants",
            column: "RootId");

        migrationBuilder.CreateIndex(
            name: "IX_TenantEnterates_BranchId",
            table: "TenantEnterates",
            column: "BranchId");

        migrationBuilder.CreateIndex(
            name: "IX_TenantEnterates_InteractionId",
            table: "TenantEnterates",
            column: "InteractionId");

        // The TenantId index supports the cascade from Tenants, which must find every enterate row
        // for a tenant.
        migrationBuilder.CreateIndex(
            name: "IX_TenantEnterates_TenantId",
            table: "TenantEnterates",
            column: "TenantId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Tables are dropped dependents first. PrescriptionLines and TenantEnterates go before the
        // tables they reference, so no foreign key is left pointing at a missing table.
        migrationBuilder.DropTable(
            name: "PrescriptionLines");

        migrationBuilder.DropTable(
            name: "TenantEnterates");

        migrationBuilder.DropTable(
            name: "Drugs");

        migrationBuilder.DropTable(
            name: "Prescriptions");

        // Tenants must be dropped before OrganizationUnits because of its RootId foreign key.
        migrationBuilder.DropTable(
            name: "Tenants");

        migrationBuilder.DropTable(
            name: "Interactions");

        // OrganizationUnits is dropped last, because Tenants and TenantEnterates both referenced
        // it.
        migrationBuilder.DropTable(
            name: "OrganizationUnits");
    }

    private sealed partial class TableConfigurator
    {
        /// <summary>
        /// Each method in this class maps one record kind by property name strings taken from
        /// Schema.ColumnTypeMap. A name returned there must match the stored column exactly, and
        /// renaming one means changing the column in a migration as well. Identifier, date and text
        /// properties all use one column type helper, while flag and number properties use another.
        /// </summary>
        internal void ConfigureRecordTable(EntityTypeBuilder builder)
        {
            // The key is generated when a row is added, so inserts do not need to set it.
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.agiz())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<bool>(Schema.ColumnTypeMap.agfm())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            // IsRequired makes this string column reject null. An empty string is still accepted.
            builder.Property<string>(Schema.ColumnTypeMap.acnk())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.agja())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // The generated identifier is the single-column primary key, so two rows cannot share
            // it.
            builder.HasKey(Schema.ColumnTypeMap.acsb());

            builder.ToTable(Schema.ColumnTypeMap.acnn());
        }

        /// <summary>
        /// The nullable Guid? property accepts rows without that link, while the required strings
        /// reject null.
        /// </summary>
        internal void ConfigureExtendedRecordTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // Guid? maps to a nullable column, and a missing value is stored as null rather than
            // an empty identifier.
            builder.Property<Guid?>(Schema.ColumnTypeMap.acpb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateOnly>(Schema.ColumnTypeMap.aglw())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.acox())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.aglx())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agly())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.acnk())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.aglz())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<int>(Schema.ColumnTypeMap.agma())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<bool>(Schema.ColumnTypeMap.agmb())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateOnly>(Schema.ColumnTypeMap.agkr())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            // The table name comes from the same map, so a change there renames the table this
            // kind is read from.
            builder.ToTable(Schema.ColumnTypeMap.aduh());
        }

        /// <summary>
        /// This kind is keyed by its generated identifier and carries two secondary, non-unique
        /// indexes.
        /// </summary>
        internal void ConfigureIndexedRecordTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // This optional identifier is indexed below. Rows where it is null are still stored
            // and take part in the index.
            builder.Property<Guid?>(Schema.ColumnTypeMap.adpz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<Guid?>(Schema.ColumnTypeMap.agju())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.agkp())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<Guid>(Schema.ColumnTypeMap.acrz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<int>(Schema.ColumnTypeMap.acoz())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.acvd())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<Guid>(Schema.ColumnTypeMap.adqb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            // Neither index is unique, so duplicate values in these columns are allowed.
            builder.HasIndex(Schema.ColumnTypeMap.adpz());

            builder.HasIndex(Schema.ColumnTypeMap.acvd());

            builder.ToTable(Schema.ColumnTypeMap.adta());
        }

        /// <summary>
        /// The two composite indexes list their columns in a fixed order. A lookup can use an index
        /// only when it filters on that index's first column.
        /// </summary>
        internal void ConfigureCompositeIndexTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<Guid>(Schema.ColumnTypeMap.acrz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<Guid?>(Schema.ColumnTypeMap.agjb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<Guid?>(Schema.ColumnTypeMap.agjc())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.acvd())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<int>(Schema.ColumnTypeMap.adpj())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.adtt())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<Guid?>(Schema.ColumnTypeMap.adqb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            // This index serves queries on the first column, or on both columns together. It does
            // not serve queries on the second column alone.
            builder.HasIndex(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.acvd());

            // The same column leads this second index, so filtering on it together with the other
            // column is covered as well.
            builder.HasIndex(Schema.ColumnTypeMap.acvd(), Schema.ColumnTypeMap.adpj());

            builder.ToTable(Schema.ColumnTypeMap.adnk());
        }

        /// <summary>
        /// This kind has the most columns. Several dates are nullable DateOnly? and many strings
        /// are required, so an insert must set every required string to a non-null value.
        /// </summary>
        internal void ConfigureDetailedRecordTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.agjd())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.adtp())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // DateOnly? allows the date to be absent, unlike the required DateOnly columns further
            // down.
            builder.Property<DateOnly?>(Schema.ColumnTypeMap.agje())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.acvb())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.agjf())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.aght())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<Guid?>(Schema.ColumnTypeMap.adpb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<Guid?>(Schema.ColumnTypeMap.acrz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agjg())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<int>(Schema.ColumnTypeMap.adtq())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.adtr())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.acou())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.acuy())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<Guid>(Schema.ColumnTypeMap.acva())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.agjh())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateOnly?>(Schema.ColumnTypeMap.agji())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateOnly>(Schema.ColumnTypeMap.agjj())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.acvd())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.adts())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<int>(Schema.ColumnTypeMap.adpj())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<Guid?>(Schema.ColumnTypeMap.agjk())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agjl())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<long>(Schema.ColumnTypeMap.agjm())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<bool>(Schema.ColumnTypeMap.agjn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            builder.ToTable(Schema.ColumnTypeMap.adnm());
        }

        /// <summary>
        /// Every identifier column here except the key is a required Guid, so each row must carry
        /// both links.
        /// </summary>
        internal void ConfigureCountedLogTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<Guid>(Schema.ColumnTypeMap.acrz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.aghv())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<Guid>(Schema.ColumnTypeMap.agjo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.aghx())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            builder.ToTable(Schema.ColumnTypeMap.adnl());
        }

        /// <summary>
        /// This kind has a single non-unique index, on one required string column.
        /// </summary>
        internal void ConfigureSingleIndexTable2(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.actw())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.aghz())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            // The index is not unique, so two rows may hold the same value in this column.
            builder.HasIndex(Schema.ColumnTypeMap.actw());

            builder.ToTable(Schema.ColumnTypeMap.adnn());
        }

        /// <summary>
        /// This kind is indexed by a required DateOnly column, which suits filtering by day.
        /// </summary>
        internal void ConfigureDateIndexedTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.acoz())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.agkr())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            // The DateOnly column is indexed so lookups by date do not scan the table.
            builder.HasIndex(Schema.ColumnTypeMap.acxy());

            builder.ToTable(Schema.ColumnTypeMap.adtf());
        }

        /// <summary>
        /// This kind has no generated key. The primary key is the pair of identifiers, so the
        /// caller must set both, and a second row with the same pair is rejected.
        /// </summary>
        internal void ConfigureCompositeKeyTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acrz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<Guid>(Schema.ColumnTypeMap.adqb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agjp())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<long>(Schema.ColumnTypeMap.aghv())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<long>(Schema.ColumnTypeMap.aghz())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            // Key column order matters: lookups by the first identifier alone can use the key,
            // while lookups by the second identifier alone cannot.
            builder.HasKey(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb());

            builder.ToTable(Schema.ColumnTypeMap.adno());
        }

        /// <summary>
        /// One Guid? link here is optional, while the other identifier link is required.
        /// </summary>
        internal void ConfigureAuditedTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.agfy())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.agjq())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.acuy())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<Guid?>(Schema.ColumnTypeMap.adql())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<Guid>(Schema.ColumnTypeMap.adqb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            builder.ToTable(Schema.ColumnTypeMap.adnq());
        }

        /// <summary>
        /// This kind is keyed by its generated identifier and has no secondary index, so filtering
        /// on any other column reads the whole table.
        /// </summary>
        internal void ConfigureSimpleTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<Guid>(Schema.ColumnTypeMap.agjr())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agjs())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<Guid>(Schema.ColumnTypeMap.acrz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.adsy())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<long>(Schema.ColumnTypeMap.agjt())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            builder.ToTable(Schema.ColumnTypeMap.adnp());
        }
    }
}
