/*
 * Seeds a demo catalog by awaiting CreateTrackedItemAsync once per item, strictly one after
 * another, with the item data given as literal arguments. Most results are discarded. Some are
 * kept in shared fields of the partial class: three in batchItems, four in menuItems, and one each
 * in returnItem, featuredItem, reorderItem and packageItem. After all items exist, the method
 * reads products and saves up to eight price entries through SaveEntity. Each entry is tied to
 * priceListId and carries a price derived from the product's price.
 */
using Schema;
namespace Soldalin.App.Company;
public sealed partial class DemoCompany
{
	/// <summary>
	/// Every call is awaited before the next one starts, so items are created in source order and
	/// the fields are filled in that order. The price loop at the end runs only after every create
	/// call has finished.
	/// </summary>
	public async Task SeedCatalogAsync()
	{
		// The arguments follow one positional layout, so changing an item means matching each slot
		// by position: name, category, amount, unit, three labels, two integers, an optional text,
		// three flags, a note, an integer, an optional unit pair and a decimal, then the flag that
		// only batch items set.
		await CreateTrackedItemAsync(StringTable.ItemName01(), StringTable.Category1(), 285000000, StringTable.Unit1(), StringTable.LabelA1(), StringTable.LabelB01(), StringTable.LabelC1(), 2, 8, null, true, false, true, StringTable.NoteText01(), 18, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName02(), StringTable.Category1(), 168000000, StringTable.Unit1(), StringTable.LabelA2(), StringTable.LabelB02(), StringTable.LabelC2(), 2, 10, null, true, false, true, StringTable.NoteText02(), 18, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName03(), StringTable.Category2(), 98500000, StringTable.Unit1(), StringTable.LabelA3(), StringTable.LabelB03(), StringTable.LabelC3(), 3, 12, null, true, false, true, StringTable.NoteText03(), 18, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName04(), StringTable.Category2(), 74000000, StringTable.Unit1(), StringTable.LabelA2(), StringTable.LabelB04(), StringTable.LabelC2(), 3, 12, null, true, false, true, StringTable.NoteText04(), 18, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName05(), StringTable.Category2(), 112000000, StringTable.Unit1(), StringTable.LabelA1(), StringTable.LabelB05(), StringTable.LabelC4(), 2, 8, null, true, false, true, StringTable.NoteText05(), 18, null, 10m, false);
		// The optional-text slot carries an OptionText value only here and on the next line and in
		// the Category6 group. Everywhere else it is null.
		await CreateTrackedItemAsync(StringTable.ItemName06(), StringTable.Category3(), 189000000, StringTable.Unit1(), StringTable.LabelA4(), StringTable.LabelB06(), StringTable.LabelC1(), 2, 6, StringTable.OptionText1(), true, false, true, StringTable.NoteText06(), 24, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName07(), StringTable.Category3(), 118000000, StringTable.Unit1(), StringTable.LabelA4(), StringTable.LabelB07(), StringTable.LabelC5(), 2, 8, StringTable.OptionText2(), true, false, true, StringTable.NoteText07(), 24, null, 10m, false);
		// This is the only call that passes false for the third flag, and it also passes 0 for the
		// first integer and for the integer after the note. GetString361 fills its second label
		// slot, as it does in several other calls.
		await CreateTrackedItemAsync(StringTable.ItemName08(), StringTable.Category3(), 24500000, StringTable.Unit1(), StringTable.LabelA4(), StringTable.GetString361(), StringTable.LabelC5(), 0, 3, null, false, false, false, StringTable.NoteText08(), 0, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName09(), StringTable.Category4(), 18900000, StringTable.Unit1(), StringTable.LabelA5(), StringTable.LabelB08(), StringTable.LabelC3(), 4, 15, null, false, false, true, StringTable.NoteText09(), 12, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName10(), StringTable.Category4(), 26500000, StringTable.Unit1(), StringTable.LabelA1(), StringTable.LabelB09(), StringTable.LabelC6(), 3, 9, null, false, false, true, StringTable.NoteText10(), 12, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName11(), StringTable.Category4(), 21800000, StringTable.Unit1(), StringTable.LabelA4(), StringTable.LabelB10(), StringTable.LabelC5(), 3, 10, null, false, false, true, StringTable.NoteText11(), 12, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName12(), StringTable.Category4(), 6450000, StringTable.Unit2(), StringTable.LabelA6(), StringTable.GetString361(), StringTable.LabelC5(), 5, 25, null, false, false, true, StringTable.NoteText12(), 12, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName13(), StringTable.Category4(), 42000000, StringTable.Unit1(), StringTable.LabelA1(), StringTable.LabelB11(), StringTable.LabelC2(), 2, 8, null, true, false, true, StringTable.NoteText13(), 18, null, 10m, false);
		// The two Category5 items share every slot except name, amount, second label and note.
		// Both pass 24 for the integer after the note.
		await CreateTrackedItemAsync(StringTable.ItemName14(), StringTable.Category5(), 135000000, StringTable.Unit1(), StringTable.LabelA2(), StringTable.LabelB12(), StringTable.LabelC5(), 2, 6, null, true, false, true, StringTable.NoteText14(), 24, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName15(), StringTable.Category5(), 98000000, StringTable.Unit1(), StringTable.LabelA2(), StringTable.LabelB13(), StringTable.LabelC5(), 2, 6, null, true, false, true, StringTable.NoteText15(), 24, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName16(), StringTable.Category4(), 17500000, StringTable.Unit1(), StringTable.LabelA4(), StringTable.GetString361(), StringTable.LabelC6(), 2, 7, null, false, false, true, StringTable.NoteText16(), 12, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName17(), StringTable.Category4(), 8900000, StringTable.Unit2(), StringTable.LabelA3(), StringTable.LabelB14(), StringTable.LabelC2(), 4, 14, null, false, false, true, StringTable.NoteText17(), 12, null, 10m, false);
		// The three Category6 items each pass an OptionText and 18 for the integer after the note.
		await CreateTrackedItemAsync(StringTable.ItemName18(), StringTable.Category6(), 31500000, StringTable.Unit1(), StringTable.LabelA4(), StringTable.LabelB15(), StringTable.LabelC5(), 3, 8, StringTable.OptionText3(), false, false, true, StringTable.NoteText18(), 18, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName19(), StringTable.Category6(), 22800000, StringTable.Unit1(), StringTable.LabelA6(), StringTable.LabelB16(), StringTable.LabelC5(), 3, 10, StringTable.OptionText3(), false, false, true, StringTable.NoteText19(), 18, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName20(), StringTable.Category6(), 27000000, StringTable.Unit1(), StringTable.LabelA7(), StringTable.LabelB16(), StringTable.LabelC5(), 2, 5, StringTable.OptionText4(), false, false, true, StringTable.NoteText20(), 18, null, 10m, false);
		await CreateTrackedItemAsync(StringTable.ItemName21(), StringTable.Category7(), 1250000, StringTable.Unit2(), StringTable.LabelA2(), StringTable.GetString361(), StringTable.LabelC2(), 10, 6, null, false, false, true, StringTable.NoteText21(), 0, null, 10m, false);
		// This is the only item outside `batchItems` that passes a unit pair. Every other non-plan
		// item passes null there.
		await CreateTrackedItemAsync(StringTable.ItemName22(), StringTable.Category7(), 180000, StringTable.Unit2(), StringTable.GetString361(), StringTable.GetString361(), StringTable.LabelC2(), 20, 120, null, false, false, true, StringTable.NoteText22(), 0, (StringTable.Unit3(), 10), 10m, false);
		// The last argument is true only for the three items added to `batchItems`. Each of these
		// is stored in a tuple together with a plan text and two numbers (540 and 36 here), and
		// each gets a unit pair such as (Unit4, 12).
		batchItems.Add((await CreateTrackedItemAsync(StringTable.ItemName23(), StringTable.Category8(), 450000, StringTable.Unit2(), StringTable.GetString361(), StringTable.LabelB17(), StringTable.LabelC2(), 12, 0, null, false, false, true, StringTable.NoteText23(), 0, (StringTable.Unit4(), 12), 10m, true), StringTable.PlanText1(), 540, 36));
		// Its own unit is Unit3 rather than Unit2, and its pair is (Unit4, 6). The tuple keeps the
		// plan text and the two numbers 720 and 24 next to the created item.
		batchItems.Add((await CreateTrackedItemAsync(StringTable.ItemName24(), StringTable.Category8(), 1850000, StringTable.Unit3(), StringTable.GetString361(), StringTable.LabelB18(), StringTable.LabelC4(), 6, 0, null, false, false, true, StringTable.NoteText24(), 0, (StringTable.Unit4(), 6), 10m, true), StringTable.PlanText2(), 720, 24));
		batchItems.Add((await CreateTrackedItemAsync(StringTable.ItemName25(), StringTable.Category7(), 95000, StringTable.Unit2(), StringTable.GetString361(), StringTable.GetString361(), StringTable.LabelC5(), 24, 0, null, false, false, true, StringTable.NoteText25(), 0, (StringTable.Unit3(), 4), 10m, true), StringTable.PlanText3(), 1095, 80));
		// The result is kept in returnItem instead of being discarded. Its second integer is 0, as
		// it is for all calls from here on.
		returnItem = await CreateTrackedItemAsync(StringTable.ItemName26(), StringTable.Category9(), 2400000, StringTable.Unit2(), StringTable.GetString361(), StringTable.GetString361(), StringTable.LabelC2(), 2, 0, null, false, false, true, StringTable.NoteText26(), 0, null, 10m, false);
		// This call and the next two differ only in name and amount. Each uses Category10, zeros
		// for both integers, true for the second flag, and GetString361 in all label and note
		// slots.
		featuredItem = await CreateTrackedItemAsync(StringTable.ItemName27(), StringTable.Category10(), 1500000, StringTable.Unit2(), StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), 0, 0, null, false, true, true, StringTable.GetString361(), 0, null, 10m, false);
		reorderItem = await CreateTrackedItemAsync(StringTable.ItemName28(), StringTable.Category10(), 800000, StringTable.Unit2(), StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), 0, 0, null, false, true, true, StringTable.GetString361(), 0, null, 10m, false);
		packageItem = await CreateTrackedItemAsync(StringTable.ItemName29(), StringTable.Category10(), 2200000, StringTable.Unit2(), StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), 0, 0, null, false, true, true, StringTable.GetString361(), 0, null, 10m, false);
		// Each row is a code and an amount. The loop below passes the code in the name slot, so
		// adding a bundle needs only a new row here.
		var bundles = new (string, long)[]
		{
			(StringTable.BundleName1(), 250000),
			(StringTable.BundleName2(), 180000),
			(StringTable.BundleName3(), 320000),
			(StringTable.BundleName4(), 290000),
		};
		// The tuple is deconstructed into code and amount. Iteration follows array order, so
		// menuItems receives the bundles in the order listed.
		foreach (var (code, amount) in bundles)
		{
			// Unlike every other call in this method, the decimal slot is 0m here rather than 10m.
			// The remaining slots match the Category10 items.
			menuItems.Add(await CreateTrackedItemAsync(code, StringTable.Category11(), amount, StringTable.Unit2(), StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), 0, 0, null, false, true, true, StringTable.GetString361(), 0, null, 0m, false));
		}

		// Only products with a positive Price are used, and at most the first eight in collection
		// order. A product with a zero or negative price gets no entry. If fewer than eight
		// qualify, fewer entries are saved.
		foreach (var prd in products.Where(x => x.Price > 0).Take(8))
		{
			// Each entry is a string dictionary keyed by StringTable field names, so every value
			// is converted to text first. The price divides by 100 before multiplying by 94. For
			// example, 250000 becomes 2500 and then 235000. With an integer Price, any remainder
			// below 100 is dropped before the multiplication.
			await SaveEntity(StringTable.SaveTarget(), new Dictionary<string, string>
			{
				[StringTable.CurrencyField()] = priceListId.ToString(),
				[StringTable.ItemField()] = prd.Id.ToString(),
				[StringTable.PriceField()] = ToInvariantText(prd.Price / 100 * 94)
			});
		}
	}
}
