using System.Windows;
using System.Windows.Controls;
using Soldalin.App.Inventory;
using Soldalin.App.Reports;

namespace Soldalin.Desktop;

/// <summary>
/// Every serial held, one row each, filtered by text, by state and by warehouse; a row opens that serial's inquiry.
/// </summary>
public sealed class SerialsScreen : Screen
{
	/// <summary>which way a state reads, and only it; an unusual state reads as normal.</summary>
	public static Tone ToneOf(string key) => key switch
	{
		"instock" => Tone.Good,
		"inrepair" or "repair" => Tone.Warn,
		"returned" or "other" => Tone.Bad,
		_ => Tone.Normal,
	};

	private readonly Table<SerialRow> table = new();
	private readonly ListSheet sheet;
	private readonly TextBox search;
	private readonly ContentControl segments = new();
	private readonly ContentControl withinHolder = new();
	private readonly Pager pager = new(100);

	/// <summary>the state picked, or all of them.</summary>
	private string state = Args.All;
	/// <summary>the warehouse picked, or none.</summary>
	private Guid? withIn;

	public SerialsScreen()
	{
		table.Col(Args.Item, row => row.ItemName, star: true, strong: true)
			.Col(Args.Serial, row => row.Serial, 200)
			.Col(Args.State, row => Args.All, 150, badge: r => (SerialBook.NameOf(r.Key), ToneOf(r.Key)))
			.Col(Args.Warehouse, row => row.Warehouse.Length > 0 ? row.Warehouse : I18n.None, 150, muted: true)
			.Col(Args.LastMoved, row => Fmt.Date(row.LastDate), 120, muted: true);
		table.OnOpen = row => S.Shell.Open(new SerialInquiryScreen(row.Serial));

		// Page turns come through TurnTo; filter changes come through Turn, which starts again at
		// page one.
		sheet = new(table, (Args.Enter, Args.Open), (Shortcuts.ListOpen, Args.List))
		{
			Turn = TurnTo,
		};
		sheet.Title.Text = Heading;
		sheet.Actions.Children.Add(Lists.Action(Args.Read, Args.Register, Args.All, () =>
		{
			S.Shell.Open(new SerialInquiryScreen(null));
			return Task.CompletedTask;
		}));
		sheet.Output(Heading, Export);
		var (box, input) = Lists.Search(Args.Search, Turn, 280);
		search = input;
		sheet.Filters.Children.Add(box);
		sheet.Filters.Children.Add(Static(Args.State));
		sheet.Filters.Children.Add(segments);
		sheet.Filters.Children.Add(Static(Args.Warehouse));
		sheet.Filters.Children.Add(withinHolder);
		Content = sheet.Root;
	}

	/// <summary>a filter's label.</summary>
	private static TextBlock Static(string word) => new()
	{
		Text = word,
		FontSize = 12,
		Foreground = Ui.B(Tokens.Label),
		VerticalAlignment = VerticalAlignment.Center,
		Margin = new(4, 0, 8, 0),
	};

	public override string Heading => Apps.Serial;

	/// <summary>any change of the filters goes back to page one.</summary>
	private Task Turn()
	{
		// Without the reset, a narrower filter could leave the pager past its last page and show
		// an empty table.
		pager.Page = 1;
		return Reload();
	}

	/// <summary>a page turn reloads only when the page really changed.</summary>
	private Task TurnTo(int page)
	{
		// The pager reports whether the page moved, so a click on the current page or past either
		// end fetches nothing.
		if (!pager.Turn(page))
			return Task.CompletedTask;
		return Reload();
	}

	public override async Task Reload()
	{
		var result = await S.Send(new ListSerials(search.Text, state, withIn, pager.Page, pager.Size));
		table.Fill(result.Rows);
		// The total is set before the page buttons are drawn, since the page count is taken from
		// it.
		pager.Total = result.Total;
		sheet.Count.Text = Fmt.T(Fmt.N(result.Total) + Args.Of + Fmt.N(result.All));
		sheet.Pages(pager.Page, pager.Pages);

		// The states always, and the warehouses only when there are two or more or one has been picked.
		var whole = result.States.Sum(state => state.Count);
		segments.Content = Lists.Segments(
			[.. result.States.Select(state => (state.Label + Push.Dash + Fmt.N(state.Count), state.Key)).Prepend((Args.Total + Fmt.N(whole), Args.All))],
			state,
			async by =>
			{
				// The field is named through this because the lambdas above use a parameter of the
				// same name.
				this.state = by;
				await Turn();
			});
		// The warehouse picker hides when fewer than two warehouses come back and none is picked;
		// once one is picked it stays, so the pick can always be cleared.
		withinHolder.Content = result.Warehouses.Count < 2 && withIn is null
			? null
			: Lists.Segments(
				[.. result.Warehouses.Select(warehouse => (warehouse.Label + Push.Dash + Fmt.N(warehouse.Count), warehouse.Key)).Prepend((Args.Total + Fmt.N(result.InState), Args.All))],
				withIn?.ToString() ?? Args.All,
				async by =>
				{
					// The "all" segment's key does not parse as a Guid, so choosing it clears the
					// warehouse filter.
					withIn = Guid.TryParse(by, out var id) ? id : null;
					await Turn();
				});
	}

	/// <summary>
	/// Every serial the filter names, the serial, its item, its state and where it sits now: the report refetches the whole
	/// filtered list rather than the page shown.
	/// </summary>
	private async Task<ReportResult> Export()
	{
		// The export asks for page one with a size of 100 000, so a filter matching more serials
		// than that is cut off in the report while the count line still shows the full total.
		var all = await S.Send(new ListSerials(search.Text, state, withIn, 1, 100_000));
		return new(Heading, Fmt.N(all.Total) + I18n.Serials + Fmt.Date(S.Today),
			[new(Args.Item), new(Args.SerialNumber), new(Args.State), new(Args.Warehouse), new(Args.LastMoved, ColumnKind.Date)],
			[.. all.Rows.Select(row => new ReportRow([row.ItemName, row.Serial, SerialBook.NameOf(row.Key), row.Warehouse, row.LastDate is { } last ? ListScreensExtensions.Stamp(last) : Args.All]))]);
	}
}
