/*
 * Shows sales campaigns as a list on the left and the selected campaign's details on the right,
 * with a form dialog for creating or editing one. Reload is the single refresh path: it fetches
 * the rows, keeps or replaces selectedId, fetches the selected campaign's view, then calls Render
 * to rebuild both panels from rows and view. Row clicks, the active toggle and a saved dialog all
 * change state and then call Reload again. Edit keeps its form state (scope, kind, picked items)
 * in locals that its nested functions and segment handlers capture.
 */
namespace Soldalin.Desktop;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Soldalin.App;
using t = Soldalin.App.Sales;

/// <summary>صفحهٔ «طرح‌ها» — طرح‌های فروش (درصد تخفیف در بازهٔ زمانی):
/// فهرست طرح‌ها و جزئیات طرحِ انتخاب‌شده.</summary>
public sealed class CampaignsScreen : Screen
{
    /// <summary>
    /// The constructor reads this once for the list header, so the header text is fixed when the
    /// screen is built.
    /// </summary>
    public override string Heading => d.api.mzf();

    /// <summary>
    /// Set by Reload and null when no campaign is selected; Render then leaves the detail side
    /// empty.
    /// </summary>
    private t.CampaignView view;

    /// <summary>
    /// Both panels are created once and kept; Render clears their children and refills them on
    /// every reload.
    /// </summary>
    private readonly StackPanel listPanel = new();
    private readonly StackPanel detailPanel = new();
    /// <summary>
    /// Survives reloads. Row clicks and a saved dialog set it, and Reload replaces it when it no
    /// longer matches a row.
    /// </summary>
    private Guid? selectedId;

    /// <summary>
    /// Starts as an empty list rather than null, so the foreach in Render and rows.All in Reload
    /// run safely before the first load.
    /// </summary>
    private IReadOnlyList<t.CampaignRow> rows = [];

    /// <summary>
    /// Ended, and any value outside the three named states, falls to the last arm and gets the
    /// muted label.
    /// </summary>
    private static (string, Tone) StateLabel(t.CampaignState state) => state switch
    {
        t.CampaignState.Active => (d.api.met(), Tone.Good),
        t.CampaignState.Scheduled => (d.api.oel(), Tone.Warn),
        t.CampaignState.Off => (d.api.meu(), Tone.Normal),
        _ => (d.api.oem(), Tone.Muted),
    };

    /// <summary>
    /// Builds only the layout: a fixed 340-wide list card, a 22-wide gap, and a detail card taking
    /// the remaining width. No data is loaded until Reload runs.
    /// </summary>
    public CampaignsScreen()
    {
        var head = new Border
        {
            Padding = new Thickness(18, 14, 18, 14),
            BorderBrush = Ui.B(d.api.mcg()),
            BorderThickness = new(0, 0, 0, 1.5),
            Child = new TextBlock
            {
                Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
                FontSize = 20, Foreground = Ui.B(d.api.mcw()),
            },
        };
        // Children are added in a set order: header docked top, add button docked bottom, and the
        // scroll view last, so it fills the space left between them.
        var left = new DockPanel { Background = Ui.B(d.api.mbx()) };
        DockPanel.SetDock(head, Dock.Top);
        left.Children.Add(head);
        // The add button appears only when S.Can returns true for this key. Passing null to Edit
        // opens the form for a new campaign.
        if (S.Can(d.api.nat()))
        {
            var add = Lists.Adder(d.api.oen(), () => Edit(null))
                .Also(b => { b.Margin = new(14, 10, 14, 10); b.HorizontalAlignment = HorizontalAlignment.Stretch; b.HorizontalContentAlignment = HorizontalAlignment.Stretch; });
            DockPanel.SetDock(add, Dock.Bottom);
            left.Children.Add(add);
        }
        left.Children.Add(Ui.Scroll(listPanel));

        var detail = new Border { Background = Ui.B(d.api.mbx()) };
        detail.Child = Ui.Scroll(detailPanel);

        var grid = new Grid { Margin = new Thickness(18, 6, 18, 18) };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(340) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(22) });
        grid.ColumnDefinitions.Add(new ColumnDefinition());
        // The same effect instance is given to both cards. FindResource throws if the key is not
        // found.
        var ef = (System.Windows.Media.Effects.Effect)Application.Current.FindResource(d.api.men());
        var rightCard = new Border { Child = detail, Effect = ef };
        Grid.SetColumn(rightCard, 2);
        // No column is set here, so the list card stays in column 0.
        grid.Children.Add(new Border { Child = left, Effect = ef });
        grid.Children.Add(rightCard);

        Content = grid;
    }

    public override async Task Reload()
    {
        rows = await S.Send(new t.ListCampaigns());
        // Keeps the selection while it still matches a row. Otherwise it falls back to the first
        // row, or to null when the list is empty. For example, if B is selected and then deleted
        // from rows A and B, A becomes selected. For an empty list rows.All returns true, so the
        // selection is always cleared.
        if (selectedId is null || rows.All(IsNotSelected))
            selectedId = rows.FirstOrDefault()?.Id;
        // The detail request is sent only when something is selected.
        view = selectedId is { } x ? await S.Send(new t.GetCampaign(x)) : null;
        Render();
    }

    private void Render()
    {
        listPanel.Children.Clear();
        foreach (var row in rows)
        {
            // The selected row gets a different background and a 4-unit left border on top of the
            // 1-unit bottom line that every row has.
            bool active = row.Id == selectedId;
            var (stateText, stateTone) = StateLabel(row.State);
            var rowHead = new DockPanel();
            // The pill is docked right before the name is added, so the name, as the last child,
            // fills the remaining width and trims with an ellipsis.
            rowHead.Children.Add(Ui.Pill(stateText, stateTone).Also(b => DockPanel.SetDock(b, Dock.Right)));
            rowHead.Children.Add(new TextBlock { Text = Fmt.T(row.Name), FontWeight = FontWeights.Bold, TextTrimming = TextTrimming.CharacterEllipsis, VerticalAlignment = VerticalAlignment.Center });
            var cell = new Button
            {
                Template = Lists.Rounded(0),
                Background = Ui.B(active ? d.api.mda() : d.api.mbx()),
                BorderBrush = Ui.B(active ? d.api.mhq() : d.api.nmc()),
                BorderThickness = new(active ? 4 : 0, 0, 0, 1),
                Padding = new(18, 10, 18, 10),
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                Cursor = System.Windows.Input.Cursors.Hand,
                Content = new StackPanel
                {
                    Children =
                    {
                        rowHead,
                        new TextBlock { Text = Fmt.T($"{Fmt.Date(row.From)}{d.api.msf()}{Fmt.Date(row.To)}{d.api.mij()}{Fmt.Pct(row.Percent)}"), FontSize = 11.5, Foreground = Ui.B(d.api.mbv()), Margin = new(0, 3, 0, 0) },
                    },
                },
            };
            cell.Uid = d.api.oeo();
            var id = row.Id;
            // Each handler captures its own row's id. A click runs a full Reload, which fetches
            // the list again as well as the new detail.
            cell.Click += async (_, _) => { selectedId = id; await Reload(); };
            listPanel.Children.Add(cell);
        }
        if (rows.Count == 0)
            listPanel.Children.Add(new TextBlock { Text = d.api.oep(), TextWrapping = TextWrapping.Wrap, Foreground = Ui.B(d.api.mbv()), Margin = new(18) });

        // Cleared before the null check, so with no selection the detail side ends up blank rather
        // than stale.
        detailPanel.Children.Clear();
        if (view is not { } v)
            return;
        var c = v.Campaign;

        var title = new TextBlock
        {
            Text = Fmt.T(c.Name), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
            FontSize = 22, Foreground = Ui.B(d.api.mcw()), VerticalAlignment = VerticalAlignment.Center,
        };
        var actions = new StackPanel { Orientation = Orientation.Horizontal };
        if (S.Can(d.api.nat()))
        {
            // A toggle is shown for every state except Ended; ended campaigns get a muted pill
            // instead and cannot be switched.
            if (v.State != t.CampaignState.Ended)
            {
                var on = Lists.Toggle(c.IsActive, d.api.met(), d.api.meu())
                    .Also(b => { b.Uid = d.api.oeq(); b.Margin = new(0, 0, 14, 0); });
                // When the click handler runs, IsChecked already holds the new state, and that
                // state is sent as the requested one. The Reload afterwards redraws the toggle
                // from the saved value.
                on.Click += async (_, _) =>
                {
                    await Ui.Run(async () =>
                    {
                        await S.Send(new t.SetCampaignActive(c.Id!.Value, on.IsChecked == true));
                        await Reload();
                    });
                };
                actions.Children.Add(on);
            }
            else
                actions.Children.Add(Ui.Pill(d.api.oer(), Tone.Muted).Also(b => b.Margin = new(0, 0, 14, 0)));
            // Opens the same form as the add button, filled from the current view.
            actions.Children.Add(Ui.Btn(d.api.njz(), () => Edit(v), d.api.mei()).Also(b => b.Uid = d.api.qof()));
        }

        // Actions are docked right and added before the title, so the title fills the rest of the
        // header.
        var head = new DockPanel { Margin = new(0, 0, 0, 14) };
        DockPanel.SetDock(actions, Dock.Right);
        head.Children.Add(actions);
        head.Children.Add(title);

        // Four tiles in one row, in the order of the tuple array: period, percent, coverage and
        // condition.
        var metrics = new UniformGrid { Columns = 4, Margin = new(0, 0, 0, 16) };
        foreach (var (label, value) in new[]
        {
            (d.api.oes(), $"{Fmt.Date(c.From)}{d.api.msf()}{Fmt.Date(c.To)}"),
            (d.api.mqh(), Fmt.Pct(c.Percent)),
            (d.api.oet(), v.Covers),
            (d.api.oeu(), v.Condition),
        })
        {
            metrics.Children.Add(new Border
            {
                Background = Ui.B(d.api.mda()), Padding = new(12, 8, 12, 8), Margin = new(0, 0, 10, 0),
                Child = new StackPanel
                {
                    Children =
                    {
                        new TextBlock { Text = label, FontSize = 11.5, Foreground = Ui.B(d.api.mbv()) },
                        new TextBlock { Text = Fmt.T(value), FontWeight = FontWeights.Bold, TextTrimming = TextTrimming.CharacterEllipsis },
                    },
                },
            });
        }

        var grid = new Grid();
        // These are star widths, so each column's share of the width is its weight over the 6.8
        // total. For example, the first column gets 2.2 / 6.8, about 32%.
        double[] widths = [2.2, 1.6, 1.1, 1.1, 0.8];
        foreach (var w in widths)
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(w, GridUnitType.Star) });
        int r = 0;
        // Appends one auto-height grid row. It draws a band spanning every column behind the
        // cells, then adds one TextBlock per entry in cols. r must increase after each call, so
        // the band and cells of the next row share a new index.
        void Row(string[] cols, bool head)
        {
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var band = new Border
            {
                Background = head ? Ui.B(d.api.mda()) : System.Windows.Media.Brushes.Transparent,
                BorderBrush = Ui.B(head ? d.api.mcg() : d.api.nmc()),
                BorderThickness = new(0, 0, 0, head ? 1.5 : 1),
            };
            Grid.SetRow(band, r);
            Grid.SetColumnSpan(band, widths.Length);
            grid.Children.Add(band);
            for (int i = 0; i < cols.Length; i++)
            {
                var cell = new TextBlock
                {
                    Text = Fmt.T(cols[i]),
                    Margin = new(10, 9, 10, 9),
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    FontWeight = head || i is 0 or 3 ? FontWeights.Bold : FontWeights.Normal,
                    FontSize = head ? 12 : 13,
                    Foreground = Ui.B(head ? d.api.mbv() : i switch { 3 => d.api.mct(), 1 => d.api.mbv(), _ => d.api.mcg() }),
                    TextAlignment = i < 2 ? TextAlignment.Left : TextAlignment.Right,
                };
                Grid.SetRow(cell, r);
                Grid.SetColumn(cell, i);
                grid.Children.Add(cell);
            }
            r++;
        }
        // The header row always comes first. The two price headers wrap S.UnitName between their
        // text pieces.
        Row([d.api.oev(), d.api.oew(), $"{d.api.oex()}{S.UnitName}{d.api.mce()}", $"{d.api.oey()}{S.UnitName}{d.api.mce()}", d.api.oez()], true);
        // An item with empty variants shows a placeholder. For scheduled campaigns the last column
        // shows that same placeholder instead of a sold quantity.
        foreach (var it in v.Items)
            Row([
                it.Name,
                it.Variants.Length > 0 ? it.Variants : d.api.mcp(),
                Fmt.Money(it.Price),
                Fmt.Money(it.SalePrice),
                v.State is t.CampaignState.Scheduled ? d.api.mcp() : $"{Fmt.Qty(it.Sold)}{d.api.ofa()}",
            ], false);

        // With no items, the header row still shows and a note goes below it. Its text is one
        // message for scope All and another for every other scope.
        FrameworkElement? itemsSection = v.Items.Count == 0
            ? new TextBlock
            {
                Text = c.Scope == Domain.CampaignScope.All ? d.api.ofc() : d.api.ofb(),
                Foreground = Ui.B(d.api.mbv()), Margin = new(10, 14, 10, 14),
            }
            : null;
        var footnote = new Border
        {
            Background = Ui.B(d.api.mbw()), Padding = new(12, 10, 12, 10), Margin = new(0, 16, 0, 0),
            Child = new TextBlock { Text = d.api.ofd(), TextWrapping = TextWrapping.Wrap, FontSize = 12, Foreground = Ui.B(d.api.mcw()) },
        };

        // Final order: header, metrics, table, the optional note, then the footnote.
        detailPanel.Margin = new(22, 16, 22, 16);
        detailPanel.Children.Add(head);
        detailPanel.Children.Add(metrics);
        detailPanel.Children.Add(grid);
        if (itemsSection is not null)
            detailPanel.Children.Add(itemsSection);
        detailPanel.Children.Add(footnote);
    }

    /// <summary>
    /// With null, the form starts from defaults: today to 14 days later, 20 percent, scope All and
    /// kind 0. The screen reloads only when Dialogs.Form returns true.
    /// </summary>
    private async Task Edit(t.CampaignView? v)
    {
        var c = v?.Campaign;
        var name = Ui.Input(c?.Name ?? d.api.maq()).Also(b => b.Uid = d.api.qog());
        var from = new JalaliDateBox(c?.From ?? S.Today);
        var to = new JalaliDateBox(c?.To ?? S.Today.AddDays(14));
        var percent = new NumberBox(c?.Percent ?? 20) { Uid = d.api.qoh() };
        var scope = c?.Scope ?? Domain.CampaignScope.All;
        var category = new LookupBox(d.api.nwp());
        // When c is not null, v is not null either, so v! holds here.
        if (c?.CategoryId is { } catId)
            category.Set(catId, v!.CategoryName);
        var picked = new List<(Guid Id, string Label)>();
        // Picked items are preloaded only for Items scope, taken from the view's item ids and
        // names.
        if (c is { Scope: Domain.CampaignScope.Items })
            picked.AddRange(v!.Items.Select(i => (i.ItemId, i.Name)));
        var find = new LookupBox(d.api.nff());
        var chosen = new WrapPanel();
        // Rebuilds every chip from picked. A chip click removes all entries with that id and
        // redraws the chips.
        void RenderChosen()
        {
            chosen.Children.Clear();
            foreach (var (id, label) in picked)
            {
                var chip = Ui.Btn(d.api.maq(), () => { picked.RemoveAll(x => x.Id == id); RenderChosen(); return Task.CompletedTask; }, d.api.mei())
                    .Also(b => b.Content = Ui.IconText(d.api.mkv(), label, Ui.B(d.api.mcg()), 12));
                chip.Margin = new(0, 0, 6, 6);
                chip.ToolTip = d.api.oyy();
                chosen.Children.Add(chip);
            }
        }
        Task AddPicked()
        {
            // A value is added only if one is chosen and its id is not already picked, so
            // duplicates are ignored. The lookup is cleared and the chips redrawn either way.
            if (find.Value is { } x && picked.All(p => p.Id != x))
                picked.Add((x, find.Label));
            find.Clear();
            RenderChosen();
            return Task.CompletedTask;
        }
        var minTotal = new AmountBox(0) { Rial = c?.MinTotal ?? 0 };
        // SecondItem takes precedence over MinTotal. For example, SecondItem false with MinTotal
        // 500000 gives kind 1, and both false or zero give 0. A new campaign starts at 0.
        var kind = c is null ? 0 : c.SecondItem ? 2 : c.MinTotal > 0 ? 1 : 0;

        var itemsPanel = new StackPanel();
        itemsPanel.Children.Add(Caption(d.api.nan()));
        itemsPanel.Children.Add(category);
        var pickList = new StackPanel();
        pickList.Children.Add(Caption(d.api.qoi()));
        pickList.Children.Add(new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition { Width = GridLength.Auto } },
            Children =
            {
                find.Also(b => Grid.SetColumn(b, 0)),
                Ui.Btn(d.api.ozk(), AddPicked, d.api.mei()).Also(b => { b.Margin = new(8, 0, 0, 0); Grid.SetColumn(b, 1); }),
            },
        });
        pickList.Children.Add(new Border { Margin = new(0, 6, 0, 0), Child = chosen });
        var minPanel = new StackPanel();
        minPanel.Children.Add(Caption($"{d.api.qoj()}{S.UnitName}{d.api.mce()}"));
        minPanel.Children.Add(minTotal);
        // Shows the category lookup only for Category scope, the item picker only for Items scope,
        // and the minimum-total box only for kind 1. Both segment handlers call it after updating
        // their captured local.
        void RefreshScope()
        {
            itemsPanel.Visibility = scope == Domain.CampaignScope.Category ? Visibility.Visible : Visibility.Collapsed;
            pickList.Visibility = scope == Domain.CampaignScope.Items ? Visibility.Visible : Visibility.Collapsed;
            minPanel.Visibility = kind == 1 ? Visibility.Visible : Visibility.Collapsed;
        }
        RenderChosen();
        // Needed before the dialog opens. Panels start Visible, so without this call all three
        // would show whatever the scope.
        RefreshScope();

        var form = new StackPanel();
        form.Children.Add(Ui.Form(2, (d.api.qok(), name), (d.api.qol(), percent), (d.api.olh(), from), (d.api.mmg(), to)));
        form.Children.Add(Caption(d.api.oet()));
        form.Children.Add(Lists.Segments(
        [
            (d.api.qom(), Domain.CampaignScope.All), (d.api.ozn(), Domain.CampaignScope.Category), (d.api.qon(), Domain.CampaignScope.Items),
        ], scope, s => { scope = s; RefreshScope(); return Task.CompletedTask; }));
        form.Children.Add(itemsPanel);
        form.Children.Add(pickList);
        form.Children.Add(Caption(d.api.oeu()));
        form.Children.Add(Lists.Segments<int>([(d.api.qoo(), 0), (d.api.qop(), 1), (d.api.qoq(), 2)], kind, k => { kind = k; RefreshScope(); return Task.CompletedTask; }));
        form.Children.Add(minPanel);

        if (!Dialogs.Form(c is null ? d.api.oen() : d.api.qor(), form, async () =>
        {
            // Category and picked items are sent whatever scope is selected. The minimum total is
            // sent only for kind 1 and zeroed otherwise; the second-item flag is true only for
            // kind 2. A new campaign is saved active.
            // The returned id becomes the selection, so the reload after the dialog shows the
            // saved campaign even when it is new.
            selectedId = await S.Send(new t.SaveCampaign(new(
                c?.Id, name.Text, from.Need(d.api.olh()), to.Need(d.api.mmg()), percent.Value,
                scope, category.Value,
                picked.Select(x => x.Id).ToList(),
                kind == 1 ? minTotal.Rial : 0, kind == 2,
                c?.IsActive ?? true)));
        }, 640, d.api.mhs())) return;
        await Reload();
    }

    /// <summary>
    /// Reload passes this to rows.All: when it is true for every row, the selected id is missing
    /// from the list.
    /// </summary>
    private bool IsNotSelected(t.CampaignRow row) => row.Id != selectedId;

    /// <summary>
    /// Shared label style for form captions. It is internal and static, so it uses no screen state.
    /// </summary>
    internal static TextBlock Caption(string text) => new()
    {
        Text = text, FontSize = 12, Foreground = Ui.B(d.api.mbv()), Margin = new(0, 10, 0, 4),
    };
}
