/*
 * Builds the right-hand page for the selected parts list. It shows a header with the issue-on-sale
 * pill and an edit button, a table of the list's lines with their cost, and tiles for cost, price
 * and their ratio. It also simulates production, showing how much of each part would remain after
 * making a chosen number of the good. That number is kept in _producing, which the plus and minus
 * buttons change by five before calling Render. The page is therefore rebuilt from data already
 * loaded, without a new fetch.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Soldalin.App.Inventory;

namespace Soldalin.Desktop;

public sealed partial class RecipesScreen
{
    /// <summary>
    /// Reload uses this with All: it is true for every row only when no loaded list has the
    /// selected id, meaning the selection has gone.
    /// </summary>
    private bool Unselected(PartsListRow p) => p.Id != _selectedId;

    /// <summary>The selected list — its lines, its cost against its price, and what producing an amount leaves on the shelf.</summary>
    private void RenderCurrent()
    {
        _viewer.Children.Clear();
        // Nothing selected leaves the viewer empty once it is cleared.
        if (_current is null) return;

        var title = new TextBlock { Text = Fmt.T(_current.ItemName), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Foreground = Ui.B(Theme.Ink), VerticalAlignment = VerticalAlignment.Center };
        var controls = Ui.H(8,
            Ui.Pill(_current.AutoIssue ? Loc.Core.Parts.IssueOnSale : Loc.Core.Parts.NoIssue, _current.AutoIssue ? Tone.Positive : Tone.Muted),
            Ui.Btn(Loc.Get(Strings.Doc.EditShort), () => EditAsync(_current), FormButton.Ghost).Also(b => b.Uid = "parts.edit"));
        var head = new DockPanel { Margin = new Thickness(0, 0, 0, 14) };
        // The controls are docked right and added before the title, so the title, as the last
        // child, fills the remaining width.
        DockPanel.SetDock(controls, Dock.Right);
        head.Children.Add(controls);
        head.Children.Add(title);
        _viewer.Children.Add(head);

        var grid = new Grid();
        // Star weights for the four columns (name, quantity, waste, cost): the name gets twice the
        // width of quantity or cost, and three times that of waste.
        double[] share = [2.4, 1.2, 0.8, 1.2];
        foreach (var s in share) grid.ColumnDefinitions.Add(new() { Width = new GridLength(s, GridUnitType.Star) });
        int row = 0;

        // Each call adds one auto-height row: a full-width border behind it for background and
        // rule, then one text cell per column. The first cell is left-aligned and the rest are
        // right-aligned. The shared row counter moves on once per call, so rows appear in call
        // order, with the bold header first.
        void Cells(string[] cells, bool bold)
        {
            grid.RowDefinitions.Add(new() { Height = GridLength.Auto });
            var bar = new Border { Background = bold ? Ui.B(Theme.FieldFrame) : Brushes.Transparent, BorderBrush = Ui.B(bold ? Theme.RuleStrong : Theme.Divider), BorderThickness = new Thickness(0, 0, 0, bold ? 1.5 : 1) };
            Grid.SetRow(bar, row);
            Grid.SetColumnSpan(bar, share.Length);
            grid.Children.Add(bar);
            for (int i = 0; i < cells.Length; i++)
            {
                var cell = new TextBlock { Text = Fmt.T(cells[i]), Margin = new Thickness(10, 8, 10, 8), FontSize = bold ? 12 : 13, Foreground = Ui.B(bold ? Theme.InkMuted : Theme.RuleStrong), TextAlignment = i >= 1 ? TextAlignment.Right : TextAlignment.Left };
                Grid.SetRow(cell, row);
                Grid.SetColumn(cell, i);
                grid.Children.Add(cell);
            }
            row++;
        }

        Cells([Loc.Core.Catalogue.Item, Loc.Core.Doc.Quantity, Loc.Core.Doc.Waste, Loc.Get(Strings.Inventory.NeedsShelfCheck) + S.UnitName + Loc.Core.Ui.CloseParen], bold: true);
        // Line cost is Used times UnitCost, rounded half away from zero to whole money units. For
        // example, 0.25 × 10 = 2.5 shows as 3. A waste of zero shows a dash instead of a
        // percentage.
        foreach (var part in _current.Lines)
            Cells([part.ItemName,
                   Fmt.Qty(part.Quantity) + Loc.Core.Ui.Space + part.Unit,
                   part.Waste == 0 ? Loc.Core.Ui.Dash : Fmt.Pct(part.Waste),
                   Fmt.Money((long)Math.Round(part.Used * part.UnitCost, MidpointRounding.AwayFromZero))], bold: false);
        _viewer.Children.Add(grid);

        // Cost as a whole percentage of price, with a zero price giving 0 instead of dividing by
        // zero. For example, cost 420 and price 1200 give 35.
        var marginRate = _current.Price == 0 ? 0 : Math.Round((decimal)_current.Cost * 100 / _current.Price, 0);
        // Only a ratio above 35 turns the tile to the danger colour, so 35 itself stays positive.
        var tone = marginRate > 35 ? Theme.Danger : Theme.Positive;
        var margin = new UniformGrid { Columns = 3, Margin = new Thickness(0, 16, 0, 0) };
        // Of the three tiles, only the one whose label starts with the price label gets the
        // "parts.price" Uid.
        foreach (var (label, value, colour) in new[] { (Loc.Core.Doc.Cost, Fmt.MoneyUnit(_current.Cost), Theme.Ink), (Loc.Core.Catalogue.Price, Fmt.MoneyUnit(_current.Price), Theme.Ink), (Loc.Get(Strings.Inventory.GrossMargin), Fmt.Pct(marginRate), tone) })
        {
            margin.Children.Add(new Border
            {
                Background = Ui.B(Theme.FieldFrame),
                Padding = new Thickness(12, 8, 12, 8),
                Margin = new Thickness(0, 0, 10, 0),
                Child = new StackPanel
                {
                    Children =
                    {
                        new TextBlock { Text = label, FontSize = 11.5, Foreground = Ui.B(Theme.InkMuted) },
                        new TextBlock { Text = value, FontWeight = FontWeights.Bold, FontSize = 16, Foreground = Ui.B(colour), Uid = label.StartsWith(Loc.Core.Catalogue.Price, StringComparison.Ordinal) ? "parts.price" : Loc.Core.Ui.Blank },
                    },
                },
            });
        }
        _viewer.Children.Add(margin);

        // Produce in a chosen quantity
        var amount = new TextBlock { Text = Fmt.T(Fmt.N(_producing) + Loc.Get(Strings.Inventory.ProduceSuffix)), FontWeight = FontWeights.Bold, MinWidth = 70, TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center, Uid = "parts.count" };
        var step = new StackPanel { Orientation = Orientation.Horizontal };
        step.Children.Add(Step(Loc.Core.Ui.Plus, 5));
        step.Children.Add(amount);
        step.Children.Add(Step(Loc.Core.Ui.Minus, -5));
        var stepBar = new DockPanel { Margin = new Thickness(0, 18, 0, 8) };
        DockPanel.SetDock(step, Dock.Right);
        stepBar.Children.Add(step);
        stepBar.Children.Add(new TextBlock { Text = Loc.Get(Strings.Inventory.BuildableMenu), FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center });
        _viewer.Children.Add(stepBar);

        var shortParts = new List<string>();
        foreach (var part in _current.Lines)
        {
            // Stock left after production is on-hand minus per-unit use times the amount. For
            // example, 12 − 0.5 × 10 = 7. Zero or below puts the part on the short list.
            var left = part.OnHand - part.Used * _producing;
            if (left <= 0) shortParts.Add(part.ItemName);
            // Share of current stock that would remain, clamped to 0–1, with no stock counting as
            // 0. In the example, 7 / 12 ≈ 0.58 shows green. Below 0.3 is a warning, and nothing
            // left is danger.
            var fraction = part.OnHand <= 0 ? 0d : (double)Math.Max(0, Math.Min(1, left / part.OnHand));
            var barColor = left <= 0 ? Theme.Danger : fraction < .3 ? Theme.Warning : Theme.Positive;
            var line = new DockPanel { Margin = new Thickness(0, 0, 0, 8) };
            var bar = new StackPanel { Orientation = Orientation.Horizontal };
            // The fill is 220 × fraction wide but never narrower than 4, so an empty bar still
            // shows a sliver of colour.
            bar.Children.Add(new Border { Width = 220, Height = 8, CornerRadius = new CornerRadius(4), Background = Ui.B(Theme.Divider), Child = new Border { Height = 8, CornerRadius = new CornerRadius(4), Background = Ui.B(barColor), HorizontalAlignment = HorizontalAlignment.Left, Width = Math.Max(4, 220 * fraction) }, VerticalAlignment = VerticalAlignment.Center });
            // The remaining amount is shown rounded to three decimals and floored at zero, so a
            // shortfall reads as 0 and not a negative number.
            bar.Children.Add(new TextBlock { Text = Fmt.T(Fmt.Qty(Math.Max(0, Math.Round(left, 3))) + Loc.Core.Ui.Space + part.Unit + Loc.Get(Strings.Inventory.RemainsSoon)), Width = 130, Margin = new Thickness(10, 0, 0, 0), Foreground = Ui.B(barColor) });
            DockPanel.SetDock(bar, Dock.Right);
            line.Children.Add(bar);
            line.Children.Add(new TextBlock { Text = Fmt.T(part.ItemName), VerticalAlignment = VerticalAlignment.Center });
            _viewer.Children.Add(line);
        }
        // The warning strip appears only when at least one part would run out, and names each of
        // them.
        if (shortParts.Count > 0)
            _viewer.Children.Add(new Border { Background = Ui.B(Theme.DangerSoft), Padding = new Thickness(12, 8, 12, 8), Margin = new Thickness(0, 6, 0, 0), Uid = Loc.Core.Ui.Warning, Child = new TextBlock { Text = Fmt.T(Loc.Get(Strings.Inventory.NotEnough) + string.Join(Loc.Core.Ui.Separator, shortParts) + Loc.Get(Strings.Inventory.NotEnoughEnd)), Foreground = Ui.B(Theme.Danger), TextWrapping = TextWrapping.Wrap } });

        _viewer.Children.Add(new Border { Background = Ui.B(Theme.SurfaceSunk), Padding = new Thickness(12, 10, 12, 10), Margin = new Thickness(0, 14, 0, 0), Child = new TextBlock { Text = Loc.Core.Parts.Intro, TextWrapping = TextWrapping.Wrap, FontSize = 12, Foreground = Ui.B(Theme.Ink) } });
    }

    /// <summary>
    /// Steps keep the amount at zero or above. They call Render rather than Reload, so the page is
    /// redrawn from the loaded data without fetching. The sign of the step picks the Uid.
    /// </summary>
    private Button Step(string icon, int step) =>
        new Button { Content = Ui.Icon(icon, Ui.B(Theme.Accent), 12), Width = 28, Height = 28, MinHeight = 28, Padding = new Thickness(0), Background = Ui.B(Theme.Control), Focusable = false, Uid = step > 0 ? Loc.Core.Ui.Increment : Loc.Core.Ui.Decrement }.Also(
            b => b.Click += (_, _) => { _producing = Math.Max(0, _producing + step); Render(); });
}
