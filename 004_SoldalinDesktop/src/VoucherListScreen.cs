/*
 * Shows one page of vouchers at a time and keeps a separate total for each of four status chips.
 * Every filter change funnels into Reload. Reload runs one paged ListVouchers query for the table,
 * then four one-row queries whose totals feed the chips, and then rebuilds the chip row and the
 * summary strip. The chip key in `chip`, the two date boxes, the search box and the pager together
 * form the shared filter state. Reload, Export and the chip counts all read that state. Row
 * buttons and the summary strip post, reverse or copy vouchers through S.Send, and each one
 * reloads afterwards so the list and counts stay current.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App;
using Soldalin.App.Accounting;
using Soldalin.App.Reports;
using Sys = System;
using Generic = System.Collections.Generic;
using Linq = System.Linq;
using Task = System.Threading.Tasks.Task;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>The voucher list: status chips with their counts, a date range and a search.
/// Posted rows can be reversed or copied, and picked drafts can be posted together.</summary>
public sealed class VoucherListScreen : Screen
{
    public override string Heading => d.api.nbl();

    /// <summary>The label of a voucher's source and the tip shown over it.</summary>
    private static System.ValueTuple<string, string> SourceOf(VoucherSource source) => source switch
    {
        VoucherSource.SalesInvoice => new System.ValueTuple<string, string>(d.api.myx(), d.api.mku()),
        VoucherSource.PurchaseInvoice => new System.ValueTuple<string, string>(d.api.mzs(), d.api.mku()),
        VoucherSource.Treasury => new System.ValueTuple<string, string>(d.api.nac(), d.api.mgz()),
        VoucherSource.Cheque => new System.ValueTuple<string, string>(d.api.mcl(), d.api.mhd()),
        VoucherSource.Installment => new System.ValueTuple<string, string>(d.api.mzw(), d.api.nkk()),
        VoucherSource.Stock => new System.ValueTuple<string, string>(d.api.mgn(), d.api.mhf()),
        VoucherSource.Opening => new System.ValueTuple<string, string>(d.api.okp(), d.api.nen()),
        VoucherSource.Closing => new System.ValueTuple<string, string>(d.api.okq(), d.api.npt()),
        VoucherSource.Service => new System.ValueTuple<string, string>(d.api.mzp(), d.api.nva()),
        VoucherSource.Commission => new System.ValueTuple<string, string>(d.api.okn(), d.api.mhd()),
        VoucherSource.Payroll => new System.ValueTuple<string, string>(d.api.ncf(), d.api.ntx()),
        VoucherSource.Asset => new System.ValueTuple<string, string>(d.api.okr(), d.api.mvm()),
        VoucherSource.Reversal => new System.ValueTuple<string, string>(d.api.oks(), d.api.mks()),
        _ => new System.ValueTuple<string, string>(d.api.nrr(), d.api.nkw()),
    };

    /// <summary>The state label, its tip and its tone: a reversed entry is muted, a posted one
    /// good and a draft a warning.</summary>
    private static System.ValueTuple<string, string, Tone> StateOf(VoucherRow row)
    {
        // Reversed is checked before Status, so a permanent voucher that has been reversed still
        // gets the muted label rather than the good one.
        if (row.Reversed)
        {
            return new System.ValueTuple<string, string, Tone>(d.api.okv(), d.api.mks(), Tone.Muted);
        }
        // Any status other than Permanent falls to the draft branch, including values this switch
        // does not name.
        return row.Status == VoucherStatus.Permanent
            ? new System.ValueTuple<string, string, Tone>(d.api.oku(), d.api.npt(), Tone.Good)
            : new System.ValueTuple<string, string, Tone>(d.api.okt(), d.api.nkw(), Tone.Warn);
    }

    /// <summary>The voucher workspace's tab switch: the list, the chart and the opening entry.
    /// The current tab opens nothing, and the opening tab opens only for whoever may post.</summary>
    public static System.Windows.Controls.Border Books(int current)
    {
        // Each tuple holds a label, a factory or null, and whether the tab is current. Passing
        // `current` as 1 gives the chart tab a null factory and marks it current, while the list
        // tab still builds a fresh VoucherListScreen.
        return Lists.Switch(new System.ValueTuple<string, System.Func<Screen>, bool>[]
        {
            new System.ValueTuple<string, System.Func<Screen>, bool>(d.api.okw(), current != 0
                ? () => new VoucherListScreen() : (System.Func<Screen>)null, current == 0),
            new System.ValueTuple<string, System.Func<Screen>, bool>(d.api.nbm(), current != 1
                ? () => new ChartScreen() : (System.Func<Screen>)null, current == 1),
            new System.ValueTuple<string, System.Func<Screen>, bool>(d.api.nbo(), current != 2 && S.Can(d.api.nbp())
                ? () => new OpeningVoucherScreen() : (System.Func<Screen>)null, current == 2)
        });
    }

    /// <summary>
    /// The date range boxes feed every ListVouchers query sent here, for the page, the chip counts
    /// and the export alike.
    /// </summary>
    private readonly JalaliDateBox fromBox;
    private readonly JalaliDateBox toBox;
    /// <summary>
    /// Assigned late in the constructor from Lists.Search, so Reload must not run before
    /// construction finishes.
    /// </summary>
    private readonly TextBox searchBox;
    private readonly Table<VoucherRow> table;
    /// <summary>
    /// Built with 100 as its argument; its Page and Size go into each list query, and its Total is
    /// set after each reload.
    /// </summary>
    private readonly Pager pager;
    /// <summary>
    /// The key of the selected chip. It starts at the first chip's key, which Filter maps to no
    /// status and no reversed filter.
    /// </summary>
    private string chip;
    /// <summary>
    /// One entry per chip: the button, the key it selects, and the label drawn on it.
    /// </summary>
    private readonly Generic.List<System.ValueTuple<Button, string, string>> chips;
    /// <summary>
    /// Chip key to total. It stays empty until the first Reload, so chips painted before that show
    /// only their labels.
    /// </summary>
    private readonly Generic.Dictionary<string, int> counts;

    /// <summary>The rounded template shared by every chip button.</summary>
    private static readonly System.Windows.Controls.ControlTemplate ChipTemplate = MakeChipTemplate();

    /// <summary>The status and reversed filter behind the selected chip; the first chip leaves
    /// both unset.</summary>
    private System.ValueTuple<System.Nullable<VoucherStatus>, System.Nullable<bool>> Filter()
    {
        // Keys are compared by string value against the same keys used to build the chips and the
        // count table.
        string key = this.chip;
        if (key == d.api.old())
        {
            return new System.ValueTuple<System.Nullable<VoucherStatus>, System.Nullable<bool>>(VoucherStatus.Temporary, false);
        }
        if (key == d.api.ole())
        {
            return new System.ValueTuple<System.Nullable<VoucherStatus>, System.Nullable<bool>>(VoucherStatus.Permanent, false);
        }
        if (key == d.api.olf())
        {
            return new System.ValueTuple<System.Nullable<VoucherStatus>, System.Nullable<bool>>(null, true);
        }
        // Any key not matched above, including the first chip's key, returns no filter at all.
        return new System.ValueTuple<System.Nullable<VoucherStatus>, System.Nullable<bool>>(null, null);
    }

    /// <summary>Repaints the chip row — called from the chip click and after every reload,
    /// since the counts underneath come back only then.</summary>
    private void PaintChips()
    {
        // All chips are rebuilt each time, so the bold label and the highlight move to the newly
        // selected key in one pass.
        foreach ((Button button, string key, string text) in this.chips)
        {
            bool selected = this.chip == key;
            System.Windows.Controls.StackPanel panel = new System.Windows.Controls.StackPanel
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal
            };
            panel.Children.Add(new System.Windows.Controls.TextBlock
            {
                Text = text,
                FontWeight = selected ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal,
                VerticalAlignment = System.Windows.VerticalAlignment.Center
            });
            // A missing count is left out rather than shown as zero, which is what happens before
            // the first reload.
            if (this.counts.TryGetValue(key, out int count))
            {
                panel.Children.Add(new System.Windows.Controls.TextBlock
                {
                    Text = Fmt.N(count),
                    Foreground = Ui.B(d.api.mbv()),
                    Margin = new System.Windows.Thickness(7.0, 0.0, 0.0, 0.0),
                    VerticalAlignment = System.Windows.VerticalAlignment.Center
                });
            }
            button.Content = panel;
            // The selected and unselected chips differ only in the brushes set here and the font
            // weight above.
            if (!selected)
            {
                button.Background = Ui.B(d.api.meq());
                button.BorderBrush = Ui.B(d.api.mhx());
            }
            else
            {
                button.Background = Ui.B(d.api.mbw());
                button.BorderBrush = Ui.B(d.api.mhq());
            }
        }
    }

    /// <summary>
    /// Built once and shared through ChipTemplate, so every chip gets the same rounded border with
    /// a fixed height of 32.
    /// </summary>
    private static System.Windows.Controls.ControlTemplate MakeChipTemplate()
    {
        System.Windows.FrameworkElementFactory border = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.Border));
        border.SetValue(System.Windows.Controls.Border.CornerRadiusProperty, new System.Windows.CornerRadius(16.0));
        border.SetValue(System.Windows.Controls.Border.BorderThicknessProperty, new System.Windows.Thickness(1.0));
        border.SetValue(System.Windows.Controls.Border.PaddingProperty, new System.Windows.Thickness(13.0, 0.0, 13.0, 0.0));
        border.SetValue(System.Windows.FrameworkElement.HeightProperty, 32.0);
        // Background and border brush are bound to the templated button, so the brushes PaintChips
        // sets on each button decide the chip's look.
        border.SetBinding(System.Windows.Controls.Border.BackgroundProperty, new System.Windows.Data.Binding(d.api.olj())
        {
            RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent
        });
        border.SetBinding(System.Windows.Controls.Border.BorderBrushProperty, new System.Windows.Data.Binding(d.api.olk())
        {
            RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent
        });
        System.Windows.FrameworkElementFactory presenter = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.ContentPresenter));
        presenter.SetValue(System.Windows.FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center);
        // The presenter shows whatever content PaintChips put on the button, centred vertically
        // inside the border.
        border.AppendChild(presenter);
        return new System.Windows.Controls.ControlTemplate(typeof(System.Windows.Controls.Button))
        {
            VisualTree = border
        };
    }

    /// <summary>The strip under the list for the drafts picked — a count and a button that
    /// posts them, or a quiet hint while none are picked.</summary>
    private void ShowSummary()
    {
        // Clearing first is required because ShowSummary runs on every selection change and after
        // every reload; without it the strip would pile up.
        this.sheet.Summary.Children.Clear();
        // Only picked rows still in draft status count. With five rows picked, of which two are
        // permanent, the count is 3 and only those three would be posted.
        System.Collections.Generic.List<VoucherRow> drafts = Linq.Enumerable.ToList<VoucherRow>(Linq.Enumerable.Where(this.table.Chosen,
            (VoucherRow row) => row.Status == VoucherStatus.Temporary
        ));
        // The posting strip needs at least one draft and a passing S.Can check; otherwise the
        // muted hint below is shown.
        if (drafts.Count > 0 && S.Can(d.api.oll()))
        {
            this.sheet.Summary.Children.Add(
                Ui.T(
                        Fmt.T(Fmt.N(drafts.Count) + d.api.olm()), 12.5, true, Tone.Normal, false
                    )
                    .Also(
                        delegate (TextBlock label)
                        {
                            label.Margin = new Thickness(0.0, 0.0, 12.0, 0.0);
                        }
                    )
            );
            // The button's delegate captures this snapshot of drafts. A later pick change rebuilds
            // the strip through SelectionChanged, so the button never posts a stale list.
            Button button = Lists.Action(d.api.npt(), d.api.oln(), d.api.maq(), delegate
            {
                return this.PostChosen(drafts);
            }, false, false);
            button.MinHeight = 30.0;
            button.Uid = d.api.olo();
            this.sheet.Summary.Children.Add(button);
            // Returning here keeps the hint below from being added next to the button.
            return;
        }
        this.sheet.Summary.Children.Add(
            Ui.T(
                d.api.olp(), 12.0, false, Tone.Muted, true
            )
        );
    }

    /// <summary>
    /// Created in the constructor around the table; the summary, title, actions, filters and page
    /// display all live in its panels.
    /// </summary>
    private readonly ListSheet sheet;

    /// <summary>"New voucher" opens a blank entry.</summary>
    private Task NewVoucher()
    {
        // A null id makes VoucherScreen start a blank entry, whereas row opens pass the row's Id.
        S.Shell.Open(
            new VoucherScreen(default(System.Nullable<System.Guid>))
        );
        return Task.CompletedTask;
    }

    /// <summary>Reverses a posted voucher after a confirmation, reloads the list and opens the
    /// reversing entry.</summary>
    private async Task Reverse(VoucherRow row)
    {
        // Nothing is sent unless the confirmation is accepted.
        if (!Dialogs.Confirm(Fmt.T(d.api.ogf() + row.Number + d.api.qrm())))
        {
            return;
        }
        // The reversal is dated S.Today, and the returned id is the new reversing entry, which is
        // the one opened below.
        System.Guid id = await S.Send<System.Guid>(new ReverseVoucher(row.Id, S.Today));
        // Reloading before opening means the reversed row and the chip counts are already updated
        // when the user comes back.
        await this.Reload();
        S.Shell.Open(new VoucherScreen(id));
    }

    /// <summary>Copies a voucher with today's date, reloads the list and opens the copy.</summary>
    private async Task Copy(VoucherRow row)
    {
        System.Guid id = await S.Send<System.Guid>(new CopyVoucher(row.Id, S.Today));
        await this.Reload();
        S.Shell.Open(new VoucherScreen(id));
    }

    /// <summary>A new search starts again from the first page.</summary>
    private Task Search()
    {
        // Without this reset, a narrower filter could leave the pager on a page past the new end,
        // for example page 4 of a result that now has only 2 pages.
        this.pager.Page = 1;
        return this.Reload();
    }

    private Task Turn(int page)
    {
        // The pager decides whether the requested page is a real change; when it declines, no
        // query is sent.
        if (!this.pager.Turn(page))
        {
            return Task.CompletedTask;
        }
        return this.Reload();
    }

    /// <summary>
    /// Sends 5 requests one after another: the visible page, then one count per chip. The chip row
    /// and summary are repainted only after all of them return.
    /// </summary>
    public override async Task Reload()
    {
        // The filter is taken from the chip selected when Reload starts and then shared by the
        // page query.
        System.ValueTuple<System.Nullable<VoucherStatus>, System.Nullable<bool>> filter = Filter();
        VoucherStatus? status = filter.Item1;
        bool? reversed = filter.Item2;
        // The null passed as the third argument is also passed by the count and export queries.
        Soldalin.App.Sales.PagedResult<VoucherRow> page = await S.Send<Soldalin.App.Sales.PagedResult<VoucherRow>>(
                new ListVouchers(this.fromBox.Value, this.toBox.Value, null, status, this.searchBox.Text, this.pager.Page, this.pager.Size, reversed)
            );
        this.table.Fill(page.Items);
        this.pager.Total = page.Total;
        this.sheet.Count.Text = Fmt.T(Fmt.N(page.Total) + d.api.qrl());
        this.sheet.Pages(this.pager.Page, this.pager.Pages);
        // These keys and filters must match the chip keys built in the constructor and the
        // branches of Filter, or a chip would show the count for a different filter.
        System.ValueTuple<string, VoucherStatus?, bool?>[] tuples =
        [
            new(d.api.okx(), null, null),
            new(d.api.old(), VoucherStatus.Temporary, false),
            new(d.api.ole(), VoucherStatus.Permanent, false),
            new(d.api.olf(), null, true)
        ];
        foreach ((string text, VoucherStatus? chipStatus, bool? chipReversed) in tuples)
        {
            // Page 1 with size 1 fetches one row at most; only Total is kept. The counts honour
            // the date range and search but use each chip's own status filter, not the selected
            // one.
            this.counts[text] = (await S.Send<Soldalin.App.Sales.PagedResult<VoucherRow>>(
                new ListVouchers(this.fromBox.Value, this.toBox.Value, null, chipStatus, this.searchBox.Text, 1, 1, chipReversed)
            )).Total;
        }
        // PaintChips runs after the counts are filled so the new totals appear; ShowSummary
        // refreshes the strip because Fill replaced the rows.
        this.PaintChips();
        this.ShowSummary();
    }

    public VoucherListScreen()
    {
        this.fromBox = new JalaliDateBox(null, true);
        this.toBox = new JalaliDateBox(null, true);
        this.table = new Table<VoucherRow>();
        // The 100 passed here goes to the pager, whose Size is sent as the page size in Reload.
        this.pager = new Pager(100);
        // Must equal the first key in chipKeys and in Reload's tuples so the "all" chip starts
        // selected.
        this.chip = d.api.okx();
        this.chips = [];
        this.counts = [];
        // Read once here; the row buttons, shortcut hints, New button and key handler all use this
        // value for the life of the screen.
        bool canPost = S.Can(d.api.nbp());
        // Checks is called before any column is added, and selecting checked rows is what
        // ShowSummary reads through Chosen.
        this.table.Checks();
        this
            .table.Col(d.api.njd(), (VoucherRow row) => row.Number, 84.0, false, false, true, false, false, null, null, null, null)
            .Col(
                d.api.mms(), (VoucherRow row) => Fmt.Date(row.Date), 104.0, false, false, false, false, false, null, null, null, null
            )
            .Col(d.api.mna(), (VoucherRow row) => row.Description, null, false, true, false, false, false, null, null, null, null)
            .Col(
                d.api.oky(), (VoucherRow row) => SourceOf(row.Source).Item1, 140.0, false, false, false, false, false, null, null,
                (VoucherRow row) => Tone.Muted, (VoucherRow row) => SourceOf(row.Source).Item2)
            .Col(
                d.api.mcd() + S.UnitName + d.api.mce(), (VoucherRow row) => Fmt.Money(row.TotalDebit), 160.0,
                true, false, true, false, false, null, null, null, null
            )
            .Col(d.api.nnm(), (VoucherRow row) => StateOf(row).Item1, 130.0, false, false, false, false, false, null, null,
                (VoucherRow row) => StateOf(row).Item3, (VoucherRow row) => StateOf(row).Item2);
        // The row buttons are only added when canPost is true, so without it rows can be opened
        // but neither reversed nor copied.
        if (canPost)
        {
            // Reverse shows only on a permanent, not yet reversed voucher that is not itself a
            // reversal. Copy is offered on every row.
            this.table.Buttons(new[]
            {
                new System.ValueTuple<string, string, System.Func<VoucherRow, bool>, System.Func<VoucherRow, System.Threading.Tasks.Task>>(
                    d.api.mks(), d.api.okz(), (VoucherRow row) => row.Status == VoucherStatus.Permanent && !row.Reversed && row.Source != VoucherSource.Reversal, this.Reverse
                ),
                new System.ValueTuple<string, string, System.Func<VoucherRow, bool>, System.Func<VoucherRow, System.Threading.Tasks.Task>>(
                    d.api.nst(), d.api.ola(), (VoucherRow row) => true, this.Copy
                )
            });
        }
        // Reversed rows are marked quiet, matching the muted state StateOf gives them.
        this.table.Quiet((VoucherRow row) => row.Reversed);
        this.table.OnOpen = delegate (VoucherRow row)
        {
            S.Shell.Open(
                new VoucherScreen(row.Id)
            );
        };
        // Picking or unpicking rows rebuilds the summary strip at once, without a reload.
        this.table.SelectionChanged += delegate
        {
            this.ShowSummary();
        };

        // The hint list differs by canPost, so the extra shortcut hints appear only when the New
        // button and the N key handler are also active.
        this.sheet = new ListSheet(this.table, canPost
            ? new System.ValueTuple<string, string>[]
            {
                new(d.api.mwf(), d.api.njx()),
                new(d.api.njy(), d.api.olb()),
                new(Shortcuts.ListOpen, d.api.mwh()),
                new(Shortcuts.ListNew, d.api.olc())
            }
            : new System.ValueTuple<string, string>[]
            {
                new(d.api.mwf(), d.api.njx()),
                new(Shortcuts.ListOpen, d.api.mwh())
            })
        { Turn = this.Turn };
        this.sheet.Title.Text = Heading;
        // Index 0 marks the list tab as current, so its entry opens nothing.
        this.sheet.Actions.Children.Add(Books(0));
        if (canPost)
        {
            this.sheet.Actions.Children.Add(Lists.Action(d.api.mio(), d.api.olc(), Shortcuts.ListNew, this.NewVoucher, true, false));
        }
        this.sheet.Output(Heading, this.Export);
        // Each chip pairs a filter key with its label. The keys must match Filter and the count
        // tuples in Reload.
        System.ValueTuple<string, string>[] chipKeys = [
            new(d.api.okx(), d.api.nlw()),
            new(d.api.old(), d.api.okt()),
            new(d.api.ole(), d.api.oku()),
            new(d.api.olf(), d.api.okv())
        ];
        foreach ((string key, string text) in chipKeys)
        {
            Button chipButton = new Button
            {
                Template = ChipTemplate,
                Margin = new Thickness(0.0, 3.0, 6.0, 3.0),
                Focusable = false,
                Cursor = System.Windows.Input.Cursors.Hand,
                Uid = d.api.olg()
            };
            // The chip is set and repainted before the search, so the highlight moves right away;
            // the counts are redrawn when Reload repaints the chips.
            chipButton.Click += async delegate (object _, RoutedEventArgs _)
            {
                this.chip = key;
                this.PaintChips();
                // Search resets to page 1, so switching chips always starts from the top of the
                // new filter.
                await Ui.Run(this.Search, null);
            };
            this.chips.Add(new System.ValueTuple<Button, string, string>(chipButton, key, text));
            this.sheet.Filters.Children.Add(chipButton);
        }
        // A fixed 8-wide spacer separates the chips from the date range controls added next.
        this.sheet.Filters.Children.Add(new Border
        {
            Width = 8.0
        });
        ListScreensExtensions.Span(this.sheet, this.fromBox, this.toBox, this.Search, d.api.olh());
        System.ValueTuple<Border, TextBox> search = Lists.Search(d.api.oli(), this.Search, 220.0);
        Border searchFrame = search.Item1;
        searchFrame.Margin = new Thickness(0.0);
        // This assignment makes searchBox available to every ListVouchers query; before it, Reload
        // would have no search text to read.
        this.searchBox = search.Item2;
        this.sheet.FilterEnd.Children.Add(searchFrame);
        // Painting here shows the chips before the first reload; with counts still empty they
        // carry labels only.
        this.PaintChips();
        Content = this.sheet.Root;
        PreviewKeyDown += async delegate (object _, KeyEventArgs e)
        {
            // The shortcut is ignored while a TextBox has focus, so typing in the search or a date
            // box is not taken over; it also needs canPost.
            if (Shortcuts.Is(e, d.api.mdm(), d.api.mjn(), false) && canPost && !(Keyboard.FocusedElement is System.Windows.Controls.TextBox))
            {
                e.Handled = true;
                await Ui.Run(this.NewVoucher, null);
            }
        };
    }

    /// <summary>The whole filtered list as a report, for printing and export.</summary>
    private async System.Threading.Tasks.Task<ReportResult> Export()
    {
        // Export uses the selected chip's filter and the same date range and search as the visible
        // list, but not the current page.
        System.ValueTuple<System.Nullable<VoucherStatus>, System.Nullable<bool>> filter = Filter();
        // Page 1 with a size of 100000 fetches the whole filtered list in one request instead of
        // just the page on screen.
        Soldalin.App.Sales.PagedResult<VoucherRow> page = await S.Send<Soldalin.App.Sales.PagedResult<VoucherRow>>(
            new ListVouchers(this.fromBox.Value, this.toBox.Value, null, filter.Item1, this.searchBox.Text, 1, 100000, filter.Item2)
        );
        // The columns follow the table's order: number, date, description, source, amount and
        // state. The row values below must stay in that order.
        return new ReportResult(
            Heading,
            Fmt.N(page.Total) + d.api.qrk() + Fmt.Date(S.Today),
            [
                new ReportColumn(d.api.njd(), ColumnKind.Text, false),
                new ReportColumn(d.api.mms(), ColumnKind.Date, false),
                new ReportColumn(d.api.mna(), ColumnKind.Text, false),
                new ReportColumn(d.api.oky(), ColumnKind.Text, false),
                new ReportColumn(d.api.mmr(), ColumnKind.Money, true),
                new ReportColumn(d.api.nnm(), ColumnKind.Text, false)
            ],
            Linq.Enumerable.ToList(Linq.Enumerable.Select(page.Items, (VoucherRow row) => new ReportRow(
                [
                    row.Number,
                    ListScreensExtensions.Stamp(row.Date),
                    row.Description,
                    SourceOf(row.Source).Item1,
                    ListScreensExtensions.Stamp(row.TotalDebit),
                    StateOf(row).Item1
                ],
                d.api.nmh(), row.Id, false)))
        );
    }

    /// <summary>Posts the picked drafts — confirmed once for the whole pick.</summary>
    private async Task PostChosen(System.Collections.Generic.List<VoucherRow> drafts)
    {
        // A single confirmation covers the whole pick. Declining sends nothing and does not
        // reload.
        if (Dialogs.Confirm(Fmt.T(Fmt.N(drafts.Count) + d.api.rkg())))
        {
            // All picked ids go in one SetVoucherStatus request that moves them to Permanent; the
            // returned int is awaited but not used.
            await S.Send<int>(new SetVoucherStatus(
                Linq.Enumerable.ToList(Linq.Enumerable.Select(drafts, (VoucherRow row) => row.Id)), VoucherStatus.Permanent));
            // Reloading refreshes the rows, chip counts and summary, so the posted vouchers leave
            // the draft count.
            await this.Reload();
        }
    }
}
