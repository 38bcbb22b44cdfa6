using System.Collections;

namespace Migrations;

/// <summary>A read-only list over an array; the array is not copied.</summary>
internal sealed class ReadOnlyArray<T>(T[] items) : IReadOnlyList<T>
{
    public int Count => items.Length;
    public T this[int index] => items[index];
    public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)items).GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

/// <summary>A read-only view of a list; the list is not copied.</summary>
internal sealed class ReadOnlyListWrapper<T>(List<T> items) : IReadOnlyList<T>
{
    public int Count => items.Count;
    public T this[int index] => items[index];
    public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

/// <summary>A read-only list holding exactly one item.</summary>
internal sealed class SingleItemList<T>(T item) : IReadOnlyList<T>
{
    public int Count => 1;
    public T this[int index] => index == 0 ? item : throw new ArgumentOutOfRangeException(nameof(index));
    public IEnumerator<T> GetEnumerator() { yield return item; }
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
