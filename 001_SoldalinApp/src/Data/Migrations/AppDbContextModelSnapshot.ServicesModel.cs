/*
 * Records the EF Core model of AppDbContext, which EF compares with the current model when a new
 * migration is added. BuildModel defines seven entities in turn, each named by its full type name
 * as a string. For each it gives the properties with their SQLite column types, a Guid primary key
 * named Id, some non-unique indexes, and a table whose check constraints the database enforces on
 * every insert and update. No relationships between entities are declared, so Guid columns that
 * refer to other rows are plain columns here.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    partial class AppDbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Only model-building calls appear here and nothing touches a database, but editing this
        /// by hand changes what the next generated migration contains.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Stores the tooling version string as model metadata; it shapes no table or column.
            modelBuilder.HasAnnotation("ProductVersion", "11.0.2");

            // Entities are named by string rather than by CLR type, so this snapshot keeps
            // compiling even if a domain class is renamed or removed.
            modelBuilder.Entity("Soldalin.App.Domain.Plate", b =>
                {
                    // Guid keys are stored as TEXT; ValueGeneratedOnAdd lets EF supply a new Guid
                    // when an entity is added without a key value.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("PlateText")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // Nullable, so a plate row can exist without a price; stored as a 64-bit
                    // INTEGER.
                    b.Property<long?>("Price")
                        .HasColumnType("INTEGER");

                    // Date-like columns on this entity are typed long and stored as INTEGER, not
                    // as DateTime; CK_Plate_PriceUpdatedDate below limits which numbers are
                    // accepted.
                    b.Property<long?>("PriceUpdatedDate")
                        .HasColumnType("INTEGER");

                    // Required, but unlike Type and the two payment statuses it has no check
                    // constraint, so the database accepts any non-null text here.
                    b.Property<string>("Status")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long?>("TaxPaymentDate")
                        .HasColumnType("INTEGER");

                    // Required and limited by CK_Plate_TaxPaymentStatus to exactly 'Paid' or
                    // 'NotPaid'; SQLite compares text case-sensitively by default, so 'paid' is
                    // rejected.
                    b.Property<string>("TaxPaymentStatus")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long?>("TaxUpdatedDate")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("TollPaymentDate")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TollPaymentStatus")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long?>("TollUpdatedDate")
                        .HasColumnType("INTEGER");

                    // Required; CK_Plate_Type accepts only 'Family', 'Lease' or 'Personal', so
                    // storing any other type value needs a migration that changes that constraint.
                    b.Property<string>("Type")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    // The callback attaches check constraints, which SQLite evaluates on each
                    // insert and update, rejecting the whole statement when one fails.
                    b.ToTable("plates", t =>
                        {
                            // NULL passes; otherwise the value must lie within the inclusive
                            // bounds, so 253402300799 is accepted and 253402300800 fails. The same
                            // bounds repeat for the other date columns below.
                            t.HasCheckConstraint("CK_Plate_PriceUpdatedDate", "PriceUpdatedDate IS NULL OR (PriceUpdatedDate >= -62135596800 AND PriceUpdatedDate <= 253402300799)");

                            t.HasCheckConstraint("CK_Plate_TaxPaymentDate", "TaxPaymentDate IS NULL OR (TaxPaymentDate >= -62135596800 AND TaxPaymentDate <= 253402300799)");

                            t.HasCheckConstraint("CK_Plate_TaxPaymentStatus", "TaxPaymentStatus IN ('Paid','NotPaid')");

                            t.HasCheckConstraint("CK_Plate_TaxUpdatedDate", "TaxUpdatedDate IS NULL OR (TaxUpdatedDate >= -62135596800 AND TaxUpdatedDate <= 253402300799)");

                            t.HasCheckConstraint("CK_Plate_TollPaymentDate", "TollPaymentDate IS NULL OR (TollPaymentDate >= -62135596800 AND TollPaymentDate <= 253402300799)");

                            t.HasCheckConstraint("CK_Plate_TollPaymentStatus", "TollPaymentStatus IN ('Paid','NotPaid')");

                            t.HasCheckConstraint("CK_Plate_TollUpdatedDate", "TollUpdatedDate IS NULL OR (TollUpdatedDate >= -62135596800 AND TollUpdatedDate <= 253402300799)");

                            t.HasCheckConstraint("CK_Plate_Type", "Type IN ('Family','Lease','Personal')");
                        });
                });

            // Service rows carry required DateOnly start and end dates plus nullable last-known
            // cost, price, freeze-start and status-update values.
            modelBuilder.Entity("Soldalin.App.Domain.Service", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // DateOnly is stored as TEXT; EndDate is required and indexed below, which
                    // helps queries that filter or sort on it.
                    b.Property<DateOnly>("EndDate")
                        .HasColumnType("TEXT");

                    // A nullable bool stored as INTEGER has three states: NULL, 0 or 1. The
                    // IsNewCustomer column on ServiceStatus, by contrast, is required.
                    b.Property<bool?>("IsNewCustomer")
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly?>("LastFreezeStartDate")
                        .HasColumnType("TEXT");

                    b.Property<long?>("LastServiceCost")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("LastServicePrice")
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly?>("LastServiceStatusUpdatedDate")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly>("StartDate")
                        .HasColumnType("TEXT");

                    // A Guid stored as TEXT and indexed below, but with no foreign key declared,
                    // so the database does not check that it matches any row.
                    b.Property<Guid>("caseName")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("EndDate");

                    b.HasIndex("caseName");

                    b.ToTable("services", t =>
                        {
                            // NULL passes; a non-null value must fall within the same inclusive
                            // bounds used by the plate table.
                            t.HasCheckConstraint("CK_Service_LastFreezeStartDate", "LastFreezeStartDate IS NULL OR (LastFreezeStartDate >= -62135596800 AND LastFreezeStartDate <= 253402300799)");

                            t.HasCheckConstraint("CK_Service_LastServiceStatusUpdatedDate", "LastServiceStatusUpdatedDate IS NULL OR (LastServiceStatusUpdatedDate >= -62135596800 AND LastServiceStatusUpdatedDate <= 253402300799)");
                        });
                });

            modelBuilder.Entity("Soldalin.App.Domain.ServiceChange", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // Changeset is a separate Guid from Id, indexed without uniqueness, so several
                    // rows can carry the same value.
                    b.Property<Guid>("Changeset")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("ChangedAt")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly>("ChangedDate")
                        .HasColumnType("TEXT");

                    // Required flag stored as INTEGER 0 or 1.
                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ChangedDate");

                    b.HasIndex("Changeset");

                    b.ToTable("ServiceChanges", t =>
                        {
                            // ChangedDate is not nullable, so unlike the plate checks there is no
                            // IS NULL branch and every row must fall inside the bounds.
                            t.HasCheckConstraint("CK_service_change_ChangedDate", "ChangedDate >= -62135596800 AND ChangedDate <= 253402300799");
                        });
                });

            modelBuilder.Entity("Soldalin.App.Domain.ServiceChangeDetail", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // ChangeType is a long and FieldId an int, both stored as INTEGER; neither has
                    // a check constraint, so any value in range of its type is stored.
                    b.Property<long>("ChangeType")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("ChangedAt")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly>("ChangedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("FieldId")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ServiceId")
                        .HasColumnType("TEXT");

                    // A nullable Guid with its own index; no foreign key is declared, so a set
                    // value is not checked against any table.
                    b.Property<Guid?>("changeServiceChangeId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("ServiceId");

                    // The composite index is ordered ChangedDate then FieldId, so it serves
                    // filters on ChangedDate alone or on both columns, but FieldId alone is not
                    // its leading column.
                    b.HasIndex("ChangedDate", "FieldId");

                    b.HasIndex("changeServiceChangeId");

                    b.ToTable("ServiceChangeDetails", t =>
                        {
                            t.HasCheckConstraint("CK_ServiceChange_ChangedDate", "ChangedDate >= -62135596800 AND ChangedDate <= 253402300799");
                        });
                });

            // ServiceCost holds four nullable cost columns and three Guid columns (PlateId,
            // PreviousServiceStatusId, servceId), each indexed but none declared as a foreign key.
            modelBuilder.Entity("Soldalin.App.Domain.ServiceCost", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("ChangedAt")
                        .HasColumnType("TEXT");

                    b.Property<long?>("CostFrontBumper")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("CostHood")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("CostRearBumper")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("CostRoof")
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly?>("LastFreezeStartDate")
                        .HasColumnType("TEXT");

                    // Unlike the column of the same name on services, this one is required, so its
                    // check constraint below has no IS NULL branch.
                    b.Property<DateOnly>("LastServiceStatusUpdatedDate")
                        .HasColumnType("TEXT");

                    b.Property<long?>("LastServicePrice")
                        .HasColumnType("INTEGER");

                    b.Property<Guid?>("PlateId")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("PreviousServiceStatusId")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("servceId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("LastServiceStatusUpdatedDate");

                    b.HasIndex("PlateId");

                    b.HasIndex("PreviousServiceStatusId");

                    b.HasIndex("servceId");

                    b.ToTable("ServiceCosts", t =>
                        {
                            // ChangedAt is a DateTime stored as TEXT; this check applies the same
                            // numeric bounds as the date checks elsewhere, with no NULL branch
                            // since the column is required.
                            t.HasCheckConstraint("CK_servicecost_ChangedAt", "ChangedAt >= -62135596800 AND ChangedAt <= 253402300799");

                            t.HasCheckConstraint("CK_servicecost_LastFreezeStartDate", "LastFreezeStartDate IS NULL OR (LastFreezeStartDate >= -62135596800 AND LastFreezeStartDate <= 253402300799)");

                            t.HasCheckConstraint("CK_servicecost_LastServiceStatusUpdatedDate", "LastServiceStatusUpdatedDate >= -62135596800 AND LastServiceStatusUpdatedDate <= 253402300799");
                        });
                });

            modelBuilder.Entity("Soldalin.App.Domain.ServiceStatus", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("ChangedAt")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly>("ChangedDate")
                        .HasColumnType("TEXT");

                    // IsFreezed and IsNewCustomer are both required here, so every status row must
                    // give 0 or 1 for each.
                    b.Property<bool>("IsFreezed")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsNewCustomer")
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly?>("LastFreezeStartDate")
                        .HasColumnType("TEXT");

                    b.Property<long?>("LastServiceCost")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("LastServicePrice")
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly?>("LastServiceStatusUpdatedDate")
                        .HasColumnType("TEXT");

                    // Required with no check constraint, so any non-null text is stored.
                    b.Property<string>("Status")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("ChangedDate");

                    b.ToTable("ServiceStatuses", t =>
                        {
                            t.HasCheckConstraint("CK_servicestatus_ChangedDate", "ChangedDate >= -62135596800 AND ChangedDate <= 253402300799");
                        });
                });

            // SmsLog rows store the message body and recipient text, a recipient count, cost and
            // before and after balances as long values, send timestamps and several Selected text
            // columns.
            modelBuilder.Entity("Soldalin.App.Domain.SmsLog", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("Body")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("BalanceAfterRials")
                        .HasColumnType("INTEGER");

                    b.Property<long>("BalanceBeforeRials")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("CreatedAtUtc")
                        .HasColumnType("TEXT");

                    // CostRials must be zero or more by CK_SmsLog_CostRials below; the balance
                    // columns have no such lower bound, so they may go negative.
                    b.Property<long>("CostRials")
                        .HasColumnType("INTEGER");

                    b.Property<long>("KavenegarMessageId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Recipients")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("RecipientCount")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SelectedIsActive")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("SelectedServiceType")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // SentDate is optional while SentAt is required; only SentAt and CreatedAtUtc
                    // get range checks.
                    b.Property<DateOnly?>("SentDate")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("SentAt")
                        .HasColumnType("TEXT");

                    b.Property<string>("Status")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("TemplateName")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TargetType")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("SelectedYear")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("sms_logs", t =>
                        {
                            t.HasCheckConstraint("CK_SmsLog_SentAt", "SentAt >= -62135596800 AND SentAt <= 253402300799");

                            t.HasCheckConstraint("CK_SmsLog_CreatedAtUtc", "CreatedAtUtc >= -62135596800 AND CreatedAtUtc <= 253402300799");

                            t.HasCheckConstraint("CK_SmsLog_CostRials", "CostRials >= 0");
                        });
                });
#pragma warning restore 612, 618
        }
    }
}
