/*
 * Builds a cash-account table with a total tile; Reload fetches balances through S.Send, fills the
 * grid, and sums those same rows into the tile.
 */
using System.Windows.Controls;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>One row per cash account with its posted balance, plus a tile with the total across all accounts.</summary>
public sealed class CashBalancesScreen : Screen
{
    public override string Heading => S.Cashiers;

    readonly Table<CashBalanceRow> grid = new();
    readonly ContentControl totals = new();

    public CashBalancesScreen()
    {
        grid.Col(S.Account, a => a.Name, star: true)
            .Col(S.Kind, a => a.Kind switch
            {
                CashAccountKind.Bank => S.KindBank,
                CashAccountKind.PettyCash => S.KindVault,
                _ => S.KindTill,
            }, width: 90)
            .Col(S.Balance, a => Fmt.Money(a.Balance), number: true);

        Page(Ui.V(8, Ui.H1(Heading), totals), grid);
    }

    public override async Task Reload()
    {
        var rows = await S.Send(new GetCashBalances());
        grid.Fill(rows);
        // The total is summed from the rows just fetched, so an empty result shows zero.
        totals.Content = Ui.Tiles(4,
            Ui.Tile(S.Registers + S.UnitName + S.Accounts, Fmt.Money(rows.Sum(r => r.Balance))));
    }
}
