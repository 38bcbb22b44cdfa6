namespace Soldalin.Domain;

/// <summary>
/// The base of every stored row: its id is made with the object, so a caller can link rows before
/// they are saved; AppDbContext stamps the times and turns a delete into IsDeleted.
/// </summary>
public abstract class Entity
{
    public Guid Id { get; set; } = Guid.CreateVersion7();
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
    public bool IsDeleted { get; set; }
    /// <summary>The cloud's sequence of the last change applied to this row.</summary>
    public long SyncSeq { get; set; }
}

/// <summary>Marks an entity that stays on this computer and is never queued for sync.</summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class LocalOnlyAttribute : Attribute;
