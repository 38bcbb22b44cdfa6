/*
 * Shows the company's notifications as one full-width list, with an all/unread filter strip and a
 * button that marks everything read. Reload fetches the rows through S.Send, then rebuilds the
 * filter chips and the row list from scratch. Presentation picks each row's icon, colours and
 * optional open link from RefType and Level. Every read-marking path goes through a helper that
 * sends the request, reloads and then refreshes the shell status. TransferDesk and EditWhenAllowed
 * return null when a permission or feature is missing, and a null hides the row's link.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Soldalin.App.Company;
using Soldalin.Domain;

namespace Soldalin.Desktop
{
    // «مرکز پیام‌ها» یعنی جعبهٔ اعلان‌های شرکت. یک صفحه است، تمام‌عرض، مثل همهٔ لیست‌های تاراز.
    //
    // ردیفِ خوانده‌شده کمرنگ نمی‌شود؛ به‌جایش «خوانده‌شده» کنار زمان می‌آید. فقط ردیفِ ناخوانده
    // نقطه دارد و لمسِ همان‌جا علامتش می‌زند.
    public sealed class NotificationsScreen : Screen
    {
        public override string Heading => "مرکز پیام‌ها";

        /// <summary>
        /// Reload enables this button only while the fetched rows hold at least one unread
        /// notification.
        /// </summary>
        private readonly Button _markAll;

        /// <summary>
        /// Holds the last fetched rows and is replaced whole on each Reload, so the chip counts and
        /// the list always come from the same fetch.
        /// </summary>
        private IReadOnlyList<NotificationRow> _rows = Array.Empty<NotificationRow>();
        /// <summary>
        /// Emptied and refilled on every Reload, so no row view outlives a refresh.
        /// </summary>
        private readonly StackPanel _list = new StackPanel();
        /// <summary>
        /// Holds the two filter chips, which are rebuilt on each Reload so their active styling and
        /// counters follow the current state.
        /// </summary>
        private readonly StackPanel _sub = new StackPanel { Orientation = Orientation.Horizontal };
        /// <summary>
        /// False shows every row and true shows only unread rows. Only the filter chips' click
        /// handlers change it.
        /// </summary>
        private bool _filterTag;

        // قالبِ بی‌حاشیه: دکمه فقط محتوای خودش را نشان می‌دهد.
        private static readonly ControlTemplate ChipTemplate = new ControlTemplate(typeof(Button)) { VisualTree = new FrameworkElementFactory(typeof(ContentPresenter)) };

        public NotificationsScreen()
        {
            // MarkAllAsReadAsync is passed as the button's handler.
            _markAll = Lists.Action("check", "همه را خوانده کن", AppText.TextChequesNotificationsMarkAllAsRead, MarkAllAsReadAsync, false, false);
            _markAll.Margin = new Thickness(0);
            _markAll.Uid = "Company.Notifications.MarkAll";
            // هدر (دکمهٔ همه-را-بخوان + تیتر) در یک Border تخت؛ ریشهٔ Content شیت می‌شود و اسکرول داخل کارت است.
            var head = new DockPanel();
            // The button is docked right before the heading is added, so the heading, as the
            // DockPanel's last child, takes the remaining width.
            DockPanel.SetDock(_markAll, Dock.Right);
            head.Children.Add(_markAll);
            head.Children.Add(Ui.H1(Heading).Also(t => t.VerticalAlignment = VerticalAlignment.Center));
            var toolbar = new DockPanel();
            // The header, the chip strip and the dashed rule are docked top in this order. The
            // scroll viewer is added after them, so it fills the space left below.
            foreach (UIElement element in new UIElement[]
            {
                new Border { Padding = new Thickness(22, 14, 22, 14), BorderBrush = Ui.B(Brand.BorderMuted), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = head },
                new Border { Padding = new Thickness(22, 8, 22, 0), Child = _sub },
                Lists.Dashed(),
            })
            {
                DockPanel.SetDock(element, Dock.Top);
                toolbar.Children.Add(element);
            }
            toolbar.Children.Add(Ui.Scroll(_list));
            var doc = Sheet(toolbar);
            doc.MaxWidth = 916;
            Content = doc;
        }

        public override async Task Reload()
        {
            // The unread count below is taken from this same result. With 12 rows and 3 unread,
            // the chips show 12 and 3 and the mark-all button is enabled.
            _rows = await S.Send(new ListNotifications(false, 100));
            var unread = _rows.Count(r => !r.IsRead);
            _markAll.IsEnabled = unread > 0;
            // Drops the button to 0.55 opacity when there is nothing unread, on top of disabling
            // it.
            _markAll.Opacity = unread > 0 ? 1 : 0.55;
            _sub.Children.Clear();
            // The first chip is active when the filter is off and the second when it is on, so
            // exactly one chip is styled as active.
            _sub.Children.Add(SubChip(AppText.InvoiceInvoicesListAllRows, _rows.Count, !_filterTag, false));
            _sub.Children.Add(SubChip(AppText.ChequeNotifyCategoryNotReadable, unread, _filterTag, true));
            _list.Children.Clear();
            // Materialised as a list so that visible.Count can decide the empty state below.
            var visible = _filterTag ? _rows.Where(r => !r.IsRead).ToList() : _rows.ToList();
            foreach (NotificationRow row in visible)
            {
                _list.Children.Add(RowView(row));
            }

            // The empty-state message depends on the filter, so an unread filter with no matches
            // gets its own text instead of the general empty text.
            if (visible.Count == 0)
            {
                var blank = Ui.Icon("check", Ui.B(Brand.RedInk), 30);
                blank.HorizontalAlignment = HorizontalAlignment.Center;
                var txt = Ui.T(_filterTag ? AppText.TextChequesNotOpened : AppText.MsgsEmpty, 14, true, Tone.Normal);
                txt.HorizontalAlignment = HorizontalAlignment.Center;
                _list.Children.Add(new StackPanel { Margin = new Thickness(0, 60, 0, 60), Children = { blank, txt.Also(t => t.Margin = new Thickness(0, 10, 0, 0)) } });
            }
        }

        // چیپِ فیلتر «همه/خوانده‌نشده»: پس‌زمینهٔ شفاف، خطِ پایین + تیترِ پررنگ برای حالتِ فعال، و شمارنده کنارش.
        private Button SubChip(string label, int n, bool active, bool tag)
        {
            // Height 18 with corner radius 9 makes a one-digit counter a circle. MinWidth lets
            // longer numbers stretch it into a pill.
            var chip = new Border { MinWidth = 18, Height = 18, CornerRadius = new CornerRadius(9), Padding = new Thickness(5, 0, 5, 0), Margin = new Thickness(6, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center };
            chip.Background = Ui.B(active ? Brand.RedInk : Brand.Parchment);
            chip.Child = new TextBlock { Text = Fmt.N(n), FontSize = 11, Foreground = active ? Ui.B(Brand.WhiteTpl) : Ui.B(Brand.Iron), HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            // The Uid tells the two chips apart, because they are otherwise built the same way.
            var btn = new Button { Template = ChipTemplate, Cursor = Cursors.Hand, Focusable = false, Margin = new Thickness(0, 0, 4, 0), Uid = tag ? "Company.Notifications.FilterUnread" : "Company.Notifications.FilterAll", MinHeight = 0, Padding = new Thickness(0) };
            var box = new Border { Height = 32, Padding = new Thickness(10, 0, 10, 0), BorderBrush = active ? Ui.B(Brand.BorderMuted) : Brushes.Transparent, BorderThickness = new Thickness(0, 0, 0, 2), Background = Brushes.Transparent };
            box.Child = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center, Children = { Ui.T(label, 13.5, active, Tone.Normal), chip } };
            btn.Content = box;
            // A click sets the filter and then calls Reload, so switching chips fetches again
            // instead of only re-filtering the cached rows.
            btn.Click += async (_, _) => { _filterTag = tag; await Ui.Run(Reload); };
            return btn;
        }

        // هر اعلام یک ردیف: بوم رنگی (بستهٔ نوع اعلام) + عنوان + پیام + «همین‌جا باز کن» + زمان و نشانگر ناخوانده/خوانده‌شده.
        private Border RowView(NotificationRow row)
        {
            (string glyph, string inkColor, string wash, string? action, Action? open) = Presentation(row);
            // The 36-pixel badge matches the fixed 36-pixel first grid column defined below.
            var badge = new Border { Width = 36, Height = 36, CornerRadius = new CornerRadius(18), Background = Ui.B(wash), VerticalAlignment = VerticalAlignment.Top, Child = Ui.Icon(glyph, Ui.B(inkColor), 17) };
            var head = new StackPanel { Orientation = Orientation.Horizontal };
            // Unread titles are bold and read titles are normal weight. This is the only font
            // difference between the two states.
            head.Children.Add(new TextBlock { Text = Fmt.T(row.Title), FontWeight = row.IsRead ? FontWeights.Normal : FontWeights.Bold, TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center });
            // یک نقطهٔ کوچک کنار تیترِ ردیفِ ناخوانده.
            if (!row.IsRead) head.Children.Add(new Ellipse { Width = 7, Height = 7, Fill = Ui.B(Brand.Teal), Margin = new Thickness(7, 1, 0, 0), VerticalAlignment = VerticalAlignment.Center });
            var mid = new StackPanel { Margin = new Thickness(12, 0, 12, 0), Children = { head } };
            // The message line is added only when its text is non-empty, so rows without a message
            // stay one line tall.
            if (row.Message.Length > 0) mid.Children.Add(new TextBlock { Text = Fmt.T(row.Message), Foreground = Ui.B(Brand.Iron), TextWrapping = TextWrapping.Wrap, LineHeight = 22, Margin = new Thickness(0, 2, 0, 0) });
            if (action is not null && open is not null)
            {
                // «همین‌جا باز کن» زیرِ پیام، چپ‌چین؛ ردیفِ ناخوانده پیش از باز شدن خوانده می‌شود.
                var btn = new Button { Template = ChipTemplate, Cursor = Cursors.Hand, Focusable = false, HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(0, 4, 0, 0), Uid = "Company.Notifications.Row.Action", MinHeight = 0, Padding = new Thickness(0) };
                btn.Content = new TextBlock { Text = action, FontSize = 12, FontWeight = FontWeights.SemiBold, Foreground = Ui.B(Brand.RedInk), TextDecorations = TextDecorations.Underline };
                // Marking the Click event handled stops it from bubbling past the link.
                btn.Click += async (_, e) =>
                {
                    e.Handled = true;
                    await Ui.Run(async () =>
                    {
                        // Marking read runs first and Reload rebuilds the list, but the captured
                        // open action still works because it does not depend on the old row views.
                        if (!row.IsRead) await MarkAsReadAsync(row);
                        open();
                    });
                };
                mid.Children.Add(btn);
            }
            // بلوکِ زمان در ستونِ سوم: زمان بالا، «خوانده‌شده/ناخوانده» پایین.
            var right = new StackPanel { HorizontalAlignment = HorizontalAlignment.Right };
            right.Children.Add(new TextBlock { Text = When(row.CreatedAt), FontSize = 12, Foreground = Ui.B(Brand.Iron), HorizontalAlignment = HorizontalAlignment.Right });
            right.Children.Add(new TextBlock { Text = row.IsRead ? "خوانده‌شده" : "ناخوانده", FontSize = 11, Foreground = Ui.B(row.IsRead ? Brand.Iron : Brand.Sage), HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 4, 0, 0) });
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(36) });
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120) });
            grid.Children.Add(badge);
            Grid.SetColumn(mid, 1);
            grid.Children.Add(mid);
            Grid.SetColumn(right, 2);
            grid.Children.Add(right);
            // The transparent background makes the whole row area hit-testable, so hover and
            // clicks register between child elements too.
            var ink = new Border { Padding = new Thickness(22, 12, 22, 12), BorderBrush = Ui.B(Brand.BorderNeutral), BorderThickness = new Thickness(0, 0, 0, 1), Background = Brushes.Transparent, Child = grid, Uid = "Company.Notifications.Row.Read" };
            // Only unread rows get the hand cursor, tooltip and click-to-mark handler. Read rows
            // are inert apart from the hover colour.
            if (!row.IsRead)
            {
                ink.Cursor = Cursors.Hand;
                ink.ToolTip = T.T("Company.Notifications.Hint.MarkRead");
                // Clicking anywhere on an unread row marks it read. MarkAsReadAsync rebuilds the
                // list, so this row view is then replaced.
                ink.MouseLeftButtonUp += async (_, _) => { await Ui.Run(() => MarkAsReadAsync(row)); };
            }
            // Every row, read or not, gets the hover highlight.
            ink.MouseEnter += (_, _) => ink.Background = Ui.B(Brand.ToolBackground);
            ink.MouseLeave += (_, _) => ink.Background = Brushes.Transparent;
            return ink;
        }

        // اعلام با «مقصد» (نوع+شناسه) باز می‌شود؛ مقصدی که دسترسی‌اش نیست، دکمه ندارد.
        // (glyph, ink, wash, action-label, open-action)
        private (string Glyph, string Ink, string Wash, string? Action, Action? Open) Presentation(NotificationRow r)
            => r.RefType switch
            {
                AppText.PettyCashTransactionFormTitleEdit => (AppText.TextNumberedCancel, Brand.Ochre, Brand.GreyOchre, T.T("Company.Notifications.Action.Source.Invoice"), r.RefId is { } id ? TransferDesk(() => new PlanScreen(id), "company.plan", "plans") : null),
                AppText.ChequeNotifyActionOpenCheques => ("check", Brand.Sage, Brand.SageWash, T.T("Company.Notifications.Action.Open"), TransferDesk(() => new ChequesScreen(ChequeDirection.Received), "cheques.view", "cheques")),
                AppText.ReceptionFinancialTitleCreate => ("check", Brand.Sage, Brand.SageWash, T.T("Company.Notifications.Action.OpenPayable"), TransferDesk(() => new ChequesScreen(ChequeDirection.Issued), "cheques.view", "cheques")),
                AppText.SidebarTaxTooltip => ("book", Brand.Ochre, Brand.GreyOchre, T.T("Company.Notifications.Action.OpenOutbox"), TransferDesk(() => new TaxScreen(), "tax.view", "tax")),
                AppText.ProductTypeProduct => ("receive", Brand.Ochre, Brand.GreyOchre, AppText.TextNumberedReFollowUp, TransferDesk(() => new OnlineStoreScreen(), "store.view", "store")),
                AppText.TextPaymentPromised => ("box", Brand.Sage, Brand.SageWash, T.T("Company.Notifications.Action.OpenItem"), EditWhenAllowed(AppText.TextPaymentPromised, "items.edit", r)),
                AppText.PeriodNotificationMessagePaymentPromised => ("archive", Brand.Red, Brand.RedWash, null, null),
                AppText.TextGiftCertificateAdd => ("license", Brand.Sage, Brand.SageWash, C.Renew, S.IsRemote ? null : TransferDesk(() => new LicenseScreen())),
                AppText.SaleTransferTaxExemptionCloud when r.Level == NotificationLevel.Danger => ("warning", Brand.Red, Brand.RedWash, null, null),
                AppText.SaleTransferTaxExemptionCloud when r.Level == NotificationLevel.Warning => ("bell", Brand.Ochre, Brand.GreyOchre, T.T("Company.Notifications.Action.OpenSource"), EditWhenAllowed(AppText.SaleTransferTaxExemptionCloud, "records.edit", r)),
                AppText.SaleTransferTaxExemptionCloud => ("bell", Brand.Sage, Brand.SageWash, T.T("Company.Notifications.Action.OpenSource"), EditWhenAllowed(AppText.SaleTransferTaxExemptionCloud, "records.edit", r)),
                _ => r.Level switch
                {
                    NotificationLevel.Warning => ("bell", Brand.Ochre, Brand.GreyOchre, null, null),
                    NotificationLevel.Success => ("bell", Brand.Sage, Brand.SageWash, null, null),
                    NotificationLevel.Danger => ("alert", Brand.Red, Brand.RedWash, null, null),
                    _ => ("plan", Brand.RedInk, Brand.ParchmentHazy, null, null),
                },
            };

        // زمانِ اعلام: امروز/دیروز با ساعت، وگرنه تاریخِ شمسی.
        private static string When(DateTime at)
        {
            // Converts to local time first, so the today and yesterday checks use the local
            // calendar day. A local time of 09:05 on the day before S.Today shows as yesterday
            // plus "09:05". Anything older shows only the Jalali date.
            var local = at.ToLocalTime();
            var day = DateOnly.FromDateTime(local);
            // The invariant culture with HH gives a 24-hour, two-digit time whatever the current
            // culture is.
            var time = local.ToString("HH:mm", CultureInfo.InvariantCulture);
            return Fmt.T(day == S.Today ? "امروز " + time : day == S.Today.AddDays(-1) ? "دیروز " + time : Jalali.Format(day));
        }

        // یک اعلام را خوانده می‌کند، فهرست را تازه می‌کند و نوارِ وضعیتِ شل را هم به‌روز می‌کند.
        private async Task MarkAsReadAsync(NotificationRow row)
        {
            // Sends a single-id array, then reloads so the row re-renders as read, then refreshes
            // the shell status, in that order.
            await S.Send(new MarkNotificationsRead(new[] { row.Id }));
            await Reload();
            await S.Shell.RefreshStatus();
        }

        private async Task MarkAllAsReadAsync()
        {
            // Passes null instead of an id array. The reload and status refresh then follow as in
            // MarkAsReadAsync.
            await S.Send(new MarkNotificationsRead(null));
            await Reload();
            await S.Shell.RefreshStatus();
        }

        // صفحهٔ مقصد را در شل باز می‌کند؛ اگر مجوز یا قابلیتِ لازم نباشد، مقصدی پیشنهاد نمی‌شود.
        internal static Action? TransferDesk(Func<Screen> screen, string? permission = null, string? feature = null)
        {
            // && binds tighter than ||, so a missing permission or a missing feature alone returns
            // null. With "cheques.view" granted but the "cheques" feature absent, no action is
            // offered.
            if (permission != null && !S.Can(permission) || feature != null && !S.Has(feature))
            {
                return null;
            }
            // The screen factory runs only when the action is invoked, so no target screen is
            // built while rows are rendered.
            return () => S.Shell.Open(screen());
        }

        // فرمِ ویرایشِ رکوردِ مرتبط را باز می‌کند، به شرطِ داشتنِ شناسه و مجوز.
        private static Action? EditWhenAllowed(string entity, string permission, NotificationRow row)
            => row.RefId is { } id && S.Can(permission) ? () => _ = Ui.Run(() => EntityForms.Edit(entity, id, null)) : null;
    }
}
