/*
 * Shows one accounting voucher and, when allowed, edits it. The screen has a header with date,
 * source, description and status, a grid of debit and credit lines, a totals footer, and a side
 * column with a balance card and action buttons. Reload loads the chart and the voucher, decides
 * `_editable`, rebuilds every `LineRow`, then redraws the totals and the actions. Each row reads
 * `_editable` when it is built, so the flag must be set before rows are created. Save sends the
 * non-zero lines, stores the returned id and reloads, so a new voucher becomes the saved one on
 * the same screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Soldalin.App;
using Soldalin.App.Accounting;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// Manual draft vouchers edit in place; vouchers posted by other modules are shown read-only.
/// </summary>
public sealed class VoucherScreen : Screen
{
    /// <summary>
    /// Shared column layout for the heading row, every line row and the footer, which keeps their
    /// columns aligned. By use, the columns hold the row number, account, counterpart, description,
    /// cost center, debit, credit and the remove button. A 0.0 entry becomes a star column, so the
    /// two star columns split whatever is left after the 694 fixed pixels (40+160+130+160+160+44).
    /// </summary>
    private static readonly double[] ColumnWidths = new double[8] { 40.0, 0.0, 160.0, 0.0, 130.0, 160.0, 160.0, 44.0 };

    /// <summary>
    /// A template holding only a ContentPresenter, so the add-line button draws its content with no
    /// button chrome around it.
    /// </summary>
    private static readonly ControlTemplate BareButtonTemplate = new(typeof(Button))
    {
        VisualTree = new FrameworkElementFactory(typeof(ContentPresenter))
    };

    /// <summary>
    /// Null for a voucher that has never been saved. Save replaces it with the id returned from the
    /// save request, and later saves and Delete use that id.
    /// </summary>
    private Guid? _voucherId;

    /// <summary>
    /// The loaded voucher. It stays null for a new, unsaved voucher, and the checks in Reload,
    /// RefreshActions and the key handler treat null as "new".
    /// </summary>
    private VoucherView? _voucher;

    /// <summary>
    /// Fixed at construction, so it does not change after the first save. A new voucher gets a
    /// fresh random Guid, which gives each new-voucher screen its own key.
    /// </summary>
    private readonly string _key;

    /// <summary>
    /// Recomputed on every Reload. `LineRow` reads it in its constructor, so rows built before the
    /// flag is updated would use the old value.
    /// </summary>
    private bool _editable;

    /// <summary>
    /// Shown only while the voucher is editable. Reload switches its Visibility.
    /// </summary>
    private readonly Button _addLineButton;

    /// <summary>
    /// Account nodes keyed by id. It is filled on the first Reload and used only to show the code
    /// of the account picked in a line.
    /// </summary>
    private Dictionary<Guid, ChartNode> _chart = new();

    private readonly JalaliDateBox _dateBox = new();

    private readonly TextBox _descriptionBox = Ui.Input(d.api.maq());

    private readonly TextBlock _title = Ui.H1(d.api.maq());

    private readonly ContentControl _sourceHost = new() { VerticalAlignment = VerticalAlignment.Center };

    private readonly ContentControl _statusHost = new() { VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Left };

    private readonly StackPanel _linesPanel = new();

    /// <summary>
    /// Kept in step with `_linesPanel.Children`. AddLine and RemoveLine change both, and the totals
    /// are summed from this list.
    /// </summary>
    private readonly List<LineRow> _lines = new();

    private readonly TextBlock _lineCount = new()
    {
        FontWeight = FontWeights.Bold,
        VerticalAlignment = VerticalAlignment.Center,
        Margin = new Thickness(22.0, 0.0, 8.0, 0.0)
    };

    private readonly TextBlock _debitTotal = TotalText(d.api.olq());

    private readonly TextBlock _creditTotal = TotalText(d.api.olr());

    private readonly StackPanel _balancePanel = new();

    private readonly StackPanel _actionsPanel = new();

    public override string Heading
    {
        // Before a voucher is loaded, the title is a fixed text. After loading, it is a prefix
        // followed by the formatted voucher number. Save retitles the shell because this value
        // changes once the voucher exists.
        get
        {
            VoucherView? voucher = _voucher;
            if (voucher == null)
            {
                return d.api.omg();
            }
            return d.api.omh() + Fmt.T(voucher.Number);
        }
    }

    public override string Key => _key;

    /// <summary>
    /// Builds the whole layout once and wires the add-line and keyboard handlers. No data is loaded
    /// here: the date, description, rows, badges and actions stay empty until Reload runs.
    /// </summary>
    public VoucherScreen(Guid? id)
    {
        _voucherId = id;
        // The key is a prefix plus the voucher id for existing vouchers, or a different prefix
        // plus a new Guid for new ones.
        if (id.HasValue)
        {
            _key = d.api.olt() + id.GetValueOrDefault().ToString();
        }
        else
        {
            _key = d.api.ols() + Guid.NewGuid().ToString();
        }
        _dateBox.Width = 160.0;
        _descriptionBox.Uid = d.api.olu();

        TextBlock caption = Ui.T(d.api.olv(), 12.0, false, Tone.Muted);
        StackPanel header = new();
        header.Children.Add(caption);
        header.Children.Add(_title);

        // The fields grid has four columns: the date (auto width), the source (a fixed 150), the
        // description (filling the rest) and the status (auto width).
        Grid fields = new();
        fields.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = GridLength.Auto
        });
        fields.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = new GridLength(150.0)
        });
        fields.ColumnDefinitions.Add(new ColumnDefinition());
        fields.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = GridLength.Auto
        });
        AddField(fields, d.api.mms(), _dateBox, 0);
        AddField(fields, d.api.noo(), _sourceHost, 1);
        AddField(fields, d.api.olw(), _descriptionBox, 2);
        AddField(fields, d.api.nnm(), _statusHost, 3);

        // The column headings reuse LineGrid, so each heading sits exactly over its line column.
        Grid headerRow = LineGrid();
        string[] headers = new string[8]
        {
            d.api.mqe(),
            d.api.olx(),
            d.api.oly(),
            d.api.olz(),
            d.api.mnx(),
            d.api.oma() + S.UnitName + d.api.mce(),
            d.api.omb() + S.UnitName + d.api.mce(),
            d.api.maq()
        };
        for (int i = 0; i < headers.Length; i++)
        {
            // A local copy of the loop index, so the lambda captures a per-iteration value rather
            // than the shared loop variable.
            int column = i;
            Place(headerRow, Ui.T(headers[i], 12.5, true, Tone.Muted).Also(textBlock =>
            {
                // The first heading gets a 22-pixel start margin, which matches the margin of the
                // row-number text in each line.
                textBlock.Margin = new Thickness((column == 0) ? 22 : 6, 0.0, 6.0, 0.0);
            }), column);
        }

        _addLineButton = new Button
        {
            Template = BareButtonTemplate,
            Cursor = Cursors.Hand,
            Focusable = false,
            HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(22.0, 10.0, 0.0, 10.0),
            MinHeight = 0.0,
            Uid = d.api.omc()
        };
        StackPanel addLineContent = new()
        {
            Orientation = Orientation.Horizontal
        };
        addLineContent.Children.Add(Ui.IconText(d.api.mio(), d.api.omd(), Ui.B(d.api.mhq()), 14.0));
        addLineContent.Children.Add(new TextBlock
        {
            Text = Shortcuts.Label(d.api.mho(), d.api.ome()),
            FontSize = 11.0,
            Foreground = Ui.B(d.api.mbv()),
            FlowDirection = FlowDirection.LeftToRight,
            Margin = new Thickness(10.0, 0.0, 0.0, 0.0),
            VerticalAlignment = VerticalAlignment.Center
        });
        _addLineButton.Content = addLineContent;
        _addLineButton.Click += OnAddLineClick;

        Grid footerRow = LineGrid();
        // The line count spans columns 0 to 3, so the totals line up under the debit (5) and
        // credit (6) columns.
        Place(footerRow, _lineCount.Also(textBlock =>
        {
            Grid.SetColumnSpan(textBlock, 4);
        }), 0);
        Place(footerRow, _debitTotal, 5);
        Place(footerRow, _creditTotal, 6);

        DockPanel dock = new();
        UIElement[] topSections = new UIElement[3]
        {
            new Border
            {
                Padding = new Thickness(22.0, 12.0, 22.0, 10.0),
                Child = header
            },
            new Border
            {
                Padding = new Thickness(22.0, 4.0, 22.0, 14.0),
                BorderBrush = Ui.B(d.api.mcg()),
                BorderThickness = new Thickness(0.0, 0.0, 0.0, 1.5),
                Child = fields
            },
            new Border
            {
                Background = Ui.B(d.api.mda()),
                BorderBrush = Ui.B(d.api.mcg()),
                BorderThickness = new Thickness(0.0, 0.0, 0.0, 1.5),
                Height = 34.0,
                Child = headerRow
            }
        };
        // The three top sections dock to the top in order. The footer is added before the scroll
        // view because the DockPanel's last child fills the remaining space, and that child must
        // be the line list.
        foreach (UIElement section in topSections)
        {
            DockPanel.SetDock(section, Dock.Top);
            dock.Children.Add(section);
        }
        Border footer = new()
        {
            Background = Ui.B(d.api.mda()),
            BorderBrush = Ui.B(d.api.mcg()),
            BorderThickness = new Thickness(0.0, 1.5, 0.0, 0.0),
            Padding = new Thickness(0.0, 12.0, 0.0, 12.0),
            Child = footerRow
        };
        DockPanel.SetDock(footer, Dock.Bottom);
        dock.Children.Add(footer);
        StackPanel body = new();
        body.Children.Add(_linesPanel);
        body.Children.Add(_addLineButton);
        dock.Children.Add(Ui.Scroll(body));

        var sheet = Screen.Sheet(dock);
        sheet.Margin = new Thickness(18.0, 4.0, 11.0, 18.0);

        // The balance card hosts `_balancePanel`, which RefreshTotals clears and refills on every
        // change.
        Border balanceCard = new()
        {
            Background = Ui.B(d.api.mbx()),
            CornerRadius = new CornerRadius(4.0),
            Padding = new Thickness(18.0, 14.0, 18.0, 14.0),
            Child = _balancePanel,
            Effect = (Effect)Application.Current.FindResource(d.api.men())
        };
        StackPanel side = new()
        {
            Width = 300.0,
            Margin = new Thickness(11.0, 4.0, 18.0, 18.0)
        };
        side.Children.Add(balanceCard);
        side.Children.Add(new TextBlock
        {
            Text = d.api.omf(),
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 19.0,
            Foreground = Brushes.White,
            Margin = new Thickness(0.0, 22.0, 0.0, 10.0)
        });
        side.Children.Add(_actionsPanel);

        // The sheet takes the star column and the 300-wide side column sizes to its content.
        Grid layout = new();
        layout.ColumnDefinitions.Add(new ColumnDefinition());
        layout.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = GridLength.Auto
        });
        layout.Children.Add(sheet);
        Grid.SetColumn(side, 1);
        layout.Children.Add(Ui.Scroll(side).Also(scroll =>
        {
            Grid.SetColumn(scroll, 1);
        }));
        base.Content = layout;
        // PreviewKeyDown tunnels, so the shortcuts are seen before the focused text box handles
        // the key.
        base.PreviewKeyDown += OnPreviewKeyDown;
    }

    private static TextBlock TotalText(string uid)
    {
        return new TextBlock
        {
            FontWeight = FontWeights.Bold,
            FontSize = 14.0,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(6.0, 0.0, 6.0, 0.0),
            Uid = uid
        };
    }

    /// <summary>
    /// Puts a muted label above the editor. Every column except the first gets a 12-pixel gap on
    /// its start side.
    /// </summary>
    private static void AddField(Grid grid, string label, UIElement editor, int column)
    {
        StackPanel field = new()
        {
            Margin = new Thickness((column == 0) ? 0 : 12, 0.0, 0.0, 0.0)
        };
        field.Children.Add(Ui.T(label, 12.0, false, Tone.Muted).Also(textBlock =>
        {
            textBlock.Margin = new Thickness(0.0, 0.0, 0.0, 5.0);
        }));
        field.Children.Add(editor);
        Grid.SetColumn(field, column);
        grid.Children.Add(field);
    }

    /// <summary>
    /// Turns each ColumnWidths entry into a column. For example, 40.0 becomes a fixed 40-pixel
    /// column and 0.0 becomes a 1* star column.
    /// </summary>
    private static Grid LineGrid()
    {
        Grid grid = new();
        foreach (double width in ColumnWidths)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = (width == 0.0) ? new GridLength(1.0, GridUnitType.Star) : new GridLength(width)
            });
        }
        return grid;
    }

    private static void Place(Grid grid, UIElement element, int column)
    {
        Grid.SetColumn(element, column);
        grid.Children.Add(element);
    }

    private static string SourceName(VoucherSource source)
    {
        // Gives the display name of the voucher source. Any value not listed falls back to the
        // same text as Manual.
        return source switch
        {
            VoucherSource.Manual => d.api.nrr(),
            VoucherSource.SalesInvoice => d.api.myx(),
            VoucherSource.PurchaseInvoice => d.api.mzs(),
            VoucherSource.Treasury => d.api.nac(),
            VoucherSource.Cheque => d.api.mcl(),
            VoucherSource.Installment => d.api.mzw(),
            VoucherSource.Stock => d.api.mgn(),
            VoucherSource.Opening => d.api.okp(),
            VoucherSource.Closing => d.api.okq(),
            VoucherSource.Service => d.api.mzp(),
            VoucherSource.Commission => d.api.okn(),
            VoucherSource.Payroll => d.api.ncf(),
            VoucherSource.Asset => d.api.okr(),
            VoucherSource.Reversal => d.api.oks(),
            _ => d.api.nrr(),
        };
    }

    /// <summary>
    /// Fetches the data and rebuilds the screen. The order matters: the flag is set before rows are
    /// built, and the totals and actions are redrawn last.
    /// </summary>
    public override async Task Reload()
    {
        // The chart is fetched only while the dictionary is empty. If the request returns no
        // nodes, it is fetched again on the next Reload.
        if (_chart.Count == 0)
        {
            _chart = (await S.Send(new GetChart())).ToDictionary(node => node.Id);
        }
        // Rows are cleared first, so a reload after a save or finalize does not duplicate lines.
        _linesPanel.Children.Clear();
        _lines.Clear();
        // A new voucher skips the fetch, so the typed date and description survive a Reload.
        if (_voucherId is Guid voucherId)
        {
            _voucher = await S.Send(new GetVoucher(voucherId));
            _dateBox.Value = _voucher.Date;
            _descriptionBox.Text = Fmt.T(_voucher.Description);
        }
        // A voucher is editable only if it is new, or if it is both manual and temporary, and in
        // either case the permission check must pass. For example, a temporary voucher from a
        // sales invoice is read-only even for a user with permission.
        _editable = (_voucher == null || (_voucher.Source == VoucherSource.Manual && _voucher.Status == VoucherStatus.Temporary)) && S.Can(d.api.nbp());
        foreach (VoucherLineView line in _voucher?.Lines ?? Array.Empty<VoucherLineView>())
        {
            AddLine(line);
        }
        // A new voucher starts with two blank rows.
        if (_voucher == null)
        {
            AddLine(null);
            AddLine(null);
        }
        // The date and description editors follow the same flag as the line rows.
        _dateBox.IsEnabled = _descriptionBox.IsEnabled = _editable;
        _addLineButton.Visibility = _editable ? Visibility.Visible : Visibility.Collapsed;
        _title.Text = Heading;
        _sourceHost.Content = new Border
        {
            BorderBrush = Ui.B(d.api.mep()),
            BorderThickness = new Thickness(1.0),
            CornerRadius = new CornerRadius(4.0),
            Background = Ui.B(_editable ? d.api.meq() : d.api.ong()),
            Height = 36.0,
            Padding = new Thickness(12.0, 0.0, 12.0, 0.0),
            Child = Ui.T(SourceName(_voucher?.Source ?? VoucherSource.Manual), 13.5, false, Tone.Normal).Also(textBlock =>
            {
                textBlock.VerticalAlignment = VerticalAlignment.Center;
            })
        };
        // Only a Permanent status gets the first look. Every other status, including a new voucher
        // with no status yet, gets the second.
        var (text, icon, foreground, background) = (_voucher?.Status == VoucherStatus.Permanent)
            ? (d.api.oku(), d.api.npt(), d.api.mct(), d.api.mcx())
            : (d.api.okt(), d.api.nkw(), d.api.mcu(), d.api.mcy());
        _statusHost.Content = new Border
        {
            Background = Ui.B(background),
            CornerRadius = new CornerRadius(4.0),
            Padding = new Thickness(10.0, 6.0, 10.0, 6.0),
            Child = Ui.IconText(icon, text, Ui.B(foreground), 14.0).Also(stackPanel =>
            {
                ((TextBlock)stackPanel.Children[1]).FontWeight = FontWeights.SemiBold;
            })
        };
        RefreshTotals();
        RefreshActions();
    }

    /// <summary>
    /// Numbers the row from its position (Count + 1) and redraws the totals. Loading n lines
    /// therefore rebuilds the balance card n times before Reload's own call.
    /// </summary>
    private void AddLine(VoucherLineView? view)
    {
        LineRow row = new(this, view, _lines.Count + 1);
        _lines.Add(row);
        _linesPanel.Children.Add(row.Root);
        RefreshTotals();
    }

    /// <summary>
    /// After removing a row, the remaining rows are renumbered from 1. For example, removing row 2
    /// of 4 leaves rows numbered 1, 2 and 3.
    /// </summary>
    private void RemoveLine(LineRow row)
    {
        _lines.Remove(row);
        _linesPanel.Children.Remove(row.Root);
        for (int i = 0; i < _lines.Count; i++)
        {
            _lines[i].Number.Text = Fmt.N(i + 1);
        }
        RefreshTotals();
    }

    /// <summary>
    /// Rebuilds the whole balance card from scratch on every call, from the current Debit and
    /// Credit of every row.
    /// </summary>
    private void RefreshTotals()
    {
        long debit = _lines.Sum(line => line.Debit);
        long credit = _lines.Sum(line => line.Credit);
        // Only rows with a non-zero debit or credit are counted, so blank rows do not add to the
        // shown count. These are the same rows that Save sends.
        _lineCount.Text = Fmt.T(d.api.omi() + Fmt.N(_lines.Count(line => line.Debit != 0 || line.Credit != 0)) + d.api.nmf());
        _debitTotal.Text = Fmt.Money(debit);
        _debitTotal.Foreground = Ui.B(d.api.miv());
        _creditTotal.Text = Fmt.Money(credit);
        _creditTotal.Foreground = Ui.B(d.api.mhq());
        // Equal totals count as balanced only when they are above zero. A voucher with all zeros
        // shows the unbalanced badge.
        bool balanced = debit == credit && debit > 0;
        _balancePanel.Children.Clear();

        Border badge = new()
        {
            Background = Ui.B(balanced ? d.api.mcx() : d.api.mcz()),
            CornerRadius = new CornerRadius(4.0),
            Padding = new Thickness(8.0, 3.0, 8.0, 3.0),
            Uid = d.api.omj(),
            Child = Ui.IconText(balanced ? d.api.mkr() : d.api.nef(), balanced ? d.api.nmv() : d.api.nmu(), Ui.B(balanced ? d.api.mct() : d.api.mcv()), 13.0).Also(stackPanel =>
            {
                ((TextBlock)stackPanel.Children[1]).FontWeight = FontWeights.SemiBold;
            })
        };
        DockPanel badgeRow = new();
        DockPanel.SetDock(badge, Dock.Right);
        badgeRow.Children.Add(badge);
        badgeRow.Children.Add(Ui.T(d.api.omk(), 14.0, true, Tone.Normal));
        _balancePanel.Children.Add(badgeRow);

        Grid bar = new()
        {
            Height = 10.0,
            Margin = new Thickness(0.0, 14.0, 0.0, 4.0)
        };
        // The bar splits its width in proportion to the debit and credit totals. For example, 300
        // and 100 give a 3:1 split. Math.Max keeps each star weight at least 1, so with both
        // totals at zero the bar splits 1:1 in the neutral colour.
        bar.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = new GridLength(Math.Max(debit, 1L), GridUnitType.Star)
        });
        bar.ColumnDefinitions.Add(new ColumnDefinition
        {
            Width = new GridLength(Math.Max(credit, 1L), GridUnitType.Star)
        });
        bar.Children.Add(new Border
        {
            Background = Ui.B((debit > 0) ? d.api.miv() : d.api.mhx())
        });
        bar.Children.Add(new Border
        {
            Background = Ui.B((credit > 0) ? d.api.mhq() : d.api.mhx())
        }.Also(border =>
        {
            Grid.SetColumn(border, 1);
        }));
        _balancePanel.Children.Add(bar);

        DockPanel legend = new();
        TextBlock creditLegend = Ui.T(d.api.oml(), 11.5, false, Tone.Muted);
        DockPanel.SetDock(creditLegend, Dock.Right);
        legend.Children.Add(creditLegend);
        legend.Children.Add(Ui.T(d.api.omm(), 11.5, false, Tone.Muted));
        _balancePanel.Children.Add(legend);

        _balancePanel.Children.Add(Lists.Dashed().Also(line =>
        {
            line.Margin = new Thickness(0.0, 12.0, 0.0, 10.0);
        }));

        // Shows the absolute difference. The DownOnly Viewbox shrinks long amounts to fit within
        // 170 pixels but never enlarges them.
        Viewbox difference = new()
        {
            StretchDirection = StretchDirection.DownOnly,
            MaxWidth = 170.0,
            HorizontalAlignment = HorizontalAlignment.Right,
            Child = new TextBlock
            {
                Text = Fmt.Money(Math.Abs(debit - credit)),
                FontWeight = FontWeights.Bold,
                Foreground = Ui.B((debit == credit) ? d.api.mct() : d.api.mcv())
            }
        };
        DockPanel differenceRow = new();
        DockPanel.SetDock(difference, Dock.Right);
        differenceRow.Children.Add(difference);
        differenceRow.Children.Add(Ui.T(d.api.omn(), 13.0, false, Tone.Muted));
        _balancePanel.Children.Add(differenceRow);

        // Chooses one of three messages: one when both totals are zero, one when they are equal,
        // and one otherwise.
        _balancePanel.Children.Add(Ui.T((debit == 0 && credit == 0) ? d.api.omq() : ((debit == credit) ? d.api.omp() : d.api.omo()), 12.0, false, Tone.Muted, true).Also(textBlock =>
        {
            textBlock.Margin = new Thickness(0.0, 10.0, 0.0, 0.0);
        }));
    }

    /// <summary>
    /// Rebuilds the side buttons. The order of the checks sets the order of the buttons.
    /// </summary>
    private void RefreshActions()
    {
        _actionsPanel.Children.Clear();
        bool canEdit = S.Can(d.api.nbp());
        if (_editable)
        {
            // The primary button, shown only when editable.
            AddAction(d.api.mhr(), d.api.omr(), d.api.oms(), Save, true, d.api.omt());
        }
        VoucherView? voucher = _voucher;
        // Finalizing uses its own permission and does not require `_editable`, so a temporary
        // voucher from another module can still be made permanent here.
        if (voucher != null && voucher.Status == VoucherStatus.Temporary && S.Can(d.api.oll()))
        {
            AddAction(d.api.npt(), d.api.oln(), d.api.maq(), FinalizeVoucher);
        }
        voucher = _voucher;
        // Reversal is offered for permanent vouchers of any source except Opening.
        if (voucher != null && voucher.Status == VoucherStatus.Permanent && voucher.Source != VoucherSource.Opening && canEdit)
        {
            AddAction(d.api.mks(), d.api.okz(), d.api.maq(), Reverse);
        }
        if (_voucher != null && canEdit)
        {
            AddAction(d.api.nst(), d.api.omu(), d.api.maq(), Copy);
        }
        voucher = _voucher;
        // A temporary opening voucher is read-only but may still be deleted. The same rule appears
        // in the Delete-key branch of OnPreviewKeyDown.
        bool openingDraft = voucher != null && voucher.Source == VoucherSource.Opening && voucher.Status == VoucherStatus.Temporary;
        if (_voucher != null && canEdit && (_editable || openingDraft))
        {
            AddAction(d.api.njb(), d.api.nkb(), d.api.nnc(), Delete);
        }
        // Vouchers from other modules get a note below the buttons. The note has its own text for
        // Opening and names the source for every other module.
        if (_voucher != null && _voucher.Source != VoucherSource.Manual)
        {
            _actionsPanel.Children.Add(new TextBlock
            {
                Text = (_voucher.Source == VoucherSource.Opening) ? d.api.omx() : (d.api.omv() + SourceName(_voucher.Source) + d.api.omw()),
                Foreground = Ui.B(d.api.nkq()),
                FontSize = 12.0,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(2.0, 4.0, 2.0, 0.0)
            });
        }
    }

    /// <summary>
    /// Builds one action button. The hint docks to the left and the icon and label fill the rest,
    /// right-aligned. `primary` switches every colour, and `uid` is applied only when given.
    /// </summary>
    private Button AddAction(string icon, string label, string hint, Func<Task> action, bool primary = false, string? uid = null)
    {
        DockPanel content = new();
        TextBlock hintText = new()
        {
            Text = hint,
            FontSize = 11.0,
            FontWeight = FontWeights.Bold,
            FlowDirection = FlowDirection.LeftToRight,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = Ui.B(primary ? d.api.mil() : d.api.mvl())
        };
        DockPanel.SetDock(hintText, Dock.Left);
        content.Children.Add(hintText);
        content.Children.Add(Ui.IconText(icon, label, Ui.B(primary ? d.api.mil() : d.api.meq()), 16.0).Also(stackPanel =>
        {
            stackPanel.HorizontalAlignment = HorizontalAlignment.Right;
            ((TextBlock)stackPanel.Children[1]).FontWeight = FontWeights.Bold;
        }));
        Button button = Ui.Btn(d.api.maq(), action, d.api.mei());
        button.Content = content;
        button.Background = Ui.B(primary ? d.api.mdx() : d.api.mim());
        button.BorderBrush = Ui.B(primary ? d.api.mdx() : d.api.min());
        button.Foreground = Ui.B(primary ? d.api.mil() : d.api.meq());
        button.HorizontalAlignment = HorizontalAlignment.Stretch;
        button.HorizontalContentAlignment = HorizontalAlignment.Stretch;
        button.MinHeight = 44.0;
        button.Margin = new Thickness(0.0, 0.0, 0.0, 10.0);
        button.Padding = new Thickness(14.0, 0.0, 14.0, 0.0);
        if (uid != null)
        {
            button.Uid = uid;
        }
        _actionsPanel.Children.Add(button);
        return button;
    }

    private void OnAddLineClick(object sender, RoutedEventArgs e)
    {
        AddLine(null);
    }

    private async void OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Ctrl+Enter or the save shortcut saves, but only while editable. Handled is set before
        // the await, because once the handler awaits, routing has already moved on and a later
        // assignment would have no effect.
        if ((e.Key == System.Windows.Input.Key.Enter && Keyboard.Modifiers == ModifierKeys.Control || Shortcuts.Is(e, d.api.mho(), d.api.mek())) && _editable)
        {
            e.Handled = true;
            await Ui.Run(Save);
        }
        else if (Shortcuts.Is(e, d.api.mho(), d.api.ome()) && _editable)
        {
            e.Handled = true;
            AddLine(null);
        }
        else if (e.Key == System.Windows.Input.Key.Delete && !(Keyboard.FocusedElement is TextBox) && _voucher != null && S.Can(d.api.nbp()))
        {
            VoucherView? voucher = _voucher;
            if (_editable || (voucher != null && voucher.Source == VoucherSource.Opening && voucher.Status == VoucherStatus.Temporary))
            {
                e.Handled = true;
                await Ui.Run(Delete);
            }
        }
    }

    /// <summary>
    /// Sends only rows with a non-zero amount. If none remain, it throws a DomainException before
    /// anything is sent.
    /// </summary>
    private async Task Save()
    {
        List<VoucherLineDto> list = _lines.Where(line => line.Debit != 0 || line.Credit != 0).Select(line => line.ToDto()).ToList();
        if (list.Count == 0)
        {
            throw new DomainException(d.api.qrs(), d.api.mbk());
        }
        // The returned id becomes `_voucherId`, so the Reload that follows fetches the saved
        // voucher. If that voucher is no longer manual and temporary, the rows switch to
        // read-only.
        _voucherId = await S.Send(new SaveVoucher(new VoucherDto(_voucherId, _dateBox.Need(d.api.mms()), _descriptionBox.Text, list)));
        await Reload();
        // Retitles the shell because Heading changes once `_voucher` is loaded. The
        // null-conditional call does nothing when there is no shell.
        S.Shell?.Retitle(this);
    }

    /// <summary>
    /// Delete is reachable only when `_voucher` is loaded, and Reload sets `_voucher` only from
    /// `_voucherId`, so the id is present here. After a confirmed delete, the screen closes itself.
    /// </summary>
    private async Task Delete()
    {
        if (!Dialogs.Confirm(d.api.qrr()))
        {
            return;
        }
        _ = await S.Send(new DeleteVoucher(_voucherId!.Value));
        S.Shell.CloseCurrent(this);
    }

    /// <summary>
    /// Sends a one-item id list with Permanent, then reloads so that the status badge, the
    /// editability and the buttons reflect the new status.
    /// </summary>
    private async Task FinalizeVoucher()
    {
        if (Dialogs.Confirm(d.api.qrq()))
        {
            _ = await S.Send(new SetVoucherStatus([_voucher!.Id], VoucherStatus.Permanent));
            await Reload();
        }
    }

    /// <summary>
    /// After confirmation, opens the voucher returned by the reversal request in a new screen. This
    /// screen stays open and is not reloaded.
    /// </summary>
    private async Task Reverse()
    {
        if (!Dialogs.Confirm(Fmt.T(d.api.ogf() + _voucher!.Number + d.api.qrm())))
        {
            return;
        }
        ShellWindow shell = S.Shell;
        shell.Open(new VoucherScreen(await S.Send(new ReverseVoucher(_voucher.Id, S.Today))));
    }

    /// <summary>
    /// Like Reverse but without a confirmation. The copy opens in its own screen.
    /// </summary>
    private async Task Copy()
    {
        ShellWindow shell = S.Shell;
        shell.Open(new VoucherScreen(await S.Send(new CopyVoucher(_voucher!.Id, S.Today))));
    }

    /// <summary>
    /// One voucher line. Depending on the owner's `_editable` flag at construction time, it holds
    /// either live editors or static cells. Read-only rows keep every editor field null and take
    /// their values from `_view`.
    /// </summary>
    private sealed class LineRow
    {
        private readonly VoucherScreen _owner;

        private readonly LookupBox? _account;

        private readonly LookupBox? _party;

        private readonly LookupBox? _costCenter;

        private readonly TextBox? _description;

        private readonly AmountBox? _debit;

        private readonly AmountBox? _credit;

        /// <summary>
        /// The loaded line. For read-only rows it is the only data source for the totals and ToDto.
        /// </summary>
        private readonly VoucherLineView? _view;

        /// <summary>
        /// Carried over from the loaded line and never editable here. Lines with a cash account
        /// show its name in place of the party lookup, and ToDto passes the id back unchanged.
        /// </summary>
        private readonly Guid? _cashAccountId;

        private readonly TextBlock _accountCode = new()
        {
            FontSize = 11.5,
            Foreground = Ui.B(d.api.mbv()),
            Margin = new Thickness(8.0, 0.0, 0.0, 0.0)
        };

        private readonly TextBlock _number;

        private readonly Border _root;

        public TextBlock Number => _number;

        public Border Root => _root;

        /// <summary>
        /// Read from the editor when one exists, otherwise from the loaded line, otherwise 0. A row
        /// with neither, such as a blank row on a new voucher without permission, counts as zero.
        /// </summary>
        public long Debit => _debit?.Rial ?? _view?.Debit ?? 0;

        public long Credit => _credit?.Rial ?? _view?.Credit ?? 0;

        public LineRow(VoucherScreen owner, VoucherLineView? view, int number)
        {
            _owner = owner;
            _view = view;
            _cashAccountId = view?.CashAccountId;
            _number = new TextBlock
            {
                Text = Fmt.N(number),
                Foreground = Ui.B(d.api.mbv()),
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(22.0, 0.0, 6.0, 0.0)
            };
            Grid grid = LineGrid();
            Place(grid, Number, 0);
            // In the editable branch, the editors are filled from the loaded line when there is
            // one and start empty or at zero otherwise.
            if (_owner._editable)
            {
                _account = new LookupBox(d.api.mnr())
                {
                    Uid = d.api.qrn()
                };
                _party = new LookupBox(d.api.mlb());
                _costCenter = new LookupBox(d.api.mns());
                _description = Ui.Input(Fmt.T(view?.Description));
                _debit = new AmountBox(view?.Debit ?? 0L)
                {
                    MinWidth = 0.0,
                    Uid = d.api.qro()
                };
                _credit = new AmountBox(view?.Credit ?? 0L)
                {
                    MinWidth = 0.0,
                    Uid = d.api.qrp()
                };
                if (view != null)
                {
                    _account.Set(view.AccountId, Fmt.T(view.AccountName));
                    _accountCode.Text = Fmt.T(view.AccountCode);
                    if (view.PartyId is Guid partyId)
                    {
                        _party.Set(partyId, Fmt.T(view.PartyName));
                    }
                    if (view.CostCenterId is Guid costCenterId)
                    {
                        _costCenter.Set(costCenterId, Fmt.T(view.CostCenterName));
                    }
                }
                // When the account changes, the row shows the code of the chosen account from the
                // owner's chart. A cleared or unknown id shows a fallback text.
                _account.Changed += () =>
                {
                    _accountCode.Text = (_account!.Value is Guid accountId && _owner._chart.TryGetValue(accountId, out ChartNode? node))
                        ? Fmt.T(node.Code)
                        : d.api.maq();
                };
                // A line holds either a debit or a credit. Entering a debit clears a credit that
                // is already there: a line with credit 500 that gets debit 200 ends as debit 200,
                // credit 0. The credit handler mirrors this.
                _debit.Changed += () =>
                {
                    if (_debit!.Rial != 0L && _credit!.Rial != 0L)
                    {
                        _credit.Rial = 0L;
                    }
                    _owner.RefreshTotals();
                };
                _credit.Changed += () =>
                {
                    if (_credit!.Rial != 0L && _debit!.Rial != 0L)
                    {
                        _debit.Rial = 0L;
                    }
                    _owner.RefreshTotals();
                };
                StackPanel accountCell = new()
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(4.0, 0.0, 4.0, 0.0)
                };
                accountCell.Children.Add(_account);
                accountCell.Children.Add(_accountCode);
                Place(grid, accountCell, 1);
                UIElement partyCell;
                // For cash-account lines, `_party` is still created but never placed, so its Value
                // stays at whatever was set from the loaded line.
                if (_cashAccountId.HasValue)
                {
                    partyCell = Ui.IconText(d.api.mgz(), view!.CashAccountName, Ui.B(d.api.mbv()), 14.0).Also(stackPanel =>
                    {
                        stackPanel.Margin = new Thickness(8.0, 0.0, 4.0, 0.0);
                        stackPanel.VerticalAlignment = VerticalAlignment.Center;
                    });
                }
                else
                {
                    partyCell = _party.Also(lookup =>
                    {
                        lookup.Margin = new Thickness(4.0, 0.0, 4.0, 0.0);
                    });
                }
                Place(grid, partyCell, 2);
                Place(grid, _description.Also(textBox =>
                {
                    textBox.Margin = new Thickness(4.0, 0.0, 4.0, 0.0);
                }), 3);
                Place(grid, _costCenter.Also(lookup =>
                {
                    lookup.Margin = new Thickness(4.0, 0.0, 4.0, 0.0);
                }), 4);
                Place(grid, _debit.Also(amount =>
                {
                    amount.Margin = new Thickness(4.0, 0.0, 4.0, 0.0);
                }), 5);
                Place(grid, _credit.Also(amount =>
                {
                    amount.Margin = new Thickness(4.0, 0.0, 4.0, 0.0);
                }), 6);
                Button removeButton = new()
                {
                    Content = Ui.Icon(d.api.njb(), Ui.B(d.api.mcv()), 15.0),
                    ToolTip = d.api.njc(),
                    Width = 32.0,
                    Height = 32.0,
                    MinHeight = 0.0,
                    Padding = new Thickness(0.0),
                    Focusable = false,
                    VerticalAlignment = VerticalAlignment.Center
                };
                removeButton.Click += (_, _) =>
                {
                    _owner.RemoveLine(this);
                };
                Place(grid, removeButton, 7);
            }
            else if (view != null)
            {
                StackPanel accountCell = new()
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(6.0, 0.0, 6.0, 0.0)
                };
                accountCell.Children.Add(new TextBlock
                {
                    Text = Fmt.T(view.AccountName),
                    FontWeight = FontWeights.Bold,
                    TextTrimming = TextTrimming.CharacterEllipsis
                });
                accountCell.Children.Add(new TextBlock
                {
                    Text = Fmt.T(view.AccountCode),
                    FontSize = 11.5,
                    Foreground = Ui.B(d.api.mbv())
                });
                Place(grid, accountCell, 1);
                // The counterpart column shows the party name if there is one, otherwise the cash
                // account name, otherwise a placeholder.
                string counterpart = (view.PartyName.Length > 0) ? view.PartyName : view.CashAccountName;
                Place(grid, Cell((counterpart.Length > 0) ? counterpart : d.api.mcp()), 2);
                Place(grid, Cell((view.Description.Length > 0) ? view.Description : d.api.mcp()), 3);
                Place(grid, Cell((view.CostCenterName.Length > 0) ? view.CostCenterName : d.api.mcp()), 4);
                Place(grid, AmountCell(view.Debit, d.api.miv()), 5);
                Place(grid, AmountCell(view.Credit, d.api.mhq()), 6);
            }
            // The border's bottom line separates consecutive rows.
            _root = new Border
            {
                BorderBrush = Ui.B(d.api.nmc()),
                BorderThickness = new Thickness(0.0, 0.0, 0.0, 1.0),
                Padding = new Thickness(0.0, 6.0, 0.0, 6.0),
                MinHeight = 46.0,
                Child = grid
            };
        }

        private static TextBlock Cell(string text)
        {
            return new TextBlock
            {
                Text = Fmt.T(text),
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis,
                Margin = new Thickness(6.0, 0.0, 6.0, 0.0)
            };
        }

        /// <summary>
        /// A zero amount shows a placeholder in a muted colour. Non-zero amounts are shown
        /// semi-bold in the given colour and shrink to fit without growing.
        /// </summary>
        private static Viewbox AmountCell(long amount, string color)
        {
            return new Viewbox
            {
                StretchDirection = StretchDirection.DownOnly,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(6.0, 0.0, 6.0, 0.0),
                Child = new TextBlock
                {
                    Text = (amount == 0L) ? d.api.mcp() : Fmt.Money(amount),
                    FontWeight = (amount == 0L) ? FontWeights.Normal : FontWeights.SemiBold,
                    Foreground = Ui.B((amount == 0L) ? d.api.mbv() : color)
                }
            };
        }

        /// <summary>
        /// `_account` is non-null exactly for editable rows, so it selects the source of the
        /// values. Editable rows read their editors and require an account. Read-only rows send the
        /// loaded line back unchanged.
        /// </summary>
        public VoucherLineDto ToDto()
        {
            if (_account != null)
            {
                return new VoucherLineDto(_account.Need(d.api.mcc()), _debit!.Rial, _credit!.Rial, _party!.Value, _cashAccountId, _costCenter!.Value, _description!.Text);
            }
            return new VoucherLineDto(_view!.AccountId, _view.Debit, _view.Credit, _view.PartyId, _view.CashAccountId, _view.CostCenterId, _view.Description);
        }
    }
}
