/*
 * Runs the e-invoicing queue screen: a paged table of tax documents filtered by a status tab, with
 * a preview panel on the right for the selected row. Reload is the hub. It fetches the per-status
 * counts, then the current page for the active filter, refills the table, and rebuilds the tab
 * strip and Send badge from those counts. It then re-selects a row and redraws the preview. Tab
 * clicks, page turns, and the send, inquire and cancel commands all end by calling Reload. The
 * shared state they rely on is the filter, the pager and the cached counts.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Soldalin.App.Company;
using Soldalin.App.Reports;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.Desktop;

public sealed class TaxScreen : Screen
{
    // ── E-invoicing ──
    // This screen is the queue, not a setting: what is waiting to go, what every send came
    // back as, and the way out.

    private readonly Table<TaxDocRow> table;
    /// <summary>
    /// Holds the current page, page size and total; Reload reads Page and Size for each request and
    /// writes Total back.
    /// </summary>
    private readonly Pager pager;
    /// <summary>
    /// Preview body, cleared and rebuilt by every ShowDetail call.
    /// </summary>
    private readonly StackPanel detail;
    private readonly ListSheet sheet;
    /// <summary>
    /// Kept as a field so Reload can rewrite its label and enable it from the waiting count.
    /// </summary>
    private readonly Button sendButton;

    private TaxDocStatus? filter;  // the queue tab; null → everything
    /// <summary>
    /// Null until the first Reload; BuildTabs returns without drawing while it is null.
    /// </summary>
    private TaxQueueCounts? counts;

    public override string Heading => d.api.nws();
    public TaxScreen()
    {
        table = new Table<TaxDocRow>();
        pager = new Pager(100);
        detail = new StackPanel { Margin = new Thickness(20, 18, 20, 18) };
        // The status column also gets tone and icon delegates, so each row's colour and glyph come
        // from the same status switches used by the preview.
        table.Col(d.api.mmx(), a => a.InvoiceNumber, 90, false, false, false, true)
             .Col(d.api.mms(), a => Fmt.Date(a.Date), 100)
             .Col(d.api.mqc(), a => a.PartyName, null, false, true, true)
             .Col(d.api.mcd() + S.UnitName + d.api.mce(), a => Fmt.Money(a.Total), null, true)
             .Col(d.api.nnm(), a => StatusText(a.Status), 190, false, false, false, false, false, null, null,
                  a => StatusTone(a.Status), a => StatusIcon(a.Status));
        // Opening a row goes to the invoice behind it (InvoiceId), not to the tax document's own
        // Id.
        table.OnOpen = a => S.Shell.Open(new InvoiceScreen(null, a.InvoiceId, null));
        table.SelectionChanged += OnSelectionChanged;

        // Page-turn requests from the sheet go through Turn, which reloads only when the pager
        // reports a change.
        sheet = new ListSheet(table, new (string, string)[]
            {
                (d.api.mwf(), d.api.njx()),
                (Shortcuts.ListOpen, d.api.nxb())
            }) { Turn = Turn };
        sheet.Title.Text = d.api.nxc();

        // Action bar: Send runs the queue — and the retries, since a Failed document is waiting
        // to go again; Check pulls answers for everything still in flight.
        sendButton = Lists.Action(d.api.mkt(), d.api.nxd(), d.api.maq(), SendAll, true, false);
        sheet.Actions.Children.Add(sendButton);
        sheet.Actions.Children.Add(Lists.Action(d.api.nsf(), d.api.nxe(), d.api.maq(), Inquire, false, false));

        // One output, into Reports like everything else read-only.
        sheet.Output(d.api.nxf(), Export);

        // Preview — shows the selected document beside the list
        var preview = Screen.Sheet(Ui.Scroll(detail));
        preview.Width = 360;
        preview.Margin = new Thickness(0, 4, 18, 18);
        preview.VerticalAlignment = VerticalAlignment.Top;
        var root = new DockPanel();
        DockPanel.SetDock(preview, Dock.Right);
        root.Children.Add(preview);
        root.Children.Add(sheet.Root);
        Content = root;
        // Draws the placeholder so the preview is not blank before the first Reload completes.
        ShowDetail(null);
    }

    public override async Task Reload()
    {
        // Counts are awaited before the page, so BuildTabs and the Send badge below use figures
        // fetched in the same Reload.
        counts = await S.Send<TaxQueueCounts>(new GetTaxQueueCounts());
        var page = await S.Send<PagedResult<TaxDocRow>>(
                              new ListTaxDocuments(filter, pager.Page, pager.Size));
        // selection survives
        var current = table.Selected?.Id;
        table.Fill(page.Items);
        pager.Total = page.Total;
        sheet.Count.Text = Fmt.T(Fmt.N(page.Total) + d.api.qmk());
        sheet.Pages(pager.Page, pager.Pages);
        // the badge counts what is waiting to go
        var waiting = counts.Queued + counts.Failed;
        sendButton.Content = Ui.IconText(d.api.mkt(), Fmt.T
                (waiting > 0 ? d.api.qml() + Fmt.N(waiting) + d.api.mce() : d.api.nxd()),
                                  Brushes.White, 15)
                        .Also(p => ((TextBlock)p.Children[1]).FontWeight = FontWeights.Bold);
        // Send is disabled when waiting is zero.
        sendButton.IsEnabled = waiting > 0;
        BuildTabs();
        // Selection order: the same document as before if it is still on this page, else the first
        // Failed or Rejected row, else the first row; an empty page yields null.
        var row = page.Items.FirstOrDefault(a => a.Id == current)
                  // fall back to the row worth looking at first
                  ?? page.Items.FirstOrDefault
                  (a =>
                         a.Status is TaxDocStatus.Failed or TaxDocStatus.Rejected)
                  ?? page.Items.FirstOrDefault();
        // A null row sets index -1; ShowDetail is then called directly so the preview always
        // matches the chosen row, including the placeholder case.
        table.SelectedIndex = row is null ? -1 : page.Items.ToList().IndexOf(row);
        ShowDetail(row);
    }

    /// <summary>The tab strip — one per submission state, each carrying its own count; an empty
    /// state shows only while it is the selected one.</summary>
    void BuildTabs()
    {
        // The pattern both guards against null and gives a non-null copy for building the tuples
        // below.
        if (counts is not TaxQueueCounts c) return;
        // Reload calls this every time, so the old tabs are cleared first to avoid stacking
        // duplicates.
        sheet.Filters.Children.Clear();
        var tabs = new (string Label, string Icon, TaxDocStatus? Status, int Count)[]
        {
            (d.api.nlw(), d.api.mhg(), null, c.All),
            (d.api.nwt(), d.api.nrp(), TaxDocStatus.Queued, c.Queued),
            (d.api.nxg(), d.api.mkt(), TaxDocStatus.Sent, c.Sent),
            (d.api.med(), d.api.mkv(), TaxDocStatus.Failed, c.Failed),
            (d.api.nww(), d.api.nef(), TaxDocStatus.Rejected, c.Rejected),
            (d.api.nwv(), d.api.mkr(), TaxDocStatus.Accepted, c.Accepted),
            (d.api.mkc(), d.api.mks(), TaxDocStatus.Cancelled, c.Cancelled)
        };
        foreach (var (label, icon, status, count) in tabs)
        {
            // The All tab has a null status, so it is active exactly when filter is null.
            var active = status == filter;
            // The All tab is always drawn; any other tab with a zero count is skipped unless it is
            // the active one. For example, with filter on Queued and Rejected at 0, the Rejected
            // tab is left out.
            if (!active && status is not null && count == 0) continue;

            var badge = new Border
            {
                Background = Ui.B(active ? d.api.mhq() : d.api.mda()),
                CornerRadius = new CornerRadius(9),
                Padding = new Thickness(8, 1, 8, 1),
                Margin = new Thickness(8, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Child = new TextBlock
                {
                    Text = Fmt.N(count), FontSize = 11.5, FontWeight = FontWeights.Bold,
                    Foreground = active ? Brushes.White : Ui.B(d.api.mbv())
                }
            };
            var tabContent = Ui.IconText(icon, label, Ui.B(active ? d.api.mcg() : d.api.mbv()), 14)
                .Also(p =>
                {
                    ((TextBlock)p.Children[1]).FontWeight = active ? FontWeights.Bold : FontWeights.Normal;
                    p.Children.Add(badge);
                });
            var tab = new Button
            {
                Content = tabContent,
                Background = Brushes.Transparent,
                BorderBrush = Ui.B(d.api.mhq()),
                BorderThickness = new Thickness(0, 0, 0, active ? 2.5 : 0),
                MinHeight = 38,
                Padding = new Thickness(10, 0, 10, 0),
                Margin = new Thickness(0, 0, 6, 0),
                Focusable = false,
                Uid = d.api.nxh()
            };
            // foreach gives each iteration its own status variable, so each handler sets the
            // filter of its own tab.
            tab.Click += async (_, _) =>
            {
                filter = status;
                // Page resets to 1 because the new filter has a different total, and the old page
                // number may not exist in it.
                pager.Page = 1;
                await Ui.Run(Reload, null);
            };
            sheet.Filters.Children.Add(tab);
        }
    }

    // One line per document, every page of the current tab.
    async Task<ReportResult> Export()
    {
        // One request with page 1 and size 100,000 takes the whole current tab in a single call,
        // up to that many rows.
        var r = await S.Send<PagedResult<TaxDocRow>>(new ListTaxDocuments(filter, 1, 100_000));
        // The seven columns and the seven values in each ReportRow match by position. Date and
        // Total are formatted with the invariant culture so the export does not depend on the
        // machine's locale. The header text uses r.Total rather than the number of rows returned.
        return new ReportResult
                     (d.api.nxf(), Fmt.N(r.Total) + d.api.qmi() + Fmt.Date(S.Today),
                      [
                          new ReportColumn(d.api.mmx(), ColumnKind.Text, false),
                          new ReportColumn(d.api.mms(), ColumnKind.Date, false),
                          new ReportColumn(d.api.mqc(), ColumnKind.Text, false),
                          new ReportColumn(d.api.mmr(), ColumnKind.Money, true),
                          new ReportColumn(d.api.nxj(), ColumnKind.Text, false),
                          new ReportColumn(d.api.nnm(), ColumnKind.Text, false),
                          new ReportColumn(d.api.mee(), ColumnKind.Text, false)
                      ],
                      r.Items.Select(t => new ReportRow
                                          ([
                                               t.InvoiceNumber,
                                               t.Date.ToString(d.api.mcr(), CultureInfo.InvariantCulture),
                                               t.PartyName,
                                               t.Total.ToString(CultureInfo.InvariantCulture),
                                               t.TaxId, StatusText(t.Status),
                                               t.Message
                                           ],
                                           d.api.nmg(),
                                           t.InvoiceId,
                                           false)).ToList());
    }
    /// <summary>
    /// Statuses not listed fall through to the default string.
    /// </summary>
    static string StatusText(TaxDocStatus status) => status switch
                                     {
                                         TaxDocStatus.Queued   => d.api.nwt(),
                                         TaxDocStatus.Sent     => d.api.nwu(),
                                         TaxDocStatus.Accepted => d.api.nwv(),
                                         TaxDocStatus.Failed   => d.api.med(),
                                         TaxDocStatus.Rejected => d.api.nww(),
                                         TaxDocStatus.Cancelled => d.api.mkc(), _
                                         => d.api.mcp()
                                     };
    /// <summary>
    /// Sent has no case of its own and falls to Normal, as does any status not listed.
    /// </summary>
    static Tone StatusTone(TaxDocStatus status) => status switch
                                         {
                                             TaxDocStatus.Accepted =>

                                                 Tone.Good,
                                             TaxDocStatus.Failed or
                                                 TaxDocStatus.Rejected => Tone.Bad,
                                             TaxDocStatus.Queued =>
                                                 Tone.Warn,
                                             TaxDocStatus.Cancelled => Tone
                                                 .Muted, _ => Tone.Normal
                                         };
    static string StatusIcon(TaxDocStatus status) => status switch
                                     {
                                         TaxDocStatus.Queued   => d.api.nrp(),
                                         TaxDocStatus.Sent     => d.api.mkt(),
                                         TaxDocStatus.Accepted => d.api.mkr(),
                                         TaxDocStatus.Failed   => d.api.mkv(),
                                         TaxDocStatus.Rejected => d.api.nef(),
                                         TaxDocStatus.Cancelled => d.api.mks(), _
                                         => d.api.nwx()
                                     };
    /// <summary>
    /// Colour follows tone rather than status. For example, Failed maps to Bad, which maps to mcv;
    /// the preview's failure note reuses that same string.
    /// </summary>
    static string StatusColor(TaxDocStatus status) => StatusTone(status) switch
                                     {
                                         Tone.Good => d.api.mct(),  Tone.Bad => d.api.mcv(),
                                         Tone.Warn => d.api.miv(),
                                         Tone.Muted => d.api.mbv(), _ => d.api.mcg()
                                     };
    /// <summary>
    /// Subject codes 1 to 4 have their own text; any other value gets the same fallback as
    /// StatusText.
    /// </summary>
    static string SubjectText(int a) => a switch { 1 => d.api.nwy(), 2 => d.api.nwz(), 3 => d.api.nxa(), 4
                                         => d.api.myz(), _ => d.api.mcp() };
    void OnSelectionChanged(object? sender, SelectionChangedEventArgs e) => ShowDetail(table.Selected);
    /// <summary>
    /// When pager.Turn returns false, no request is made and a completed task is returned.
    /// </summary>
    Task Turn(int page) => pager.Turn(page) ? Reload() : Task.CompletedTask;
    /// <summary>
    /// A null row means the command is not limited to one document.
    /// </summary>
    Task SendAll() => Send(null);

    async Task Inquire()
    {
        // The int result is discarded; the screen only reloads to show the new statuses.
        await S.Send<int>(new InquireTaxDocuments());
        await Reload();
    }
    // Sends everything waiting; given a row, the same command sends just that one.
    async Task Send(TaxDocRow? only)
    {
        // only?.Id is null when no row is given, which sends the whole queue. The same command
        // with an id limits the send to that document.
        var result = await S.Send<TaxRunResult>(new SendTaxDocuments(only?.Id));
        // Reloads before any dialog, so the list and counts already show the outcome behind the
        // message.
        await Reload();
        // The dialog appears only when something failed. It shows the sent and failed counts, plus
        // at most the first 10 error messages joined with nut when there are any.
        if (result.Failed > 0)
            Dialogs.Info(d.api.qmm() + Fmt.N(result.Sent) + d.api.qmn() + Fmt.N(result.Failed) +
                         (result.Errors.Count > 0 ? d.api.nut() + string.Join(d.api.nut(), result.Errors.Take(10))
                              : d.api.maq()));
    }
    void ShowDetail(TaxDocRow? row)
    {
        detail.Children.Clear();
        if (row is null)
        {
            detail.Children.Add(new TextBlock
                             {
                                 Text = d.api.nxi(), TextWrapping = TextWrapping.Wrap,
                                 Foreground = Ui.B(d.api.mbv()), FontSize = 13
                             });
            return;
        }
        // Rejected and Failed share one flag that drives the note colours, the retry button and
        // the open-invoice wording.
        var failed = row.Status is TaxDocStatus.Rejected or TaxDocStatus.Failed;
        detail.Children.Add(new TextBlock
                         {
                             Text = Fmt.T(d.api.nfu() + row.InvoiceNumber), FontFamily = Ui.Display,
                             FontWeight = Ui.DisplayWeight, FontSize = 21
                         });
        detail.Children.Add(Ui.IconText(StatusIcon(row.Status), StatusText(row.Status), Ui.B(StatusColor(row.Status)), 15)
                            .Also(p =>
                            {
                                p.Margin = new Thickness(0, 8, 0, 12);
                                ((TextBlock)p.Children[1]).FontWeight = FontWeights.Bold;
                            }));
        // The value is docked right before the label is added, so the label, as the last child,
        // takes the remaining width. The value is forced left-to-right and wraps at 200 pixels.
        void Field(string label, string value)
        {
            var line = new DockPanel { Margin = new Thickness(0, 0, 0, 8) };
            var text = new TextBlock
                       {
                           Text = value,
                           FontSize = 12.5,
                           FontWeight = FontWeights.SemiBold,
                           FlowDirection = FlowDirection.LeftToRight,
                           TextWrapping = TextWrapping.Wrap,
                           MaxWidth = 200
                       };
            DockPanel.SetDock(text, Dock.Right);
            line.Children.Add(text);
            line.Children.Add(new TextBlock
                              {
                                  Text = label, FontSize = 12.5,
                                  Foreground = Ui.B(d.api.mbv())
                              });
            detail.Children.Add(line);
        }
        // An empty TaxId shows the fallback string instead of a blank value.
        Field(d.api.nxj(), row.TaxId.Length > 0 ? row.TaxId : d.api.mcp());
        // Reference gets a line only when it is non-empty.
        if (row.Reference.Length > 0) Field(d.api.mmt(), row.Reference);
        Field(d.api.mms(), Fmt.Date(row.Date));
        // One line combines the subject text with the attempt count.
        var subject = new DockPanel { Margin = new Thickness(0, 0, 0, 8) };
        subject.Children.Add(new TextBlock
                             {
                                 Text = Fmt
                                     .T(SubjectText(row.Subject) + d.api.mij() +
                                         Fmt.N(row.Attempts) + d.api.nxk()),
                                 FontSize = 12.5, Foreground = Ui.B(d.api.mbv())
                             });
        detail.Children.Add(subject);
        // The message note is hidden for Sent documents even when a message exists. When the row
        // is not failed, it uses neutral colours.
        if (row.Message.Length > 0 && row.Status != TaxDocStatus.Sent)
        {
            var note = new StackPanel();
            note.Children.Add(new TextBlock
                              {
                                  Text = d.api.nxm(), FontWeight = FontWeights.Bold,
                                  Foreground = Ui.B(failed ? d.api.mcv() : d.api.mcg()),
                                  Margin = new Thickness(0, 0, 0, 6)
                              });
            note.Children.Add(new TextBlock
                              {
                                  Text = Fmt.T(row.Message), TextWrapping = TextWrapping.Wrap,
                                  FontSize = 13
                              });
            detail.Children.Add
            (new Border
             {
                 Background      = Ui.B(failed ? d.api.mcz() : d.api.mda()),
                 BorderBrush     = Ui.B(failed ? d.api.mcv() : d.api.mhx()),
                 BorderThickness = new Thickness(3, 0, 0, 0),
                 Padding         = new Thickness(14, 10, 14, 10), Margin = new Thickness(0, 6, 0, 10),
                 Uid             = d.api.nxl(),
                 Child           = note
             });
        }
        detail.Children.Add
        (Lists.Dashed().Also(b => b.Margin = new Thickness(0, 6, 0, 12)));
        // Computed once and reused to gate every action below except opening the invoice.
        var canSend = S.Can(d.api.ndc());
        // Queued rows get a send-this-one button; failed rows get a retry button with different
        // wording that runs the same single-document send.
        if (canSend && row.Status == TaxDocStatus.Queued)
            detail.Children.Add(ActionButton(d.api.mkt(), d.api.nxn(), () => Send(row), d.api.nxo()));
        if (canSend & failed)
            detail.Children.Add(ActionButton(d.api.mkt(), d.api.nxp(), () => Send(row), d.api.nxo()));
        // Sent rows get the inquire action, which runs the same queue-wide inquiry as the action
        // bar, not one limited to this row.
        if (canSend && row.Status == TaxDocStatus.Sent)
            detail.Children.Add(ActionButton(d.api.nsf(), d.api.nxe(), Inquire, d.api.nxo()));

        // Opening the invoice is always offered; only its wording changes for failed rows.
        detail.Children.Add(ActionButton(d.api.mku(), failed ? d.api.nxq() : d.api.nxb(),
                            () =>
                            {
                                S.Shell.Open(new InvoiceScreen(null, row.InvoiceId, null));
                                return Task.CompletedTask;
                            }, d.api.maq()));

        // Cancel is offered only for Accepted documents and asks for confirmation first.
        if (canSend && row.Status == TaxDocStatus.Accepted)
            detail.Children.Add(ActionButton(d.api.mks(), d.api.nxr(), () => Cancel(row), d.api.nxs()));
    }

    /// <summary>
    /// Style is compared against two strings, nxo and nxs, to choose the icon colour, background
    /// and border. Any other style keeps the default look.
    /// </summary>
    internal static Button ActionButton(string icon, string text, Func<Task> run, string style = "")
    {
        var f = Ui.Btn(text, run, d.api.mei());
        f.Content = Ui.IconText(icon, text, Ui
                        .B(style == d.api.nxo() ? d.api.mil() : style == d.api.nxs() ? d.api.mcv() :
                           d.api.mcg()), 15).Also(g => ((TextBlock)g.Children[1]).FontWeight = FontWeights.SemiBold);
        f.HorizontalAlignment = HorizontalAlignment.Stretch;
        f.HorizontalContentAlignment = HorizontalAlignment.Center;
        f.MinHeight = 40;
        f.Margin = new Thickness(0, 0, 0, 8);
        if (style == d.api.nxo())
            (f.Background, f.BorderBrush) = (Ui.B(d.api.mdx()), Ui.B(d.api.mdx()));
        if (style == d.api.nxs())
            f.BorderBrush = Ui.B(d.api.mcv());
        return f;
    }

    async Task Cancel(TaxDocRow row)
    {
        // Declining the confirmation returns without sending anything or reloading.
        if (!Dialogs.Confirm(d.api.qmj())) return;
        // The command takes the invoice id rather than the tax document id; the returned Guid is
        // not used.
        await S.Send<Guid>(new CancelTaxInvoice(row.InvoiceId));
        await Reload();
    }
}
