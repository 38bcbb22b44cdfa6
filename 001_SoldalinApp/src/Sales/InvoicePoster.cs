/*
 * Holds the services used to post an invoice, plus small helpers shared by the posting steps: a
 * line's amount net of VAT and toll, per-serial stock movement for serial-tracked items, and
 * account lookup through the voucher writer.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.App.Inventory;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Sales;

public sealed partial class InvoicePoster
{
	private readonly AppDbContext dbContext;
	private readonly VoucherWriter voucherWriter;
	private readonly StockService stockService;
	private readonly SerialLedger serialLedger;
	private readonly SettingsStore settingsStore;
	private readonly TreasuryPoster treasuryPoster;
	private readonly InstallmentPlanner installmentPlanner;

	public InvoicePoster(AppDbContext db, VoucherWriter vouchers, StockService stock, SerialLedger serials,
		SettingsStore settings, TreasuryPoster treasury, InstallmentPlanner planner)
	{
		dbContext = db;
		voucherWriter = vouchers;
		stockService = stock;
		serialLedger = serials;
		settingsStore = settings;
		treasuryPoster = treasury;
		installmentPlanner = planner;
	}

	/// <summary>
	/// Example: Total 1000, Vat 90 and Toll 10 give a net amount of 900.
	/// </summary>
	private static long NetLineAmount(InvoiceLine line)
	{
		return line.Total - line.Vat - line.Toll;
	}

	private async Task MoveSerialStockAsync(Invoice invoice, InvoiceLine line, Item item, Guid warehouseId,
		StockMovementKind kind, CancellationToken ct)
	{
		// Items without serial tracking return at once and write nothing to the serial ledger.
		if (!item.TrackSerial)
		{
			return;
		}
		foreach (string serial in SerialLedger.Parse(line.Serials))
		{
			// A positive stock sign for the invoice kind records each serial as coming into the
			// warehouse, while zero or negative records it going out.
			if (InvoiceKinds.StockSign(invoice.Kind) > 0)
			{
				await serialLedger.In(item.Id, serial, warehouseId, invoice.Date, kind, invoice.Id, line.Id, ct);
			}
			else
			{
				await serialLedger.Out(item.Id, item.Name, serial, warehouseId, invoice.Date, kind, invoice.Id,
					line.Id, ct);
			}
		}
	}

	private Task<Guid> ResolveAccount(string key, CancellationToken token)
	{
		return voucherWriter.Account(key, token);
	}
}
