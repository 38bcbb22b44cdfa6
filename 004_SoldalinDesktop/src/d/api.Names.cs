// The other names the desktop reaches the d.api table by. Each is the same table, joined to it by
// derivation: the getters and their slots stay in d.api alone, and a call through any of these names
// is a call to d.api's own static getter.

namespace Soldalin.Desktop
{
    /// <summary>d.api as TicketsScreen calls it.</summary>
    internal class ResourcesApi : global::d.api { }

    /// <summary>d.api as GoldLedgerScreen and TreasuryPane call it.</summary>
    internal class loc : global::d.api { }
}

namespace Soldalin.Desktop.d
{
    /// <summary>
    /// The target of PayrollScreen's aliases <c>Lit</c> and <c>StdKey</c>
    /// (<c>using Lit = Soldalin.Desktop.d.api;</c>). Inside namespace Soldalin.Desktop the name
    /// <c>d.api</c> now finds this class first; it is d.api itself by derivation, so every
    /// <c>d.api.xyz()</c> there still reaches the same getter.
    /// </summary>
    internal class api : global::d.api { }
}
