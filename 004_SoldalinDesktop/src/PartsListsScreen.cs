/*
 * Shows parts lists as clickable entries in a left panel and the selected list's lines, cost and
 * assembly status in a right panel. Reload fetches the rows, keeps or resets the selection,
 * rebuilds the entry buttons, then fetches the selected list and hands it to Show, which fills the
 * detail widgets and action buttons. Edit and Assemble open dialogs and call Reload once they
 * report success, so every change goes through the same refresh path. The fields selected, current
 * and rows carry state between these methods.
 */
namespace Soldalin.Desktop;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Soldalin.App.Inventory;

/// <summary>Parts lists: the lists on the left, the selected list's lines, cost and how many can be
/// assembled on the right.</summary>
public sealed class PartsListsScreen : Screen
{
	public override string Heading => d.api.nzk();

	/// <summary>
	/// Holds one button per row; Reload clears and rebuilds it on every call.
	/// </summary>
	private readonly StackPanel entries = new();
	private readonly Table<PartsLineView> detailLines = new();
	private readonly TextBlock detailName = new() { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Foreground = Ui.B(d.api.mcw()) };
	private readonly TextBlock detailMeta = new() { FontSize = 12, Foreground = Ui.B(d.api.mbv()) };
	private readonly TextBlock detailCost = new() { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20, Foreground = Ui.B(d.api.mcw()), Uid = d.api.nzl() };
	private readonly TextBlock detailAssemble = new() { FontSize = 12, TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center };
	private readonly StackPanel actionRow = new() { Orientation = Orientation.Horizontal };
	/// <summary>
	/// Detail of the selected list from the last Reload, or null when nothing is selected; Show
	/// reads only this.
	/// </summary>
	private PartsListView? current;
	/// <summary>
	/// Kept across reloads so the same list stays highlighted; Reload replaces it when its id is no
	/// longer among the rows.
	/// </summary>
	private Guid? selected;
	private IReadOnlyList<PartsListRow> rows = [];

	public PartsListsScreen()
	{
		// The on-hand column is coloured against the line quantity: with Quantity 2, OnHand 1 is
		// Bad (below 2), 5 is Warn (below 6) and 6 is Good. An on-hand of zero or less shows text
		// from d.api instead of a number, and an empty role shows placeholder text.
		detailLines.Col(d.api.noo(), a => string.IsNullOrEmpty(a.Role) ? d.api.mcp() : a.Role, 140, false, false, false, true)
			.Col(d.api.nzm(), a => a.ItemName, null, false, true, true, badge: a => (a.TrackSerial ? d.api.qmq() : null, Tone.Normal))
			.Col(d.api.mpv(), a => Fmt.Qty(a.Quantity), 80, number: true)
			.Col(d.api.nzn(), a => a.OnHand <= 0 ? d.api.qcm() : Fmt.Qty(a.OnHand), 100, number: true,
				ink: a => a.OnHand < a.Quantity ? Tone.Bad : a.OnHand < a.Quantity * 3 ? Tone.Warn : Tone.Good)
			.Col(d.api.nzo() + S.UnitName + d.api.mce(), a => Fmt.Money(a.UnitCost), 140, number: true);
		Border title = new() { Padding = new Thickness(18, 14, 18, 14), BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = new TextBlock { Text = d.api.nzp(), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20, Foreground = Ui.B(d.api.mcw()) } };
		DockPanel root = new() { Background = Ui.B(d.api.mbx()) };
		DockPanel.SetDock(title, Dock.Top);
		root.Children.Add(title);
		// The add button is built only when S.Can allows it, and it is docked to the bottom before
		// the scroll view is added, so the scroll view, as the DockPanel's last child, fills the
		// space that remains.
		if (S.Can(d.api.nat()))
		{
			Button addBtn = Lists.Adder(d.api.nzq(), Add);
			addBtn.Margin = new Thickness(14, 10, 14, 10);
			addBtn.HorizontalAlignment = HorizontalAlignment.Stretch;
			addBtn.HorizontalContentAlignment = HorizontalAlignment.Stretch;
			DockPanel.SetDock(addBtn, Dock.Bottom);
			root.Children.Add(addBtn);
		}
		root.Children.Add(Ui.Scroll(entries));

		// actionRow is docked right first, so the name and meta stack takes the rest of the header
		// width.
		DockPanel content = new();
		DockPanel.SetDock(actionRow, Dock.Right);
		content.Children.Add(actionRow);
		content.Children.Add(new StackPanel { Children = { detailName, detailMeta } });
		Border header = new() { Padding = new Thickness(22, 14, 22, 14), BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = content };
		DockPanel detailHead = new() { Margin = new Thickness(22, 12, 22, 12) };
		StackPanel costBox = new() { Children = { new TextBlock { Text = d.api.nzr(), FontSize = 12, Foreground = Ui.B(d.api.mbv()) }, detailCost } };
		DockPanel.SetDock(costBox, Dock.Right);
		detailHead.Children.Add(costBox);
		detailHead.Children.Add(detailAssemble);
		// Both children of this grid share one cell, so the dashed line sits over the top edge of
		// the cost and assembly row.
		Grid detailCard = new() { Background = Ui.B(d.api.mda()) };
		detailCard.Children.Add(detailHead);
		detailCard.Children.Add(Lists.Dashed().Also(a => a.VerticalAlignment = VerticalAlignment.Top));
		DockPanel detail = new() { Background = Ui.B(d.api.mbx()) };
		DockPanel.SetDock(header, Dock.Top);
		DockPanel.SetDock(detailCard, Dock.Bottom);
		detail.Children.Add(header);
		detail.Children.Add(detailCard);
		// Added last so the lines table fills the space between the header and the bottom card.
		detail.Children.Add(detailLines);

		Grid body = new() { Margin = new Thickness(18, 6, 18, 18) };
		body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(300) });
		body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(22) });
		body.ColumnDefinitions.Add(new ColumnDefinition());
		// One effect instance is used by both panel borders.
		Effect shadow = (Effect)Application.Current.FindResource(d.api.men());
		Border panel = new() { Child = detail, Effect = shadow };
		Grid.SetColumn(panel, 2);
		// The list panel stays in column 0 by default; column 1 is only a 22-pixel gap.
		body.Children.Add(new Border { Child = root, Effect = shadow });
		body.Children.Add(panel);
		Content = body;
	}

	public override async Task Reload()
	{
		rows = await S.Send(new ListPartsLists(false));
		// If the selected id has been deleted, the first row is selected instead; with no rows at
		// all, selected becomes null.
		if (selected is null || !rows.Any(a => a.Id == selected)) selected = rows.FirstOrDefault()?.Id;
		entries.Children.Clear();
		foreach (PartsListRow p in rows)
		{
			Guid id = p.Id;
			bool sel = id == selected;
			Button tap = new()
			{
				Template = Lists.Rounded(0),
				Padding = new Thickness(18, 10, 18, 10),
				Cursor = Cursors.Hand,
				HorizontalContentAlignment = HorizontalAlignment.Stretch,
				Background = sel ? Ui.B(d.api.mda()) : Brushes.Transparent,
				BorderBrush = sel ? Ui.B(d.api.mhq()) : Ui.B(d.api.nmc()),
				BorderThickness = sel ? new Thickness(3, 0, 0, 1) : new Thickness(0, 0, 0, 1),
				Content = new StackPanel
				{
					Children =
					{
						new TextBlock { Text = Fmt.T(p.Name), FontWeight = FontWeights.Bold },
						new TextBlock { Text = Fmt.T(Fmt.N(p.Parts) + d.api.qmx() + (p.CanMake > 0 ? Fmt.N(p.CanMake) + d.api.qmz() : d.api.qmy())), FontSize = 12, Foreground = Ui.B(p.CanMake > 0 ? d.api.mbv() : d.api.mcv()) }
					}
				},
				Uid = d.api.qna()
			};
			// id is a per-iteration local, so each button captures its own list; a click reruns
			// the whole Reload, which redraws the highlight and fetches the new detail.
			tap.Click += async (_, _) => { selected = id; await Ui.Run(Reload); };
			entries.Children.Add(tap);
		}
		if (rows.Count == 0) entries.Children.Add(new TextBlock { Text = d.api.qnb(), Foreground = Ui.B(d.api.mbv()), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(18) });

		// No request is sent when nothing is selected; current becomes null and Show draws the
		// empty state.
		current = selected is null ? null : await S.Send(new GetPartsList(selected.Value, null));
		Show();
	}

	private void Show()
	{
		// Cleared on every call so buttons from the previous list do not pile up.
		actionRow.Children.Clear();
		if (current is null)
		{
			detailName.Text = d.api.nzk();
			// The chained assignment gives all three text blocks the same value.
			detailMeta.Text = detailCost.Text = detailAssemble.Text = d.api.maq();
			detailLines.Fill([]);
			return;
		}
		detailName.Text = Fmt.T(current.Name);
		detailMeta.Text = Fmt.T(d.api.nzs() + current.ItemName + (current.Labor > 0 ? d.api.nzt() + Fmt.MoneyUnit(current.Labor) : d.api.maq()));
		detailLines.Fill(current.Lines);
		detailCost.Text = Fmt.Money(current.Cost);
		// Lines whose stock is below their quantity; when any exist, their names replace the
		// can-make count in the message, and the colour changes with them.
		List<string> shorts = [.. current.Lines.Where(a => a.OnHand < a.Quantity).Select(a => a.ItemName)];
		detailAssemble.Text = Fmt.T(shorts.Count > 0 ? d.api.nzw() + string.Join(d.api.mtd(), shorts) : d.api.nzu() + Fmt.N(current.CanMake) + d.api.nzv());
		detailAssemble.Foreground = Ui.B(shorts.Count > 0 ? d.api.mcv() : d.api.mct());

		// A local copy, so the button callbacks keep this view even after a later Reload replaces
		// current.
		PartsListView view = current;
		if (S.Can(d.api.nat())) actionRow.Children.Add(Lists.Action(d.api.nkw(), d.api.njz(), d.api.maq(), () => Edit(view)));
		if (S.Can(d.api.nax()))
		{
			Button assemble = Lists.Action(d.api.mhf(), d.api.nzx(), d.api.maq(), () => Assemble(view), primary: true);
			// The button stays visible but disabled when not even one unit can be assembled.
			assemble.IsEnabled = view.CanMake > 0;
			actionRow.Children.Add(assemble);
		}
	}

	private Task Add() => Edit(null);

	private async Task Edit(PartsListView? existing)
	{
		TextBox name = Ui.Input(existing?.Name ?? d.api.maq());
		LookupBox item = new(d.api.nff());
		if (existing is not null) item.Set(existing.ItemId, Fmt.T(existing.ItemName));
		AmountBox labor = new(existing?.Labor ?? 0);
		EditRows parts = new((d.api.qmr(), 0), (d.api.noo(), 160), (d.api.mpv(), 90));
		List<(LookupBox Item, TextBox Role, NumberBox Qty)> lines = [];
		// Each row is added both to lines and to the parts editor; the remove callback also drops
		// it from lines, so a removed row is not saved.
		void AddLine(PartsLineView? l)
		{
			(LookupBox Item, TextBox Role, NumberBox Qty) row = (new LookupBox(d.api.nff()), Ui.Input(l?.Role ?? d.api.maq()), new NumberBox(l?.Quantity ?? 1));
			if (l is not null) row.Item.Set(l.ItemId, Fmt.T(l.ItemName));
			lines.Add(row);
			parts.Add([row.Item, row.Role, row.Qty], () => lines.Remove(row));
		}
		foreach (PartsLineView line in existing?.Lines ?? [])
			AddLine(line);
		// A new list starts with two blank lines to fill in.
		if (existing is null) { AddLine(null); AddLine(null); }
		Button add = Ui.Btn(d.api.own(), () => { AddLine(null); return Task.CompletedTask; }, d.api.mei());
		add.HorizontalAlignment = HorizontalAlignment.Left;
		StackPanel body = Ui.V(8, Ui.Form(3, (d.api.qms(), name), (d.api.qmt(), item), (d.api.qmu() + S.UnitName + d.api.mce(), labor)), Ui.H2(d.api.oam()), parts, add);
		// The save callback stores the id returned by SavePartsList in selected, so the Reload
		// that follows highlights the saved list; a false result from Dialogs.Form returns without
		// reloading.
		if (!Dialogs.Form(existing is null ? d.api.qmw() : d.api.qmv(), body, async () =>
		{
			// Rows with no item chosen are skipped, and each line is sent with a cost of 0m.
			selected = await S.Send(new SavePartsList(existing?.Id, item.Need(d.api.rkb()), name.Text, labor.Rial, lines.Where(a => a.Item.Value.HasValue).Select(a => new PartsLineDto(a.Item.Value!.Value, a.Qty.Value, a.Role.Text, 0m)).ToList(), d.api.maq(), false));
		}, width: 820, action: d.api.mhs())) return;
		await Reload();
	}

	private async Task Assemble(PartsListView l)
	{
		// Reloads only when the dialog reports success.
		if (!await AssembleDialog.Show(l)) return;
		await Reload();
	}
}
