/*
 * Event handlers and small helpers for the point-of-sale screen, sharing the partial class's
 * fields. Typing in the search box restarts `debounceTimer`, and a tick runs `RefreshMatches`;
 * Enter in the search box runs `Scan`, and Enter in the entry box runs `Search`. Payment shortcuts
 * resolve to `Pay` or `StartPayment`, and `AccountFor` picks the ledger account for a payment
 * method. `ScreenLoaded` opens the scale and pole devices, and `ScreenUnloaded` disposes them. The
 * two static builders make the port and baud pickers.
 */
namespace Soldalin.Desktop
{
    public sealed partial class PosScreen : Screen
    {
        /// <summary>
        /// Snapshot of a parked sale: its lines, optional customer, time and total.
        /// </summary>
        sealed record HeldSale(System.Collections.Generic.List<PosItemView> Lines, System.Guid? CustomerId, string CustomerName, System.DateTime At, long Total);

        /// <summary>
        /// One cart line. Quantity starts at 1, and money amounts are whole `long` units.
        /// </summary>
        sealed class PosItemView
        {
            readonly Soldalin.App.Sales.SaleItemInfo info;
            decimal quantity;
            readonly System.Collections.Generic.List<string> serials;
            long discount;
            Soldalin.App.Sales.CampaignOffer offer;
            public PosItemView(Soldalin.App.Sales.SaleItemInfo info)
            {
                this.info = info;
                quantity = 1m;
                serials = new System.Collections.Generic.List<string>();
            }

            public Soldalin.App.Sales.SaleItemInfo Info => info;
            public decimal Quantity { get => quantity; set => quantity = value; }
            public System.Collections.Generic.List<string> Serials => serials;
            public long Discount { get => discount; set => discount = value; }
            public Soldalin.App.Sales.CampaignOffer Offer { get => offer; set => offer = value; }
            /// <summary>
            /// Rounds quantity times price to a whole unit, with halves going away from zero. For
            /// example, 1.5 × 333 = 499.5 gives 500.
            /// </summary>
            public long Gross => (long)System.Math.Round(Quantity * Info.Price, System.MidpointRounding.AwayFromZero);

            /// <summary>
            /// Nothing clamps this, so a discount above `Gross` makes `Sum` negative.
            /// </summary>
            public long Sum => Gross - Discount;

            public string Label
            {
                get
                {
                    // With serials the label becomes the name followed by the bracketed, joined
                    // serial list.
                    if (Serials.Count == 0)
                    {
                        return Info.Name;
                    }

                    return Info.Name + " [" + string.Join(" ، ", Serials) + "]";
                }
            }
        }

        /// <summary>
        /// For cash, a session preset account wins. Otherwise cash uses `cashOption`, and every
        /// other method uses `bankOption`, falling back to `cashOption`. A null option throws
        /// `DomainException`, and a non-GUID `Id` makes `Guid.Parse` throw.
        /// </summary>
        System.Guid AccountFor(Soldalin.Domain.PaymentMethod method)
        {
            if (method == Soldalin.Domain.PaymentMethod.Cash && S.Session.DefaultCashAccountId is System.Guid preset)
            {
                return preset;
            }

            Soldalin.App.Metadata.LookupOption option = method == Soldalin.Domain.PaymentMethod.Cash
                ? cashOption
                : bankOption ?? cashOption;
            return option == null
                ? throw new Soldalin.Domain.DomainException("در فرم «پارامترها» حسابی برای نوع پرداخت انتخاب نشده", "فروش")
                : System.Guid.Parse(option.Id);
        }

        void OnSearchTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // The placeholder shows only while the box is empty, and any typed text hides the
            // notice bar.
            searchPlaceholder.Visibility = searchBox.Text.Length == 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            if (searchBox.Text.Length > 0)
            {
                noticeBar.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Stopping before any restart means each keystroke pushes the pending query further
            // out, so a query runs only after typing pauses.
            debounceTimer.Stop();
            // This counts characters after trimming. " a " trims to "a" (one character), so
            // matches and `lastQuery` are cleared at once and no timer starts.
            if (System.Linq.Enumerable.Count(searchBox.Text.Trim()) < 2)
            {
                matches = new System.Collections.Generic.List<Soldalin.App.Sales.PosItemMatch>();
                lastQuery = string.Empty;
                ShowMatches();
            }
            else
            {
                debounceTimer.Start();
            }
        }

        async void OnSearchKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key != System.Windows.Input.Key.Enter)
            {
                return;
            }

            // Marking Enter handled stops it from reaching other handlers.
            e.Handled = true;
            await Ui.Run(Scan);
        }

        async void OnSearchTimerTick(object sender, System.EventArgs e)
        {
            // The timer stops itself so each pause fires a single refresh.
            debounceTimer.Stop();
            await Ui.Run(RefreshMatches);
        }

        void OnSearchFocusChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // The ring gets a tinted brush while the box has keyboard focus and is transparent
            // otherwise.
            searchRing.BorderBrush = searchBox.IsKeyboardFocused ? new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(140, 246, 196, 74)) : System.Windows.Media.Brushes.Transparent;
        }

        System.Threading.Tasks.Task ShortcutReload()
        {
            return Reload();
        }

        async void OnEntryKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key != System.Windows.Input.Key.Enter)
            {
                return;
            }

            e.Handled = true;
            await Ui.Run(Search);
        }

        /// <summary>
        /// `ShortcutPrimary` and `ShortcutSecondary` both start payment the same way.
        /// </summary>
        System.Threading.Tasks.Task ShortcutPrimary()
        {
            StartPayment();
            return System.Threading.Tasks.Task.CompletedTask;
        }

        System.Threading.Tasks.Task PayCash()
        {
            return Pay(Soldalin.Domain.PaymentMethod.Cash);
        }

        System.Threading.Tasks.Task PayCard()
        {
            return Pay(Soldalin.Domain.PaymentMethod.CardPos);
        }

        System.Threading.Tasks.Task ToggleCustomerDisplay()
        {
            customerDisplay.Toggle();
            RefreshDeviceButtons();
            UpdateDisplays();
            return System.Threading.Tasks.Task.CompletedTask;
        }

        System.Threading.Tasks.Task ShortcutSecondary()
        {
            StartPayment();
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>
        /// The shift can close only with an empty cart and no held sales, and it needs a
        /// `registerId`. The screen reloads only if the dialog returns true.
        /// </summary>
        async System.Threading.Tasks.Task CloseShiftAsync()
        {
            if (cart.Count > 0)
            {
                throw new Soldalin.Domain.DomainException("بارکد شاخه برای فروشندگانی که انبار ندارند تعریف شده؛ یک فاکتور خرید برای پاشش بزنید تا فروش باز شود", "فروش");
            }

            if (heldSales.Count > 0)
            {
                throw new Soldalin.Domain.DomainException("شمارش‌های در جریان هست؛ آن‌ها را تأیید کنید تا فروش باز شود", "فروش");
            }

            System.Guid session = registerId ?? throw new Soldalin.Domain.DomainException("رابط پوز آماده نیست", "فروش");
            if (!await ShiftCloseDialog.Show(session))
            {
                return;
            }

            await Reload();
        }

        void ScreenSizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            ApplySize(e.NewSize);
        }

        void OnScreenMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Queued at Input priority, `FocusSearch` runs after this handler returns rather than
            // inside the mouse event.
            Dispatcher.InvokeAsync(FocusSearch, System.Windows.Threading.DispatcherPriority.Input);
        }

        void ScreenVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                Dispatcher.InvokeAsync(FocusSearch, System.Windows.Threading.DispatcherPriority.Input);
            }
        }

        void ScreenLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // A scale opens only when the setup has weighed items and none is already open. The
            // pole is opened on every load.
            if (setup.HasWeighed && scale == null)
            {
                OpenScale();
            }

            OpenPole();
        }

        void ScreenUnloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Disposing and nulling both devices lets the next `Loaded` open fresh ones.
            scale?.Dispose();
            scale = null;
            poleDisplay?.Dispose();
            poleDisplay = null;
        }

        void ShowWeight(decimal value)
        {
            tenderBox.Text = Fmt.Grams(value);
        }

        /// <summary>
        /// The first item is the "none" entry with an empty `Tag`. `Union` merges the detected
        /// ports with the saved port, dropping duplicates, so a saved port that is absent now still
        /// appears. With ports COM1 and COM3 and saved COM5, the list is none, COM1, COM3, COM5,
        /// and COM5 is selected.
        /// </summary>
        internal static System.Windows.Controls.ComboBox PortBox(string port, string none, string uid)
        {
            var c = new System.Windows.Controls.ComboBox { Uid = uid };
            c.Items.Add(new System.Windows.Controls.ComboBoxItem { Content = none, Tag = string.Empty });
            foreach (string name in System.Linq.Enumerable.Union(ScaleReader.Ports(), port.Length == 0 ? System.Array.Empty<string>() : new[] { port }))
            {
                c.Items.Add(new System.Windows.Controls.ComboBoxItem
                {
                    Content = name,
                    Tag = name,
                    FlowDirection = System.Windows.FlowDirection.LeftToRight,
                });
            }

            // The item whose `Tag` equals `port` is selected, falling back to "none". An empty
            // `port` matches the none entry's empty `Tag` directly.
            c.SelectedItem = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Cast<System.Windows.Controls.ComboBoxItem>(c.Items), item => (string)item.Tag == port) ?? c.Items[0];
            return c;
        }

        /// <summary>
        /// Offers four fixed rates. Each label is the invariant number text passed through
        /// `PersianText.Digits`, while `Tag` keeps the `int`.
        /// </summary>
        internal static System.Windows.Controls.ComboBox BaudBox(int current, int index)
        {
            var c = new System.Windows.Controls.ComboBox();
            foreach (int rate in new[] { 2400, 4800, 9600, 19200 })
            {
                c.Items.Add(new System.Windows.Controls.ComboBoxItem { Content = Soldalin.Domain.PersianText.Digits(rate.ToString(System.Globalization.CultureInfo.InvariantCulture)), Tag = rate });
            }

            // When `current` is not one of the four rates, the item at `index` is selected. For
            // example, 115200 with index 2 selects 9600, and an index outside 0–3 throws.
            c.SelectedItem = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Cast<System.Windows.Controls.ComboBoxItem>(c.Items), item => (int)item.Tag == current) ?? c.Items[index];
            return c;
        }

        /// <summary>
        /// Any click on the panel dismisses the notice.
        /// </summary>
        void OnPanelMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DismissNotice();
        }
    }
}
