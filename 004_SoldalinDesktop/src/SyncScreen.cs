/*
 * Builds and refreshes a WPF sync dashboard. The left side is a scrolling history of queued
 * changes and past runs; the right side holds an enable toggle, a status banner, three stat tiles,
 * a run button and detail rows. The constructor lays out fixed containers once. Reload then
 * fetches status, activity and schedule settings through S.Send and rebuilds every dynamic child
 * from scratch, clearing the old ones first. Both the toggle and the run button send a command and
 * then call Reload, so the screen always shows the state after the command.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.Domain;
namespace Soldalin.Desktop;

public sealed class SyncScreen : Screen
{
    public override string Heading => "Sync";
    /// <summary>
    /// Maps a queued entity type to a (display name, icon) pair. Several kinds share an icon, and
    /// SyncKind9 and SyncKind10 share both name and icon. An unrecognised kind falls back to its
    /// raw string with the Mute icon, so new kinds still render.
    /// </summary>
    private static (string, string) Glyph(string kind) => kind switch
    {
        WebDesktop.SyncKind1 => (WebDesktop.SyncKind1Name, WebDesktop.IcSyncKind1),
        WebDesktop.SyncKind2 => (WebDesktop.SyncKind2Name, WebDesktop.IcSyncKind1),
        WebDesktop.SyncKind3 => (WebDesktop.SyncKind3Name, WebDesktop.IcSyncKind3),
        WebDesktop.SyncKind4 => (WebDesktop.SyncKind4Name, WebDesktop.IcSyncKind4),
        WebDesktop.SyncKind5 => (WebDesktop.SyncKind5Name, WebDesktop.IcSyncKind5),
        WebDesktop.SyncKind6 => (WebDesktop.SyncKind6Name, WebDesktop.IcSyncKind5),
        WebDesktop.SyncKind7 => (WebDesktop.SyncKind7Name, WebDesktop.IcSyncKind7),
        WebDesktop.SyncKind8 => (WebDesktop.SyncKind8Name, WebDesktop.IcSyncKind7),
        WebDesktop.SyncKind9 or WebDesktop.SyncKind10 => (WebDesktop.SyncKind9Name, WebDesktop.IcSyncKind9),
        WebDesktop.SyncKind11 => (WebDesktop.SyncKind11Name, WebDesktop.IcSyncKind4),
        WebDesktop.SyncKind12 => (WebDesktop.SyncKind12Name, WebDesktop.IcSyncKind12),
        WebDesktop.SyncKind13 => (WebDesktop.SyncKind13Name, WebDesktop.IcSyncKind12),
        WebDesktop.SyncKind14 => (WebDesktop.SyncKind14Name, WebDesktop.IcSyncKind14),
        WebDesktop.SyncKind15 => (WebDesktop.SyncKind15Name, WebDesktop.IcSyncKind15),
        WebDesktop.SyncKind16 => (WebDesktop.SyncKind16Name, WebDesktop.IcSyncKind16),
        _ => (kind, WebDesktop.Mute),
    };

    private readonly CheckBox _toggle = new() { Content = WebDesktop.SyncEnable, VerticalAlignment = VerticalAlignment.Center, VerticalContentAlignment = VerticalAlignment.Center, FontWeight = FontWeights.SemiBold };
    private readonly ContentControl _panel = new();
    private readonly UniformGrid _stats = new() { Columns = 3, Margin = new Thickness(0, 14, 0, 14) };
    private readonly StackPanel _details = new();
    private readonly StackPanel _history = new();
    private readonly TextBlock _runNote = new() { FontSize = 12.5, Foreground = Ui.B(WebDesktop.Muted), VerticalAlignment = VerticalAlignment.Center };
    /// <summary>
    /// Assigned in the constructor, because it needs RunNow as its click action.
    /// </summary>
    private readonly Button _run;
    /// <summary>
    /// True while Reload sets _toggle.IsChecked from server status; OnToggle returns early while it
    /// is set.
    /// </summary>
    private bool _syncing;

    public SyncScreen()
    {
        _toggle.Click += OnToggle;
        _run = Lists.Action(WebDesktop.IcRefresh, WebDesktop.SyncRun, WebDesktop.Interface, RunNow, primary: false);
        _run.HorizontalAlignment = HorizontalAlignment.Stretch;

        // DockPanel sizes its last child to the leftover space, so the toggle docked right is
        // added first and the title fills the rest.
        var header = new DockPanel() { Margin = new(0, 0, 0, 12) };
        DockPanel.SetDock(_toggle, Dock.Right);
        header.Children.Add(_toggle);
        header.Children.Add(new TextBlock() { Text = WebDesktop.Sync, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20 });

        var head = new StackPanel() { Margin = new(20, 16, 20, 18) };
        head.Children.Add(header);
        head.Children.Add(_panel);
        head.Children.Add(_stats);
        head.Children.Add(_run);
        var top = Sheet(head);
        top.Margin = new(0, 0, 0, 12);

        var detail = new Border() { Background = Ui.B(WebDesktop.Panel), CornerRadius = new(4), Padding = new(18, 14, 18, 14), Child = _details };
        // Fixed-width right column holding the status sheet above the detail box.
        var side = new StackPanel() { Width = 420, Margin = new(18, 14, 9, 18), Children = { top, detail } };

        var historyHeader = new DockPanel() { Margin = new(22, 16, 22, 12) };
        DockPanel.SetDock(_runNote, Dock.Right);
        historyHeader.Children.Add(_runNote);
        historyHeader.Children.Add(new TextBlock() { Text = WebDesktop.History, FontWeight = FontWeights.Bold, FontSize = 15 });

        var card = new DockPanel();
        var rule = new Border() { Height = 1.5, Background = Ui.B(WebDesktop.SidebarPicked) };
        // The header and its rule are docked to the top, so the scroll viewer added next fills the
        // remaining height of the card.
        foreach (var child in new UIElement[] { historyHeader, rule }) { DockPanel.SetDock(child, Dock.Top); card.Children.Add(child); }

        card.Children.Add(Ui.Scroll(_history));
        var history = Sheet(card);
        history.Margin = new(9, 14, 18, 18);

        // The side column is docked right and added first, leaving the history sheet to fill the
        // remaining width.
        DockPanel.SetDock(side, Dock.Right);
        Content = new DockPanel() { Children = { side, history } };
    }

    /// <summary>
    /// Formats a UTC instant for display in local time, with Persian digits applied to the time
    /// part. A time whose local date is today shows only the time. A local date of yesterday gets
    /// the yesterday prefix, and anything older gets the full date, separator and time. The day is
    /// judged on the local date, not the UTC date.
    /// </summary>
    private static string When(DateTime utc)
    {
        var local = utc.ToLocalTime();
        var time = PersianText.Digits(local.ToString(WebDesktop.TimeFormat, CultureInfo.InvariantCulture));
        var day = DateOnly.FromDateTime(local);
        if (day == S.Today) return time;
        if (day == S.Today.AddDays(-1)) return WebDesktop.YesterdayPrefix + time;
        return Fmt.Date(day) + WebDesktop.DateTimeSeparator + time;
    }

    public override async Task Reload()
    {
        // Status is fetched without a catch, so a failure here ends Reload before anything on
        // screen changes.
        var status = await S.Send<SyncStatusView>(new GetSyncStatus());
        SyncActivity activity;
        try
        {
            // A DomainException from the activity query is replaced with empty queue and run
            // lists, so the rest of the screen still renders from status alone.
            activity = await S.Send<SyncActivity>(new GetSyncActivity());
        }
        catch (DomainException)
        {
            activity = new SyncActivity(Array.Empty<SyncQueueGroup>(), Array.Empty<SyncRunRow>());
        }

        // The flag brackets only this assignment, so OnToggle ignores it and does not send a new
        // EnableSync.
        _syncing = true;
        _toggle.IsChecked = status.Enabled;
        _syncing = false;
        _toggle.IsEnabled = status.Licensed;

        var failed = !string.IsNullOrEmpty(status.LastError);
        // The first matching case wins, in the order unlicensed, disabled, last error, pending,
        // then ok. Example: licensed, enabled, no LastError and PendingChanges of 3 gives the
        // pending banner titled with 3. The ok body shows the last sync time if there is one,
        // otherwise WebDesktop.Interface.
        var (icon, title, body, back, tint) =
            !status.Licensed ? (WebDesktop.IcUnlicensed, WebDesktop.UnlicensedTitle, WebDesktop.UnlicensedText, WebDesktop.PanelQuiet, WebDesktop.Muted)
            : !status.Enabled ? (WebDesktop.IcWarn, WebDesktop.DisabledTitle, WebDesktop.DisabledText, WebDesktop.PanelQuiet, WebDesktop.Muted)
            : failed ? (WebDesktop.IcWarn, WebDesktop.ErrorTitle, status.LastError + WebDesktop.ErrorSuffix, WebDesktop.PanelError, WebDesktop.Danger)
            : status.PendingChanges > 0 ? (WebDesktop.IcPending, Fmt.N(status.PendingChanges) + WebDesktop.PendingTitleSuffix, WebDesktop.PendingText, WebDesktop.PanelPending, WebDesktop.Warning)
            : (WebDesktop.IcOk, WebDesktop.OkTitle, status.LastSyncUtc is { } last ? WebDesktop.LastSyncPrefix + When(last) : WebDesktop.Interface, WebDesktop.PanelOk, WebDesktop.Success);

        _panel.Content = new Border()
        {
            Background = Ui.B(back),
            CornerRadius = new(3),
            Padding = new(14, 10, 14, 10),
            Uid = WebDesktop.SyncStatusUid,
            Child = new DockPanel()
            {
                Children =
                {
                    Ui.Icon(icon, Ui.B(tint), 20).Also(v => { v.Margin = new(0, 0, 10, 0); v.VerticalAlignment = VerticalAlignment.Top; DockPanel.SetDock(v, Dock.Left); }),
                    new StackPanel()
                    {
                        Children =
                        {
                            new TextBlock() { Text = Fmt.T(title), FontWeight = FontWeights.Bold, Foreground = Ui.B(tint == WebDesktop.Muted ? WebDesktop.SidebarPicked : tint) },
                            new TextBlock() { Text = Fmt.T(body), FontSize = 12.5, TextWrapping = TextWrapping.Wrap, Margin = new(0, 3, 0, 0) },
                        },
                    },
                },
            },
        };

        // Counts failed runs whose local date is today, using the same local-date rule as When.
        var failedToday = activity.Runs.Count(r => !r.Ok && DateOnly.FromDateTime(r.AtUtc.ToLocalTime()) == S.Today);
        // Takes the first successful run in the list's order. If no run succeeded, it falls back
        // to the status's LastSyncUtc, and the tile shows Never when both are missing.
        var lastOk = activity.Runs.FirstOrDefault(r => r.Ok)?.AtUtc ?? status.LastSyncUtc;

        _stats.Children.Clear();
        // Three tiles fill the three-column UniformGrid as a single row. The failed tile turns
        // Danger only when the count is above zero.
        var tiles = new (string, string, string)[]
        {
            (WebDesktop.PendingLabel, Fmt.N(status.PendingChanges), WebDesktop.Warning),
            (WebDesktop.LastSyncLabel, lastOk is { } at ? When(at) : WebDesktop.Never, WebDesktop.SidebarPicked),
            (WebDesktop.FailedTodayLabel, Fmt.N(failedToday), failedToday > 0 ? WebDesktop.Danger : WebDesktop.Muted),
        };
        foreach (var (label, value, color) in tiles)
        {
            _stats.Children.Add(new StackPanel()
            {
                Children =
                {
                    new TextBlock() { Text = label, FontSize = 12.5, Foreground = Ui.B(WebDesktop.Muted) },
                    new TextBlock() { Text = Fmt.T(value), FontSize = 20, FontWeight = FontWeights.Bold, Foreground = Ui.B(color) },
                },
            });
        }
        // Collapsed rather than hidden, so a disabled sync leaves no gap for the button.
        _run.Visibility = status.Enabled ? Visibility.Visible : Visibility.Collapsed;

        string schedule;
        try
        {
            var settings = await S.Send<Dictionary<string, string>>(new GetSettingsValues(WebDesktop.ScheduleSettings));
            var raw = settings.GetValueOrDefault(WebDesktop.ScheduleKey);
            // Only a positive integer shows the custom schedule. A missing, empty, non-numeric,
            // zero or negative value shows the default text.
            schedule = !string.IsNullOrEmpty(raw) && int.TryParse(raw, out var every) && every > 0
                ? WebDesktop.SchedulePrefix + Fmt.N(every) + WebDesktop.ScheduleSuffix
                : WebDesktop.ScheduleDefault;
        }
        catch (ForbiddenException)
        {
            schedule = WebDesktop.ScheduleDefault;
        }

        var device = Host.Services.GetRequiredService<IDeviceIdentity>();
        _details.Children.Clear();
        // The server URL is shown as literal left-to-right text only when one is set. The
        // no-server placeholder goes through the normal text path.
        DetailRow(WebDesktop.ServerLabel, status.CloudUrl.Length > 0 ? status.CloudUrl : WebDesktop.NoServer, status.CloudUrl.Length > 0, WebDesktop.DetailTint);
        DetailRow(WebDesktop.ScheduleLabel, schedule, false, WebDesktop.DetailTint);
        DetailRow(WebDesktop.DeviceLabel, device.Fingerprint, true, WebDesktop.DetailTint);
        // The clock-skew row appears only when the absolute skew exceeds 120 seconds, shown in
        // minutes. For example, -300 seconds shows 5.
        if (Math.Abs(status.ClockSkewSeconds) > 120)
            DetailRow(WebDesktop.ClockSkewLabel, Fmt.N(Math.Abs(status.ClockSkewSeconds) / 60) + WebDesktop.MinutesSuffix, false, WebDesktop.Caution);

        _history.Children.Clear();
        _runNote.Text = Fmt.T(Fmt.N(status.PendingChanges) + WebDesktop.QueuedSuffix);
        // Queued groups come first, on the pending background. The deleted count is appended only
        // when above zero.
        foreach (var group in activity.Queue)
        {
            var (name, glyph) = Glyph(group.EntityType);
            var text = Fmt.N(group.Count) + WebDesktop.CountSeparator + name
                + (group.Deleted > 0 ? WebDesktop.DeletedPrefix + Fmt.N(group.Deleted) + WebDesktop.DeletedSuffix : WebDesktop.Interface);
            _history.Children.Add(HistoryRow(WebDesktop.PendingLabel, glyph, text, WebDesktop.QueuedState, WebDesktop.Warning, WebDesktop.Caution, WebDesktop.PanelPending));
        }
        // Runs follow the queue rows with no background. A successful run shows who ran it and the
        // pushed count, plus the pulled count when above zero. A failed run shows only its error
        // text.
        foreach (var run in activity.Runs)
        {
            var who = run.Manual ? WebDesktop.ManualRun : WebDesktop.AutomaticRun;
            var text = run.Ok
                ? who + WebDesktop.RunSeparator + Fmt.N(run.Pushed) + WebDesktop.PushedSuffix
                    + (run.Pulled > 0 ? WebDesktop.PulledPrefix + Fmt.N(run.Pulled) + WebDesktop.PulledSuffix : WebDesktop.Interface)
                : run.Error;
            _history.Children.Add(HistoryRow(
                When(run.AtUtc),
                run.Ok ? WebDesktop.IcOk : WebDesktop.IcWarn,
                text,
                run.Ok ? WebDesktop.OkState : WebDesktop.FailedState,
                run.Ok ? WebDesktop.Success : WebDesktop.Danger,
                run.Ok ? WebDesktop.Muted : WebDesktop.Danger,
                null));
        }
        // The placeholder appears only when both lists are empty, worded by whether sync is
        // enabled.
        if (activity.Queue.Count == 0 && activity.Runs.Count == 0)
        {
            _history.Children.Add(new TextBlock()
            {
                Text = status.Enabled ? WebDesktop.EmptyEnabled : WebDesktop.EmptyDisabled,
                Foreground = Ui.B(WebDesktop.Muted),
                TextWrapping = TextWrapping.Wrap,
                Margin = new(22, 18, 22, 18),
            });
        }
    }

    /// <summary>
    /// Adds a label/value row to the detail box, with the value docked right and the label filling
    /// the rest. A literal value skips Fmt.T, runs left to right and keeps European digits, so URLs
    /// and fingerprints are shown exactly. Other values go through Fmt.T and flow right to left.
    /// Every caller in this class passes a tint, so the default is not used here.
    /// </summary>
    private void DetailRow(string label, string value, bool literal = false, string tint = "OnFelt")
    {
        var row = new DockPanel() { Margin = new(0, 3, 0, 3) };
        var text = new TextBlock()
        {
            Text = literal ? value : Fmt.T(value),
            Foreground = Ui.B(tint),
            FontWeight = FontWeights.SemiBold,
            FlowDirection = literal ? FlowDirection.LeftToRight : FlowDirection.RightToLeft,
            TextWrapping = TextWrapping.Wrap,
            MaxWidth = 280,
            HorizontalAlignment = HorizontalAlignment.Right,
        };
        if (literal)
            NumberSubstitution.SetSubstitution(text, NumberSubstitutionMethod.European);
        DockPanel.SetDock(text, Dock.Right);
        row.Children.Add(text);
        row.Children.Add(new TextBlock() { Text = label, Foreground = Ui.B(WebDesktop.Subtle) });
        _details.Children.Add(row);
    }

    private static Border HistoryRow(string when, string icon, string text, string state, string stateColor, string iconColor, string back)
    {
        var grid = new Grid();
        // Fixed columns for time (130), icon (34) and state (80), with the text column taking the
        // remaining width and wrapping.
        grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(130) });
        grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(34) });
        grid.ColumnDefinitions.Add(new ColumnDefinition());
        grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(80) });
        grid.Children.Add(new TextBlock() { Text = Fmt.T(when), Foreground = Ui.B(WebDesktop.Muted), VerticalAlignment = VerticalAlignment.Center, Margin = new(22, 0, 8, 0) });
        grid.Children.Add(Ui.Icon(icon, Ui.B(iconColor), 15).Also(v => { v.VerticalAlignment = VerticalAlignment.Center; Grid.SetColumn(v, 1); }));
        grid.Children.Add(new TextBlock() { Text = Fmt.T(text), TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center, Margin = new(4, 0, 8, 0) }.Also(t => Grid.SetColumn(t, 2)));
        // The state label is shown as given, without passing through Fmt.T as the other cells do.
        grid.Children.Add(new TextBlock() { Text = state, Foreground = Ui.B(stateColor), FontWeight = FontWeights.SemiBold, VerticalAlignment = VerticalAlignment.Center, Margin = new(8, 0, 22, 0) }.Also(t => Grid.SetColumn(t, 3)));
        return new Border()
        {
            Background = back == null ? Brushes.Transparent : Ui.B(back),
            BorderBrush = Ui.B(WebDesktop.RowBorder),
            BorderThickness = new(0, 0, 0, 1),
            MinHeight = 40,
            Padding = new(0, 6, 0, 6),
            Child = grid,
            Uid = WebDesktop.HistoryRowUid,
        };
    }

    /// <summary>
    /// The finally block reloads the screen and refreshes the shell's status even when RunSync
    /// throws. The exception still propagates after that refresh. The shell refresh is skipped when
    /// S.Shell is null.
    /// </summary>
    private async Task RunNow()
    {
        try
        {
            await S.Send<SyncRunResult>(new RunSync(true));
        }
        finally
        {
            await Reload();
            if (S.Shell is { } shell)
                await shell.RefreshStatus();
        }
    }

    /// <summary>
    /// Async void event handler, so the actual work is handed to Ui.Run, which receives Toggle.
    /// </summary>
    private async void OnToggle(object sender, RoutedEventArgs e)
    {
        if (_syncing) return;
        await Ui.Run(Toggle, null);
    }

    private async Task Toggle()
    {
        // Sends the checkbox's new state, with an indeterminate null counted as off. The following
        // Reload then resets the checkbox from the server's reply to the status query.
        await S.Send<SyncStatusView>(new EnableSync(_toggle.IsChecked == true));
        await Reload();
    }
}
