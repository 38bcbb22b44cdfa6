/*
 * CurrencyRatesScreen.cs — قیمت‌گذاریِ ارزی.
 *
 * هر ارز جعبهٔ نرخِ خودش را دارد. با تغییرِ نرخِ ارزِ انتخاب‌شده، جدولِ آیتم‌های
 * آن ارز قیمتِ تازه را با گردکردنِ انتخاب‌شده نشان می‌دهد. تیکِ آیتم‌ها ذخیره
 * نمی‌شود و فقط تعیین می‌کند کدام آیتم‌ها با «اعمال» به‌روز شوند.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App.Inventory;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.Desktop;

public sealed partial class CurrencyRatesScreen : Screen
{
	/// <summary>
	/// Stays null until the first Reload finishes, and RateOf falls back to 0 while it is null.
	/// </summary>
	private CurrencyBoard? currency_board;
	/// <summary>
	/// Code of the currency whose items are listed. Reload keeps it only if the new board still has
	/// that code, otherwise it picks the first rate, and it stays null when the board has no rates.
	/// </summary>
	private string? currency_selected;
	/// <summary>
	/// Rates typed or stepped in a card but not yet applied, keyed by currency code. RateOf prefers
	/// these over the board's rates, and Reload clears them so every box shows its saved rate
	/// again.
	/// </summary>
	private readonly Dictionary<string, long> currency_overrides = new();
	/// <summary>
	/// Holds the unticked item ids, not the ticked ones, so any item not seen before starts ticked.
	/// Reload never clears it, so unticks survive switching currencies and reloading.
	/// </summary>
	private readonly HashSet<Guid> currency_skip = new();
	private IReadOnlyList<CurrencyItemRow> currency_items = Array.Empty<CurrencyItemRow>();
	/// <summary>
	/// Index into RoundSteps and into the rounding buttons. It starts at 1, the middle step.
	/// </summary>
	private int currency_round = 1;
	/// <summary>
	/// Set only after a successful Apply. Any edit to a rate, the rounding or a tick clears it
	/// again. While it is set, the apply button stays disabled and the footer shows the applied
	/// state.
	/// </summary>
	private bool currency_applied;

	private readonly StackPanel rate_list = new();
	private readonly TextBlock last_row_label = new()
	{
		FontSize = 12, Foreground = Ui.B(Muted), Margin = new Thickness(0, 4, 0, 0),
		TextWrapping = TextWrapping.Wrap,
	};
	private readonly UniformGrid round_options = new() { Columns = 3, Margin = new Thickness(0, 8, 0, 0) };
	private readonly TextBlock rate_table = new()
	{
		FontWeight = FontWeights.Bold, FontSize = 15, VerticalAlignment = VerticalAlignment.Center,
	};
	private readonly TextBlock item_count = new()
	{
		FontSize = 12.5, Foreground = Ui.B(Muted), VerticalAlignment = VerticalAlignment.Center,
	};
	private readonly CheckBox select_all = new()
	{
		VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center,
		ToolTip = Msg.CurrencySelectAll,
	};
	private readonly StackPanel item_list = new();
	private readonly TextBlock boundary = new()
	{
		FontSize = 12.5, TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center,
	};
	private readonly Button apply_button = new()
	{
		MinHeight = 40, Padding = new Thickness(18, 0, 18, 0), Uid = NameCurrencyApply,
	};

	/// <summary>
	/// Display amounts, one per rounding button and in the same order. RoundTo converts the chosen
	/// one with Money.FromDisplay and S.Unit.
	/// </summary>
	private static readonly long[] RoundSteps = [1000, 100000, 1000000];

	/// <summary>
	/// One width per table column, six in all to match the six header titles. A 0 marks the star
	/// column, the item name, which takes the leftover width. The header and every row build their
	/// grids from this array, so their columns line up.
	/// </summary>
	private static readonly double[] CurrencyListWidths =
		[48, 0, 120, 150, 150, 96];

	public override string Heading => Msg.HeadCurrencyRates;

	public CurrencyRatesScreen()
	{
		var title = new StackPanel { Margin = new Thickness(20, 18, 20, 14) };
		title.Children.Add(new TextBlock
		{
			Text = Msg.CurrencyRatesTitle, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22,
		});
		title.Children.Add(this.last_row_label);

		var rounding = new StackPanel { Margin = new Thickness(20, 16, 20, 18) };
		rounding.Children.Add(new TextBlock { Text = Msg.CurrencyRounding, FontSize = 12.5, Foreground = Ui.B(Muted) });
		rounding.Children.Add(this.round_options);

		var left = new DockPanel();
		DockPanel.SetDock(title, Dock.Top);
		left.Children.Add(title);
		var topRule = new Border { Height = 1, Background = Ui.B(Divider) };
		DockPanel.SetDock(topRule, Dock.Top);
		left.Children.Add(topRule);
		DockPanel.SetDock(rounding, Dock.Bottom);
		left.Children.Add(rounding);
		var bottomRule = new Border { Height = 1, Background = Ui.B(Divider) };
		DockPanel.SetDock(bottomRule, Dock.Bottom);
		left.Children.Add(bottomRule);
		left.Children.Add(Ui.Scroll(this.rate_list));

		Grid rates = Sheet(left);
		rates.Width = 340;
		rates.Margin = new Thickness(18, 14, 9, 18);
		rates.VerticalAlignment = VerticalAlignment.Top;

		// Ticking or unticking the header box applies to every item of the selected currency at
		// once.
		this.select_all.Click += SelectAll;

		var head = new DockPanel { Margin = new Thickness(22, 16, 22, 14) };
		DockPanel.SetDock(this.item_count, Dock.Right);
		head.Children.Add(this.item_count);
		head.Children.Add(this.rate_table);

		// Column 0 of the header holds select_all instead of a title, so the loop skips titles[0].
		Grid columns = CurrencyListColumns();
		string[] titles =
		[
			Msg.Blank, Msg.ColItem, Msg.ColForeignPrice, Msg.ColCurrentPrice, Msg.ColNewPrice, Msg.ColChange,
		];
		columns.Children.Add(this.select_all);
		for (int column = 1; column < titles.Length; column++)
		{
			columns.Children.Add(new TextBlock
			{
				Text = titles[column], FontSize = 12.5, FontWeight = FontWeights.Bold,
				Foreground = Ui.B(Muted), VerticalAlignment = VerticalAlignment.Center,
				Margin = new Thickness(8, 0, 8, 0),
			}.Also(t => Grid.SetColumn(t, column)));
		}
		var headerBar = new Border
		{
			Background = Ui.B(Surface), BorderBrush = Ui.B(Ink),
			BorderThickness = new Thickness(0, 1.5, 0, 1.5), Height = 36,
			Child = columns,
		};

		this.apply_button.Click += ApplyClicked;
		var foot = new DockPanel { Margin = new Thickness(22, 12, 22, 12) };
		// Without the permission the button is never placed on screen. ShowItems still updates its
		// state, but nobody can see or click it.
		if (S.Can(PermCurrencyApply))
		{
			DockPanel.SetDock(this.apply_button, Dock.Right);
			foot.Children.Add(this.apply_button);
		}
		this.boundary.Margin = new Thickness(0, 0, 16, 0);
		foot.Children.Add(this.boundary);
		var footer = new Border
		{
			Background = Ui.B(Surface),
			Child = new StackPanel { Children = { Lists.Dashed(), foot } },
		};

		var right = new DockPanel();
		// In a DockPanel the docked children must be added before the filling child. That is why
		// the scrolled item list is added last and takes the remaining height.
		foreach (UIElement top in new UIElement[] { head, headerBar })
		{
			DockPanel.SetDock(top, Dock.Top);
			right.Children.Add(top);
		}
		DockPanel.SetDock(footer, Dock.Bottom);
		right.Children.Add(footer);
		right.Children.Add(Ui.Scroll(this.item_list));

		Grid items = Sheet(right);
		items.Margin = new Thickness(9, 14, 18, 18);

		var page = new DockPanel();
		DockPanel.SetDock(rates, Dock.Left);
		page.Children.Add(rates);
		page.Children.Add(items);
		Content = page;
	}

	/// <summary>
	/// Builds a new Grid on each call, because a WPF element can have only one parent. The header
	/// and each row therefore need their own grid.
	/// </summary>
	private static Grid CurrencyListColumns()
	{
		var grid = new Grid();
		foreach (double width in CurrencyListWidths)
			grid.ColumnDefinitions.Add(new ColumnDefinition
			{
				Width = width == 0
					? new GridLength(1, GridUnitType.Star)
					: new GridLength(width),
			});
		return grid;
	}

	/* ── داده ─────────────────────────────────────────────── */

	private long RoundTo => Money.FromDisplay(RoundSteps[this.currency_round], S.Unit);

	/// <summary>
	/// An unsaved override wins over the board rate. Otherwise the board's rate for the code is
	/// used, and the result is 0 when there is no board or no such code.
	/// </summary>
	private long RateOf(string code) =>
		this.currency_overrides.TryGetValue(code, out long forced)
			? forced
			: this.currency_board?.Rates.FirstOrDefault(r => r.Code == code)?.Rate ?? 0;

	/// <summary>
	/// Fetches the board, drops the unsaved overrides and refreshes the "last set" label. It then
	/// repairs the selection and reloads that currency's items, which re-renders the whole screen.
	/// </summary>
	public override async Task Reload()
	{
		this.currency_board = await S.Send(new GetCurrencyBoard());
		this.currency_overrides.Clear();
		// The name of whoever last set the rates is appended only when LastBy is non-empty.
		this.last_row_label.Text = Fmt.T(this.currency_board.LastAt is { } at
			? Msg.CurrencyLastSet + When(at)
				+ (this.currency_board.LastBy.Length > 0 ? Msg.Separator + this.currency_board.LastBy : Msg.Blank)
			: Msg.CurrencyNeverSet);
		if (this.currency_selected == null
			|| this.currency_board.Rates.Any(r => r.Code == this.currency_selected) == false)
			this.currency_selected = this.currency_board.Rates.FirstOrDefault()?.Code;

		await ShowCurrencyAsync();
	}

	/// <summary>
	/// Converts the stored time to local time. It labels the time as today or yesterday relative to
	/// S.Today, and falls back to the full date for anything older.
	/// </summary>
	private static string When(DateTime at)
	{
		DateTime local = at.ToLocalTime();
		var date = DateOnly.FromDateTime(local);
		string clock = PersianText.Digits(local.ToString(Msg.FormatClock, CultureInfo.InvariantCulture));
		if (date == S.Today) return Msg.Today + clock;
		if (date == S.Today.AddDays(-1)) return Msg.Yesterday + clock;
		return Fmt.Date(date) + Msg.SeparatorDot + clock;
	}

	/// <summary>
	/// Lists no items when nothing is selected. Either way it ends with a full Render, which
	/// rebuilds the rate cards as well.
	/// </summary>
	private async Task ShowCurrencyAsync()
	{
		this.currency_items = this.currency_selected == null
			? Array.Empty<CurrencyItemRow>()
			: await S.Send(new ListCurrencyItems(this.currency_selected));
		Render();
	}

	/// <summary>
	/// Rate-box edits pass keepRates=true. Rebuilding the rate list would replace the AmountBox
	/// being edited with a new one.
	/// </summary>
	private void Render(bool keepRates = false)
	{
		if (!keepRates) ShowRates();
		ShowRounding();
		ShowItems();
	}

	/* ── قیمت ──────────────────────────────────────────────── */

	private static (string text, string brush) MarkupFormat(long from, long to)
	{
		// An en dash in the muted colour stands for "no change to show": either price is not
		// positive, or the two are equal.
		if (from <= 0 || to <= 0 || from == to) return (Msg.EnDash, Muted);
		// Percent change measured against the old value, rounded to one decimal. For example,
		// 500000 to 550000 gives 50000*100/500000 = 10.0, shown as plus 10 in Warn. A fall is
		// shown with a minus sign in Good.
		decimal change = Math.Round((to - from) * 100m / from, 1);
		return ((change > 0 ? Msg.Plus : Msg.Minus) + Fmt.Pct(Math.Abs(change)),
			change > 0 ? Warn : Good);
	}

	private async Task Apply()
	{
		if (this.currency_selected == null) return;
		// Only ticked items are sent. The rate comes from RateOf, so an unsaved override is what
		// gets applied, together with the current rounding step.
		List<Guid> kept = this.currency_items
			.Where(Kept)
			.Select(r => r.Id).ToList();
		string code = this.currency_selected;
		int moved = await S.Send(new ApplyCurrencyRate(code, RateOf(code), RoundTo, kept));

		await Reload();
		this.currency_applied = true;   /* Reload اثرش را پاک کرده است */
		Render();
		this.boundary.Text = Fmt.T(Msg.CurrencyAppliedPrefix + Fmt.N(moved) + Msg.CurrencyAppliedSuffix);
	}

	/// <summary>
	/// An async void event handler, so the Apply work runs through Ui.Run.
	/// </summary>
	private async void ApplyClicked(object sender, RoutedEventArgs e) => await Ui.Run(Apply);

	private void SelectAll(object sender, RoutedEventArgs e)
	{
		// An IsChecked of null counts as false here, so every item of the current currency is
		// unticked.
		bool all = this.select_all.IsChecked.GetValueOrDefault();
		foreach (CurrencyItemRow item in this.currency_items)
		{
			if (all) this.currency_skip.Remove(item.Id);
			else this.currency_skip.Add(item.Id);
		}
		// Render(false) also rebuilds the rate cards. Their boxes keep unsaved values because each
		// card reads its rate through RateOf.
		Render(false);
	}

	/* ── نرخ‌ها ────────────────────────────────────────────── */

	private void ShowRates()
	{
		// Cards are rebuilt from scratch on each call. With no board or no rates, a single message
		// takes their place.
		this.rate_list.Children.Clear();
		if (this.currency_board == null || this.currency_board.Rates.Count == 0)
		{
			this.rate_list.Children.Add(new TextBlock
			{
				Text = Msg.CurrencyListEmpty, TextWrapping = TextWrapping.Wrap, FontSize = 13,
				Foreground = Ui.B(Muted), Margin = new Thickness(20, 16, 20, 16),
			});
			return;
		}
		foreach (CurrencyRateRow rate in this.currency_board.Rates)
			this.rate_list.Children.Add(RateCard(rate));
	}

	private Border RateCard(CurrencyRateRow rate)
	{
		// The selected card gets an accent border and a thicker left edge.
		bool selected = rate.Code == this.currency_selected;

		var head = new DockPanel();
		var count = new TextBlock
		{
			Text = Fmt.T(Fmt.N(rate.ItemCount) + Msg.CurrencyItemsOf), FontSize = 12,
			Foreground = Ui.B(Muted), VerticalAlignment = VerticalAlignment.Center,
		};
		DockPanel.SetDock(count, Dock.Right);
		head.Children.Add(count);
		head.Children.Add(new TextBlock
		{
			Text = rate.Name + Msg.Separator + rate.Code, FontWeight = FontWeights.Bold, FontSize = 13.5,
		});

		// The box starts from RateOf, so an unsaved override survives any rebuild of the cards.
		var input = new AmountBox(RateOf(rate.Code))
		{
			BorderThickness = new Thickness(0), FontSize = 15, FontWeight = FontWeights.Bold,
			MinHeight = 34, HorizontalContentAlignment = HorizontalAlignment.Center,
			Background = Brushes.Transparent, Uid = NameCurrencyRateInput + rate.Code,
		};
		input.TextAlignment = TextAlignment.Center;
		(string markupLabel, string markupBrush) = MarkupFormat(rate.Rate, RateOf(rate.Code));
		var markup = new TextBlock
		{
			Text = markupLabel, FontSize = 12.5, FontWeight = FontWeights.Bold,
			Foreground = Ui.B(markupBrush), VerticalAlignment = VerticalAlignment.Center,
			MinWidth = 52, Margin = new Thickness(10, 0, 0, 0), FlowDirection = FlowDirection.LeftToRight,
			TextAlignment = TextAlignment.Right,
		};
		input.Changed += ColourTheMarkup;

		var field = new Grid();
		field.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		field.ColumnDefinitions.Add(new ColumnDefinition());
		field.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		// With no column set, the decrement button lands in column 0.
		field.Children.Add(stepper("Remove", Msg.DecrementAmount, -1));
		field.Children.Add(input.Also(a => Grid.SetColumn(a, 1)));
		field.Children.Add(stepper("Add", Msg.IncrementAmount, 1).Also(button => Grid.SetColumn(button, 2)));
		var box = new Border
		{
			BorderBrush = Ui.B(selected ? Accent : Hairline), BorderThickness = new Thickness(1),
			CornerRadius = new CornerRadius(3), Background = Ui.B(Paper),
			Child = field,
		};

		var right = new StackPanel
		{
			Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center,
			Margin = new Thickness(0, 0, 10, 0),
		};
		// The saved rate is shown struck through, next to the editable box. When the saved rate is
		// 0, Msg.CurrencyBase is shown instead, and the dated tooltip appears only when the rate
		// has a date.
		right.Children.Add(new TextBlock
		{
			Text = rate.Rate > 0 ? Fmt.Money(rate.Rate) : Msg.CurrencyBase, FontSize = 12,
			Foreground = Ui.B(Muted), TextDecorations = TextDecorations.Strikethrough,
			VerticalAlignment = VerticalAlignment.Center,
			ToolTip = rate.Date is { } at ? Fmt.T(Msg.CurrencyDatedAt + Fmt.Date(at)) : null,
		});
		right.Children.Add(Ui.Icon("History", Ui.B(Muted), 12).Also(icon => icon.Margin = new Thickness(4, 0, 0, 0)));

		var row = new Grid { Margin = new Thickness(0, 8, 0, 0) };
		row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		row.ColumnDefinitions.Add(new ColumnDefinition());
		row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		row.Children.Add(right);
		row.Children.Add(box.Also(b => Grid.SetColumn(b, 1)));
		row.Children.Add(markup.Also(t => Grid.SetColumn(t, 2)));

		var body = new Border
		{
			Background = selected ? Ui.B(Surface) : Brushes.Transparent,
			BorderBrush = selected ? Ui.B(Accent) : Ui.B(Canvas),
			BorderThickness = selected ? new Thickness(3, 0, 0, 1) : new Thickness(0, 0, 0, 1),
			Padding = new Thickness(selected ? 17 : 20, 12, 20, 12),
			Cursor = Cursors.Hand, Uid = NameCurrencyRate,
			Child = new StackPanel { Children = { head, row } },
		};
		// Clicking a card selects its currency and loads its items. A click on the already
		// selected card does nothing, and so does a click inside the rate box, which keeps typing
		// and the stepper buttons from reloading the list.
		body.MouseLeftButtonUp += async (_, args) =>
		{
			if (this.currency_selected == rate.Code
				|| (args.OriginalSource is Visual o && box.IsAncestorOf(o))) return;   /* کلیک درون جعبهٔ نرخ */
			this.currency_selected = rate.Code;
			await Ui.Run(ShowCurrencyAsync);
		};
		return body;

		Button stepper(string icon, string tip, int direction)
		{
			var button = new Button
			{
				Content = Ui.Icon(icon, Ui.B(Ink), 14), Width = 34, MinHeight = 34,
				Padding = new Thickness(0), BorderThickness = new Thickness(0), Background = Brushes.Transparent,
				ToolTip = tip,
				Focusable = false,
			};
			// Stepping a card that is not selected also switches the selection and starts loading
			// its items, without waiting for them. The new rate is the current one plus or minus
			// rate.Step, never below 0. For example, 500000 with a step of 1000 becomes 501000,
			// and 500 stepped down by 1000 becomes 0.
			button.Click += (_, _) =>
			{
				if (this.currency_selected != rate.Code)
				{
					this.currency_selected = rate.Code;
					Ui.Run(ShowCurrencyAsync);
				}
				input.Rial = Math.Max(0, RateOf(rate.Code) + direction * rate.Step);
				ColourTheMarkup();
			};
			return button;
		}

		// Shared by typing and stepping. It records the box value as an override, clears the
		// applied flag and recolours this card's markup against its saved rate. It re-renders the
		// item table only when this card's currency is the selected one.
		void ColourTheMarkup()
		{
			this.currency_overrides[rate.Code] = input.Rial;
			this.currency_applied = false;
			(string text, string brush) = MarkupFormat(rate.Rate, input.Rial);
			markup.Text = text;
			markup.Foreground = Ui.B(brush);
			if (rate.Code == this.currency_selected) Render(true);
		}
	}

	/* ── گردکردن ───────────────────────────────────────────── */

	private void ShowRounding()
	{
		// The buttons are rebuilt on each render so that the bold text and colours follow
		// currency_round.
		this.round_options.Children.Clear();
		// Only the first label carries the unit name.
		string[] labels = [Msg.RoundThousand + S.UnitName, Msg.RoundHundredThousand, Msg.RoundMillion];
		for (int i = 0; i < labels.Length; i++)
		{
			bool chosen = i == this.currency_round;
			// The for-loop variable is shared by all the closures. Each button therefore captures
			// its own copy so that it sets its own index.
			int option = i;
			var button = new Button
			{
				Content = labels[i], MinHeight = 38,
				Margin = new Thickness(i == 0 ? 0 : 4, 0, i == 2 ? 0 : 4, 0),
				FontWeight = chosen ? FontWeights.Bold : FontWeights.Normal,
				Background = Ui.B(chosen ? ChipOn : Chip),
				BorderBrush = Ui.B(chosen ? Accent : Hairline),
				Focusable = false,
			};
			// A new rounding step changes RoundTo, and through it every computed new price, so the
			// items are re-rendered.
			button.Click += (_, _) =>
			{
				this.currency_round = option;
				this.currency_applied = false;
				Render(true);
			};
			this.round_options.Children.Add(button);
		}
	}

	/* ── آیتم‌ها ───────────────────────────────────────────── */

	private void ShowItems()
	{
		Currency? currency = Currencies.Find(this.currency_selected);
		this.rate_table.Text = currency == null ? Msg.CurrencyNone : Msg.CurrencyRateFor + currency.Name;
		// The rate is 0 when nothing is selected. CurrencyPrice then returns each item's current
		// price.
		long rate = this.currency_selected == null ? 0 : RateOf(this.currency_selected);
		List<CurrencyItemRow> kept = this.currency_items.Where(Kept).ToList();
		this.item_count.Text = Fmt.T(Fmt.N(kept.Count) + Msg.Of + Fmt.N(this.currency_items.Count)
			+ Msg.CurrencySelectedSuffix);
		// The header box is ticked only when the list is non-empty and every item is kept. It is
		// unticked when none are kept, which includes an empty list, and mixed (null) otherwise.
		// With 3 of 5 kept, it is null.
		this.select_all.IsChecked = this.currency_items.Count > 0 && kept.Count == this.currency_items.Count
			? true
			: kept.Count == 0 ? false : (bool?)null;

		this.item_list.Children.Clear();
		foreach (CurrencyItemRow item in this.currency_items)
			this.item_list.Children.Add(ItemRow(item, rate));
		if (this.currency_items.Count == 0)
			this.item_list.Children.Add(new TextBlock
			{
				Text = Msg.CurrencyNoItems, FontSize = 13, Foreground = Ui.B(Muted),
				Margin = new Thickness(22, 18, 22, 18),
			});

		// The saved board rate, compared with the effective rate to tell whether anything is
		// pending.
		long saved = this.currency_board?.Rates.FirstOrDefault(r => r.Code == this.currency_selected)?.Rate ?? 0;
		// True when at least one ticked item would get a different price at the current rate and
		// rounding.
		bool moves = kept.Any(r => CurrencyPrice(r, rate) != r.Price);
		// The footer text is chosen in this order: applied, then no rate yet, then ready when the
		// rate differs or prices move, and otherwise up to date.
		this.boundary.Text = this.currency_applied ? Msg.CurrencyApplied
			: rate <= 0 ? Msg.CurrencyNoBaseYet
			: rate != saved || moves ? Msg.CurrencyReady
			: Msg.CurrencyUpToDate;
		this.boundary.Foreground = Ui.B(this.currency_applied ? Good : Muted);

		// Applying needs all of these: not already applied, a positive rate, at least one ticked
		// item, and either a changed rate or a price that would move.
		bool can = !this.currency_applied && rate > 0 && kept.Count > 0 && (rate != saved || moves);
		this.apply_button.IsEnabled = can;
		this.apply_button.Background = Ui.B(can ? Accent : Surface);
		this.apply_button.BorderBrush = Ui.B(can ? Accent : Hairline);
		// Makes the label bold through the panel's second child, which the cast requires to be a
		// TextBlock.
		this.apply_button.Content = Ui.IconText(
			this.currency_applied ? IconApplied : IconApply,
			this.currency_applied
				? Msg.CurrencyAppliedButton
				: Fmt.T(Msg.CurrencyApplyTo + Fmt.N(kept.Count) + Msg.CurrencyItemsOf),
			can ? Brushes.White : Ui.B(Muted), 15)
			.Also(p => ((TextBlock)p.Children[1]).FontWeight = FontWeights.Bold);
	}

	/// <summary>
	/// A new price is computed only when both the foreign price and the rate are positive.
	/// Otherwise the current price is returned, so items with no foreign price never move.
	/// </summary>
	private long CurrencyPrice(CurrencyItemRow r, long rate)
	{
		if (r.ForeignPrice > 0 && rate > 0)
			return Currencies.Price(
				r.ForeignPrice, rate, r.Markup, RoundTo);

		return r.Price;
	}

	/* ردیفِ جدول. قلمِ هم‌قیمت خاکستری و بی‌درصد می‌ماند. */
	private Border ItemRow(CurrencyItemRow item, long rate)
	{
		// The tick state comes from currency_skip, not from the checkbox, since every row is
		// rebuilt on each render.
		bool kept = !this.currency_skip.Contains(item.Id);
		// An unticked item shows its current price as the new price, so it reads as unchanged.
		long price = kept ? CurrencyPrice(item, rate) : item.Price;
		Grid cells = CurrencyListColumns();

		var check = new CheckBox
		{
			IsChecked = kept,
			VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center,
		};
		check.Click += (_, _) =>
		{
			if (check.IsChecked.GetValueOrDefault()) this.currency_skip.Remove(item.Id);
			else this.currency_skip.Add(item.Id);
			this.currency_applied = false;
			Render(true);
		};
		cells.Children.Add(check);
		cells.Children.Add(CurrencyCell(item.Name, 1, kept ? Ink : Muted));
		// The foreign price is shown with two decimals, followed by the selected code.
		cells.Children.Add(CurrencyCell(PersianText.Number(item.ForeignPrice, 2) + Msg.SeparatorDot + this.currency_selected, 2, Muted));
		cells.Children.Add(CurrencyCell(Fmt.Money(item.Price), 3, Muted));
		// The new price is bold and dark only when it is kept and differs from the current one.
		cells.Children.Add(CurrencyCell(Fmt.Money(price), 4, kept && price != item.Price ? Ink : Muted, true));

		string change;
		string brush;
		if (!kept)
		{
			change = Msg.Unchanged;
			brush = Muted;
		}
		else
		{
			(change, brush) = MarkupFormat(item.Price, price);
		}
		// A kept item whose price stays the same gets the "unchanged" text. Its colour stays
		// muted, because MarkupFormat returns Muted for equal prices.
		if (kept && price == item.Price) change = Msg.Unchanged;
		cells.Children.Add(CurrencyCell(change, 5, brush, kept && price != item.Price).Also(t =>
		{
			// A percent text ends with the Arabic percent sign. It is switched to left-to-right so
			// that the sign and the number keep their order.
			if (change.EndsWith('٪')) t.FlowDirection = FlowDirection.LeftToRight;
		}));

		return new Border
		{
			BorderBrush = Ui.B(Canvas), BorderThickness = new Thickness(0, 0, 0, 1), MinHeight = 44,
			Child = cells,
			Uid = NameCurrencyItem,
			ToolTip = item.ForeignPrice > 0 ? null : Msg.CurrencyNoForeignPrice,
		};
	}

	/* ردیف یا سرِ جدول. */
	internal static TextBlock CurrencyCell(string text, int column,
		string brush = "Ink", bool bold = false) => new TextBlock
	{
		Text = Fmt.T(text), Foreground = Ui.B(brush),
		FontWeight = bold ? FontWeights.Bold : FontWeights.Normal,
		VerticalAlignment = VerticalAlignment.Center,
		Margin = new Thickness(8, 0, 8, 0),   // هم‌پیوند با هم‌راستاییِ سرِ جدول
		TextTrimming = column == 1 ? TextTrimming.CharacterEllipsis : TextTrimming.None,
	}.Also(d => Grid.SetColumn(d, column));

	/// <summary>
	/// Each item counts as kept unless its id is in currency_skip. Apply, ShowItems and the header
	/// box all use this same test.
	/// </summary>
	private bool Kept(CurrencyItemRow r) => this.currency_skip.Contains(r.Id) == false;
}
