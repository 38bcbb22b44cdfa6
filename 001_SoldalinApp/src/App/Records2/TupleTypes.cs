/*
 * Defines small immutable generic classes, each holding two to eight values that its constructor
 * sets once and get-only properties read back. Each class gives value semantics: Equals compares
 * every field in declaration order through EqualityComparer<T>.Default, and GetHashCode folds the
 * same fields, through the same comparers, into one int, so equal instances hash alike and can act
 * as dictionary or set keys. ToString fills a format string taken from Schema.StringTable with the
 * text of each field. No class shares state with another, and two classes with identical field
 * layouts never compare equal to each other.
 */
namespace App.Records2;
/// <summary>
/// Pairs an item value with a warehouse value. Both take part in equality and hashing, so the pair
/// works as a composite key where neither value alone is unique.
/// </summary>
internal sealed class ItemWarehouseKey<T0, T1>
{
    /// <summary>
    /// DebuggerBrowsable Never hides the raw backing fields, so the debugger shows each value once,
    /// through its property. Every class below uses the same pattern.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 itemId;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 warehouseId;
    public T0 ItemId => itemId;
    public T1 WarehouseId => warehouseId;
    /// <summary>
    /// Stores both arguments exactly as given, with no null or range checks. The fields are
    /// readonly, so an instance cannot be re-pointed after construction, though a mutable T can
    /// still change inside. DebuggerHidden keeps the debugger from stepping into this and the
    /// overrides below.
    /// </summary>
    [global::System.Diagnostics.DebuggerHidden]
    public ItemWarehouseKey(T0 ItemId, T1 WarehouseId)
    {
        itemId = ItemId;
        warehouseId = WarehouseId;
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override bool Equals(object? obj)
    {
        // The class does not overload ==, and obj is typed object, so this is a plain
        // reference-identity test that skips the field comparisons when an instance is compared
        // with itself.
        if (this == obj)
            return true;
        // A null obj fails the pattern and returns false. So does any other class, and so does the
        // same class with different type arguments, for example ItemWarehouseKey<int,int> against
        // ItemWarehouseKey<long,long>.
        if (obj is not ItemWarehouseKey<T0, T1> other)
            return false;
        // The default comparer uses IEquatable<T> when T implements it and falls back to
        // object.Equals otherwise. Two null fields count as equal, and null against non-null
        // counts as unequal. The && stops at the first mismatch, so the warehouse value is
        // compared only when the item values match.
        return global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(itemId, other.itemId) && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(warehouseId, other.warehouseId);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        // Starts from a per-class seed times a fixed multiplier, adds the first field's hash,
        // multiplies again and adds the second: hash = (seed*m + h(itemId))*m + h(warehouseId). A
        // null field contributes 0. Only the constant seed product sits inside unchecked, because
        // that product overflows and would be a compile error; the later steps wrap silently as
        // long as the build keeps default unchecked arithmetic.
        return ((((((unchecked((-631315990) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(itemId))) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(warehouseId))));
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        // A null provider makes String.Format use the current culture. The ?. operator passes null
        // for a null field, and Format renders null as empty text. The table string must use only
        // placeholders {0} and {1}, or Format throws FormatException.
        return global::System.String.Format(null, global::Schema.StringTable.GetString15(), itemId?.ToString(), warehouseId?.ToString());
    }
}
/// <summary>
/// A general two-value holder with no field meaning beyond position. First and Second are compared
/// and hashed in that order.
/// </summary>
internal sealed class ValuePair<T0, T1>
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 first;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 second;
    public T0 First => first;
    public T1 Second => second;
    [global::System.Diagnostics.DebuggerHidden]
    public ValuePair(T0 First, T1 Second)
    {
        first = First;
        second = Second;
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override bool Equals(object? obj)
    {
        if (this == obj)
            return true;
        if (obj is not ValuePair<T0, T1> other)
            return false;
        // Example: new ValuePair<string,int>("A", 1) equals a separate new
        // ValuePair<string,int>("A", 1), because the string comparer compares contents rather than
        // references.
        return global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(first, other.first) && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(second, other.second);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        // Order matters. For int fields, whose hash is the value itself, (1,2) and (2,1) differ by
        // (1-2)*m + (2-1) = 1 - m, which is never zero modulo 2^32. So swapped pairs hash
        // differently as well as comparing unequal.
        return ((((((unchecked((-1719152075) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(first))) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(second))));
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        // Uses table entry 16. Its text has to match this two-argument call.
        return global::System.String.Format(null, global::Schema.StringTable.GetString16(), first?.ToString(), second?.ToString());
    }
}
/// <summary>
/// Holds a date, a kind and a total. All three take part in equality and hashing.
/// </summary>
internal sealed class DateKindTotal<T0, T1, T2>
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 date;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 kind;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T2 total;
    public T0 Date => date;
    public T1 Kind => kind;
    public T2 Total => total;
    [global::System.Diagnostics.DebuggerHidden]
    public DateKindTotal(T0 Date, T1 Kind, T2 Total)
    {
        date = Date;
        kind = Kind;
        total = Total;
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override bool Equals(object? obj)
    {
        if (this == obj)
            return true;
        if (obj is not DateKindTotal<T0, T1, T2> other)
            return false;
        // The total is part of identity. Two instances with the same date and kind but different
        // totals are unequal, so this type cannot group totals by date and kind alone.
        return global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(date, other.date) && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(kind, other.kind) && global::System.Collections.Generic.EqualityComparer<T2>.Default.Equals(total, other.total);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        // The same fold as the two-field classes, run for three fields: ((seed*m + h(date))*m +
        // h(kind))*m + h(total).
        return (((((unchecked((-1572735406) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(date))) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(kind))) * -1521134295 + global::System.Collections.Generic.EqualityComparer<T2>.Default.GetHashCode(total);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        // Passes three arguments, so the table string may use placeholders {0} through {2}.
        return global::System.String.Format(null, global::Schema.StringTable.GetString17(), date?.ToString(), kind?.ToString(), total?.ToString());
    }
}
/// <summary>
/// Pairs an id with a minimum-stock value. Both take part in equality, so the same id with a
/// different minimum counts as a different instance.
/// </summary>
internal sealed class StockThreshold<T0, T1>
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 id;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 minStock;
    public T0 Id => id;
    public T1 MinStock => minStock;
    [global::System.Diagnostics.DebuggerHidden]
    public StockThreshold(T0 Id, T1 MinStock)
    {
        id = Id;
        minStock = MinStock;
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override bool Equals(object? obj)
    {
        if (this == obj)
            return true;
        if (obj is not StockThreshold<T0, T1> other)
            return false;
        // Because minStock is compared too, a set of these instances can hold one id several
        // times, once for each distinct minimum.
        return global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(id, other.id) && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(minStock, other.minStock);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        return ((((((unchecked((-556534651) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(id))) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(minStock))));
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        return global::System.String.Format(null, global::Schema.StringTable.GetString18(), id?.ToString(), minStock?.ToString());
    }
}
/// <summary>
/// Holds a code and a price. It has the same shape as CodePriceRecord below, but the exact-type
/// check in Equals keeps the two from ever comparing equal, even when they hold the same values.
/// </summary>
internal sealed class CodePricePair<T0, T1>
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 code;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 price;
    public T0 Code => code;
    public T1 Price => price;
    [global::System.Diagnostics.DebuggerHidden]
    public CodePricePair(T0 Code, T1 Price)
    {
        code = Code;
        price = Price;
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override bool Equals(object? obj)
    {
        if (this == obj)
            return true;
        if (obj is not CodePricePair<T0, T1> other)
            return false;
        // If T1 is double or decimal, the default comparer calls that type's Equals. Under
        // double.Equals, NaN equals NaN, unlike the == operator.
        return global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(code, other.code) && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(price, other.price);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        // Folds code and then price with this class's own seed. Equal code and price values still
        // give a hash that differs from CodePriceRecord's, which uses another seed.
        return ((((((unchecked((-1900564631) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(code))) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(price))));
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        return global::System.String.Format(null, global::Schema.StringTable.GetString19(), code?.ToString(), price?.ToString());
    }
}
/// <summary>
/// Holds eight values describing one contract row. Every one of them, including status and term,
/// takes part in equality and hashing.
/// </summary>
internal sealed class ContractRecord<T0, T1, T2, T3, T4, T5, T6, T7>
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 id;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 kind;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T2 number;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T3 name;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T4 date;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T5 total;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T6 status;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T7 term;
    public T0 Id => id;
    public T1 Kind => kind;
    public T2 Number => number;
    public T3 Name => name;
    public T4 Date => date;
    public T5 Total => total;
    public T6 Status => status;
    public T7 Term => term;
    /// <summary>
    /// Arguments are stored in parameter order. Several parameters may share a type, so callers
    /// must pass them positionally in exactly this order; a swapped pair of same-typed values
    /// compiles without error.
    /// </summary>
    [global::System.Diagnostics.DebuggerHidden]
    public ContractRecord(T0 Id, T1 Kind, T2 Number, T3 Name, T4 Date, T5 Total, T6 Status, T7 Term)
    {
        id = Id;
        kind = Kind;
        number = Number;
        name = Name;
        date = Date;
        total = Total;
        status = Status;
        term = Term;
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override bool Equals(object? obj)
    {
        if (this == obj)
            return true;
        if (obj is not ContractRecord<T0, T1, T2, T3, T4, T5, T6, T7> other)
            return false;
        // Compares all eight fields left to right and stops at the first mismatch. Two records
        // that differ only in status are therefore unequal.
        return global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(id, other.id) && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(kind, other.kind) && global::System.Collections.Generic.EqualityComparer<T2>.Default.Equals(number, other.number) && global::System.Collections.Generic.EqualityComparer<T3>.Default.Equals(name, other.name) && global::System.Collections.Generic.EqualityComparer<T4>.Default.Equals(date, other.date) && global::System.Collections.Generic.EqualityComparer<T5>.Default.Equals(total, other.total) && global::System.Collections.Generic.EqualityComparer<T6>.Default.Equals(status, other.status) && global::System.Collections.Generic.EqualityComparer<T7>.Default.Equals(term, other.term);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        // Runs the same multiply-and-add step eight times, once per field in declaration order, so
        // a change in any one field, or values moved between fields, changes the result.
        return (((((((unchecked(1267672933 * -1521134295) + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(id)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(kind)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<T2>.Default.GetHashCode(number)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<T3>.Default.GetHashCode(name)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<T4>.Default.GetHashCode(date)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<T5>.Default.GetHashCode(total)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<T6>.Default.GetHashCode(status)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<T7>.Default.GetHashCode(term);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        // Eight arguments go through String.Format's params array overload. The table string may
        // use placeholders {0} through {7}; it may skip some, but an index above 7 throws
        // FormatException.
        return global::System.String.Format(null, global::Schema.StringTable.GetString20(), id?.ToString(), kind?.ToString(), number?.ToString(), name?.ToString(), date?.ToString(), total?.ToString(), status?.ToString(), term?.ToString());
    }
}
/// <summary>
/// Pairs an item value with a serial value. Both take part in equality and hashing, so the pair
/// identifies one serial of one item.
/// </summary>
internal sealed class ItemSerial<T0, T1>
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 itemId;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 serial;
    public T0 ItemId => itemId;
    public T1 Serial => serial;
    [global::System.Diagnostics.DebuggerHidden]
    public ItemSerial(T0 ItemId, T1 Serial)
    {
        itemId = ItemId;
        serial = Serial;
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override bool Equals(object? obj)
    {
        if (this == obj)
            return true;
        if (obj is not ItemSerial<T0, T1> other)
            return false;
        // Two instances with the same serial but different items are unequal, so a serial need
        // only be unique per item when this type is used as a key.
        return global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(itemId, other.itemId) && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(serial, other.serial);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        // Each field hash is combined as in the other two-field classes, and a null serial adds 0
        // to the running value.
        return ((((((unchecked(30525390 * -1521134295) + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(itemId))) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(serial))));
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        return global::System.String.Format(null, global::Schema.StringTable.GetString21(), itemId?.ToString(), serial?.ToString());
    }
}
/// <summary>
/// Pairs a reference value with a label. Both take part in equality, so the same reference with
/// another label is a different instance.
/// </summary>
internal sealed class ReferenceLabelPair<T0, T1>
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 reference;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 label;
    public T0 Reference => reference;
    public T1 Label => label;
    [global::System.Diagnostics.DebuggerHidden]
    public ReferenceLabelPair(T0 Reference, T1 Label)
    {
        reference = Reference;
        label = Label;
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override bool Equals(object? obj)
    {
        if (this == obj)
            return true;
        if (obj is not ReferenceLabelPair<T0, T1> other)
            return false;
        // Compares the labels only when the references match. A label that differs only in letter
        // case makes the pair unequal when T1 is string, because the default string comparer is
        // ordinal and case-sensitive.
        return global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(reference, other.reference) && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(label, other.label);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        return ((((((unchecked((-1902964425) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(reference))) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(label))));
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        return global::System.String.Format(null, global::Schema.StringTable.GetString22(), reference?.ToString(), label?.ToString());
    }
}
/// <summary>
/// A job paired with a date, both used for equality and hashing.
/// </summary>
internal sealed class JobDatePair<T0, T1>
{
    /// <summary>
    /// The job field comes first in equality and hashing, and the date second.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 job;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 date;
    public T0 Job => job;
    public T1 Date => date;
    [global::System.Diagnostics.DebuggerHidden]
    public JobDatePair(T0 Job, T1 Date)
    {
        job = Job;
        date = Date;
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override bool Equals(object? obj)
    {
        if (this == obj)
            return true;
        if (obj is not JobDatePair<T0, T1> other)
            return false;
        return global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(job, other.job) && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(date, other.date);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        // Folds job and then date. For date types whose hash depends on every tick, two instances
        // for the same job on the same day but at different times of day will almost always land
        // in different buckets.
        return ((((((unchecked(1866320308 * -1521134295) + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(job))) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(date))));
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        // Table entry 23 supplies the format, with job as {0} and date as {1}.
        return global::System.String.Format(null, global::Schema.StringTable.GetString23(), job?.ToString(), date?.ToString());
    }
}
/// <summary>
/// Pairs a code with an amount. Both take part in equality and hashing.
/// </summary>
internal sealed class CodeAmountPair<T0, T1>
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 code;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 amount;
    public T0 Code => code;
    public T1 Amount => amount;
    [global::System.Diagnostics.DebuggerHidden]
    public CodeAmountPair(T0 Code, T1 Amount)
    {
        code = Code;
        amount = Amount;
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override bool Equals(object? obj)
    {
        if (this == obj)
            return true;
        if (obj is not CodeAmountPair<T0, T1> other)
            return false;
        // The amount is compared with its type's own Equals, so two decimal amounts that differ
        // only in trailing zeros, such as 1.0 and 1.00, compare equal.
        return global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(code, other.code) && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(amount, other.amount);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        return ((((((unchecked(970127549 * -1521134295) + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(code))) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(amount))));
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        return global::System.String.Format(null, global::Schema.StringTable.GetString24(), code?.ToString(), amount?.ToString());
    }
}
/// <summary>
/// Pairs a document value with an invoice value, both used for equality and hashing.
/// </summary>
internal sealed class DocumentInvoicePair<T0, T1>
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 document;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 invoice;
    public T0 Document => document;
    public T1 Invoice => invoice;
    [global::System.Diagnostics.DebuggerHidden]
    public DocumentInvoicePair(T0 Document, T1 Invoice)
    {
        document = Document;
        invoice = Invoice;
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override bool Equals(object? obj)
    {
        if (this == obj)
            return true;
        if (obj is not DocumentInvoicePair<T0, T1> other)
            return false;
        // Either side may be null. Two pairs with a null invoice and equal documents compare
        // equal.
        return global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(document, other.document) && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(invoice, other.invoice);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        return ((((((unchecked(1428396626 * -1521134295) + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(document))) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(invoice))));
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        return global::System.String.Format(null, global::Schema.StringTable.GetString25(), document?.ToString(), invoice?.ToString());
    }
}
/// <summary>
/// Captures five notification values at one moment. The read flag and creation time are part of
/// identity along with the reference and message.
/// </summary>
internal sealed class NotificationSnapshot<T0, T1, T2, T3, T4>
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 refType;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 refId;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T2 message;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T3 isRead;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T4 createdAt;
    public T0 RefType => refType;
    public T1 RefId => refId;
    public T2 Message => message;
    public T3 IsRead => isRead;
    public T4 CreatedAt => createdAt;
    [global::System.Diagnostics.DebuggerHidden]
    public NotificationSnapshot(T0 RefType, T1 RefId, T2 Message, T3 IsRead, T4 CreatedAt)
    {
        refType = RefType;
        refId = RefId;
        message = Message;
        isRead = IsRead;
        createdAt = CreatedAt;
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override bool Equals(object? obj)
    {
        if (this == obj)
            return true;
        if (obj is not NotificationSnapshot<T0, T1, T2, T3, T4> other)
            return false;
        // Because isRead is compared, a snapshot taken before a notification was read is unequal
        // to one taken after, even when all other fields match.
        return global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(refType, other.refType) && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(refId, other.refId) && global::System.Collections.Generic.EqualityComparer<T2>.Default.Equals(message, other.message) && global::System.Collections.Generic.EqualityComparer<T3>.Default.Equals(isRead, other.isRead) && global::System.Collections.Generic.EqualityComparer<T4>.Default.Equals(createdAt, other.createdAt);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        // A five-step fold over refType, refId, message, isRead and createdAt, in that order.
        return ((((unchecked(815843903 * -1521134295) + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(refType)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(refId)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<T2>.Default.GetHashCode(message)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<T3>.Default.GetHashCode(isRead)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<T4>.Default.GetHashCode(createdAt);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        // Five arguments, so the table string may use placeholders {0} through {4}.
        return global::System.String.Format(null, global::Schema.StringTable.GetString26(), refType?.ToString(), refId?.ToString(), message?.ToString(), isRead?.ToString(), createdAt?.ToString());
    }
}
/// <summary>
/// Holds a code and a price like CodePricePair, with its own seed and format entry. Its instances
/// never equal CodePricePair instances.
/// </summary>
internal sealed class CodePriceRecord<T0, T1>
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 code;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 price;
    public T0 Code => code;
    public T1 Price => price;
    [global::System.Diagnostics.DebuggerHidden]
    public CodePriceRecord(T0 Code, T1 Price)
    {
        code = Code;
        price = Price;
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override bool Equals(object? obj)
    {
        if (this == obj)
            return true;
        if (obj is not CodePriceRecord<T0, T1> other)
            return false;
        return global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(code, other.code) && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(price, other.price);
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        return ((((((unchecked((-1197739025) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(code))) * -1521134295) + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(price))));
    }
    [global::System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        // Uses table entry 27, so this type can render differently from CodePricePair, which uses
        // entry 19.
        return global::System.String.Format(null, global::Schema.StringTable.GetString27(), code?.ToString(), price?.ToString());
    }
}
