namespace Soldalin.Domain;

/// <summary>شماره‌گیر جدول‌های سند — ثبت محلی.</summary>
[LocalOnly]
public class DocumentCounter
{
    /// <summary>
    /// One counter per numbering series; LastValue holds the last number issued.
    /// </summary>
    public string Key { get; set; } = "";  // nsJournal, nsSales, ...
    public long LastValue { get; set; }
}

/// <summary>رکورد صف تغییرات که باید به سرور ارسال شود — ثبت محلی.</summary>
[LocalOnly]
public class OutboxItem
{
    /// <summary>
    /// Local sequence number for the queue, separate from the entity's Guid.
    /// </summary>
    public long Id { get; set; }
    public string EntityType { get; set; } = "";
    public string Json { get; set; } = "";
    /// <summary>
    /// Marks a removal, so the server deletes the entity instead of applying Json.
    /// </summary>
    public bool Deleted { get; set; }
    /// <summary>
    /// ChangeId identifies this change so a repeated send can be recognised.
    /// </summary>
    public Guid ChangeId { get; set; }
    public Guid EntityId { get; set; }
    public DateTime CreatedAt { get; set; }
}

/// <summary>تنظیمات محلی (آدرس سرور، توکن و...) — ثبت محلی.</summary>
[LocalOnly]
public class LocalSetting
{
    public string Key { get; set; } = "";
    public string Value { get; set; } = "";
}
