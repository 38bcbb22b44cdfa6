/*
 * Shows a two-pane screen: a list of models on the left and, on the right, a grid of stock, price
 * and barcode for each variant of the selected model. Reload fetches the model list, settles which
 * model is selected, fetches that model's VariantMatrix and then calls Render. Render rebuilds the
 * list, the header actions and the grid from those fields. The list buttons, the add dialog and
 * the edit action each set or keep selectedId and call Reload again. Render must only run after
 * Reload has filled the fields it reads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.Desktop;

public sealed class VariantsScreen : Screen
{
	public override string Heading => d.api.nbi();
	private readonly StackPanel modelList = new StackPanel();
	private readonly ContentControl matrixView = new ContentControl();
	private readonly TextBlock titleText = new TextBlock { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Foreground = Ui.B(d.api.mcw()) };
	private readonly TextBlock subtitleText = new TextBlock { FontSize = 12, Foreground = Ui.B(d.api.mbv()) };
	private readonly StackPanel actions = new StackPanel { Orientation = Orientation.Horizontal };
	/// <summary>
	/// Starts empty so that Render has nothing to draw before the first Reload; currentMatrix stays
	/// null whenever no model is selected.
	/// </summary>
	private IReadOnlyList<ModelRow> models = Array.Empty<ModelRow>();
	private VariantMatrix? currentMatrix;
	private Guid? selectedId;

	public VariantsScreen()
	{
		var title = new Border { Padding = new Thickness(18, 14, 18, 14), BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = new TextBlock { Text = d.api.qdg(), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20, Foreground = Ui.B(d.api.mcw()) } };
		var list = new DockPanel { Background = Ui.B(d.api.mbx()) };
		DockPanel.SetDock(title, Dock.Top); list.Children.Add(title);
		if (S.Can(d.api.nat()))
		{
			var add = Lists.Adder(d.api.qdh(), async () =>
			{
				var picker = new LookupBox(d.api.nff());
				var form = Ui.V(10, Ui.Note(d.api.rel(), Tone.Muted), Ui.Form(1, (d.api.rem(), picker)));
				// The validation callback throws DomainException when the picker holds no Guid;
				// otherwise it stores the Guid here, and the value is read only after Dialogs.Form
				// returns true.
				Guid model = default;
				if (Dialogs.Form(d.api.qdh(), form, () => { if (picker.Value is not Guid g) throw new DomainException(d.api.rek(), d.api.mbk()); model = g; return Task.CompletedTask; }, 480, action: d.api.nsb()))
				{
					var product = await S.Send(new GetSaleItemInfo(model, null, null, null));
					// selectedId is set before Reload so the new model stays highlighted, provided
					// ListModels returns it; otherwise Reload falls back to the first model.
					if (VariantBuilder.Show(product.Id, product.Name, product.Price, null)) { selectedId = product.Id; await Reload(); }
				}
			});
			// The add button is docked and added before the scroll area, because the DockPanel's
			// last child fills whatever space is left.
			add.Margin = new Thickness(14, 10, 14, 10); add.HorizontalAlignment = HorizontalAlignment.Stretch; add.HorizontalContentAlignment = HorizontalAlignment.Stretch; DockPanel.SetDock(add, Dock.Bottom); list.Children.Add(add);
		}
		list.Children.Add(Ui.Scroll(modelList));
		var headPanel = new DockPanel();
		// actions is docked right and added first, so the title stack added after it takes the
		// remaining width.
		DockPanel.SetDock(actions, Dock.Right); headPanel.Children.Add(actions);
		headPanel.Children.Add(new StackPanel { Children = { titleText, subtitleText } });
		var head = new Border { Padding = new Thickness(22, 14, 22, 14), BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = headPanel };
		var main = new DockPanel { Background = Ui.B(d.api.mbx()) };
		DockPanel.SetDock(head, Dock.Top); main.Children.Add(head);
		main.Children.Add(Ui.Scroll(new Border { Padding = new Thickness(22, 16, 22, 16), Child = matrixView }));
		var layout = new Grid { Margin = new Thickness(18, 6, 18, 18) };
		// The list is 300 wide, then a 22-wide gap, and the matrix takes the rest; listCard stays
		// in column 0 because that is the default.
		layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(300) });
		layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(22) });
		layout.ColumnDefinitions.Add(new ColumnDefinition());
		// FindResource throws if the key is missing. The same Effect instance is shared by both
		// cards.
		var palette = (Effect)System.Windows.Application.Current.FindResource(d.api.men());
		var listCard = new Border { Child = list, Effect = palette };
		var mainCard = new Border { Child = main, Effect = palette };
		Grid.SetColumn(mainCard, 2);
		layout.Children.Add(listCard);
		layout.Children.Add(mainCard);
		Content = layout;
	}

	private bool IsNotSelected(ModelRow row) => row.Id != selectedId;

	public override async Task Reload()
	{
		models = await S.Send(new ListModels());
		// The old selection is kept only if it is still in the list. For example, if that model is
		// gone the first model is picked, and if the list is empty selectedId becomes null.
		if (selectedId is null || models.All(IsNotSelected)) selectedId = models.FirstOrDefault()?.Id;
		// When nothing is selected, no matrix is requested and Render shows the empty header.
		currentMatrix = selectedId is not Guid g ? null : await S.Send(new GetVariantMatrix(g));
		Render();
	}

	private void Render()
	{
		// The whole list is rebuilt on each render, so the highlight always follows the current
		// selectedId.
		modelList.Children.Clear();
		foreach (var model in models)
		{
			var active = model.Id == selectedId; Button button = new Button { Template = Lists.Rounded(0), Background = Ui.B(active ? d.api.mda() : d.api.mbx()), BorderBrush = Ui.B(active ? d.api.mhq() : d.api.nmc()), BorderThickness = new Thickness(active ? 4 : 0, 0, 0, 1), Padding = new Thickness(18, 10, 18, 10), HorizontalContentAlignment = HorizontalAlignment.Stretch, Cursor = Cursors.Hand, Uid = d.api.qdi(), Content = new StackPanel { Children = { new TextBlock { Text = Fmt.T(model.Name), FontWeight = FontWeights.Bold, TextTrimming = TextTrimming.CharacterEllipsis }, new TextBlock { Text = Fmt.T($"{model.Axes}{d.api.mij()}{Fmt.N(model.Variants)}{d.api.qdj()}{Fmt.Qty(model.OnHand)}"), FontSize = 11.5, Foreground = Ui.B(d.api.mbv()) } } } };
			// Clicking a row calls Reload, which renders again and moves the active styling to the
			// clicked row.
			Guid id = model.Id; button.Click += async (_, _) => await Ui.Run(async () => { selectedId = id; await Reload(); }, null);
			modelList.Children.Add(button);
		}
		if (models.Count == 0) modelList.Children.Add(new TextBlock { Text = d.api.qdk(), TextWrapping = TextWrapping.Wrap, Foreground = Ui.B(d.api.mbv()), Margin = new Thickness(18) });
		actions.Children.Clear();
		// With no matrix the header is reset and the grid is cleared. The edit action is not
		// added, because actions was already emptied above.
		if (currentMatrix is not { } matrix) { titleText.Text = d.api.nbi(); subtitleText.Text = d.api.qdl(); matrixView.Content = null; return; }
		// The pattern gives the matrix its own local, so the edit handler below keeps the matrix
		// that was rendered, even after currentMatrix is replaced by a later Reload.
		titleText.Text = Fmt.T(matrix.ModelName);
		// The second axis is appended only when Axis2 is non-empty, so a one-axis model shows a
		// single name.
		subtitleText.Text = Fmt.T($"{matrix.Axis1}{(matrix.Axis2.Length > 0 ? d.api.mtl() + matrix.Axis2 : d.api.maq())}{d.api.mij()}{Fmt.N(matrix.Cells.Count)}{d.api.qdm()}{Fmt.MoneyUnit(matrix.Price)}");
		if (S.Can(d.api.nat())) actions.Children.Add(Ui.Primary(d.api.qdn(), async () => { if (VariantBuilder.Show(matrix.ModelId, matrix.ModelName, matrix.Price, matrix)) await Reload(); }).Also(b => b.Uid = d.api.rej()));
		var grid = new Grid();
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150) });
		// Column 0, 150 wide, holds the row headings; each Values1 entry gets its own column of at
		// least 130.
		foreach (var _ in matrix.Values1) grid.ColumnDefinitions.Add(new ColumnDefinition { MinWidth = 130 });
		// Adds rows on demand until the index exists. Placing at row 3 with one row defined adds
		// three, so the row count never has to be worked out beforehand.
		void cell(UIElement element, int row, int column)
		{
			while (grid.RowDefinitions.Count <= row) grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			Grid.SetRow(element, row); Grid.SetColumn(element, column); grid.Children.Add(element);
		}
		for (int c = 0; c < matrix.Values1.Count; c++) cell(new TextBlock { Text = Fmt.T(matrix.Values1[c]), FontWeight = FontWeights.Bold, HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(0, 0, 0, 8) }, 0, c + 1);
		for (int r = 0; r < matrix.Values2.Count; r++)
		{
			// Row r of Values2 goes to grid row r+1, below the headings. An empty Values2 entry,
			// as in a one-axis model, is labelled with the model name instead.
			var rowHead = Swatches.Named(matrix.Values2[r].Length > 0 ? matrix.Values2[r] : matrix.ModelName, 13, true); rowHead.Margin = new Thickness(0, 0, 10, 6); cell(rowHead, r + 1, 0);
			for (int c = 0; c < matrix.Values1.Count; c++)
			{
				var item = matrix.Cell(matrix.Values1[c], matrix.Values2[r]);
				var cellView = new Border { BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(4), Margin = new Thickness(4, 0, 4, 6), Padding = new Thickness(8, 6, 8, 6), MinHeight = 64, Uid = d.api.qdo() };
				// A null cell means that combination has no variant, so a muted placeholder is
				// shown instead.
				if (item is null) { cellView.Background = Ui.B(d.api.mda()); cellView.BorderBrush = Ui.B(d.api.nmc()); cellView.Child = new TextBlock { Text = d.api.pam(), FontSize = 11.5, Foreground = Ui.B(d.api.mbv()), HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center }; }
				else
				{
					// The border uses two states, OnHand <= 0 or above. The text uses three: at
					// most 0 (for example, -1), under 2 (for example, 1), and otherwise normal.
					cellView.Background = Ui.B(d.api.meq()); cellView.BorderBrush = Ui.B(item.OnHand <= 0 ? d.api.mcv() : d.api.mhx());
					cellView.Child = new StackPanel { Children = {
						new TextBlock { Text = item.OnHand <= 0 ? d.api.qcm() : d.api.ppe() + Fmt.Qty(item.OnHand), FontWeight = FontWeights.Bold, Foreground = Ui.B(item.OnHand <= 0 ? d.api.mcv() : item.OnHand < 2 ? d.api.mcu() : d.api.mcw()), HorizontalAlignment = HorizontalAlignment.Center },
						new TextBlock { Text = Fmt.Money(item.Price), FontSize = 12, HorizontalAlignment = HorizontalAlignment.Center },
						new TextBlock { Text = item.Barcode, FontSize = 10.5, Foreground = Ui.B(d.api.mbv()), HorizontalAlignment = HorizontalAlignment.Center, FlowDirection = FlowDirection.LeftToRight }.Also(code => NumberSubstitution.SetSubstitution(code, NumberSubstitutionMethod.European))
					} };
					cellView.ToolTip = Fmt.T(item.Name);
				}
				cell(cellView, r + 1, c + 1);
			}
		}
		// Only horizontal scrolling is enabled here, so the grid keeps its full height and wide
		// matrices scroll sideways.
		matrixView.Content = new ScrollViewer { Content = grid, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Disabled };
	}
}
