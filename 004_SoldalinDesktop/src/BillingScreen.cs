/*
 * Shows one Jalali month of billable rows, lets the user pick which unissued ones to bill, and
 * issues them. Reload fills the month heading, fetches rows for `_cursor`, resets the pick to
 * every Ready row, then calls Repaint. Repaint rebuilds the grid and the totals stamp from `_rows`
 * and `_selected`, and each checkbox click edits `_selected` and repaints. IssueAsync sends the
 * picked keys for the same `_cursor`, then reloads and reports how many were issued.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>The billing cut — the contractor's own books, in the register hand.</summary>
public sealed class BillingScreen : Screen
{
    private readonly StackPanel _body = new();
    private readonly StackPanel _totals = new();
    /// <summary>
    /// Keys of picked rows. Only Ready rows get a checkbox that can add to it, and Reload clears
    /// and refills it on each fetch.
    /// </summary>
    private readonly HashSet<string> _selected = [];
    private readonly TextBlock _cycle = new()
        { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22,
          Foreground = Ui.B(T.Ink) };
    /// <summary>
    /// Stays empty until the first Reload, which replaces the whole list.
    /// </summary>
    private IReadOnlyList<BillRow> _rows = Array.Empty<BillRow>();

    /// <summary>
    /// Starts on the last day of today's Jalali month: DaysInMonth gives that month's final day,
    /// and ToDate turns the year, month and day back into a date. A 30-day month therefore puts the
    /// cursor on day 30.
    /// </summary>
    private DateOnly _cursor = Jalali.ToDate(
        Jalali.Parts(S.Today).Year, Jalali.Parts(S.Today).Month,
        Jalali.DaysInMonth(Jalali.Parts(S.Today).Year, Jalali.Parts(S.Today).Month));

    public override string Heading => T.Billing;

    public BillingScreen()
    {
        var issue = Ui.Primary(T.IssueNow, IssueAsync);
        issue.Uid = T.UidIssueNow;
        var stamp = new Border
        {
            Background = Ui.B(T.Wash),
            Padding = new(18),
            Margin = new(0, 14, 18, 18),
            Width = 300,
            VerticalAlignment = VerticalAlignment.Top,
            Child = new StackPanel
            {
                Children =
                {
                    _totals,
                    issue.Also(
                        (button) =>
                        {
                            // Stretching makes the issue button span the stamp's width below the
                            // totals.
                            button.Margin = new(0, 14, 0, 0);
                            button.HorizontalAlignment = HorizontalAlignment.Stretch;
                        }),
                    new TextBlock { Text = T.IssueRule,
                                    Foreground = Ui.B(T.Faint), FontSize = 11.5,
                                    TextWrapping = TextWrapping.Wrap,
                                    Margin = new(0, 12, 0, 0) },
                },
            },
        };
        var header = new StackPanel { Margin = new(22, 14, 22, 10) };
        header.Children.Add(_cycle);
        var head = new DockPanel();
        // The heading sits on top, and the scroll area, added last, fills what is left because a
        // DockPanel's last child fills by default.
        DockPanel.SetDock(header, Dock.Top);
        head.Children.Add(header);
        head.Children.Add(Ui.Scroll(new Border
        {
            Margin = new(22, 0, 22, 16),
            Child = _body,
        }));
        var ledger = new DockPanel { Background = Ui.B(T.Stone) };
        // The stamp takes the left edge, and `head`, the last child, fills the rest of the ledger.
        DockPanel.SetDock(stamp, Dock.Left);
        ledger.Children.Add(stamp);
        ledger.Children.Add(head);
        // FindResource throws if no "Lift" key is found in the application resources, so the theme
        // must already be merged when this screen is built.
        Content = new Border
        {
            Margin = new(18, 6, 18, 18),
            Child = ledger,
            Effect = (Effect)Application.Current.FindResource("Lift"),
        };
    }

    public override async Task Reload()
    {
        var (year, month, _) = Jalali.Parts(_cursor);
        // Both placeholders are replaced before Fmt.T runs. The year is formatted with invariant
        // digits first and only then converted by PersianText.Digits.
        _cycle.Text = Fmt.T(T.BillingCycle
            .Replace("{m}", Jalali.MonthName(month))
            .Replace("{y}", PersianText.Digits(year.ToString(
                System.Globalization.CultureInfo.InvariantCulture))));
        _rows = await S.Send(new ListBillables(_cursor));
        // Any picks made by hand are dropped here, and every Ready row is picked again, so each
        // reload starts from the full unissued set.
        _selected.Clear();

        foreach (var row in _rows.Where((r) => r.State is BillState.Ready))
        {
            _selected.Add(row.Key);              // the default pick — everything unissued
        }
        Repaint();
    }

    private async Task IssueAsync()
    {
        // An empty pick throws a DomainException instead of sending an empty request.
        if (_selected.Count == 0)
        {
            throw new DomainException(T.PickFirst, nameof(BillState.Ready));
        }
        // ToArray passes a separate array of the picked keys, not the live set.
        var issued = await S.Send(new IssueBills(_cursor, _selected.ToArray()));
        // Reloading before the dialog lets the grid show the new states behind the message. It
        // also resets the pick.
        await Reload();
        Dialogs.Info(Fmt.T(Fmt.N(issued.Count) + T.Issued));
    }

    /// <summary>Redraw the grid and stamp from the held rows.</summary>
    private void Repaint()
    {
        _body.Children.Clear();
        // Six star widths shared by the header and every row through the Row function. Column 4,
        // the amount, is the only right-aligned text column.
        double[] columns = [0.4, 2.6, 1.5, 1, 1.4, 1.4];

        _body.Children.Add(new Border
        {
            Background = Ui.B(T.Stone),
            BorderBrush = Ui.B(T.Graphite),
            BorderThickness = new(0, 0, 0, 1.5),
            Child = Row(
            [
                "", T.Contract, T.Owed, T.Finished, T.Amount + S.UnitName + T.CurrencyShort, T.Stage,
            ], null, header: true),
        });

        foreach (var row in _rows)
        {
            // Done maps to StateInvoiced in Vermilion, Blocked to StateIssued in Ochre, and any
            // other state to StateReady in Fern.
            var (word, ink) = row.State switch
            {
                BillState.Done => (T.StateInvoiced, T.Vermilion),
                BillState.Blocked => (T.StateIssued, T.Ochre),
                _ => (T.StateReady, T.Fern),
            };
            var start = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
            start.Children.Add(new TextBlock { Text = Fmt.T(row.Client), FontWeight = FontWeights.Bold });
            start.Children.Add(new TextBlock { Text = Fmt.T(row.Contract), FontSize = 11.5,
                                               Foreground = Ui.B(T.Faint), TextTrimming = TextTrimming.CharacterEllipsis });
            // Only Ready rows get a checkbox. Other rows show the NoPick text in column 0.
            CheckBox? check = row.State is BillState.Ready
                ? new CheckBox { IsChecked = _selected.Contains(row.Key), VerticalAlignment = VerticalAlignment.Center,
                                 Uid = T.UidStageCheck }
                    .Also(c => c.Click += (_, _) =>
                    {
                        if (c.IsChecked == true)
                        {
                            _selected.Add(row.Key);
                        }
                        else
                        {
                            _selected.Remove(row.Key);
                        }
                        // A full repaint rebuilds every row and the totals, so the row's highlight
                        // and the sums follow the click.
                        Repaint();
                    })
                : null;
            // Only Ready rows can be overdue, and only when their due date is before today.
            // Overdue dates are drawn in Dune.
            var overdue = row.State == BillState.Ready && row.Due < S.Today;
            // Being picked takes precedence and draws the Wash background. Otherwise a Done row
            // gets Stone and any other row is transparent.
            var rowHost = new Border
            {
                Background = _selected.Contains(row.Key) ? Ui.B(T.Wash)
                           : row.State is BillState.Done ? Ui.B(T.Stone) : Brushes.Transparent,
                BorderBrush = Ui.B(T.Lines),
                BorderThickness = new(0, 0, 0, 1),
                Uid = T.UidStageRow,
            };
            // The custom callback supplies columns 0, 1, 3 and 5. For columns 2 and 4 it returns
            // null, so Row falls back to the basis and money strings from the array.
            rowHost.Child = Row(
            [
                "",
                "",
                row.Basis,
                Fmt.Date(row.Due),
                Fmt.Money(row.Amount),
                "",
            ], (index) => index switch
            {
                0 => check ?? (UIElement)new TextBlock { Text = T.NoPick,
                                                         Foreground = Ui.B(T.Faint),
                                                         VerticalAlignment = VerticalAlignment.Center },
                1 => start,
                3 => new TextBlock { Text = Fmt.Date(row.Due),
                                     Foreground = Ui.B(overdue ? T.Dune : T.Faint),
                                     VerticalAlignment = VerticalAlignment.Center },
                5 => new TextBlock { Text = word, Foreground = Ui.B(ink),
                                     FontWeight = FontWeights.SemiBold,
                                     VerticalAlignment = VerticalAlignment.Center },
                _ => null,
            }, false);
            _body.Children.Add(rowHost);
        }
        if (_rows.Count == 0)
        {
            _body.Children.Add(new TextBlock { Text = T.NoStages, Foreground = Ui.B(T.Faint),
                                               Margin = new(6, 14, 6, 14) });
        }

        // The pick is filtered through the current rows, so a key without a matching row adds
        // nothing.
        var picked = _rows.Where((r) => _selected.Contains(r.Key)).ToList();
        var sum = picked.Sum((r) => r.Amount);
        // The VAT rate comes from the first row only, and is 0 when there are no rows. The
        // headline total is the sum plus the Money.Percent result: a sum of 1000 with a computed
        // tax of 90 shows 1090.
        var vat = _rows.FirstOrDefault()?.VatPercent ?? 0;
        var tax = Money.Percent(sum, vat);

        _totals.Children.Clear();
        // Of the four lines, only the last is the headline, drawn larger in Vermilion and the
        // display font and tagged with UidInvoiceTotal.
        foreach (var (label, amount, headline) in new[]
        {
            (T.PickedCount, Fmt.N(picked.Count), false),
            (T.BasisSum, Fmt.Money(sum), false),
            (T.VatAt + Fmt.Pct(vat), Fmt.Money(tax), false),
            (T.InvoiceTotal + S.UnitName + T.CurrencyShort, Fmt.Money(sum + tax), true),
        })
        {
            var number = new TextBlock
            {
                Text = amount,
                FontSize = headline ? 26 : 14,
                FontWeight = FontWeights.Bold,
                Foreground = Ui.B(headline ? T.Vermilion : T.Ink),
                FontFamily = headline ? Ui.Display : Ui.Font,
                Uid = headline ? T.UidInvoiceTotal : "",
            };
            var line = new DockPanel { Margin = new(0, 0, 0, 8) };
            // The figure is pinned right, and the label fills the remaining width.
            DockPanel.SetDock(number, Dock.Right);
            line.Children.Add(number);
            line.Children.Add(new TextBlock { Text = label, Foreground = Ui.B(T.Faint),
                                              VerticalAlignment = VerticalAlignment.Center });
            _totals.Children.Add(line);
        }

        // Builds one grid row with the shared column widths. For each cell it uses the custom
        // element if one is returned, and otherwise plain text whose size, colour and padding
        // depend on the header flag.
        Grid Row(string[] cells, Func<int, UIElement?>? custom, bool header)
        {
            var grid = new Grid();
            foreach (var width in columns)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(width, GridUnitType.Star) });
            }
            for (var i = 0; i < cells.Length; i++)
            {
                UIElement cell = custom?.Invoke(i) ?? new TextBlock
                {
                    Text = Fmt.T(cells[i]),
                    FontSize = header ? 12 : 13,
                    Foreground = Ui.B(header ? T.Faint : T.Graphite),
                    VerticalAlignment = VerticalAlignment.Center,
                    TextAlignment = i == 4 ? TextAlignment.Right : TextAlignment.Left,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                };
                if (cell is FrameworkElement framed)
                {
                    // Custom elements get this padding too, which overwrites any margin they
                    // already had.
                    framed.Margin = new(6, header ? 6 : 9, 6, header ? 6 : 9);
                }
                Grid.SetColumn(cell, i);
                grid.Children.Add(cell);
            }
            return grid;
        }
    }
}
