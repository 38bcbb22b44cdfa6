/*
 * Defines the Entity Framework Core context and adds soft delete, timestamps and a sync outbox on
 * top of saving. OnModelCreating hides rows flagged IsDeleted from queries on every Entity type,
 * and sets up keys, restrict-delete foreign keys and lookup indexes through the Rel and Idx
 * helpers. Both SaveChanges overrides run Prepare first. Prepare turns deletes into flagged
 * updates, stamps CreatedAt, UpdatedAt and item price times, and queues a JSON snapshot of each
 * change into Outbox. ApplyingSync lets imported rows pass through without new stamps or outbox
 * entries. SyncedTypes and SyncJson give the exchange side the same type names and serializer
 * settings.
 */
using System.Reflection;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Soldalin.Domain;

namespace Soldalin.App.Data;

/// <summary>
/// تنها زمینه‌ی داده‌ی نرم‌افزار (پایگاه SQLite محلی). همهٔ موجودیت‌های سبک پیاده‌سازی‌شده اینجا هستند و
/// مجموعه و پیکربندی‌شان در همین‌جا تعریف می‌شود.
/// </summary>
public sealed class AppDbContext : DbContext
{
    /// <summary>
    /// Read only in Prepare, where its QueueOutbox flag decides whether local changes are queued
    /// for sync at all.
    /// </summary>
    private readonly CompanyContext _company;

    /// <summary>وقتی true است هنگام ذخیره ردیف ایمپورت‌شده دست نخورده می‌ماند.</summary>
    private bool _applyingSync;

    /// <summary>
    /// The company context is injected alongside the options, so every instance of this context
    /// carries its own outbox switch.
    /// </summary>
    public AppDbContext(DbContextOptions<AppDbContext> options, CompanyContext company) : base(options)
    {
        this._company = company;
    }

    /// <summary>
    /// Set this to true while applying rows received from sync and reset it afterwards. It belongs
    /// to this instance only and changes nothing until the next save.
    /// </summary>
    public bool ApplyingSync
    {
        get => _applyingSync;
        set => _applyingSync = value;
    }

    // ---- موجودیت‌های سبک ----
    public DbSet<Party> Parties => Set<Party>();
    /// <summary>
    /// Each set calls Set&lt;T&gt;() on demand instead of holding a field. EF Core discovers DbSet
    /// properties to build the model, so this list decides which types get the IsDeleted filter
    /// below and which appear in SyncedTypes.
    /// </summary>
    public DbSet<CustomFieldDef> CustomFieldDefs => Set<CustomFieldDef>();
    public DbSet<Account> Accounts => Set<Account>();
    public DbSet<CostCenter> CostCenters => Set<CostCenter>();
    public DbSet<FiscalYear> FiscalYears => Set<FiscalYear>();
    public DbSet<Voucher> Vouchers => Set<Voucher>();
    public DbSet<VoucherLine> VoucherLines => Set<VoucherLine>();
    public DbSet<ItemCategory> ItemCategories => Set<ItemCategory>();
    public DbSet<Unit> Units => Set<Unit>();
    public DbSet<Item> Items => Set<Item>();
    public DbSet<PriceList> PriceLists => Set<PriceList>();
    public DbSet<ItemPrice> ItemPrices => Set<ItemPrice>();
    public DbSet<Warehouse> Warehouses => Set<Warehouse>();
    public DbSet<StockMovement> StockMovements => Set<StockMovement>();
    public DbSet<StockBalance> StockBalances => Set<StockBalance>();
    public DbSet<SerialNumber> SerialNumbers => Set<SerialNumber>();
    public DbSet<SerialMovement> SerialMovements => Set<SerialMovement>();
    public DbSet<StockTransfer> StockTransfers => Set<StockTransfer>();
    public DbSet<StockTransferLine> StockTransferLines => Set<StockTransferLine>();
    public DbSet<StockCount> StockCounts => Set<StockCount>();
    public DbSet<StockCountLine> StockCountLines => Set<StockCountLine>();
    public DbSet<Invoice> Invoices => Set<Invoice>();
    public DbSet<InvoiceLine> InvoiceLines => Set<InvoiceLine>();
    public DbSet<CashAccount> CashAccounts => Set<CashAccount>();
    public DbSet<TreasuryDoc> TreasuryDocs => Set<TreasuryDoc>();
    public DbSet<TreasuryLine> TreasuryLines => Set<TreasuryLine>();
    public DbSet<InvoiceSettlement> InvoiceSettlements => Set<InvoiceSettlement>();
    public DbSet<Cheque> Cheques => Set<Cheque>();
    public DbSet<ChequeEvent> ChequeEvents => Set<ChequeEvent>();
    public DbSet<ChequeBook> ChequeBooks => Set<ChequeBook>();
    public DbSet<InstallmentPlan> InstallmentPlans => Set<InstallmentPlan>();
    public DbSet<Installment> Installments => Set<Installment>();
    public DbSet<InstallmentPayment> InstallmentPayments => Set<InstallmentPayment>();
    public DbSet<Collateral> Collaterals => Set<Collateral>();
    public DbSet<Role> Roles => Set<Role>();
    public DbSet<AppUser> Users => Set<AppUser>();
    public DbSet<AuditEntry> AuditEntries => Set<AuditEntry>();
    public DbSet<Setting> Settings => Set<Setting>();
    public DbSet<Notification> Notifications => Set<Notification>();
    public DbSet<SmsLog> SmsLogs => Set<SmsLog>();
    public DbSet<PrintTemplate> PrintTemplates => Set<PrintTemplate>();
    public DbSet<DocumentCounter> DocumentCounters => Set<DocumentCounter>();
    public DbSet<OutboxItem> Outbox => Set<OutboxItem>();
    public DbSet<LocalSetting> LocalSettings => Set<LocalSetting>();
    public DbSet<Warranty> Warranties => Set<Warranty>();
    public DbSet<ServiceTicket> ServiceTickets => Set<ServiceTicket>();
    public DbSet<HandoverJob> HandoverJobs => Set<HandoverJob>();
    public DbSet<PartsList> PartsLists => Set<PartsList>();
    public DbSet<TillShift> TillShifts => Set<TillShift>();
    public DbSet<SaleCampaign> SaleCampaigns => Set<SaleCampaign>();
    public DbSet<BuildOrder> BuildOrders => Set<BuildOrder>();
    public DbSet<GoldLedgerEntry> GoldLedger => Set<GoldLedgerEntry>();
    public DbSet<Prescription> Prescriptions => Set<Prescription>();
    public DbSet<VisitRoute> VisitRoutes => Set<VisitRoute>();
    public DbSet<LoadSheet> LoadSheets => Set<LoadSheet>();
    public DbSet<ServiceContract> ServiceContracts => Set<ServiceContract>();
    public DbSet<ContractMilestone> ContractMilestones => Set<ContractMilestone>();
    public DbSet<Consignment> Consignments => Set<Consignment>();
    public DbSet<RemoteOrder> RemoteOrders => Set<RemoteOrder>();
    public DbSet<StoreListing> StoreListings => Set<StoreListing>();
    public DbSet<StoreOrder> StoreOrders => Set<StoreOrder>();
    public DbSet<StoreOrderEvent> StoreOrderEvents => Set<StoreOrderEvent>();
    public DbSet<ConsignmentLine> ConsignmentLines => Set<ConsignmentLine>();
    public DbSet<ConsignmentSettlement> ConsignmentSettlements => Set<ConsignmentSettlement>();
    public DbSet<TimeEntry> TimeEntries => Set<TimeEntry>();
    public DbSet<ContractBilling> ContractBillings => Set<ContractBilling>();
    public DbSet<PartsListLine> PartsListLines => Set<PartsListLine>();
    public DbSet<AssemblyJob> Assemblies => Set<AssemblyJob>();
    public DbSet<AssemblyPart> AssemblyParts => Set<AssemblyPart>();
    public DbSet<ServiceTicketPart> ServiceTicketParts => Set<ServiceTicketPart>();
    public DbSet<Employee> Employees => Set<Employee>();
    public DbSet<PayrollRun> PayrollRuns => Set<PayrollRun>();
    public DbSet<PayrollLine> PayrollLines => Set<PayrollLine>();
    public DbSet<FixedAsset> FixedAssets => Set<FixedAsset>();
    public DbSet<DepreciationEntry> DepreciationEntries => Set<DepreciationEntry>();
    public DbSet<TaxDocument> TaxDocuments => Set<TaxDocument>();
    public DbSet<DailyRate> DailyRates => Set<DailyRate>();
    public DbSet<DiningTable> DiningTables => Set<DiningTable>();
    public DbSet<TableOrder> TableOrders => Set<TableOrder>();
    public DbSet<TableOrderLine> TableOrderLines => Set<TableOrderLine>();

    public DbSet<VisitRecord> VisitRecords => Set<VisitRecord>();

    /// <summary>
    /// Conventions run before OnModelCreating, so explicit property configuration there would take
    /// precedence over this converter.
    /// </summary>
    protected override void ConfigureConventions(ModelConfigurationBuilder builder)
    {
        // این مبدل به همهٔ خصوصیات decimal اِعمال می‌شود (قیمت‌ها، موجودی‌ها، مبالغ اسناد).
        builder.Properties<decimal>().HaveConversion<MilliConverter>();
    }

    protected override void OnModelCreating(ModelBuilder b)
    {
        // فیلتر سراسری روی موجودیت‌های همگام‌شونده: ردیف‌های حذف‌شده به‌طور پیش‌فرض در خروجی نمی‌آیند.
        foreach (var et in b.Model.GetEntityTypes().Where(e => typeof(Entity).IsAssignableFrom(e.ClrType)))
        {
            // For each Entity type, builds the lambda e => !e.IsDeleted, typed to the concrete CLR
            // type, because HasQueryFilter needs an expression over that exact type. For Party
            // this yields (Party e) => !e.IsDeleted. Queries that must see deleted rows have to
            // call IgnoreQueryFilters.
            var p = System.Linq.Expressions.Expression.Parameter(et.ClrType, "e");
            var body = System.Linq.Expressions.Expression.Not(
                System.Linq.Expressions.Expression.Property(p, nameof(Entity.IsDeleted)));
            b.Entity(et.ClrType).HasQueryFilter(System.Linq.Expressions.Expression.Lambda(body, p));
        }

        // StockBalance has no Id key of its own. Its key is the item and warehouse pair, so there
        // can be only one balance row per item per warehouse.
        b.Entity<StockBalance>().HasKey(x => new { x.ItemId, x.WarehouseId });
        // Counters and local settings are looked up by their string Key, which also makes that Key
        // unique.
        b.Entity<DocumentCounter>().HasKey(x => x.Key);
        b.Entity<LocalSetting>().HasKey(x => x.Key);
        // Id is generated by the database on insert, so the outbox keeps insertion order.
        b.Entity<OutboxItem>().HasKey(x => x.Id);
        b.Entity<OutboxItem>().Property(x => x.Id).ValueGeneratedOnAdd();

        // Each Rel call adds a foreign key without navigation properties on either side. For
        // example, VoucherLine.VoucherId must point at an existing Voucher.
        Rel<VoucherLine, Voucher>(b, x => x.VoucherId);
        Rel<VoucherLine, Account>(b, x => x.AccountId);
        Rel<Voucher, FiscalYear>(b, x => x.FiscalYearId);
        Rel<InvoiceLine, Invoice>(b, x => x.InvoiceId);
        Rel<InvoiceLine, Item>(b, x => x.ItemId);
        Rel<Invoice, Party>(b, x => x.PartyId);
        Rel<StockMovement, Item>(b, x => x.ItemId);
        Rel<StockMovement, Warehouse>(b, x => x.WarehouseId);
        Rel<TreasuryLine, TreasuryDoc>(b, x => x.DocId);
        Rel<InvoiceSettlement, TreasuryDoc>(b, x => x.DocId);
        Rel<InvoiceSettlement, Invoice>(b, x => x.InvoiceId);
        Rel<ChequeEvent, Cheque>(b, x => x.ChequeId);
        Rel<Installment, InstallmentPlan>(b, x => x.PlanId);
        Rel<InstallmentPayment, InstallmentPlan>(b, x => x.PlanId);
        Rel<InstallmentPlan, Invoice>(b, x => x.InvoiceId);
        Rel<Collateral, InstallmentPlan>(b, x => x.PlanId);
        Rel<ItemPrice, Item>(b, x => x.ItemId);
        Rel<ItemPrice, PriceList>(b, x => x.PriceListId);
        Rel<AppUser, Role>(b, x => x.RoleId);

        // Each Idx call adds a plain non-unique index. Anonymous-type selectors such as Source
        // with SourceId become one composite index, with columns in the order written.
        Idx<Party>(b, x => x.Name);
        Idx<Party>(b, x => x.Mobile);
        Idx<Party>(b, x => x.Code);
        Idx<Item>(b, x => x.Name);
        Idx<Item>(b, x => x.Barcode);
        Idx<Item>(b, x => x.Code);
        Idx<Account>(b, x => x.Code);
        Idx<Account>(b, x => x.SystemKey);
        Idx<Voucher>(b, x => x.Date);
        Idx<Voucher>(b, x => new { x.Source, x.SourceId });
        Idx<VoucherLine>(b, x => x.AccountId);
        Idx<VoucherLine>(b, x => x.PartyId);
        Idx<VoucherLine>(b, x => x.CashAccountId);
        Idx<Invoice>(b, x => x.Date);
        Idx<Invoice>(b, x => x.PartyId);
        Idx<Invoice>(b, x => new { x.Kind, x.Status });
        Idx<StockMovement>(b, x => new { x.ItemId, x.WarehouseId, x.Date });
        Idx<StockMovement>(b, x => x.DocumentId);
        Idx<Installment>(b, x => x.DueDate);
        Idx<InstallmentPlan>(b, x => x.PartyId);
        Idx<InstallmentPayment>(b, x => x.PlanId);
        Idx<Cheque>(b, x => x.DueDate);
        Idx<SerialNumber>(b, x => new { x.ItemId, x.Serial });
        Idx<SerialNumber>(b, x => new { x.Serial, x.Status });
        Idx<SerialMovement>(b, x => x.Serial);
        Idx<SerialMovement>(b, x => x.DocumentId);
        Idx<SmsLog>(b, x => x.Date);
        Idx<Setting>(b, x => x.Key);
        Idx<AuditEntry>(b, x => x.CreatedAt);
        Idx<StoreListing>(b, x => x.ItemId);
        Idx<StoreOrder>(b, x => new { x.Status, x.Date });
        Idx<StoreOrderEvent>(b, x => x.OrderId);
    }

    /// <summary>
    /// Configures a one-to-many link with no navigations. DeleteBehavior.Restrict makes the
    /// database refuse a hard delete of a principal that still has dependents. Deletes through this
    /// context become updates in Prepare, so this only matters for rows removed outside it.
    /// </summary>
    private static void Rel<TDependent, TPrincipal>(ModelBuilder modelBuilder, System.Linq.Expressions.Expression<Func<TDependent, object?>> key)
        where TDependent : class where TPrincipal : class
        => modelBuilder.Entity<TDependent>().HasOne<TPrincipal>().WithMany().HasForeignKey(key).OnDelete(DeleteBehavior.Restrict);

    /// <summary>
    /// Index over the given columns. It is non-unique, so duplicate names, barcodes or codes are
    /// still accepted.
    /// </summary>
    private static void Idx<TEntity>(ModelBuilder modelBuilder, System.Linq.Expressions.Expression<Func<TEntity, object?>> columns) where TEntity : class
        => modelBuilder.Entity<TEntity>().HasIndex(columns);

    /// <summary>
    /// The parameterless SaveChanges in EF Core forwards to this overload, so every synchronous
    /// save passes through Prepare.
    /// </summary>
    public override int SaveChanges(bool acceptAllChangesOnSuccess)
    {
        Prepare();
        return base.SaveChanges(acceptAllChangesOnSuccess);
    }

    /// <summary>
    /// The async path mirrors the synchronous one. Prepare must finish before the base call
    /// snapshots and writes the tracked changes.
    /// </summary>
    public override Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess, CancellationToken ct = default)
    {
        Prepare();
        return base.SaveChangesAsync(acceptAllChangesOnSuccess, ct);
    }

    private void Prepare()
    {
        // One timestamp is shared by every row and outbox item in a single save, so they all carry
        // the same CreatedAt or UpdatedAt.
        var now = DateTime.UtcNow;
        // ToList takes a snapshot first. Outbox.Add below starts tracking new rows, and adding
        // them while enumerating the live entries would change the sequence being walked.
        foreach (var e in ChangeTracker.Entries<Entity>().ToList())
        {
            if (e.State is EntityState.Detached or EntityState.Unchanged) continue;

            // حذف نرم: ردیف با وضعیت Deleted به‌صورت Modified با علامت IsDeleted ذخیره می‌شود.
            if (e.State == EntityState.Deleted)
            {
                // Setting the state to Modified makes EF write an UPDATE of every property instead
                // of a DELETE. This runs even when ApplyingSync is true, so imported deletions
                // also stay as flagged rows.
                e.State = EntityState.Modified;
                e.Entity.IsDeleted = true;
            }

            // Rows coming from sync keep the CreatedAt and UpdatedAt they arrived with and are not
            // queued again. Without this check, applying a remote change would send it straight
            // back out.
            if (ApplyingSync) continue; // ردیف‌های همسان: زمان‌بندی و ناظر دست نخورند
            // CreatedAt is set only on insert, while UpdatedAt is set on every insert, update and
            // soft delete.
            if (e.State == EntityState.Added) e.Entity.CreatedAt = now;
            e.Entity.UpdatedAt = now;
            // آخرین زمان تغییر قیمت هر کالا.
            if (e.Entity is Item it && (e.State == EntityState.Added || e.Property(nameof(Item.SalePrice)).IsModified))
                it.PriceChangedAt = now;

            // ساخت صف همگام‌سازی: هر تغییر محلی موجودیت همگام‌شونده، یک آیتم در صف می‌سازد تا در تبادل بعدی
            // ارسال شود.
            if (_company.QueueOutbox && !IsLocalOnly(e.Metadata.ClrType))
            {
                // The outbox row is tracked in the same save as the change it describes, so both
                // are written by one SaveChanges call. ChangeId is a version 7 GUID, which is
                // ordered by time. EntityType holds the short CLR name, matching the keys of
                // SyncedTypes. The entity is serialized by its runtime type with SyncJson, so the
                // payload includes all of that type's public properties.
                Outbox.Add(new OutboxItem
                {
                    ChangeId = Guid.CreateVersion7(),
                    EntityType = e.Metadata.ClrType.Name,
                    EntityId = e.Entity.Id,
                    Deleted = e.Entity.IsDeleted,
                    Json = JsonSerializer.Serialize(e.Entity, e.Metadata.ClrType, SyncJson),
                    CreatedAt = now
                });
            }
        }
    }

    /// <summary>موجودیت‌هایی که ویژگی LocalOnly دارند فقط محلی‌اند و وارد صف همگام‌سازی نمی‌شوند.</summary>
    private static bool IsLocalOnly(Type t) =>
        t.GetCustomAttribute<LocalOnlyAttribute>() != null;

    /// <summary>موجودیت‌های همگام‌شونده به تفکیک نام نوع — برای تبادل همگام‌سازی.</summary>
    public IReadOnlyDictionary<string, Type> SyncedTypes()
        => Model.GetEntityTypes().Where(t => typeof(Entity).IsAssignableFrom(t.ClrType) && !IsLocalOnly(t.ClrType))
            .ToDictionary(t => t.ClrType.Name, t => t.ClrType);

    /// <summary>تنظیمات JSON همسان برای صف و اعمال تبادل.</summary>
    public static readonly JsonSerializerOptions SyncJson = new(JsonSerializerDefaults.Web);
}
