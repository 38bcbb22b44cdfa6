using System.IO;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.Domain;
using InputKey = System.Windows.Input.Key;

namespace Soldalin.Desktop;

/// <summary>
/// The register's working parts: putting items on the bill, the matches under the search bar,
/// the held bills, the totals, and the till's devices (scale, pole display, printer).
/// </summary>
public sealed partial class PosScreen : Screen
{
    // The highlighted one of the matches shown under the search bar (see Scan).
    private int matchIndex;

    // Who the bill is to, shown in the bar under the lines.
    private readonly TextBlock customerText = new()
    {
        FontSize = 13,
        VerticalAlignment = VerticalAlignment.Center,
        TextTrimming = TextTrimming.CharacterEllipsis,
    };

    // ── layout ──────────────────────────────────────────────────

    /// <summary>The five columns of a line and of the header over the lines: row number, name
    /// (the rest of the width), the quantity stepper, unit price and line total.</summary>
    private IEnumerable<ColumnDefinition> ColumnDefs()
    {
        yield return new ColumnDefinition { Width = new GridLength(compact ? 36 : 48) };
        yield return new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) };
        yield return new ColumnDefinition { Width = new GridLength(compact ? 112 : 132) };
        yield return new ColumnDefinition { Width = new GridLength(compact ? 96 : 120) };
        yield return new ColumnDefinition { Width = new GridLength(compact ? 120 : 150) };
    }

    private Grid LineGrid()
    {
        var grid = new Grid();
        foreach (var def in ColumnDefs())
            grid.ColumnDefinitions.Add(def);
        return grid;
    }

    private double RowHeight => compact ? 50 : 62;

    /// <summary>Fits the screen to its size: under 1280 wide the lines and the side panel
    /// tighten, under 700 high the sale tiles lie flat and the totals rows shrink.</summary>
    private void ApplySize(Size size)
    {
        compact = size.Width < 1280;
        shortScreen = size.Height < 700;
        sideColumn.Width = new GridLength(compact ? 360 : 420);
        PaintTile(firstActionButton);
        PaintTile(secondActionButton);
        RefreshDeviceButtons();
        Render();
    }

    /// <summary>The bar under the lines: who the bill is to (the walk-in until one is chosen) and
    /// the button that chooses.</summary>
    private UIElement CustomerBar()
    {
        var choose = LinkButton(Ui.IconText(Vec.Plus, Loc.L("chooseCustomer"), Ui.B(Tone.Link), 14), ShowDetails);
        var bar = new DockPanel { Margin = new Thickness(22, 6, 22, 6) };
        DockPanel.SetDock(choose, Dock.Right);
        bar.Children.Add(choose);
        bar.Children.Add(customerText);
        return new Border { BorderBrush = Ui.B(Tone.LineStroke), BorderThickness = new Thickness(0, 1, 0, 0), Child = bar };
    }

    /// <summary>The quick-sell rail from the setup: one button per item, and Alt with its number
    /// adds it too.</summary>
    private void RefreshHeader()
    {
        quickGrid.Children.Clear();
        quickGrid.Rows = 1;
        quickGrid.Columns = Math.Max(1, setup.Quick.Count);
        for (var i = 0; i < setup.Quick.Count; i++)
        {
            var item = setup.Quick[i];
            var name = Ui.T(Fmt.T(item.Name), 13, true);
            name.TextTrimming = TextTrimming.CharacterEllipsis;
            var price = Ui.T(Fmt.Money(item.Price) + (item.Weighed && item.Unit.Length > 0 ? " / " + item.Unit : ""), 12, false, Tone.Muted);
            var button = new Button
            {
                Content = new StackPanel { Children = { name, price } },
                Focusable = false,
                Margin = new Thickness(0, 0, 8, 0),
                Padding = new Thickness(10, 6, 10, 6),
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                ToolTip = Legend.Word("Alt") + Legend.Mod_Separator + Fmt.N(i + 1),
            };
            button.Click += new QuickKeyAction { Index = i, Owner = this }.OnClick;
            quickGrid.Children.Add(button);
        }
        quickRail.Visibility = setup.Quick.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>A word on the bar under the search (a device that did not open); a click on the
    /// bar or typing puts it away.</summary>
    private void ShowNotice(string text)
    {
        noticeBar.Child = Ui.T(text, 13, false, Tone.Normal, true);
        noticeBar.Visibility = Visibility.Visible;
    }

    private void DismissNotice() => noticeBar.Visibility = Visibility.Collapsed;

    // ── keys and actions ────────────────────────────────────────

    /// <summary>The screen's shortcuts, ahead of the focused box; the handler marks a key it
    /// takes before its first await, so the box never sees it.</summary>
    private async void OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        await Ui.Run(new KeyHandler { Args = e, Owner = this }.Run);
    }

    /// <summary>Payment of the bill in cash, the till's usual tender.</summary>
    private async void StartPayment()
    {
        await Ui.Run(PayCash);
    }

    /// <summary>Empties the bill, after a yes: its lines, the item waiting for its weight and
    /// the customer, as a sale that never was.</summary>
    private Task ClearSale()
    {
        if (cart.Count == 0 && pendingItem is null) return Task.CompletedTask;
        if (!Dialogs.Confirm(Loc.L("clearSaleConfirm"))) return Task.CompletedTask;
        cart.Clear();
        selectedIndex = -1;
        trippedRow = -1;
        customerId = null;
        customerName = Text.Guest();
        ClearEntry();
        Render();
        searchBox.Focus();
        return Task.CompletedTask;
    }

    private Task ShowDetails()
    {
        DetailsPopup();
        return Task.CompletedTask;
    }

    /// <summary>Alt with 1 to 9, on the row or the keypad, is the quick-sell slot 0 to 8.</summary>
    private static int? QuickSlot(InputKey key) => key switch
    {
        >= InputKey.D1 and <= InputKey.D9 => key - InputKey.D1,
        >= InputKey.NumPad1 and <= InputKey.NumPad9 => key - InputKey.NumPad1,
        _ => null,
    };

    private Task AddQuickItem(int slot) =>
        new RecentItemClick { ItemId = setup.Quick[slot].Id, Owner = this }.AddAsync();

    /// <summary>Up and down: through the matches while they are shown, else through the lines.</summary>
    private void MoveSelection(int step)
    {
        if (matches.Count > 0 && peekBorder.Visibility == Visibility.Visible)
        {
            matchIndex = Math.Clamp(matchIndex + step, 0, matches.Count - 1);
            ShowMatches();
            return;
        }
        if (cart.Count == 0) return;
        selectedIndex = Math.Clamp(selectedIndex + step, 0, cart.Count - 1);
        Render();
    }

    /// <summary>The matches for what is typed, under the search bar, the highlighted one tinted;
    /// a click puts one on the bill. With no matches the panel goes away.</summary>
    private void ShowMatches()
    {
        peekPanel.Children.Clear();
        matchIndex = Math.Clamp(matchIndex, 0, Math.Max(0, matches.Count - 1));
        for (var i = 0; i < matches.Count; i++)
        {
            var match = matches[i];
            var price = Ui.T(Fmt.Money(match.Price), 15, true);
            var stock = Ui.T(Fmt.T(Loc.L("inStock") + Fmt.Qty(match.OnHand)), 12, false, match.OnHand > 0 ? Tone.Muted : Tone.Warn);
            var side = new StackPanel { Children = { price, stock } };
            var name = Ui.T(Fmt.T(match.Name), 15, true);
            name.TextTrimming = TextTrimming.CharacterEllipsis;
            var code = Ui.T(Fmt.T(match.Code), 12, false, Tone.Muted);
            var row = new DockPanel();
            DockPanel.SetDock(side, Dock.Left);
            row.Children.Add(side);
            row.Children.Add(new StackPanel { Children = { name, code } });
            var entry = new Border
            {
                Padding = new Thickness(22, 8, 22, 8),
                Background = i == matchIndex ? Ui.B(Tone.BlueTint) : Brushes.Transparent,
                Cursor = Cursors.Hand,
                Child = row,
            };
            entry.MouseLeftButtonDown += new RecentItemClick { ItemId = match.Id, Owner = this }.OnMouseDown;
            peekPanel.Children.Add(entry);
        }
        peekBorder.Visibility = matches.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    // ── the bill ────────────────────────────────────────────────

    /// <summary>
    /// Puts an item on the bill. A weighed item read from a scale label comes with its weight;
    /// one scanned by its own code waits in the tender card for its weight, and Search brings it
    /// back here with the weight typed or read from the scale. A serial item takes the serial it
    /// was scanned by, or one picked from stock: one unit per serial. Anything else joins its
    /// line, or starts one.
    /// </summary>
    private async Task AddItem(SaleItemInfo info)
    {
        trippedRow = -1;
        var quantity = 1m;
        if (ReferenceEquals(info, pendingItem))
        {
            quantity = EnteredQuantity();
            ClearEntry();
        }
        else if (info.Weighed)
        {
            if (info.Weight <= 0)
            {
                Pend(info);
                return;
            }
            quantity = info.Weight;
        }

        PosItemView? line;
        if (info.TrackSerial)
        {
            var taken = cart.SelectMany(l => l.Serials).ToList();
            string? serial;
            // A serial comes with its status only when the scan matched it.
            if (info.MatchedSerialStatus is not null)
            {
                SerialPicker.CheckScanned(info, -1);
                serial = SerialLedger.Normalize(info.MatchedSerial);
                if (taken.Contains(serial))
                {
                    trippedRow = cart.FindIndex(l => l.Serials.Contains(serial));
                    Render();
                    throw new DomainException(L.T(Text.SerialLine1) + serial + L.T(Text.SerialSold), Hint.Error);
                }
            }
            else
            {
                serial = await SerialPicker.Pick(info, null, taken);
            }
            if (serial is null) return;
            line = cart.FirstOrDefault(new ExistingLineMatch { Item = info }.Matches);
            if (line is null) cart.Add(line = new PosItemView(info));
            line.Serials.Add(serial);
            line.Quantity = line.Serials.Count;
        }
        else
        {
            // Each weighing stays a line of its own.
            line = info.Weighed ? null : cart.FirstOrDefault(new MergeLineMatch { Item = info }.Matches);
            if (line is null) cart.Add(line = new PosItemView(info) { Quantity = quantity });
            else line.Quantity += quantity;
        }
        selectedIndex = cart.IndexOf(line);
        Render();
    }

    /// <summary>Holds a weighed item in the tender card until its weight is given.</summary>
    private void Pend(SaleItemInfo info)
    {
        pendingItem = info;
        tenderButtonText.Text = Fmt.T(info.Name);
        tenderNote.Text = Fmt.T(Fmt.Money(info.Price) + " " + S.UnitName + " / " + info.UnitName);
        tenderStatus.Text = scale is null ? Loc.L("typeWeight") : Loc.L("scaleWeight");
        tenderCard.Visibility = Visibility.Visible;
        tenderBox.Focus();
        tenderBox.SelectAll();
    }

    /// <summary>Drops the item waiting for its weight and closes the tender card.</summary>
    private void ClearEntry()
    {
        pendingItem = null;
        tenderBox.Clear();
        tenderNote.Text = "";
        tenderCard.Visibility = Visibility.Collapsed;
    }

    /// <summary>The quantity in the tender box, typed or the scale's last reading (as
    /// Fmt.Grams writes it), a leading dash skipped; blank or unreadable is zero.</summary>
    private decimal EnteredQuantity() => NumberBox.Parse(tenderBox.Text.Trim().TrimStart('—')) ?? 0m;

    private void RemoveLine(int index)
    {
        if (index < 0 || index >= cart.Count) return;
        cart.RemoveAt(index);
        trippedRow = -1;
        selectedIndex = Math.Min(index, cart.Count - 1);
        Render();
    }

    /// <summary>Takes back the last entry: the item waiting for its weight, else the last line.</summary>
    private void EraseLastEntry()
    {
        if (pendingItem is not null)
        {
            ClearEntry();
            return;
        }
        RemoveLine(cart.Count - 1);
    }

    /// <summary>
    /// The bill's figures as the invoice will have them. Each line first takes its best campaign
    /// offer against the bill's gross (CampaignMath), which becomes the line's discount.
    /// </summary>
    private InvoiceTotals Totals()
    {
        var gross = cart.Sum(l => l.Gross);
        foreach (var line in cart)
            (line.Discount, line.Offer) = CampaignMath.Line(line.Info.Offers ?? [], line.Quantity, line.Info.Price, gross);
        return InvoiceCalculator.Compute(
            cart.Select(l => new InvoiceLineInput(l.Quantity, l.Info.Price, l.Discount, l.Info.VatPercent, l.Info.TollPercent)).ToList(),
            0, 0, 0);
    }

    /// <summary>Which held bill to bring back; closing the list brings back none.</summary>
    private HeldSale? PickHeldSale()
    {
        var result = new ChoiceResult();
        var list = new StackPanel { Margin = new Thickness(16) };
        foreach (var held in heldSales)
        {
            var caption = Fmt.T(held.CustomerName + " — " + Fmt.Money(held.Total) + " " + S.UnitName + " — "
                + held.At.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture));
            var button = Ui.Btn(caption);
            button.Margin = new Thickness(0, 0, 0, 8);
            button.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            button.Click += new ChoiceButton { Option = held, Result = result }.OnClick;
            list.Children.Add(button);
        }
        result.Dialog = Ui.Win(Loc.L("heldSales"), Ui.Scroll(list), 440, 420);
        result.Dialog.Owner = S.Shell?.Window;
        result.Dialog.ShowDialog();
        return result.Choice;
    }

    /// <summary>The payment form's customer button: who the sale is to, and a click changes it.</summary>
    private Button AddCustomerButton()
    {
        Button? button = null;
        UIElement Caption() => Ui.IconText(Vec.Plus, Fmt.T(Loc.L("customer") + customerName), Ui.B(Tone.Link), 14);
        button = LinkButton(Caption(), () =>
        {
            DetailsPopup();
            button!.Content = Caption();
            return Task.CompletedTask;
        });
        return button;
    }

    // ── devices ─────────────────────────────────────────────────

    /// <summary>Opens the scale on its saved port; with none saved the weight is typed. A port
    /// that does not open is said on the notice bar, and the weight is typed.</summary>
    private void OpenScale()
    {
        var devices = DeviceSettings.Load();
        if (devices.ScalePort.Length == 0) return;
        try
        {
            scale = new ScaleReader(devices.ScalePort, devices.ScaleBaud, ShowWeight);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or ArgumentException or InvalidOperationException)
        {
            ShowNotice(Loc.L("scaleNotOpened") + devices.ScalePort);
        }
    }

    /// <summary>Opens the pole display when a port and a kind are saved, and shows the bill on it.</summary>
    private void OpenPole()
    {
        var devices = DeviceSettings.Load();
        if (poleDisplay is not null || devices.PolePort.Length == 0 || devices.DisplayKind is not { } kind) return;
        try
        {
            poleDisplay = new PoleDisplay(devices.PolePort, devices.PoleBaud, kind);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or ArgumentException or InvalidOperationException)
        {
            ShowNotice(Loc.L("poleNotOpened") + devices.PolePort);
            return;
        }
        UpdateDisplays();
    }

    /// <summary>The till's devices on this computer: the receipt printer and its paper, and the
    /// pole display's port, speed and kind. The pole opens again with what is saved.</summary>
    private Task DeviceSettingsDialog()
    {
        var settings = DeviceSettings.Load();
        var printers = new ComboBox();
        printers.Items.Add(new ComboBoxItem { Content = Loc.L("defaultPrinter"), Tag = "" });
        foreach (var name in PrinterNames())
            printers.Items.Add(new ComboBoxItem { Content = name, Tag = name, FlowDirection = FlowDirection.LeftToRight });
        printers.SelectedItem = printers.Items.Cast<ComboBoxItem>().FirstOrDefault(new StringTagMatch { Value = settings.Printer }.Matches) ?? printers.Items[0];
        var paper = new ComboBox();
        foreach (var width in new[] { 80, 58 })
            paper.Items.Add(new ComboBoxItem { Content = Fmt.N(width) + Loc.L("mm"), Tag = width });
        paper.SelectedItem = paper.Items.Cast<ComboBoxItem>().FirstOrDefault(new IntTagMatch { Value = settings.PaperWidth }.Matches) ?? paper.Items[0];
        var kinds = new ComboBox();
        foreach (var kind in Enum.GetValues<PoleDisplayKind>())
            kinds.Items.Add(new ComboBoxItem { Content = Loc.L("pole" + kind), Tag = kind });
        var form = new DeviceSettingsForm
        {
            Settings = settings,
            PrinterBox = printers,
            PaperWidthBox = paper,
            PolePortBox = PortBox(settings.PolePort, Loc.L("noPole"), "pos-pole-port"),
            BaudRateBox = BaudBox(settings.PoleBaud, 2),
            DisplayKindBox = kinds,
        };
        kinds.SelectedItem = kinds.Items.Cast<ComboBoxItem>().FirstOrDefault(form.MatchesDisplayKind) ?? kinds.Items[0];
        var body = Ui.Form(1,
            (Loc.L("printer"), printers),
            (Loc.L("paperWidth"), paper),
            (Loc.L("polePort"), form.PolePortBox),
            (Loc.L("baudRate"), form.BaudRateBox),
            (Loc.L("poleKind"), kinds));
        if (Dialogs.Form(Loc.L("devices"), body, form.Save, 460))
        {
            poleDisplay?.Dispose();
            poleDisplay = null;
            OpenPole();
        }
        return Task.CompletedTask;
    }

    /// <summary>The scale's port and speed on this computer; the scale opens again with them.</summary>
    private Task ScaleSettings()
    {
        var settings = DeviceSettings.Load();
        var port = PortBox(settings.ScalePort, Loc.L("noScale"), "pos-scale-port");
        var baud = BaudBox(settings.ScaleBaud, 2);
        Task Save()
        {
            DeviceSettings.SaveScale((string)((ComboBoxItem)port.SelectedItem).Tag, (int)((ComboBoxItem)baud.SelectedItem).Tag);
            return Task.CompletedTask;
        }
        if (Dialogs.Form(Loc.L("scale"), Ui.Form(1, (Loc.L("scalePort"), port), (Loc.L("baudRate"), baud)), Save, 420))
        {
            scale?.Dispose();
            scale = null;
            if (setup.HasWeighed) OpenScale();
        }
        return Task.CompletedTask;
    }

    /// <summary>The printers Windows knows here, local and shared, by full name.</summary>
    private static List<string> PrinterNames()
    {
        try
        {
            using var server = new LocalPrintServer();
            return server.GetPrintQueues([EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections])
                .Select(queue => queue.FullName).ToList();
        }
        catch (Exception e) when (e is PrintQueueException or PrintServerException or InvalidOperationException)
        {
            // No spooler: the default printer is the only choice.
            return [];
        }
    }
}
