/*
 * A WPF form records one receipt or one payment for a party: a party, a cash account, an amount, a
 * date and a cheque number. It loads the party's balance and open invoices and spreads the amount
 * over the checked invoices in list order. `Start` and `Choose` set the kind and redraw the labels
 * through `WriteViews`. A party change reloads rows through `Balance`, while amount edits and
 * checkbox toggles rerun `Allocate`, which rebuilds `alloc`. `Save` validates the input, turns
 * `alloc` into settlements, sends the document, resets the form and reports through the `saved`
 * callback. `loadRun` is shared by overlapping `Balance` calls so that stale results are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.Desktop;

public sealed class TreasuryPane
{
	/// <summary>
	/// Builds a button template whose visual tree is only a `ContentPresenter`, so buttons using it
	/// draw their content with no chrome. The link-style `openButton` and `fullForm` use it.
	/// </summary>
	static TreasuryPane()
	{
		var noFrame = new ControlTemplate(typeof(Button));
		noFrame.VisualTree = new FrameworkElementFactory(typeof(ContentPresenter));
		frameless = noFrame;
	}

	/// <summary>
	/// Awaited with a message after a document is stored, both by `Save` and by `ShowFull`.
	/// </summary>
	private readonly Func<string, Task> saved;

	/// <summary>
	/// Links one open invoice to its row widgets, so `Allocate` can read the checkbox and write the
	/// applied amount and the row background.
	/// </summary>
	private sealed class PartyLine
	{
		public OpenInvoiceRow Inv;
		public CheckBox Check;
		public TextBlock Applied;
		public Border Box;
	}

	/// <summary>
	/// Starts as true to match `Kinds(true)` in the constructor. `Choose` ignores a request for the
	/// value already held.
	/// </summary>
	private bool receipt = true;
	/// <summary>
	/// Filled once by `Prepare` while empty. `Save` looks up the chosen account here to pick the
	/// payment method.
	/// </summary>
	private IReadOnlyList<CashBalanceRow> accounts = Array.Empty<CashBalanceRow>();

	private readonly LookupBox party = new(S._("uid_97123")) { Uid = "uid_97124" };
	private readonly TextBlock balance = new() { FontSize = 11.5, VerticalAlignment = VerticalAlignment.Center, Uid = "uid_96290" };
	private readonly LookupBox cash = new(S._("uid_97125")) { Uid = "uid_97126" };
	private readonly AmountBox amount = new(0)
	{
		FontSize = 17,
		FontWeight = FontWeights.Bold,
		MinHeight = 40,
		MinWidth = 0,
		Uid = "uid_96291",
	};
	private readonly JalaliDateBox date = new(null, false);
	private readonly TextBox chequeNo = Ui.Input(S._("oxb"));
	private readonly TextBox note = Ui.Input(S._("oxb"));
	private readonly StackPanel lines = new();
	private readonly StackPanel lineHost = new() { Visibility = Visibility.Collapsed };
	private readonly TextBlock lineHint = Ui.T(S._("oxb"), 12.5, false, Tone.Muted, true);
	private readonly TextBlock summary = Ui.T(S._("oxb"), 12, false, Tone.Muted, false);
	private readonly Border match = new()
	{
		Padding = new Thickness(10, 8, 10, 8),
		Visibility = Visibility.Collapsed,
		Uid = "uid_96292",
	};
	private readonly TextBlock heading = new()
	{
		FontSize = 21,
		VerticalAlignment = VerticalAlignment.Center,
		FontFamily = Ui.Display,
		FontWeight = Ui.DisplayWeight,
		Foreground = Ui.B("uid_50225"),
		Margin = new Thickness(10, 0, 0, 0),
	};
	private readonly ContentControl titleIcon = new() { VerticalAlignment = VerticalAlignment.Center };
	private readonly Button action;
	private readonly Border kinds;
	private readonly TextBlock partyLabel = Fld(S._("oxb"));
	private readonly TextBlock cashLabel = Fld(S._("oxb"));
	/// <summary>
	/// Kept in display order, and that order sets allocation priority.
	/// </summary>
	private readonly List<PartyLine> lineSet = new();
	/// <summary>
	/// Maps an invoice id to the amount applied to it and holds only positive amounts. It is
	/// rebuilt by every `Allocate` call and read by `Save`.
	/// </summary>
	private readonly Dictionary<Guid, long> alloc = new();
	/// <summary>
	/// Raised by each `Balance` call. A call whose awaited results come back after a newer call has
	/// started discards them.
	/// </summary>
	private int loadRun;

	public UIElement Root { get; }

	private static readonly ControlTemplate frameless;

	private static TextBlock Fld(string text) =>
		Ui.T(text, 12, false, Tone.Muted, false);

	/// <summary>
	/// Picking a segment calls `Choose` without refresh, because the segment control already shows
	/// the pick.
	/// </summary>
	private Border Kinds(bool value)
	{
		return Lists.Segments(new (string Label, bool Value)[]
		{
			(S._("uid_97074"), true),
			(S._("uid_97075"), false),
		}, value, pick =>
		{
			Choose(pick);
			return Task.CompletedTask;
		});
	}

	private static void Place(Grid grid, UIElement element, int row, int column)
	{
		Grid.SetRow(element, row);
		Grid.SetColumn(element, column);
		grid.Children.Add(element);
	}

	/// <summary>
	/// The optional `beside` element is docked right and added before the label, so the label fills
	/// the rest of the header line above the input.
	/// </summary>
	private static StackPanel Column(TextBlock label, UIElement input, UIElement? beside = null)
	{
		var top = new DockPanel { Margin = new Thickness(0, 0, 0, 5) };
		if (beside is not null)
		{
			DockPanel.SetDock(beside, Dock.Right);
			top.Children.Add(beside);
		}
		top.Children.Add(label);
		var column = new StackPanel();
		column.Children.Add(top);
		column.Children.Add(input);
		return column;
	}

	/// <summary>
	/// Party changes reload balance and invoices, and amount edits redistribute the amount over the
	/// checked rows. The constructor ends with `WriteViews` so the texts match the initial receipt
	/// kind.
	/// </summary>
	public TreasuryPane(Func<string, Task> saved)
	{
		this.saved = saved;
		chequeNo.FlowDirection = FlowDirection.LeftToRight;
		chequeNo.ToolTip = S._("uid_97127");
		note.Uid = "uid_97128";
		party.Changed += PartyChanged;
		amount.Changed += Allocate;

		var keyHint = new TextBlock
		{
			Text = Shortcuts.Label(S._("oxb"), "F6"),
			FontSize = 11,
			Foreground = Ui.B("uid_43293"),
			FlowDirection = FlowDirection.LeftToRight,
			VerticalAlignment = VerticalAlignment.Center,
		};
		var head = new DockPanel();
		DockPanel.SetDock(keyHint, Dock.Right);
		head.Children.Add(keyHint);
		head.Children.Add(new StackPanel
		{
			Orientation = Orientation.Horizontal,
			Children = { titleIcon, heading },
		});
		var titleBar = new Border
		{
			Background = Ui.B("uid_48716"),
			BorderBrush = Ui.B("uid_43294"),
			BorderThickness = new Thickness(0, 0, 0, 1.5),
			Padding = new Thickness(20, 13, 20, 13),
			Child = head,
		};
		kinds = Kinds(true);
		kinds.HorizontalAlignment = HorizontalAlignment.Left;
		var amountLabel = Ui.T(S.UnitName, 12.5, false, Tone.Muted, false);
		amountLabel.Margin = new Thickness(8, 0, 0, 0);
		var amountBeside = new DockPanel();
		DockPanel.SetDock(amountLabel, Dock.Right);
		amountBeside.Children.Add(amountLabel);
		amountBeside.Children.Add(amount);
		var grid = new Grid();
		grid.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
		grid.ColumnDefinitions.Add(new() { Width = new(10) });
		grid.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
		// `GridLength.Auto.Value` marks auto-sized rows here. The other entries become fixed
		// 10-pixel spacers, which gives the layout auto, gap, auto, gap, auto.
		foreach (var size in new double[] { GridLength.Auto.Value, 10, GridLength.Auto.Value, 10, GridLength.Auto.Value })
		{
			grid.RowDefinitions.Add(new RowDefinition { Height = size == GridLength.Auto.Value ? GridLength.Auto : new GridLength(size) });
		}
		// The party column spans all three grid columns. Amount and cash share row 2, and date and
		// cheque share row 4.
		var partyColumn = Column(partyLabel, party, balance);
		Grid.SetColumnSpan(partyColumn, 3);
		Place(grid, partyColumn, 0, 0);
		Place(grid, Column(Fld(S._("uid_97085")), amountBeside), 2, 0);
		Place(grid, Column(cashLabel, cash), 2, 2);
		Place(grid, Column(Fld(S._("uid_97087")), date), 4, 0);
		Place(grid, Column(Fld(S._("uid_97088")), chequeNo), 4, 2);
		var openButton = new Button
		{
			Content = Ui.T(S._("uid_97089"), 12.5, true, Tone.Normal, false).Also(text => text.Foreground = Ui.B("uid_3617")),
			Template = frameless,
			Cursor = System.Windows.Input.Cursors.Hand,
			Focusable = false,
			Uid = "uid_97090",
		};
		openButton.Click += SelectAll;
		var openRow = new DockPanel { Margin = new Thickness(0, 0, 0, 4) };
		DockPanel.SetDock(openButton, Dock.Right);
		openRow.Children.Add(openButton);
		openRow.Children.Add(Ui.T(S._("uid_97091"), 13.5, true, Tone.Normal, false));
		// The header uses the same `LineGrid` as each invoice row so the columns line up. Column 0
		// stays empty above the checkboxes.
		var header = LineGrid();
		Place(header, Fld(S._("uid_97092")), 0, 1);
		Place(header, Fld(S._("uid_97093")), 0, 2);
		Place(header, Fld(S._("uid_97094")), 0, 3);
		Place(header, summary, 0, 4);
		lineHost.Children.Add(openRow);
		lineHost.Children.Add(new Border { BorderBrush = Ui.B("uid_43294"), BorderThickness = new Thickness(0, 0, 0, 1), Padding = new Thickness(0, 4, 0, 4), Child = header });
		lineHost.Children.Add(lines);
		lineHost.Children.Add(lineHint);
		var fullForm = new Button
		{
			Content = Ui.T(S._("uid_97095"), 12.5, false, Tone.Normal, false).Also(text => text.Foreground = Ui.B("uid_3617")),
			Template = frameless,
			Cursor = System.Windows.Input.Cursors.Hand,
			Focusable = false,
			HorizontalAlignment = HorizontalAlignment.Left,
		};
		fullForm.Click += OpenFull;
		var fields = Ui.V(12, kinds, grid, lineHost, match, Column(Fld(S._("uid_97096")), note), fullForm);
		action = Ui.Primary(S._("oxb"), Save);
		action.Uid = "uid_97097";
		var remove = Ui.Btn(S._("uid_97098"), Reset, S._("uid_97099"));
		remove.Margin = new Thickness(0, 0, 8, 0);
		var actionRow = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Children = { remove, action } };
		var footer = new Border { Padding = new Thickness(20, 12, 20, 12), Child = actionRow };
		var body = new DockPanel();
		DockPanel.SetDock(titleBar, Dock.Top);
		body.Children.Add(titleBar);
		var divider = Lists.Dashed();
		// The divider is docked to the top of the footer block, and that block is docked to the
		// bottom before the scroll area is added. The scroll area is the last child, so it fills
		// the space left in the middle.
		var rest = new DockPanel { Children = { divider, footer } };
		DockPanel.SetDock(divider, Dock.Top);
		DockPanel.SetDock(rest, Dock.Bottom);
		body.Children.Add(rest);
		body.Children.Add(Ui.Scroll(new Border
		{
			Padding = new Thickness(20, 14, 20, 14),
			Child = fields,
		}));
		Root = Screen.Sheet(body);
		WriteViews();
	}

	/// <summary>
	/// Fixed widths hold the checkbox, number and date columns. Two star columns split the rest
	/// between the remaining due and the applied amount.
	/// </summary>
	private static Grid LineGrid()
	{
		var grid = new Grid();
		grid.ColumnDefinitions.Add(new() { Width = new(30) });
		grid.ColumnDefinitions.Add(new() { Width = new(58) });
		grid.ColumnDefinitions.Add(new() { Width = new(76) });
		grid.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
		grid.ColumnDefinitions.Add(new() { Width = new(1, GridUnitType.Star) });
		return grid;
	}

	/// <summary>
	/// Forces the kind with refresh so the segment control shows it. Focus is queued at Input
	/// priority on the dispatcher instead of being set at once. `Save` calls this again to begin
	/// the next entry.
	/// </summary>
	public void Start(bool receipt, bool focus = true)
	{
		Choose(receipt, refresh: true);
		if (focus)
		{
			party.Dispatcher.BeginInvoke(new Func<bool>(party.Focus), DispatcherPriority.Input);
		}
	}

	/// <summary>
	/// When refreshing, builds a new segment control and moves its inner panel into the existing
	/// `kinds` border, which is already in the layout. The panel is detached from `fresh` first,
	/// since a WPF element can have only one parent. Open invoices depend on the direction, so the
	/// rows are reloaded.
	/// </summary>
	private void Choose(bool value, bool refresh = false)
	{
		if (value == receipt)
		{
			return;
		}
		receipt = value;
		if (refresh)
		{
			var fresh = Kinds(value);
			var panel = fresh.Child;
			fresh.Child = null;
			kinds.Child = panel;
		}
		WriteViews();
		Ui.Run(Balance);
	}

	/// <summary>
	/// Swaps every direction-dependent text and icon between the receipt and payment wording.
	/// </summary>
	private void WriteViews()
	{
		heading.Text = receipt ? S._("uid_97100") : S._("uid_97101");
		titleIcon.Content = Ui.Icon(receipt ? S._("uid_97130") : S._("uid_97131"), Ui.B("uid_3617"), 20);
		summary.Text = receipt ? S._("uid_97102") : S._("uid_97103");
		action.Content = new StackPanel
		{
			Orientation = Orientation.Horizontal,
			Children =
			{
				Ui.IconText(S._("uid_97132"), receipt ? S._("uid_97104") : S._("uid_97105"), Ui.B("uid_3597"), 15),
				new TextBlock { Text = Shortcuts.Label(S._("oxb"), "F7"), FontSize = 11, FontWeight = FontWeights.Bold, FlowDirection = FlowDirection.LeftToRight, Foreground = Ui.B("uid_3597"), Margin = new Thickness(10, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center },
			},
		};
		partyLabel.Text = receipt ? S._("uid_97106") : S._("uid_97107");
		cashLabel.Text = receipt ? S._("uid_97108") : S._("uid_97109");
	}

	/// <summary>
	/// Keeps the current cash selection if it still exists in `accounts`. Otherwise it tries the
	/// session's default account, then the first `CashBox` account, then the first account of any
	/// kind. With no accounts, `cash` is left unset.
	/// </summary>
	public async Task Prepare()
	{
		if (accounts.Count == 0)
		{
			accounts = await S.Send<IReadOnlyList<CashBalanceRow>>(new GetCashBalances());
		}
		if (cash.Value is { } chosen && accounts.Any(a => a.Id == chosen))
		{
			return;
		}
		var initial = accounts.FirstOrDefault(a => a.Id == S.Session.DefaultCashAccountId);
		initial ??= accounts.FirstOrDefault(a => a.Kind == CashAccountKind.CashBox) ?? accounts.FirstOrDefault();
		if (initial is not null)
		{
			cash.Set(initial.Id, Fmt.T(initial.Name));
		}
	}

	private void PartyChanged() => Ui.Run(Balance);

	/// <summary>
	/// Rows are cleared before any await, so `Allocate` never runs against the previous party's
	/// invoices.
	/// </summary>
	private async Task Balance()
	{
		lines.Children.Clear();
		lineSet.Clear();
		var run = ++loadRun;
		// With no party, the invoice area is hidden and `Allocate` still runs to refresh the match
		// panel for the current amount.
		if (party.Value is not { } contact)
		{
			balance.Text = S._("uid_97110");
			lineHost.Visibility = Visibility.Collapsed;
			Allocate();
			return;
		}
		var owes = await S.Send<long>(new GetPartyBalance(contact));
		if (run != loadRun)
		{
			return;
		}
		// The sign selects the wording and colour, and a negative balance is shown as its absolute
		// value. For example, -5000 is shown with the second prefix and 5000.
		balance.Text = Fmt.T(owes > 0 ? S._("uid_97111") + Fmt.Money(owes) : owes < 0 ? S._("uid_97112") + Fmt.Money(-owes) : S._("uid_97113"));
		balance.Foreground = Ui.B(owes > 0 ? "uid_3617" : owes < 0 ? "uid_50225" : "uid_48462");
		balance.ToolTip = owes > 0 ? S._("uid_97114") : owes < 0 ? S._("uid_97115") : null;
		// Open invoices are requested for this contact and this direction, and the run token is
		// checked again after the second await.
		var invoices = await S.Send<IReadOnlyList<OpenInvoiceRow>>(new GetOpenInvoices(contact, receipt));
		if (run != loadRun)
		{
			return;
		}
		foreach (var inv in invoices)
		{
			// `lineSet.Count` is zero only on the first pass, because each row is added at the end
			// of its iteration. So only the first invoice starts checked: with three invoices,
			// just the first is ticked.
			var check = new CheckBox { VerticalAlignment = VerticalAlignment.Center, IsChecked = lineSet.Count == 0, Uid = "uid_97116" };
			var applied = Ui.T(S._("uid_97117"), 12.5, true, Tone.Normal, false);
			var grid = LineGrid();
			Place(grid, check, 0, 0);
			Place(grid, Ui.T(inv.Number, 12.5, true, Tone.Normal, false), 0, 1);
			Place(grid, Ui.T(TreasuryScreen.Short(inv.Date), 12.5, false, Tone.Normal, false), 0, 2);
			// Shows what is still due, `Total - Settled`, which is also the cap `Allocate` uses.
			Place(grid, Ui.T(Fmt.Money(inv.Total - inv.Settled), 12.5, false, Tone.Normal, false).Also(text => text.Foreground = Ui.B("uid_26750")), 0, 3);
			Place(grid, applied, 0, 4);
			var box = new Border
			{
				BorderBrush = Ui.B("uid_47479"),
				BorderThickness = new Thickness(0, 0, 0, 1),
				MinHeight = 34,
				Padding = new Thickness(0, 4, 0, 4),
				Child = grid,
				Cursor = System.Windows.Input.Cursors.Hand,
				ToolTip = Fmt.T(InvoiceKinds.Title(inv.Kind) + S._("uid_48734") + inv.Number + S._("uid_97118") + Fmt.Money(inv.Total)),
			};
			// A click anywhere on the row toggles the checkbox. Clicks that start on the checkbox
			// itself are skipped, because it already toggles itself and a second toggle would undo
			// it.
			box.MouseLeftButtonUp += (_, args) => { if (args.OriginalSource is not CheckBox) { check.IsChecked = check.IsChecked != true; } };
			// Both `Checked` and `Unchecked` redistribute, so every toggle, including the ones
			// made by `SelectAll`, reruns `Allocate`.
			check.Checked += (_, _) => Allocate();
			check.Unchecked += (_, _) => Allocate();
			lineSet.Add(new PartyLine { Inv = inv, Check = check, Applied = applied, Box = box });
			lines.Children.Add(box);
		}
		// The hint is shown only when the party has no open invoices. The list area is still made
		// visible.
		lineHint.Text = invoices.Count == 0 ? Fmt.T(receipt ? S._("uid_97069") : S._("uid_97070")) : S._("oxb");
		lineHint.Visibility = invoices.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
		lineHost.Visibility = Visibility.Visible;
		Allocate();
	}

	/// <summary>
	/// Greedy in list order: each checked row takes `min(remaining, due)`. For an amount of 1000
	/// and checked dues of 600 and 700, the rows get 600 and 400, leaving 0. With one checked due
	/// of 300, the row gets 300 and 700 is left over.
	/// </summary>
	private void Allocate()
	{
		var remaining = amount.Rial;
		alloc.Clear();
		foreach (var line in lineSet)
		{
			var applied = line.Check.IsChecked == true ? Math.Min(remaining, line.Inv.Total - line.Inv.Settled) : 0L;
			remaining -= applied;
			if (applied > 0)
			{
				alloc[line.Inv.Id] = applied;
			}
			// Unchecked rows and checked rows that got nothing show the placeholder text. Checked
			// rows stay highlighted even when they received nothing.
			line.Applied.Text = applied > 0 ? Fmt.Money(applied) : S._("uid_48728");
			line.Box.Background = line.Check.IsChecked == true ? Ui.B("uid_48716") : Brushes.Transparent;
		}
		// Without a positive amount there is nothing to match, so the summary is hidden.
		if (amount.Rial <= 0)
		{
			match.Visibility = Visibility.Collapsed;
			return;
		}
		// `exact` means the whole amount went to invoices. Otherwise the leftover shown is the
		// part not applied to any invoice.
		var exact = remaining == 0;
		var result = new DockPanel();
		var left = Ui.T(Fmt.Money(remaining), 13, true, Tone.Normal, false);
		DockPanel.SetDock(left, Dock.Right);
		result.Children.Add(left);
		result.Children.Add(Ui.T(exact ? S._("uid_97077") : S._("uid_97023"), 12.5, false, Tone.Normal, false));
		foreach (var text in result.Children.OfType<TextBlock>())
		{
			text.Foreground = Ui.B(exact ? "uid_3790" : "uid_3617");
		}
		match.Background = Ui.B(exact ? "uid_29050" : "uid_54092");
		match.Child = result;
		match.Visibility = Visibility.Visible;
	}

	/// <summary>
	/// Validates the party, the cash account and a positive amount, throwing a `DomainException`
	/// for the first one missing.
	/// </summary>
	public async Task Save()
	{
		if (party.Value is not { } contact)
		{
			throw new DomainException(receipt ? S._("uid_97119") : S._("uid_97120"), S._("uid_97121"));
		}
		if (cash.Value is not { } fund)
		{
			throw new DomainException(S._("uid_97122"), S._("uid_97121"));
		}
		if (amount.Rial <= 0)
		{
			throw new DomainException(S._("oxb"), S._("uid_97121"));
		}
		var kind = receipt ? TreasuryKind.Receipt : TreasuryKind.Payment;
		var account = accounts.FirstOrDefault(a => a.Id == fund);
		// Only a `Bank` account gives `BankTransfer`. Any other kind gives `Cash`, as does an
		// account not found in the cached `accounts`.
		var method = account?.Kind == CashAccountKind.Bank ? PaymentMethod.BankTransfer : PaymentMethod.Cash;
		// Settlements follow the row order and use the amounts `Allocate` last stored.
		var settlements = lineSet.Where(line => alloc.ContainsKey(line.Inv.Id))
			.Select(line => new SettlementDto(line.Inv.Id, alloc[line.Inv.Id])).ToList();
		var description = note.Text.Trim();
		// An empty note is replaced by a generated description. If invoices are settled, it lists
		// their numbers joined by a separator.
		if (description.Length == 0)
		{
			description = settlements.Count == 0
				? S._("uid_97071")
				: S._("uid_97073") + string.Join(S._("uid_50603"), lineSet.Where(line => alloc.ContainsKey(line.Inv.Id)).Select(line => line.Inv.Number));
		}
		// The whole amount goes in as one payment line, with the cheque number's digits converted
		// to Latin and trimmed. Settlements are sent as null when there are none.
		var id = await S.Send<Guid>(new SaveTreasuryDoc(new TreasuryDocDto(
			kind, date.Need(S._("oxb")), contact, null, null, description,
			[
				new PaymentLineDto(
					method,
					amount.Rial,
					fund,
					PersianText.LatinDigits(chequeNo.Text).Trim(),
					null, null, null),
			],
			settlements.Count > 0 ? settlements : null)));
		// The saved document is read back only to get its number for the message.
		var view = await S.Send<TreasuryDocView>(new GetTreasuryDoc(id));
		// `Clear` must come before `Start`, because `Start` returns early for an unchanged kind
		// and would not reset anything itself.
		Clear();
		Start(receipt);
		await saved(Fmt.T(S._("uid_97129") + TreasuryScreen.Title(kind) + S._("oxb") + view.Number + S._("uid_97093")));
	}

	/// <summary>
	/// Resets the party, amount, cheque, note and invoice rows. The kind, cash account and date are
	/// kept. The final `Allocate` hides the match panel because the amount is now zero.
	/// </summary>
	private void Clear()
	{
		party.Clear();
		amount.Rial = 0;
		chequeNo.Clear();
		note.Clear();
		balance.Text = S._("oxb");
		lines.Children.Clear();
		lineSet.Clear();
		lineHost.Visibility = Visibility.Collapsed;
		Allocate();
	}

	/// <summary>
	/// Each newly checked box already reruns `Allocate` through its event. The final call covers
	/// the case where every box was already checked.
	/// </summary>
	private void SelectAll(object? sender, RoutedEventArgs e)
	{
		foreach (var line in lineSet)
		{
			line.Check.IsChecked = true;
		}
		Allocate();
	}

	/// <summary>
	/// As an event handler this must be `async void`, so the work is wrapped in `Ui.Run`.
	/// </summary>
	private async void OpenFull(object? sender, RoutedEventArgs e) => await Ui.Run(ShowFull);

	/// <summary>
	/// Opens the full dialog for the current kind and reports only when the dialog returns true.
	/// This pane's own fields are left as they are.
	/// </summary>
	private async Task ShowFull()
	{
		var kind = receipt ? TreasuryKind.Receipt : TreasuryKind.Payment;
		if (!TreasuryDialog.Show(kind, TreasuryScreen.Title(kind)))
		{
			return;
		}
		await saved(S._("uid_97129") + TreasuryScreen.Title(kind) + S._("uid_97093"));
	}

	/// <summary>
	/// Adapts `Clear` to the Task-returning callback that the remove button expects.
	/// </summary>
	private Task Reset()
	{
		Clear();
		return Task.CompletedTask;
	}
}
