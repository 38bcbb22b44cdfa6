/*
 * Presents one item as a read-only list: Count is 1, index 0 gives the item, any other index
 * throws, and enumeration yields it once.
 */
using System.Collections;

namespace Migrations;

/// <summary>A read-only list holding exactly one item.</summary>
internal sealed class SingleItemList<T>(T item) : IReadOnlyList<T>
{
    public int Count => 1;
    public T this[int index] => index == 0 ? item : throw new ArgumentOutOfRangeException(nameof(index));
    public IEnumerator<T> GetEnumerator() { yield return item; }
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
