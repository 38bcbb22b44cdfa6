/*
 * Shows build orders as a board of stage columns holding cards, and lets the user print a
 * contract, move an order to its next stage, deliver it or create a new one. The constructor
 * builds only the fixed header and an empty grid, so no cards appear until Reload fills _cards and
 * Render rebuilds every column from it. Each action that changes an order ends by awaiting Reload,
 * so the board is rebuilt from fresh data rather than patched in place. Columns sets both the
 * number of grid columns and their left-to-right stage order.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// The production board. There is one column per stage, and each card shows the
/// customer, when the order is due, the prepayment and whether it is a rush job.
/// A card whose due date has passed before it was ready is shown in red.
/// </summary>
public sealed class BuildBoardScreen : Screen
{
    public override string Heading => L.BuildBoard;

    /// <summary>
    /// The array index of each entry becomes its grid column. Render places cards by exact stage
    /// match, so a stage left out of this array never shows its cards.
    /// </summary>
    private static readonly (BuildStage Stage, string Accent)[] Columns =
    {
        (BuildStage.Registered, Ui.Muted), (BuildStage.Workshop, Ui.Warn),
        (BuildStage.Finishing, Ui.Warn), (BuildStage.Ready, Ui.Good),
        (BuildStage.Delivered, Ui.Line)
    };

    private readonly Grid _columns = new();
    private readonly TextBlock _summary = new()
    {
        FontSize = 12.0,
        Foreground = Ui.B(Ui.Muted),
        VerticalAlignment = VerticalAlignment.Center
    };

    /// <summary>
    /// Starts empty, so the counts in Render are zero until the first Reload has run.
    /// </summary>
    private IReadOnlyList<BuildCard> _cards = [];

    public BuildBoardScreen()
    {
        var header = new TextBlock
        {
            Text = L.BuildBoardTitle,
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 22.0,
            Foreground = Ui.Ink(Tone.Normal)
        };

        var create = Ui.Primary(L.BuildNew, ProduceNew).Also(b => b.Uid = "build-refresh");

        // The new-order button docks right; the title, hints and the day's
        // figures fill the rest of the strip.
        var top = new DockPanel { Margin = new Thickness(22.0, 14.0, 22.0, 14.0) };
        // A DockPanel fills its remaining space with its last child, so the button is added first
        // and the titles, added last, take the rest of the strip.
        DockPanel.SetDock(create, Dock.Right);
        top.Children.Add(create);

        var titles = new StackPanel();
        titles.Children.Add(header);
        var subtitle = new StackPanel { Orientation = Orientation.Horizontal };
        subtitle.Children.Add(new TextBlock { Text = L.BuildBoardHint, FontSize = 12.0, Foreground = Ui.B(Ui.Muted) });
        subtitle.Children.Add(new TextBlock { Text = L.BuildBoardHint2, Foreground = Ui.B(Ui.Muted) });
        subtitle.Children.Add(_summary);
        titles.Children.Add(subtitle);
        top.Children.Add(titles);

        // Each column has a 200 minimum width, so a narrow window makes the grid wider than the
        // view and the scroll viewer scrolls sideways instead of squeezing the columns.
        foreach (var _ in Columns)
            _columns.ColumnDefinitions.Add(new ColumnDefinition { MinWidth = 200.0 });

        // A title strip, then a scrolling row of columns.
        var layout = new DockPanel { Background = Ui.B(Ui.Bg) };
        var strip = new Border { BorderBrush = Ui.B(Ui.Line), BorderThickness = new Thickness(0.0, 0.0, 0.0, 1.5), Child = top };
        DockPanel.SetDock(strip, Dock.Top);
        layout.Children.Add(strip);

        // Added last, so it fills the space below the docked title strip.
        layout.Children.Add(new ScrollViewer
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            Content = new Border { Padding = new Thickness(14.0), Child = _columns }
        });

        var content = new Border { Margin = new Thickness(18.0, 6.0, 18.0, 18.0), Child = layout };
        // FindResource throws if the key is missing, so the shadow resource must exist before this
        // screen is built.
        content.Effect = (Effect)Application.Current.FindResource(Ui.PanelShadow);
        Content = content;
    }

    /// <summary>
    /// Replaces the whole card list and redraws, and every card action and new order calls it
    /// afterward.
    /// </summary>
    public override async Task Reload()
    {
        _cards = await S.Send(new ListBuildOrders());
        Render();
    }

    private void Render()
    {
        // Clearing first stops repeated reloads from stacking duplicate columns.
        _columns.Children.Clear();
        // Uses the same test as slipping in CardView and relies on enum order: a card at DaysLeft
        // -2 in Workshop counts, while one at -2 in Ready does not.
        var overdue = _cards.Count(c => c.DaysLeft < 0 && c.Stage < BuildStage.Ready);
        // Counts Ready cards as well, since only Delivered is left out.
        var onPress = _cards.Count(c => c.Stage != BuildStage.Delivered);
        // The overdue part is added only when nonzero, so 7 open cards with none overdue show only
        // the first part.
        _summary.Text = Fmt.T(Fmt.N(onPress) + L.BuildBoardSummary +
            (overdue > 0 ? L.Mid + Fmt.N(overdue) + L.OverdueSummary : ""));

        for (var i = 0; i < Columns.Length; i++)
        {
            var (stage, accent) = Columns[i];
            // ToList takes one snapshot, so the header count and the cards drawn below it always
            // match.
            var cards = _cards.Where(c => c.Stage == stage).ToList();

            var column = new StackPanel { Margin = new Thickness(6.0, 0.0, 6.0, 0.0) };
            var title = new DockPanel { Margin = new Thickness(2.0, 0.0, 2.0, 10.0) };
            var count = new TextBlock { Text = Fmt.N(cards.Count), FontWeight = FontWeights.Bold, Foreground = Ui.B(Ui.Muted) };
            DockPanel.SetDock(count, Dock.Right);
            title.Children.Add(count);

            var heading = new StackPanel { Orientation = Orientation.Horizontal };
            heading.Children.Add(new Border
            {
                Width = 10.0, Height = 10.0, CornerRadius = new CornerRadius(5.0),
                Background = Ui.B(accent), Margin = new Thickness(0.0, 0.0, 7.0, 0.0), VerticalAlignment = VerticalAlignment.Center
            });
            heading.Children.Add(new TextBlock { Text = BuildStages.Name(stage), FontWeight = FontWeights.Bold });
            title.Children.Add(heading);
            column.Children.Add(title);

            foreach (var card in cards)
                column.Children.Add(CardView(card, accent));

            // The index i matches the column definitions made in the constructor from the same
            // array.
            Grid.SetColumn(column, i);
            _columns.Children.Add(column);
        }
    }

    private Border CardView(BuildCard card, string accent)
    {
        // A card is slipping when its due date has passed and it is not yet ready.
        var slipping = card.DaysLeft < 0 && card.Stage < BuildStage.Ready;
        // Delivered is checked first, so a delivered card never shows as overdue. A slipping card
        // negates its days, so DaysLeft -3 shows 3 with the overdue text and the date, and 0 shows
        // the due-today text.
        var due = card.Stage == BuildStage.Delivered
            ? L.BuildCardDone
            : slipping ? Fmt.N(-card.DaysLeft) + L.BuildCardOverdue + Fmt.Date(card.DueDate)
            : card.DaysLeft == 0 ? L.BuildCardDueToday
            : Fmt.N(card.DaysLeft) + L.BuildCardDue + Fmt.Date(card.DueDate);
        // A card at DaysLeft 2 in Finishing gets Warn and one at 5 gets Muted. A slipping card
        // gets Urgent before the three-day check is made.
        var dueBrush = slipping ? Ui.Urgent : card.DaysLeft <= 3 && card.Stage < BuildStage.Delivered ? Ui.Warn : Ui.Muted;

        var content = new StackPanel();
        var title = new DockPanel();
        title.Children.Add(new TextBlock { Text = Fmt.T(L.OrderPrefix + card.Number), FontSize = 11.5, Foreground = Ui.B(Ui.Muted), FlowDirection = System.Windows.FlowDirection.RightToLeft }.Also(t => DockPanel.SetDock(t, Dock.Right)));
        title.Children.Add(new TextBlock { Text = Fmt.T(card.Title), FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap });
        content.Children.Add(title);

        content.Children.Add(new TextBlock
        {
            Text = Fmt.T(card.Customer), FontSize = 12.0, Foreground = Ui.B(Ui.Muted), Margin = new Thickness(0.0, 3.0, 0.0, 0.0)
        });
        // Only a slipping card gets this Uid and bold weight, which sets its due line apart from
        // the others.
        content.Children.Add(new TextBlock
        {
            Text = Fmt.T(due),
            FontSize = 12.0, FontWeight = slipping ? FontWeights.Bold : FontWeights.Normal,
            Foreground = Ui.B(dueBrush), Margin = new Thickness(0.0, 4.0, 0.0, 0.0),
            Uid = slipping ? "build-overdue" : ""
        });
        content.Children.Add(new TextBlock
        {
            Text = Fmt.T(L.BuildCardPrepay + Fmt.Pct(card.PrepayPercent) + (card.Rush ? L.BuildCardRush : "")),
            FontSize = 11.5, Foreground = Ui.B(Ui.Muted), Margin = new Thickness(0.0, 2.0, 0.0, 0.0)
        });

        // The card's actions: print the contract, then move the order on or hand it over.
        var actions = new WrapPanel { Margin = new Thickness(0.0, 8.0, 0.0, 0.0) };
        // Fetches the full order by Id when clicked rather than printing from the card's summary
        // fields.
        var contract = Ui.Btn(L.BuildPrintContract, async () =>
        {
            var order = await S.Send(new GetBuildOrder(card.Id));
            await Printing.BuildContract(order);
        }, L.Ghost);
        contract.Margin = new Thickness(0.0, 0.0, 6.0, 0.0);
        actions.Children.Add(contract);
        // Without the capability, or once the order is delivered, the card offers printing only.
        if (card.Stage < BuildStage.Delivered && S.Can(Capability.SalesCloseStages))
        {
            // A Ready card gets a deliver button, and any earlier stage gets a move button. Its
            // label names card.Stage + 1, which assumes the stage values are consecutive in board
            // order.
            var button = card.Stage == BuildStage.Ready
                ? Ui.Primary(L.BuildDeliver, async () =>
                {
                    // Reloads only when the dialog returns true, so a cancelled delivery leaves
                    // the board unchanged.
                    if (await BuildOrderDialog.Deliver(card)) await Reload();
                })
                : Ui.Btn(L.BuildMove + BuildStages.Name(card.Stage + 1), async () =>
                {
                    await S.Send(new AdvanceBuildOrder(card.Id));
                    await Reload();
                }, L.Ghost);
            button.Uid = "build-advance";
            actions.Children.Add(button);
        }
        content.Children.Add(actions);

        // The 4-wide right border forms the accent stripe, and a slipping card's Urgent colour
        // replaces the stage accent.
        var accentBar = new Border
        {
            Background = Ui.B(Ui.Surface),
            BorderBrush = Ui.B(slipping ? Ui.Urgent : accent),
            BorderThickness = new Thickness(0.0, 0.0, 4.0, 0.0),
            Padding = new Thickness(12.0, 10.0, 12.0, 10.0),
            Margin = new Thickness(0.0, 0.0, 0.0, 10.0),
            Child = content,
            Uid = "build-card"
        };
        accentBar.Effect = (Effect)Application.Current.FindResource(Ui.CardShadow);
        return accentBar;
    }

    private async Task ProduceNew()
    {
        // A null result from the dialog means no order was made, so the board is not reloaded.
        if (await BuildOrderDialog.Show() is not null)
            await Reload();
    }
}
