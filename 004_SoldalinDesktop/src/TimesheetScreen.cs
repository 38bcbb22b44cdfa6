/*
 * Shows one person's week of hours as a grid of rows by days, lets the user step each cell, and
 * sends the week to be saved, submitted or approved. Reload picks a person if none is set, fetches
 * the sheet for weekStart and copies its hours into quantities. Render then rebuilds the grid, the
 * totals line and the action buttons from sheet and quantities. Step clicks change only quantities
 * and re-render without any request. Save, Submit, Approve and the week buttons send requests and
 * then call Reload, so the sheet is fetched again after each of them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Soldalin.App;
using Soldalin.App.Metadata;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>The weekly timesheet: a person's week of project/task rows × days — step the hours per cell, then submit.
/// Once submitted it reads back, and an approver can approve it. Saturday opens the week, hence the Saturday week-start.</summary>
public sealed class TimesheetScreen : Screen
{
    public override string Heading => d.api.nca();
    private readonly LookupBox person;
    private readonly Grid grid = new();
    private readonly TextBlock weekHeading = new() { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Foreground = Ui.B(d.api.mcw()) };
    private readonly TextBlock totals = new() { FontSize = 12.5, Foreground = Ui.B(d.api.mbv()), VerticalAlignment = VerticalAlignment.Center, Uid = d.api.pvb() };
    private readonly StackPanel actions = new() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Top };
    /// <summary>
    /// Rolls today back to the latest Saturday, because C# remainder keeps the sign of the
    /// dividend. On a Wednesday (3) it gives -4 % 7 = -4, so four days back. On a Sunday (0) it is
    /// -1, and on a Saturday (6) it is -7 % 7 = 0, so the week starts today.
    /// </summary>
    private DateOnly weekStart = S.Today.AddDays(-((int)S.Today.DayOfWeek + 1) % 7);
    /// <summary>
    /// Null when no person is selected; Render then shows only a placeholder line and no grid or
    /// actions.
    /// </summary>
    private TimesheetView? sheet;

    /// <summary>The quantities being worked on — edited in place, then saved together. Kept apart from the view: the view is what
    /// the system returned, this is what the screen is busy with, and the two only meet on save.</summary>
    private List<decimal[]> quantities = [];

    /// <summary>
    /// Lays the screen out as a DockPanel: the bar with the heading, person picker and week buttons
    /// is docked on top, the totals line at the bottom, and the scrolling grid fills what is left
    /// as the last child.
    /// </summary>
    public TimesheetScreen()
    {
        person = new LookupBox(d.api.puz()) { Uid = d.api.pva() };
        person.Changed += OnChanged;

        var bar = new DockPanel { Margin = new Thickness(22, 14, 22, 10) };
        DockPanel.SetDock(actions, Dock.Right);
        bar.Children.Add(actions);
        bar.Children.Add(new StackPanel
        {
            Children =
            {
                weekHeading,
                new StackPanel
                {
                    Orientation = Orientation.Horizontal, Margin = new Thickness(0, 8, 0, 0),
                    Children =
                    {
                        new TextBlock { Text = d.api.mfl(), VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 8, 0) },
                        person.Also(p => p.Width = 220),
                        new Border { Width = 14 },
                        Button(d.api.pvc(), -7),
                        new Border { Width = 6 },
                        Button(d.api.pvd(), 7),
                    },
                },
            },
        });

        var hint = new DockPanel { Margin = new Thickness(22, 10, 22, 16) };
        hint.Children.Add(totals);
        var head = new DockPanel { Background = Ui.B(d.api.mbx()) };
        DockPanel.SetDock(bar, Dock.Top);
        DockPanel.SetDock(hint, Dock.Bottom);
        head.Children.Add(bar);
        head.Children.Add(hint);
        head.Children.Add(Ui.Scroll(new Border { Margin = new Thickness(22, 0, 22, 0), Child = grid }));

        var box = new Border { Margin = new Thickness(18, 6, 18, 18), Child = head };
        // FindResource throws if the application has no resource under that key, so the screen
        // cannot be built without it.
        box.Effect = (Effect)Application.Current.FindResource(d.api.men());
        Content = box;
    }

    public override async Task Reload()
    {
        if (person.Value is null)
        {
            // With no person chosen yet, the first LookupSearch result, if any, is selected;
            // Guid.Parse throws if its Id is not a GUID.
            var first = (await S.Send(new LookupSearch(d.api.puz(), null, 1, null))).FirstOrDefault();
            if (first is not null) person.Set(Guid.Parse(first.Id), first.Label);
        }
        // The range runs from weekStart to five days later, Saturday through Thursday.
        weekHeading.Text = Fmt.T(d.api.rdj() + Fmt.Date(weekStart) + d.api.msf() + Fmt.Date(weekStart.AddDays(5)));
        if (person.Value is { } id)
        {
            sheet = await S.Send(new GetTimesheet(id, weekStart));
            // ToArray gives each row its own copy, so stepping cells never alters sheet.Rows;
            // quantities[i] stays paired with sheet.Rows[i] until the next fetch.
            quantities = sheet.Rows.Select(r => r.Hours.ToArray()).ToList();
        }
        else
        {
            sheet = null;
        }
        Render();
    }

    private void Render()
    {
        // Everything is cleared and rebuilt on every call, including after each single step click,
        // so no cell keeps state of its own.
        grid.Children.Clear();
        grid.RowDefinitions.Clear();
        grid.ColumnDefinitions.Clear();
        actions.Children.Clear();
        if (sheet is null) { totals.Text = d.api.pve(); return; }

        // Only a draft sheet can be edited; in any other state the step buttons are built but
        // disabled.
        var editing = sheet.State == TimeEntryState.Draft;
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.4, GridUnitType.Star) });
        foreach (var _ in sheet.Days) grid.ColumnDefinitions.Add(new ColumnDefinition { MinWidth = 96 });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(70) });

        // Six day names, indexed by day column, so this assumes sheet.Days holds at most six
        // dates.
        var dayName = new[] { d.api.ovv(), d.api.ovw(), d.api.ovx(), d.api.ovy(), d.api.ovz(), d.api.pvf() };
        // Adds auto-height row definitions until the target row exists, so callers can place
        // elements in any order.
        void Put(UIElement e, int row, int col)
        {
            while (grid.RowDefinitions.Count <= row) grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Grid.SetRow(e, row);
            Grid.SetColumn(e, col);
            grid.Children.Add(e);
        }
        Put(new TextBlock { Text = d.api.pvg(), FontSize = 12, Foreground = Ui.B(d.api.mbv()), Margin = new Thickness(6) }, 0, 0);
        for (var c = 0; c < sheet.Days.Count; c++)
        {
            var box = new TextBlock { Text = Fmt.T($"{dayName[c]}{d.api.mbl()}{Jalali.Parts(sheet.Days[c]).Day}"), FontSize = 12, Foreground = Ui.B(d.api.mbv()), HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(6) };
            Put(box, 0, c + 1);
        }
        Put(new TextBlock { Text = d.api.mii(), FontSize = 12, Foreground = Ui.B(d.api.mbv()), HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(6) }, 0, sheet.Days.Count + 1);

        for (var r = 0; r < sheet.Rows.Count; r++)
        {
            // Copies of the loop variables are taken because the click handlers capture them;
            // capturing r or c directly would leave every handler pointing at the values after the
            // loops end.
            var row = r;
            var timeRow = sheet.Rows[r];
            Put(new StackPanel
            {
                Margin = new Thickness(6, 6, 6, 6), VerticalAlignment = VerticalAlignment.Center,
                Children =
                {
                    new TextBlock { Text = Fmt.T(timeRow.Title), FontWeight = FontWeights.Bold },
                    new TextBlock { Text = Fmt.T(timeRow.Detail), FontSize = 11.5, Foreground = Ui.B(timeRow.Billable ? d.api.mbv() : d.api.mcu()) },
                },
            }, r + 1, 0);

            for (var c = 0; c < sheet.Days.Count; c++)
            {
                var col = c;
                var q = quantities[r][col];
                Button Step(string icon, decimal delta)
                {
                    var b = new Button
                    {
                        Content = Ui.Icon(icon, Ui.B(d.api.mhq()), 11), Width = 22, Height = 22, MinHeight = 22, Padding = new Thickness(0),
                        Background = Ui.B(d.api.meq()), Focusable = false, IsEnabled = editing,
                        Uid = delta > 0 ? d.api.rdi() : d.api.rdh(),
                    };
                    return b.Also(x => x.Click += (_, _) =>
                    {
                        // Clamped to 0 through 12 hours per cell: 12 + 1 stays 12, and 0 − 1 stays
                        // 0. The redraw then shows the new value and its totals.
                        quantities[row][col] = Math.Clamp(quantities[row][col] + delta, 0, 12);
                        Render();
                    });
                }
                // A cell with hours above zero gets a different background, and its number turns
                // bold.
                var cell = new Border
                {
                    Background = Ui.B(q > 0 ? d.api.meq() : d.api.mda()), BorderBrush = Ui.B(d.api.nmc()), BorderThickness = new Thickness(1), Margin = new Thickness(3), Padding = new Thickness(4),
                    Child = new StackPanel
                    {
                        Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center,
                        Children =
                        {
                            Step(d.api.mio(), 1),
                            new TextBlock { Text = Fmt.Qty(q), MinWidth = 22, TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center, FontWeight = q > 0 ? FontWeights.Bold : FontWeights.Normal, Foreground = Ui.B(q > 0 ? d.api.mcg() : d.api.mbv()) },
                            Step(d.api.oxb(), -1),
                        },
                    },
                };
                Put(cell, r + 1, c + 1);
            }
            // The row total is read from the edited quantities, not from the fetched sheet.
            Put(new TextBlock { Text = Fmt.Qty(quantities[r].Sum()), FontWeight = FontWeights.Bold, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center }, r + 1, sheet.Days.Count + 1);
        }

        // The totals row: the hours on each day, a day over its cap in red, and the number of such days summed underneath.
        var summaryRow = sheet.Rows.Count + 1;
        Put(new TextBlock { Text = d.api.pvh(), FontWeight = FontWeights.Bold, Margin = new Thickness(6, 8, 6, 8) }, summaryRow, 0);
        var overCap = 0;
        for (var c = 0; c < sheet.Days.Count; c++)
        {
            // A day counts as over only when it is strictly above the cap: with a cap of 8, a day
            // of 9 turns red and is counted, but a day of 8 does not.
            var day = quantities.Sum(r => r[c]);
            if (day > sheet.DailyCap) overCap++;
            Put(new TextBlock { Text = Fmt.Qty(day), FontWeight = FontWeights.Bold, HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(6, 8, 6, 8), Foreground = Ui.B(day > sheet.DailyCap ? d.api.mcv() : d.api.mcg()) }, summaryRow, c + 1);
        }
        var grand = quantities.Sum(r => r.Sum());
        // The index i links each quantities array back to its sheet row to check Billable, which
        // relies on the two lists keeping the same order.
        var billable = quantities.Where((_, i) => sheet.Rows[i].Billable).Sum(r => r.Sum());
        Put(new TextBlock { Text = Fmt.Qty(grand), FontWeight = FontWeights.Bold, HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(6, 8, 6, 8) }, summaryRow, sheet.Days.Count + 1);

        // Draft and any other state fall through to the default label.
        var state = sheet.State switch
        {
            TimeEntryState.Submitted => d.api.pvi(),
            TimeEntryState.Approved => d.api.ojq(),
            _ => d.api.okt(),
        };
        // The over-cap note names how many days went above the cap and the cap itself; otherwise a
        // fixed text is shown.
        var over = overCap > 0
            ? d.api.mij() + Fmt.N(overCap) + d.api.pvl() + Fmt.Qty(sheet.DailyCap) + d.api.mro()
            : d.api.maq();
        totals.Text = Fmt.T(state + d.api.oqz() + Fmt.Qty(grand) + d.api.pvj() + Fmt.Qty(billable) + d.api.pvk() + over);

        // Acting on it is gated by the permission, and the two moves are in opposite directions
        // — you prepare what is not yet submitted, you judge what has been.
        if (editing && S.Can(d.api.oyt()))
        {
            actions.Children.Add(Ui.Btn(d.api.mhs(), SaveAndReload, d.api.mei()).Also(b => b.Margin = new Thickness(0, 0, 8, 0)).Also(b => b.Uid = d.api.rde()));
            actions.Children.Add(Ui.Primary(d.api.pvm(), Submit).Also(b => b.Uid = d.api.rdf()));
        }
        if (sheet.State == TimeEntryState.Submitted && S.Can(d.api.nch()))
        {
            actions.Children.Add(Ui.Primary(d.api.pvn(), Approve).Also(b => b.Uid = d.api.rdg()));
        }
    }

    /// <summary>
    /// Any change of person reloads the sheet for the current week through Ui.Run.
    /// </summary>
    private void OnChanged() => Ui.Run(Reload);

    /// <summary>
    /// Moves the week by the given number of days, seven back or seven forward. Save does nothing
    /// unless the sheet is a draft and a person is set, but the week moves either way.
    /// </summary>
    private Button Button(string label, int days) => Ui.Btn(label, async () =>
    {
        // Unsaved hours are saved before the week moves.
        await Save();
        weekStart = weekStart.AddDays(days);
        await Reload();
    }, d.api.mei());

    /// <summary>
    /// Makes a copy of the row with its Hours replaced by the edited array at the same index.
    /// </summary>
    private TimeRow Edited(TimeRow row, int index) => row with { Hours = quantities[index] };

    /// <summary>Saves the whole week in one request, while it is still a draft.</summary>
    private async Task Save()
    {
        // The week sent is the loaded sheet's WeekStart, not the weekStart field, so the rows
        // always go back under the week they came from.
        if (sheet is not { State: TimeEntryState.Draft } view || person.Value is not { } id) return;
        await S.Send(new SaveTimesheet(id,
            view.WeekStart, view.Rows.Select(Edited).ToList()));
    }

    private async Task SaveAndReload()
    {
        await Save();
        await Reload();
    }

    /// <summary>Saved first, always, so the submission is the week on the screen.</summary>
    private async Task Submit()
    {
        await Save();
        // sheet is non-null here because the Submit button is only built when a draft sheet
        // exists. The employee is taken from the sheet, not from the person picker.
        await S.Send(new SubmitTimesheet(sheet!.EmployeeId, sheet.WeekStart));
        await Reload();
    }

    private async Task Approve()
    {
        // Nothing is saved before approving; the week is approved exactly as it was submitted, and
        // Reload then shows its new state.
        await S.Send(new ApproveTimesheet(sheet!.EmployeeId, sheet.WeekStart));
        await Reload();
    }
}
