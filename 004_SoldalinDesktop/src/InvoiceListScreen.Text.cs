// This screen reads its texts by key (T["cash-sale"]), unlike the T holder's named getters.
// Their text is not in this repository, so every key gives a marker that names it.
namespace Soldalin.Desktop;

public sealed partial class InvoiceListScreen
{
    /// <summary>The screen's texts by key; hides the T holder inside this class.</summary>
    static readonly KeyedText T = new(nameof(T));

    internal sealed class KeyedText(string table)
    {
        public string this[string key] => "[" + table + "." + key + "]";
    }
}
