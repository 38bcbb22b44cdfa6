/*
 * Seeds demo store orders and books them. It saves settings, picks two stocked items, and loads
 * their database rows into a lookup that every order line is built from. It then saves four
 * orders, runs booking, adds a Paid event for one order, and books again before refreshing the
 * catalog.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
	/// <summary>
	/// Saves the demo settings, adds sample store orders from the stocked goods
	/// and books them.
	/// </summary>
	private async Task SeedStoreOrdersAsync()
	{
		DemoOrderContext order = new DemoOrderContext();
		await ExecuteRequest(new SaveSettingsValues(Schema.StringTable.aecr(), new Dictionary<string, string>
		{
			[Schema.StringTable.aech()] = Schema.StringTable.adag(),
			[Schema.StringTable.aecu()] = Schema.StringTable.GetString380(),
			[Schema.StringTable.acuo()] = bankAccountId.ToString()
		}));

		// Ordinal ordering keeps the item picks the same whatever the culture. It needs at least
		// two candidates for index 1. With five candidates, first is index 1 and middle is index
		// 2; with two, both are index 1.
		List<StockItem> candidates = products
			.Where(item => !item.Service && item.Sellable)
			.OrderBy(item => item.Name, StringComparer.Ordinal)
			.ToList();
		StockItem first = candidates[1], middle = candidates[candidates.Count / 2];
		order.TargetItem = middle;
		order.SourceItem = first;
		order.OrderDate = periodEnd.AddDays(-1);

		ItemLookup lookup = default;
		StoreOrder referral;
		await using (AppDbContext context = await databaseFactory.CreateDbContextAsync(cancellation))
		{
			// The lookup has to be filled before any BuildStoreOrderLine call, since each call
			// receives it by ref.
			lookup.ItemsById = await context.Items.AsNoTracking()
				.Where(item => item.Id == order.SourceItem.Id || item.Id == order.TargetItem.Id)
				.ToDictionaryAsync(item => item.Id, cancellation);

			// This order is kept in a variable so its Id can be used for the event after booking.
			referral = order.CreateStoreOrder(5104,
				Schema.StringTable.ahar(), Schema.StringTable.ahas(), Schema.StringTable.ahat(),
				true, ScaleByTen(300_000),
				BuildStoreOrderLine(order.TargetItem, 1, 0, ref lookup));

			context.StoreOrders.AddRange(
				order.CreateStoreOrder(5101, Schema.StringTable.ahau(), Schema.StringTable.ahav(), Schema.StringTable.ahaw(), true,
					ScaleByTen(350_000), BuildStoreOrderLine(order.SourceItem, 2, ScaleByTen(100_000), ref lookup)),
				order.CreateStoreOrder(5102, Schema.StringTable.ahax(), Schema.StringTable.ahay(), Schema.StringTable.ahaz(), false,
					ScaleByTen(450_000),
					BuildStoreOrderLine(order.TargetItem, 1, 0, ref lookup),
					BuildStoreOrderLine(order.SourceItem, 1, 0, ref lookup)),
				order.CreateStoreOrder(5103, Schema.StringTable.ahba(), Schema.StringTable.ahbb(), Schema.StringTable.ahbc(), true,
					ScaleByTen(250_000), new StoreOrderLineInput(Schema.StringTable.ahbd(), Schema.StringTable.ahbe(), 2m, ScaleByTen(450_000), 0, 0)),
				referral);
			await context.SaveChangesAsync(cancellation);
		}

		await using (AsyncServiceScope scope = scopeFactory.CreateAsyncScope())
		{
			// The session is set on the scoped CurrentUser before the booker is resolved from the
			// same scope.
			scope.ServiceProvider.GetRequiredService<CurrentUser>().Session = session;
			StoreOrderBooker booker = scope.ServiceProvider.GetRequiredService<StoreOrderBooker>();
			await booker.Book(cancellation);

			await using (AppDbContext context = await databaseFactory.CreateDbContextAsync(cancellation))
			{
				// The event Id comes from the referral's Id and a fixed string.
				context.StoreOrderEvents.Add(new StoreOrderEvent
				{
					Id = StableId.For(referral.Id, Schema.StringTable.ahbf()),
					OrderId = referral.Id,
					Kind = StoreEventKind.Paid,
					Reference = Schema.StringTable.ahbg()
				});
				await context.SaveChangesAsync(cancellation);
			}

			// The second booking run is the only one that sees the Paid event saved above.
			await booker.Book(cancellation);
			await scope.ServiceProvider.GetRequiredService<StoreCatalog>().Refresh(cancellation);
		}
	}
}
