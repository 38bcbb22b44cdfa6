/*
 * Builds a WPF screen that shows the current license state and lets the user activate a code,
 * import a license file, re-check the status or open a renewal link. The constructor builds the
 * layout once. On the left is an overview sheet with a status chip, four stat tiles, a module grid
 * and a summary line. On the right is a fixed-width column with the activation form and the
 * device-fingerprint panel. Reload fetches the status and rebuilds every status-dependent part.
 * Each action sends a request, stores the returned status in S.License and then calls Reload,
 * while Updated gates the activate button from the two text boxes.
 */
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;
using Brushes = System.Windows.Media.Brushes;
using Button = System.Windows.Controls.Button;
using TextBox = System.Windows.Controls.TextBox;
using Clipboard = System.Windows.Clipboard;
using AStyle = Soldalin.Desktop.Theme.AppTheme;

namespace Soldalin.Desktop;

/// <summary>
/// The fields hold the controls that Reload and Updated rewrite after construction; everything else
/// in the layout is built once and never touched again.
/// </summary>
public sealed class LicenseScreen : Screen
{
    private readonly Button _activate;
    private readonly Button _renew;
    private readonly TextBlock _headline = new() { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 24 };
    private readonly ContentControl _chip = new() { VerticalAlignment = VerticalAlignment.Center };
    /// <summary>
    /// Four columns, because Reload adds exactly four Stat tiles and they should sit in a single
    /// row.
    /// </summary>
    private readonly UniformGrid _tiles = new() { Columns = 4 };
    /// <summary>
    /// Starts at three columns; the handler attached in the constructor switches between three and
    /// two as the grid's width changes.
    /// </summary>
    private readonly UniformGrid _modules = new() { Columns = 3 };
    private readonly TextBlock _summary = new()
    {
        FontSize = 12.5, Foreground = Ui.B(AStyle.TextMuted), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(24, 0, 24, 20),
    };
    /// <summary>
    /// The number of letters and digits in this box drives both the _count text and whether
    /// activation is allowed.
    /// </summary>
    private readonly TextBox _code = Ui.Input("", null);
    private readonly TextBlock _count = new() { FontSize = 12, Foreground = Ui.B(AStyle.TextMuted), Margin = new Thickness(0, 6, 0, 0) };
    /// <summary>
    /// Reload fills this box from the stored local value only while it is empty, so text the user
    /// has typed is never overwritten.
    /// </summary>
    private readonly TextBox _reference = Ui.Input("", null);

    public override string Heading => "اشتراک";

    public LicenseScreen()
    {
        var refresh = Lists.Action(Phosphor.ArrowsClockwise, "بررسی دوباره", "", Refresh, false, false);
        _renew = Lists.Action(Phosphor.ArrowSquareOut, "تمدید اشتراک", "", Renew, true, false);
        _renew.Uid = "renew-license";
        _renew.ToolTip = "صفحه تمدید در مرورگر باز می‌شود";
        var actions = new StackPanel
        {
            Orientation = System.Windows.Controls.Orientation.Horizontal,
            VerticalAlignment = VerticalAlignment.Center,
            Children =
            {
                _chip,
                refresh.Also(b => b.Margin = new Thickness(10, 0, 0, 0)),
                _renew.Also(b => b.Margin = new Thickness(10, 0, 0, 0)),
            },
        };
        var header = new DockPanel { Margin = new Thickness(24, 16, 24, 14) };
        // The actions are docked right and added first, so the title stack added after them fills
        // the remaining width as the DockPanel's last child.
        DockPanel.SetDock(actions, Dock.Right);
        header.Children.Add(actions);
        header.Children.Add(new StackPanel
        {
            Children =
            {
                new TextBlock { Text = "مدیریت اشتراک", FontSize = 12, Foreground = Ui.B(AStyle.TextMuted) },
                _headline,
            },
        });

        // The module grid shows three columns when it is 660 pixels wide or more and two below
        // that; for example, 700 gives three and 600 gives two.
        var overview = Screen.Sheet(Ui.Scroll(new StackPanel
        {
            Children =
            {
                header,
                new Border { Height = 1.5, Background = Ui.B(AStyle.Accent) },
                new Border { BorderBrush = Ui.B(AStyle.BorderStrong), BorderThickness = new Thickness(0, 0, 0, 1), Child = _tiles },
                new TextBlock { Text = "ماژول‌های قابل دسترس", FontWeight = FontWeights.Bold, Margin = new Thickness(24, 16, 24, 6) },
                new Border
                {
                    Padding = new Thickness(24, 0, 24, 14),
                    Child = _modules.Also(m => m.SizeChanged += (_, e) => m.Columns = e.NewSize.Width >= 660 ? 3 : 2),
                },
                _summary,
            },
        }));
        overview.Margin = new Thickness(9, 14, 18, 18);

        // Codes and customer references are Latin text, so both boxes run left to right inside the
        // right-to-left screen and show European digits instead of substituted ones.
        _code.FlowDirection = FlowDirection.LeftToRight;
        _reference.FlowDirection = FlowDirection.LeftToRight;
        foreach (var box in new[] { _code, _reference })
            NumberSubstitution.SetSubstitution(box, NumberSubstitutionMethod.European);
        _code.FontFamily = new FontFamily(Ui.Latin);
        _code.Uid = "license-code";

        _activate = Lists.Action(Phosphor.Key, "فعال‌سازی", "", Apply, true, false);
        _activate.HorizontalAlignment = HorizontalAlignment.Stretch;
        _activate.Margin = new Thickness(0, 14, 0, 0);
        // Only the code box is wired here. The reference box's handler is attached in Reload,
        // which removes it first so that repeated reloads keep a single subscription.
        _code.TextChanged += CodeChanged;

        var activation = Screen.Sheet(new StackPanel
        {
            Margin = new Thickness(20, 16, 20, 18),
            Children =
            {
                new TextBlock { Text = "فعال‌سازی توسط نماینده", FontWeight = FontWeights.Bold, FontSize = 15, Margin = new Thickness(0, 0, 0, 10) },
                Caption("کد فعال‌سازی"),
                Hint(_code, "XXXXX-XXXXX-XXXXX-XXXXX"),
                _count,
                Caption("شماره مشتری"),
                Hint(_reference, "کد مشتری"),
                _activate,
            },
        });
        activation.Margin = new Thickness(0, 0, 0, 12);

        // The device identity is resolved once from the service container. Its Fingerprint feeds
        // both the copy button and the displayed text, and its FromDisk flag chooses which note
        // appears below the fingerprint.
        var identity = Host.Services.GetRequiredService<IDeviceIdentity>();

        var copy = new Button
        {
            Content = Ui.IconText(Phosphor.Copy, "کپی", Ui.B(AStyle.Link), 14)
                .Also(p => ((TextBlock)p.Children[1]).Foreground = Ui.B(AStyle.Link)),
            Background = Brushes.Transparent,
            BorderThickness = new Thickness(0),
            MinHeight = 0,
            Padding = new Thickness(0),
            Focusable = false,
            ToolTip = "کپی شناسه دستگاه",
        };
        // Copies the same fingerprint string the panel displays, so the user does not have to
        // retype a value that may be trimmed with an ellipsis on screen.
        copy.Click += (_, _) => Clipboard.SetText(identity.Fingerprint);
        var fingerprint = new DockPanel
        {
            Children =
            {
                copy.Also(b => DockPanel.SetDock(b, Dock.Left)),
                new TextBlock
                {
                    Text = identity.Fingerprint, FlowDirection = FlowDirection.LeftToRight, Foreground = Brushes.White,
                    FontFamily = new FontFamily(Ui.Latin),
                    FontWeight = FontWeights.SemiBold, VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(10, 0, 0, 0), TextTrimming = TextTrimming.CharacterEllipsis,
                    ToolTip = identity.Fingerprint,
                },
            },
        };
        // The fingerprint panel also forces European digits, matching the text the copy button
        // places on the clipboard.
        NumberSubstitution.SetSubstitution(fingerprint, NumberSubstitutionMethod.European);

        // Unlike the Lists.Action buttons, this one is a plain Button whose click goes through the
        // async void ImportLicenseFile handler.
        var import = new Button
        {
            Content = Ui.IconText(Phosphor.FileArrowUp, "وارد کردن فایل مجوز", Ui.B(AStyle.Highlight), 15)
                .Also(p => ((TextBlock)p.Children[1]).FontWeight = FontWeights.SemiBold),
            Background = Brushes.Transparent,
            BorderBrush = Ui.B(AStyle.DarkBorder),
            MinHeight = 40,
            Margin = new Thickness(0, 10, 0, 0),
            Focusable = false,
        };
        import.Click += ImportLicenseFile;

        var device = new Border
        {
            Background = Ui.B(AStyle.Dark),
            CornerRadius = new CornerRadius(4), Padding = new Thickness(18, 16, 18, 16),
            Child = new StackPanel
            {
                Children =
                {
                    new TextBlock { Text = "این دستگاه", FontWeight = FontWeights.Bold, Foreground = Brushes.White, Margin = new Thickness(0, 0, 0, 8) },
                    new TextBlock
                    {
                        Text = "برای دریافت فایل مجوز، این شناسه را به نماینده بدهید.",
                        Foreground = Ui.B(AStyle.Highlight), FontSize = 12.5, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 10),
                    },
                    new Border
                    {
                        Background = Ui.B(AStyle.Surface), CornerRadius = new CornerRadius(3), Padding = new Thickness(12, 10, 12, 10),
                        Child = fingerprint,
                    },
                    new TextBlock
                    {
                        Text = identity.FromDisk
                            ? "شناسه از فایل ذخیره‌شده روی این دستگاه خوانده شد."
                            : "شناسه از مشخصات این دستگاه ساخته شد.",
                        Foreground = Ui.B(AStyle.TextFaint), FontSize = 12, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 8, 0, 0),
                    },
                    import,
                },
            },
        };
        var note = new TextBlock
        {
            Text = "قید شماره مشتری در نسخه فعلی فقط یک ثبت محلی در این دستگاه است و اشتراک را تأیید نمی‌کند. برای سرور، از فایل مجوز امضاشده روی آن استفاده کنید.",
            Foreground = Ui.B(AStyle.TextFaint), FontSize = 12, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(4, 12, 4, 0),
        };
        var side = new StackPanel
        {
            Width = 380,
            Margin = new Thickness(18, 14, 9, 18),
            Children = { activation, device, note },
        };
        // The side column is docked right and added first, so the overview added last takes the
        // remaining width.
        var layout = new DockPanel();
        DockPanel.SetDock(side, Dock.Right);
        layout.Children.Add(side);
        layout.Children.Add(overview);
        Content = layout;
        // Runs once so the counter and the disabled activate button are correct before anything is
        // typed; the status-dependent parts stay empty until Reload runs.
        Updated();
    }

    /// <summary>
    /// Maps a module id to its icon; any id not listed falls back to the generic grid icon, and
    /// several ids share one, for example pos and service.
    /// </summary>
    private static string ModuleIcon(string module) => module switch
    {
        "inventory" => Phosphor.Package,
        "loyalty-program" => Phosphor.Heart,
        "pos" => Phosphor.Storefront,
        "integrations" => Phosphor.PlugsConnected,
        "clients" => Phosphor.Users,
        "notifications" => Phosphor.Bell,
        "sms" => Phosphor.ChatText,
        "service" => Phosphor.Storefront,
        "barcode" => Phosphor.Package,
        "attendances" => Phosphor.Clock,
        "tax-export" => Phosphor.FileArrowUp,
        "network" => Phosphor.Network,
        "sync" => Phosphor.ArrowsClockwise,
        "cash-drawers" => Phosphor.Money,
        "gift" => Phosphor.Gift,
        "receivable" => Phosphor.Receipt,
        "data-backups" => Phosphor.Database,
        "payroll" => Phosphor.Wallet,
        "feedback-hub" => Phosphor.Heart,
        _ => Phosphor.SquaresFour,
    };

    private static TextBlock Caption(string text) => new()
    {
        Text = text, FontSize = 12.5, Foreground = Ui.B(AStyle.TextMuted), Margin = new Thickness(0, 8, 0, 6),
    };

    /// <summary>
    /// Stacks the placeholder over the box in one Grid cell. Hit testing is off so clicks reach the
    /// box. The hint's visibility only changes on TextChanged, so it starts out visible whatever
    /// the box contains.
    /// </summary>
    private static Grid Hint(TextBox box, string placeholder)
    {
        var hint = new TextBlock
        {
            Text = placeholder,
            Foreground = Ui.B(AStyle.TextMuted),
            Opacity = 0.7,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(12, 0, 12, 0),
            IsHitTestVisible = false,
            FlowDirection = FlowDirection.LeftToRight,
            HorizontalAlignment = HorizontalAlignment.Right,
            FontFamily = new FontFamily(Ui.Latin),
        };
        box.TextChanged += (_, _) => hint.Visibility = box.Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        return new Grid { Children = { box, hint } };
    }

    /// <summary>
    /// Counts only letters and digits, so dashes and spaces in a pasted code are ignored.
    /// "ABCDE-FGHIJ-KLMNO-PQRST" counts 20 and, together with a non-blank reference, enables the
    /// button; 19 leaves it disabled and dimmed to 0.55 opacity.
    /// </summary>
    private void Updated()
    {
        var letters = _code.Text.Count(char.IsLetterOrDigit);
        _count.Text = Fmt.T(Fmt.N(letters) + " از ۲۰ حرف وارد شده");
        _activate.IsEnabled = letters >= 20 && _reference.Text.Trim().Length > 0;
        _activate.Opacity = _activate.IsEnabled ? 1 : 0.55;
    }

    public override async Task Reload()
    {
        // Fetches the status and stores it in S.License, then refreshes the shell banner only when
        // S.Shell is not null.
        var status = S.License = await S.Send(new GetLicenseStatus());
        S.Shell?.RefreshBanner();
        if (_reference.Text.Length == 0)
            _reference.Text = await Host.LocalValue("license.reference", "") ?? "";
        // Removing the handler before adding it keeps exactly one ReferenceChanged subscription no
        // matter how often Reload runs.
        _reference.TextChanged -= ReferenceChanged;
        _reference.TextChanged += ReferenceChanged;
        // Missing and TrialOffline both count as locked. In that case the headline asks for
        // activation, the tiles use trial wording and every module is shown in its trial state.
        var locked = status.Status == LicenseStatus.Missing || status.Status == LicenseStatus.TrialOffline;
        _headline.Text = locked ? "فعال‌سازی لایسنس Soldalin"
            : status.Edition.Length > 0 ? "لایسنس " + status.Edition
            : "اشتراک";
        // TrialDaysLeft wins when present. Otherwise the value is the day difference between local
        // today and the local expiry date, floored at 0: an expiry on the 20th with today the 5th
        // gives 15, and a past expiry gives 0. With neither a trial count nor an expiry, the
        // result is null.
        var daysLeft = status.TrialDaysLeft
            ?? (status.ExpiresAtUtc is { } expires
                ? (int?)Math.Max(0, DateOnly.FromDateTime(expires.ToLocalTime()).DayNumber - S.Today.DayNumber)
                : null);

        var reminder = LicenseReminder.For(status, S.Today);
        var warn = locked || reminder is not null;
        // The colour and the icon rank the same flags differently: read-only beats warning for the
        // colour, but warning beats read-only for the icon.
        var tone = status.IsReadOnly ? AStyle.Danger : warn ? AStyle.Warning : AStyle.Success;
        var icon = warn ? Phosphor.WarningCircle : status.IsReadOnly ? Phosphor.LockSimple : Phosphor.CheckCircle;
        string chipText;
        // The chip text is chosen in this order: the trial confirmation message first, then
        // remaining trial days when locked, then the plain status text, and otherwise the
        // reminder's chip text.
        if (status.Status == LicenseStatus.TrialOffline)
            chipText = "تأیید دوره آزمایشی لازم است";
        else if (locked && daysLeft is { } left)
            chipText = "آزمایشی — " + Fmt.N(left) + " روز مانده";
        else if (reminder is null)
            chipText = status.StatusText;
        else
            chipText = "یادآوری: " + reminder.Chip;
        _chip.Content = new Border
        {
            Background = Ui.B(status.IsReadOnly ? AStyle.DangerTint : warn ? AStyle.WarningTint : AStyle.SuccessTint),
            BorderBrush = Ui.B(tone), BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(3),
            Padding = new Thickness(10, 4, 10, 4),
            ToolTip = reminder is null ? null : reminder.Headline + "\n" + reminder.Advice,
            Child = Ui.IconText(icon, chipText, Ui.B(tone), 14).Also(p => ((TextBlock)p.Children[1]).FontWeight = FontWeights.Bold),
            Uid = "license-chip",
        };
        // Renew appears only when S.IsRemote is false and the license is neither locked nor a
        // trial, and it also needs both an expiry date and a customer name.
        _renew.Visibility = !S.IsRemote && !locked && status.Status != LicenseStatus.Trial
            && status.ExpiresAtUtc is not null && status.CustomerName.Length > 0
            ? Visibility.Visible : Visibility.Collapsed;

        // A ForbiddenException leaves activeUsers null, so the users tile then shows only the
        // limit; any other exception propagates out of Reload.
        int? activeUsers = null;
        try
        {
            activeUsers = (await S.Send(new ListUsers())).Count(u => u.IsActive);
        }
        catch (ForbiddenException)
        {
        }

        // The first tile prefers the real expiry date. Failing that, a locked screen shows today
        // plus the trial days; a named customer without an expiry shows a post-activation note;
        // and otherwise it shows a dash.
        _tiles.Children.Clear();
        _tiles.Children.Add(Stat(locked ? "پایان دوره آزمایشی" : "تاریخ اتمام لایسنس",
            status.ExpiresAtUtc is { } ends ? Fmt.Date(DateOnly.FromDateTime(ends.ToLocalTime()))
                : locked && daysLeft is { } trialLeft ? Fmt.Date(S.Today.AddDays(trialLeft))
                : status.CustomerName.Length > 0 ? "پس از فعال‌سازی"
                : "—",
            null, AStyle.Accent));
        // The bar is the days left over 30 when locked or 365 otherwise, clamped to 0 through 1.
        // For example, 15 trial days give 0.5 and 400 licensed days give 1. Fewer than 8 days
        // turns it to the danger colour, and a null count keeps the warning colour.
        _tiles.Children.Add(Stat("روزهای باقی‌مانده",
            daysLeft is { } days ? Fmt.N(days) : "—",
            daysLeft is { } remaining ? Math.Clamp(remaining / (locked ? 30d : 365d), 0, 1) : (double?)null,
            daysLeft is < 8 ? AStyle.Danger : AStyle.Warning));
        _tiles.Children.Add(Stat("جایگاه شما",
            status.IsPrimaryDevice ? "دستگاه اول" : "پیشوند " + status.DevicePrefix,
            null, AStyle.Accent));
        // A limit of zero or less, or 10000 or more, is treated as uncapped: the tile shows only
        // the active count and no bar. With a cap, 3 active users out of 5 give "3 / 5" and a 0.6
        // bar.
        var maxUsers = status.MaxUsers;
        var capped = maxUsers > 0 && maxUsers < 10000;
        _tiles.Children.Add(Stat("کاربران ثبت‌شده",
            activeUsers is not { } active ? Fmt.N(maxUsers)
                : capped ? Fmt.N(active) + " / " + Fmt.N(maxUsers)
                : Fmt.N(active),
            activeUsers is { } users && capped ? Math.Clamp(users / (double)maxUsers, 0, 1) : (double?)null,
            AStyle.Info));

        _modules.Children.Clear();
        // While locked, every catalog module counts as on and is labelled as trial. Otherwise a
        // module is on only if its id appears in status.Modules, and modules that are off get an X
        // icon in the muted colour.
        foreach (var (id, label) in Modules.Catalog)
        {
            var on = locked || status.Modules.Contains(id);
            var foreground = Ui.B(on ? AStyle.Accent : AStyle.TextMuted);
            var row = new Grid
            {
                Margin = new Thickness(0, 0, 18, 0),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto },
                },
            };
            var moduleIcon = Ui.Icon(on ? ModuleIcon(id) : Phosphor.X, foreground, 15).Also(v => v.VerticalAlignment = VerticalAlignment.Center);
            var name = new TextBlock { Text = Fmt.T(label), Foreground = foreground, TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(7, 0, 10, 0) };
            var state = new TextBlock
            {
                Text = locked ? "آزمایشی" : on ? "فعال" : "غیرفعال",
                FontSize = 12,
                Foreground = Ui.B(locked ? AStyle.Warning : on ? AStyle.Success : AStyle.TextMuted),
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(name, 1);
            Grid.SetColumn(state, 2);
            row.Children.Add(moduleIcon);
            row.Children.Add(name);
            row.Children.Add(state);
            // The Uid records each row's on or off state as "check" or "times".
            _modules.Children.Add(new Border
            {
                BorderBrush = Ui.B(AStyle.Divider), BorderThickness = new Thickness(0, 0, 0, 1),
                Padding = new Thickness(0, 10, 0, 10), Margin = new Thickness(0, 0, 12, 0),
                Child = row,
                Uid = on ? "check" : "times",
            });
        }

        // A null MaxWarehouses reads as no warehouse limit. For SmsPerMonth, null reads as no SMS
        // and zero reads as SMS switched off.
        var parts = new List<string>();
        if (status.CustomerName.Length > 0) parts.Add("برای: " + status.CustomerName);
        parts.Add(status.MaxWarehouses is { } warehouses ? "انبار: " + Fmt.N(warehouses) : "بدون محدودیت انبار");
        parts.Add(status.SmsPerMonth is { } sms ? sms == 0 ? "پیامک خاموش" : Fmt.N(sms) + " پیامک در ماه" : "پیامک ندارد");
        if (status.RefreshByUtc is { } refreshBy)
            parts.Add("تمدید فایل تا " + Fmt.Date(DateOnly.FromDateTime(refreshBy.ToLocalTime())) + " لازم است");
        _summary.Text = Fmt.T(string.Join("   ⸱   ", parts));
        // Runs again because the reference box may have just been filled from the stored value.
        Updated();
    }

    private void ReferenceChanged(object sender, TextChangedEventArgs e) => Updated();

    /// <summary>
    /// Builds one tile. The value text can shrink to fit but never grows, because the Viewbox
    /// stretches DownOnly. The optional bar splits two star columns weighted r and 1 - r, each
    /// floored at 0.001, and places the coloured Border in the first column.
    /// </summary>
    private static Border Stat(string title, string value, double? ratio, string colour)
    {
        var stack = new StackPanel
        {
            Children =
            {
                new TextBlock { Text = title, FontSize = 12.5, Foreground = Ui.B(AStyle.TextMuted) },
                new Viewbox
                {
                    StretchDirection = StretchDirection.DownOnly,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    Margin = new Thickness(0, 4, 0, 8),
                    Child = new TextBlock { Text = Fmt.T(value), FontSize = 22, FontWeight = FontWeights.Bold },
                },
            },
        };
        if (ratio is { } r)
            stack.Children.Add(new Grid
            {
                Height = 4,
                Background = Ui.B(AStyle.BorderStrong),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(Math.Max(r, 0.001), GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(Math.Max(1 - r, 0.001), GridUnitType.Star) },
                },
                Children = { new Border { Background = Ui.B(colour) } },
            });
        return new() { BorderBrush = Ui.B(AStyle.BorderStrong), BorderThickness = new Thickness(0, 0, 1, 0), Padding = new Thickness(22, 14, 22, 16), Child = stack };
    }

    /// <summary>
    /// The code box is cleared only after the request returns. If activation throws, the typed code
    /// stays in place and neither Reload nor the dialog runs.
    /// </summary>
    private async Task Apply()
    {
        S.License = await S.Send(new ActivateLicense(_code.Text.Trim(), _reference.Text.Trim()));
        _code.Clear();
        await Reload();
        Dialogs.Info("اشتراک فعال شد.");
    }

    /// <summary>
    /// A cancelled picker returns null and nothing is sent. Otherwise the whole file text goes out
    /// in a single request.
    /// </summary>
    private async Task ImportLicense()
    {
        var path = Dialogs.PickFile("فایل مجوز|*.json", false, null);
        if (path is null)
            return;
        S.License = await S.Send(new ApplyLicenseFile(await File.ReadAllTextAsync(path)));
        await Reload();
        Dialogs.Info("فایل مجوز اعمال شد.");
    }

    /// <summary>
    /// The choice rests on the S.License value from the last reload or action: a TrialOffline
    /// status or a pending TrialConfirmBy sends ConfirmTrial, and anything else sends
    /// RefreshLicense.
    /// </summary>
    private async Task Refresh()
    {
        S.License = S.License.Status == LicenseStatus.TrialOffline || S.License.TrialConfirmBy is not null
            ? await S.Send(new ConfirmTrial())
            : await S.Send(new RefreshLicense());
        await Reload();
    }

    private void CodeChanged(object sender, TextChangedEventArgs e) => Updated();

    /// <summary>
    /// This is the async void click handler for the import button; it hands ImportLicense to Ui.Run
    /// rather than awaiting it directly.
    /// </summary>
    private async void ImportLicenseFile(object sender, RoutedEventArgs e)
    {
        await Ui.Run(ImportLicense);
    }

    private async Task Renew()
    {
        var link = await S.Send(new GetRenewalLink());
        // UseShellExecute lets the operating system open the returned link with its default
        // handler instead of starting it as an executable.
        Process.Start(new ProcessStartInfo(link) { UseShellExecute = true });
        Dialogs.Info("لینک مجوز تجدید در مرورگر باز شد: کامپیوتر نمایش داده شده و یک شناسه با پسوند .json ذخیره کنید و آن را به استفاده‌کننده بدهید.");
    }
}
