#pragma warning disable CA1869, CA2211, CS0414, IDE0300
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114165758_SsoDisk")]
    public partial class SsoDisk : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Principal tables are created before the tables whose foreign keys point at them.
            // DiskAccounts and Workspaces must exist before DiskAuthState and TeamSkinAssignments
            // are created.
            migrationBuilder.CreateTable(
                name: "DiskAccounts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ExternalId = table.Column<string>(type: "TEXT", nullable: false),
                    Email = table.Column<string>(type: "TEXT", nullable: false),
                    DisplayName = table.Column<string>(type: "TEXT", nullable: false),
                    Login = table.Column<string>(type: "TEXT", nullable: true),
                    LastLoginAtUtc = table.Column<DateTime>(type: "TEXT", nullable: true),
                    LastSyncAtUtc = table.Column<DateTime>(type: "TEXT", nullable: true),
                    LastSyncState = table.Column<int>(type: "INTEGER", nullable: false),
                    LastSyncError = table.Column<string>(type: "TEXT", nullable: true),
                    WorkspaceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    MoadianBusinessSelfCompanyId = table.Column<Guid>(type: "TEXT", nullable: true),
                    MoadianInvoicesSelfCompanyId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    VersionQuota = table.Column<long>(type: "INTEGER", nullable: false),
                    VersionUsage = table.Column<long>(type: "INTEGER", nullable: false),
                    VersionUserQuota = table.Column<long>(type: "INTEGER", nullable: false),
                    VersionUserUsage = table.Column<long>(type: "INTEGER", nullable: false),
                    IsSuperEditor = table.Column<bool>(type: "INTEGER", nullable: false),
                    SuperEditorGrantedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SuperEditorGrantedByDiskPrincipalId = table.Column<Guid>(type: "TEXT", nullable: true),
                    TeamSkinsPerWorkspaceLimit = table.Column<int>(type: "INTEGER", nullable: false),
                    ContentVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    FolderIdMap = table.Column<long>(type: "INTEGER", nullable: true),
                    SkinIdMap = table.Column<long>(type: "INTEGER", nullable: true),
                    DiskPrincipalId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DiskAdminMembershipVerifiedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DiskAdminMembershipLastRole = table.Column<string>(type: "TEXT", nullable: true),
                    DiskAdminMembershipLastAction = table.Column<int>(type: "INTEGER", nullable: true),
                    ClusterServerId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // SQLite stores the Guid key as TEXT, so key comparisons and index order
                    // follow the text form of the Guid.
                    table.PrimaryKey("PK_DiskAccounts", x => x.Id);
                });

            // Workspaces is created second because TeamSkinAssignments references its Id.
            // Workspaces.DiskAccountId is only indexed; no foreign key is declared on it here.
            migrationBuilder.CreateTable(
                name: "Workspaces",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Scope = table.Column<int>(type: "INTEGER", nullable: false),
                    DiskAccountId = table.Column<Guid>(type: "TEXT", nullable: false),
                    TeamDiskSpaceVerifiedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: true),
                    TeamDiskSpaceSlug = table.Column<string>(type: "TEXT", nullable: true),
                    TeamDiskSpaceLastError = table.Column<string>(type: "TEXT", nullable: true),
                    DefaultDiskSpaceVerifiedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DefaultDiskSpaceSlug = table.Column<string>(type: "TEXT", nullable: true),
                    DefaultDiskSpaceDiskUrl = table.Column<string>(type: "TEXT", nullable: true),
                    GeneralSpaceFolderNamePlaintext = table.Column<string>(type: "TEXT", nullable: true),
                    DefaultDiskSpaceCachedItemVersion = table.Column<long>(type: "INTEGER", nullable: true),
                    DefaultDiskSpaceSnapshotListHumanName = table.Column<string>(type: "TEXT", nullable: true),
                    DefaultDiskSpaceSnapshotListHumanDescription = table.Column<string>(type: "TEXT", nullable: true),
                    DefaultDiskSpaceSnapshotListFolderGuid = table.Column<string>(type: "TEXT", nullable: true),
                    DefaultDiskSpaceSnapshotListResourceName = table.Column<string>(type: "TEXT", nullable: true),
                    CreatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ContentHash = table.Column<string>(type: "TEXT", nullable: false),
                    ContentVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    FolderIdMap = table.Column<long>(type: "INTEGER", nullable: true),
                    SkinIdMap = table.Column<long>(type: "INTEGER", nullable: true),
                    DiskPrincipalId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DiskAdminMembershipVerifiedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DiskAdminMembershipLastRole = table.Column<string>(type: "TEXT", nullable: true),
                    DiskAdminMembershipLastAction = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    // The Workspaces key is a TEXT Guid, like every other Guid column in this
                    // migration.
                    table.PrimaryKey("PK_Workspaces", x => x.Id);
                });

            // DiskAccountId is nullable here, so a sign-in state can exist before it is tied to an
            // account. It is also what lets the SetNull rule below take effect.
            migrationBuilder.CreateTable(
                name: "DiskAuthState",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CodeVerifier = table.Column<string>(type: "TEXT", nullable: true),
                    State = table.Column<string>(type: "TEXT", nullable: false),
                    Nonce = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ExpiresAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ConsumedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DiskAccountId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Phase = table.Column<int>(type: "INTEGER", nullable: false),
                    ReturnUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ContentVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    FolderIdMap = table.Column<long>(type: "INTEGER", nullable: true),
                    SkinIdMap = table.Column<long>(type: "INTEGER", nullable: true),
                    DiskPrincipalId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DiskAdminMembershipVerifiedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DiskAdminMembershipLastRole = table.Column<string>(type: "TEXT", nullable: true),
                    DiskAdminMembershipLastAction = table.Column<int>(type: "INTEGER", nullable: true),
                    ClusterServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    PendingTeamSkinAssignments_DataStorePath = table.Column<string>(type: "TEXT", nullable: false),
                    ClusterServerId1 = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Deleting a DiskAccounts row keeps its DiskAuthState rows and sets their
                    // DiskAccountId to null, which works only because that column is nullable.
                    // Making the column required would turn such a delete into a constraint
                    // failure.
                    table.PrimaryKey("PK_DiskAuthState", x => x.Id);
                    table.ForeignKey(
                        name: "FK_DiskAuthState_DiskAccounts_DiskAccountId",
                        column: x => x.DiskAccountId,
                        principalTable: "DiskAccounts",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                });

            // The non-null columns DiskAccountId and DataStorePath mean every assignment must
            // reference both a principal row in DiskAccounts and one in Workspaces.
            migrationBuilder.CreateTable(
                name: "TeamSkinAssignments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    DataStorePath = table.Column<string>(type: "TEXT", nullable: false),
                    TeamDiskSpaceSlug = table.Column<string>(type: "TEXT", nullable: false),
                    Mode = table.Column<int>(type: "INTEGER", nullable: false),
                    RenameFolderId = table.Column<Guid>(type: "TEXT", nullable: true),
                    OldFolderName = table.Column<string>(type: "TEXT", nullable: true),
                    NewFolderName = table.Column<string>(type: "TEXT", nullable: false),
                    DiskAccountId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ConsumedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ClusterServerId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Ids are TEXT Guids, so the database supplies no key; each row needs its Id
                    // set before insert.
                    table.PrimaryKey("PK_TeamSkinAssignments", x => x.Id);
                    // With Restrict, a DiskAccounts row cannot be deleted while any
                    // TeamSkinAssignments row still points at it. Those assignment rows have to be
                    // removed or repointed first.
                    table.ForeignKey(
                        name: "FK_TeamSkinAssignments_DiskAccounts_DiskAccountId",
                        column: x => x.DiskAccountId,
                        principalTable: "DiskAccounts",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict applies here too: a Workspaces row cannot be deleted while
                    // assignments reference it through DataStorePath.
                    table.ForeignKey(
                        name: "FK_TeamSkinAssignments_Workspaces_DataStorePath",
                        column: x => x.DataStorePath,
                        principalTable: "Workspaces",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // ExternalId is indexed but not unique, so the database accepts two accounts with the
            // same ExternalId. Any rule of one account per ExternalId has to be kept by the
            // calling code.
            migrationBuilder.CreateIndex(
                name: "IX_DiskAccounts_ExternalId",
                table: "DiskAccounts",
                column: "ExternalId");

            // WorkspaceId is indexed for lookups, but this migration creates no foreign key for
            // it. The database does not check that the value exists in Workspaces.
            migrationBuilder.CreateIndex(
                name: "IX_DiskAccounts_WorkspaceId",
                table: "DiskAccounts",
                column: "WorkspaceId");

            // Indexing the foreign key lets the SetNull action and lookups by account find their
            // rows without a full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_DiskAuthState_DiskAccountId",
                table: "DiskAuthState",
                column: "DiskAccountId");

            // This index supports range scans on expiry, such as finding rows whose ExpiresAtUtc
            // is already past. SQLite stores these values as TEXT in a sortable date-time format,
            // so comparisons on the index follow time order.
            migrationBuilder.CreateIndex(
                name: "IX_DiskAuthState_ExpiresAtUtc",
                table: "DiskAuthState",
                column: "ExpiresAtUtc");

            // State is unique, so a lookup by State finds at most one sign-in row. Inserting a
            // second row with the same State fails at the database rather than producing an
            // ambiguous match.
            migrationBuilder.CreateIndex(
                name: "IX_DiskAuthState_State",
                table: "DiskAuthState",
                column: "State",
                unique: true);

            // This index covers lookups on DataStorePath by itself and the Restrict check made
            // when a workspace is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_TeamSkinAssignments_DataStorePath",
                table: "TeamSkinAssignments",
                column: "DataStorePath");

            // This index is not unique, so several assignments may share the same DataStorePath
            // and TeamDiskSpaceSlug pair. Column order matters: the index helps queries that
            // filter on DataStorePath alone or on both columns, but not on TeamDiskSpaceSlug
            // alone.
            migrationBuilder.CreateIndex(
                name: "IX_TeamSkinAssignments_DataStorePath_TeamDiskSpaceSlug",
                table: "TeamSkinAssignments",
                columns: new[] { "DataStorePath", "TeamDiskSpaceSlug" });

            // This index covers the Restrict check made when an account is deleted, as well as
            // lookups by account.
            migrationBuilder.CreateIndex(
                name: "IX_TeamSkinAssignments_DiskAccountId",
                table: "TeamSkinAssignments",
                column: "DiskAccountId");

            // Lookups from an account to its workspaces go through this index. No cascade or
            // restrict rule applies, because no foreign key is declared on this column.
            migrationBuilder.CreateIndex(
                name: "IX_Workspaces_DiskAccountId",
                table: "Workspaces",
                column: "DiskAccountId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped dependents first. DiskAuthState and TeamSkinAssignments hold
            // foreign keys into DiskAccounts and Workspaces, so dropping a principal table earlier
            // would fail whenever SQLite enforces foreign keys.
            migrationBuilder.DropTable(
                name: "DiskAuthState");

            migrationBuilder.DropTable(
                name: "TeamSkinAssignments");

            // DiskAccounts is dropped only after both tables that reference it are gone.
            migrationBuilder.DropTable(
                name: "DiskAccounts");

            // Workspaces is dropped last, after TeamSkinAssignments, which references it, has
            // already been removed.
            migrationBuilder.DropTable(
                name: "Workspaces");
        }

        /// <summary>
        /// Each method below maps one entity by naming its properties, column types, key, indexes
        /// and table through ColumnTypeMap accessors. The Guid, DateTime, DateOnly and string
        /// properties share one column-type accessor, and the int, long and bool properties share
        /// another. Changing either accessor therefore changes storage for every property that uses
        /// it.
        /// </summary>
        private sealed class EntityConfigurations
        {
            /// <summary>
            /// The key is a Guid created on add, so EF Core supplies a value when the entity is
            /// inserted without one. The two string properties are required, which makes them NOT
            /// NULL columns.
            /// </summary>
            internal void ConfigureSsoDiskMain(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd makes EF Core generate the Guid on the client when the key
                // is still at its default value at insert time.
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.aggr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aggs()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateOnly>(Schema.ColumnTypeMap.aggt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.aebs()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aggu()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aggv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.aggw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aggx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aggy()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());

                // Both the primary key and the ValueGeneratedOnAdd setting above use the acsb
                // accessor, so the two must keep naming the same property.
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.HasIndex(Schema.ColumnTypeMap.adpb());
                builder.HasIndex(Schema.ColumnTypeMap.acva());
                builder.ToTable(Schema.ColumnTypeMap.adoj());
            }

            /// <summary>
            /// This entity mixes required and nullable Guid and DateOnly properties. Only those
            /// declared with a nullable type, such as Guid? or DateOnly?, accept null.
            /// </summary>
            internal void ConfigureSsoDiskIndexed(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aggz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.agha()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghc()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.aghd()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.aghe()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.adut()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateOnly?>(Schema.ColumnTypeMap.adow()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acry()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.adti()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghi()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.aghj()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.aghl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.aghm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.aghn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agho()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.HasIndex(Schema.ColumnTypeMap.acxy());
                builder.HasIndex(Schema.ColumnTypeMap.acva());
                // A composite index whose column order matters. It helps queries that filter on
                // the first column alone or on both columns, but not on the second column alone.
                builder.HasIndex(Schema.ColumnTypeMap.acoz(), Schema.ColumnTypeMap.adpj());
                builder.ToTable(Schema.ColumnTypeMap.adod());
            }

            /// <summary>
            /// This entity has more long counters than the others. Like every long here, they are
            /// stored as 64-bit INTEGER, so values beyond the long range cannot be held.
            /// </summary>
            internal void ConfigureSsoDiskAudit(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.aghs()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acxd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aght()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // A nullable DateOnly. Rows may leave it unset, unlike the DateOnly properties in
                // the other methods, which are required.
                builder.Property<DateOnly?>(Schema.ColumnTypeMap.aghu()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.aghw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agho()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqf()).HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.HasIndex(Schema.ColumnTypeMap.adpb());
                builder.HasIndex(Schema.ColumnTypeMap.acrz());
                builder.ToTable(Schema.ColumnTypeMap.adok());
            }

            /// <summary>
            /// A small entity with two required Guid properties, each of which gets its own
            /// single-column index.
            /// </summary>
            internal void ConfigureSsoDiskAccount(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.adpm()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.HasIndex(Schema.ColumnTypeMap.adpm());
                builder.HasIndex(Schema.ColumnTypeMap.adpb());
                builder.ToTable(Schema.ColumnTypeMap.adol());
            }

            /// <summary>
            /// Most string properties in this entity are required, so inserts must give each of
            /// them a value. A null value fails the NOT NULL constraint.
            /// </summary>
            internal void ConfigureSsoDiskUser(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acpg()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acpr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.adao()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqo()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acpo()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.aghy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acpz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqt()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acpu()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acrk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.acpm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // The only nullable DateTime in these mappings. Every other DateTime property is
                // required.
                builder.Property<DateTime?>(Schema.ColumnTypeMap.adtk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acqj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acpw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acpi()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acrd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acrb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acrf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.acqx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.acqv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acpd()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.adue()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.aduf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.adug()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acqz()).HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // Three separate single-column indexes. Each serves lookups on its own column
                // only, and none enforces uniqueness.
                builder.HasIndex(Schema.ColumnTypeMap.acpg());
                builder.HasIndex(Schema.ColumnTypeMap.acnh());
                builder.HasIndex(Schema.ColumnTypeMap.acnk());
                builder.ToTable(Schema.ColumnTypeMap.adnb());
            }

            /// <summary>
            /// This entity declares no index besides its key, so any query that filters on a column
            /// other than the key scans the whole table.
            /// </summary>
            internal void ConfigureSsoDiskSession(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acrk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.acrm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.ToTable(Schema.ColumnTypeMap.adna());
            }

            /// <summary>
            /// Both Guid properties here are non-nullable and each is indexed. A row cannot omit
            /// either of them.
            /// </summary>
            internal void ConfigureSsoDiskToken(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acsa()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid>(Schema.ColumnTypeMap.acry()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // Neither index is unique, so duplicate values are allowed in both columns.
                builder.HasIndex(Schema.ColumnTypeMap.acrz());
                builder.HasIndex(Schema.ColumnTypeMap.acry());
                builder.ToTable(Schema.ColumnTypeMap.adoe());
            }
        }
    }
}
