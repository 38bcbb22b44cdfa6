namespace Soldalin.Domain;

public class Account : Entity
{
}

public class Party : Entity
{
}

public class AppUser : Entity
{
}

public class Role : Entity
{
}

public class Warehouse : Entity
{
}

public class CashAccount : Entity
{
}

public class Setting : Entity
{
}

public class Notification : Entity
{
}

public class PrintTemplate : Entity
{
}

public class CustomFieldDef : Entity
{
}

public class CostCenter : Entity
{
}

public class StockTransfer : Entity
{
}

public class StockCount : Entity
{
}

public class FixedAsset : Entity
{
}

public class ChequeBook : Entity
{
}

public class DiningTable : Entity
{
}

public class PartsList : Entity
{
}

public class StoreListing : Entity
{
}

public class StoreOrder : Entity
{
}

public class AuditEntry : Entity
{
    public Guid? UserId { get; set; }
    public string Username { get; set; } = "";
    public string Action { get; set; } = "";
    public string Device { get; set; } = "";
    public string Details { get; set; } = "";
}
