namespace Soldalin.Domain;

public class Account : Entity
{
    public string Code { get; set; } = "";
    public string Name { get; set; } = "";
    /// <summary>Null for a root; a child's Level is one below its parent's.</summary>
    public Guid? ParentId { get; set; }
    public AccountLevel Level { get; set; }
    public AccountType Type { get; set; }
    public AccountNature Nature { get; set; }
    /// <summary>One of <see cref="SystemAccounts"/>, or null for an account no code looks up.</summary>
    public string? SystemKey { get; set; }
    public bool IsSystem { get; set; }
    public bool IsActive { get; set; } = true;
}

public class Party : Entity
{
    /// <summary>Name of the walk-in cash customer every new book is seeded with; its text is not in this repository, so it is a marker.</summary>
    public const string CashDesk = "[Party.CashDesk]";

    public string Code { get; set; } = "";
    public string Name { get; set; } = "";
    public PartyType PartyType { get; set; }
    public PartyRole Roles { get; set; }
    public string Mobile { get; set; } = "";
    public string NationalId { get; set; } = "";
    public string EconomicCode { get; set; } = "";
    public string PostalCode { get; set; } = "";
    public string Address { get; set; } = "";
    /// <summary>The party who introduced this one; never the party itself.</summary>
    public Guid? ReferrerId { get; set; }
    public long CreditLimit { get; set; }                   // 0 = no limit
    public bool IsBlacklisted { get; set; }
    public string BlacklistReason { get; set; } = "";
    public bool IsSystem { get; set; }
    public bool IsActive { get; set; } = true;
}

public class AppUser : Entity
{
    public string Username { get; set; } = "";
    public string DisplayName { get; set; } = "";
    public string PasswordHash { get; set; } = "";
    public Guid RoleId { get; set; }
    /// <summary>Administrator whatever the role says.</summary>
    public bool IsAdministrator { get; set; }
    public bool IsActive { get; set; } = true;
    public bool MustChangePassword { get; set; }
    /// <summary>The cash account this user's receipts and payments default to.</summary>
    public Guid? DefaultCashAccountId { get; set; }
    public DateTime? LastLoginAt { get; set; }
}

public class Role : Entity
{
    public string Name { get; set; } = "";
    /// <summary>Permission keys joined by commas.</summary>
    public string Permissions { get; set; } = "";
    public bool IsAdministrator { get; set; }
    public bool IsSystem { get; set; }
}

public class Warehouse : Entity
{
    public string Code { get; set; } = "";
    public string Name { get; set; } = "";
    public bool IsDefault { get; set; }
    /// <summary>The warehouse that holds goods out on consignment.</summary>
    public bool IsConsignment { get; set; }
    public bool IsActive { get; set; } = true;
}

public class CashAccount : Entity
{
    public string Name { get; set; } = "";
    public CashAccountKind Kind { get; set; }
    public string Iban { get; set; } = "";
    /// <summary>At most one default per kind.</summary>
    public bool IsDefault { get; set; }
    public bool IsActive { get; set; } = true;
}

public class Setting : Entity
{
    public string Key { get; set; } = "";
    public string Value { get; set; } = "";                 // JSON
}

public class Notification : Entity
{
    public NotificationLevel Level { get; set; }
    public string Title { get; set; } = "";
    public string Message { get; set; } = "";
    /// <summary>What the notification is about: a type name or key, with RefId the row.</summary>
    public string RefType { get; set; } = "";
    public Guid? RefId { get; set; }
    public bool IsRead { get; set; }
}

public class PrintTemplate : Entity
{
}

public class CustomFieldDef : Entity
{
    /// <summary>The entity the field belongs to.</summary>
    public string EntityKey { get; set; } = "";
    public string Key { get; set; } = "";
    public string Label { get; set; } = "";
    public CustomFieldType FieldType { get; set; }
    /// <summary>The choices of a Choice field, separated by commas or new lines.</summary>
    public string Options { get; set; } = "";
    public bool IsRequired { get; set; }
    public bool ShowInList { get; set; }
    public int SortOrder { get; set; }
}

public class CostCenter : Entity
{
    public string Name { get; set; } = "";
}

public class StockTransfer : Entity
{
    public string Number { get; set; } = "";
    public DateOnly Date { get; set; }
    public Guid FromWarehouseId { get; set; }
    public Guid ToWarehouseId { get; set; }
    public string Description { get; set; } = "";
}

public class StockCount : Entity
{
    public string Number { get; set; } = "";
    public DateOnly Date { get; set; }
    public Guid WarehouseId { get; set; }
    public string Description { get; set; } = "";
    /// <summary>Set once the counted quantities have been posted to stock.</summary>
    public bool IsApplied { get; set; }
    public Guid? VoucherId { get; set; }
}

public class FixedAsset : Entity
{
    public string Code { get; set; } = "";
    public string Name { get; set; } = "";
    public string Location { get; set; } = "";
    public DateOnly AcquiredOn { get; set; }
    public long Cost { get; set; }
    public long SalvageValue { get; set; }
    public DepreciationMethod Method { get; set; }
    public int UsefulLifeYears { get; set; }                // straight line
    public decimal RatePercent { get; set; }                // declining balance
    /// <summary>Book value is Cost less this.</summary>
    public long AccumulatedDepreciation { get; set; }
    public bool IsDisposed { get; set; }
}

public class ChequeBook : Entity
{
}

public class DiningTable : Entity
{
    public string Name { get; set; } = "";
    public int Seats { get; set; }
    /// <summary>0 = a real table; 1 and 2 are the single takeaway and delivery tables.</summary>
    public int Mode { get; set; }
    public bool IsActive { get; set; } = true;
}

public class PartsList : Entity
{
    public string Name { get; set; } = "";
    /// <summary>The product the list builds.</summary>
    public Guid ItemId { get; set; }
    public long Labor { get; set; }
    public string Notes { get; set; } = "";
    /// <summary>Issue the parts automatically whenever the product is sold.</summary>
    public bool AutoIssue { get; set; }
    public bool IsActive { get; set; } = true;
}

public class StoreListing : Entity
{
    public Guid ItemId { get; set; }
    public string Code { get; set; } = "";
    public string Barcode { get; set; } = "";
    public string Name { get; set; } = "";
    public string Category { get; set; } = "";
    public long Price { get; set; }
    /// <summary>0 when no campaign applies; SaleFrom and SaleTo are then null.</summary>
    public long SalePrice { get; set; }
    public DateOnly? SaleFrom { get; set; }
    public DateOnly? SaleTo { get; set; }
    public decimal Stock { get; set; }
    public bool Listed { get; set; }
}

public class StoreOrder : Entity
{
    /// <summary>The order's id on the website.</summary>
    public long SiteOrderId { get; set; }
    public string Number { get; set; } = "";
    public DateOnly Date { get; set; }
    public StoreOrderStatus Status { get; set; }
    public string CustomerName { get; set; } = "";
    public string Mobile { get; set; } = "";
    public string Email { get; set; } = "";
    public string Address { get; set; } = "";
    public string PostalCode { get; set; } = "";
    public bool Paid { get; set; }
    public string PaymentMethod { get; set; } = "";
    public string Reference { get; set; } = "";
    public string Note { get; set; } = "";
    /// <summary>JSON array of <see cref="Contracts.StoreOrderLineInput"/>.</summary>
    public string Lines { get; set; } = "";
    public long Shipping { get; set; }
    public long Total { get; set; }
    public Guid? PartyId { get; set; }
    public Guid? InvoiceId { get; set; }
    public Guid? ReturnInvoiceId { get; set; }
    public string Error { get; set; } = "";
}

public class AuditEntry : Entity
{
    public Guid? UserId { get; set; }
    public string Username { get; set; } = "";
    public string Action { get; set; } = "";
    public string Device { get; set; } = "";
    public string Details { get; set; } = "";
}
