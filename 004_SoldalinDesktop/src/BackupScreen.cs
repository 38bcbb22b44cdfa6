/*
 * Shows and manages database backups: a table of local backup files, a form for making a new one,
 * and optional cloud upload, download and restore. Reload is the single refresh path. It reads
 * settings, lists backups from the chosen folder and the legacy folder, fetches the cloud list,
 * then calls Render to rebuild the summary line, the rows and the footer. Every action that
 * changes files (create, delete, upload, pick folder) ends by calling Reload, so the table always
 * reflects the latest lists. Restores go through Restore, which asks for confirmation and a
 * password and then restarts the shell.
 */
using System.IO;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;

namespace Soldalin.Desktop;

public sealed class BackupScreen : Screen
{
    /// <summary>
    /// Pixel widths for the seven table columns, shared by the header and every row so they line
    /// up. A 0 means the path column takes the leftover space, with a minimum of 120.
    /// </summary>
    static readonly double[] Cols = [170, 140, 0, 110, 50, 80, 160];

    /// <summary>
    /// Local and legacy backups merged and sorted newest first, so the first item is the latest
    /// backup shown in the summary line.
    /// </summary>
    IReadOnlyList<BackupFileInfo> backups = [];
    /// <summary>
    /// Used only to mark rows as uploaded; left empty when the cloud feature is off or listing
    /// fails.
    /// </summary>
    IReadOnlyList<CloudBackupInfo> cloud = [];
    /// <summary>
    /// Settings values from the last Reload; empty when the user lacks permission to read them, so
    /// every lookup falls back to its default.
    /// </summary>
    Dictionary<string, string> values = [];
    /// <summary>
    /// Keeps the auto-cloud checkbox from being reset to the saved setting on every Reload, so a
    /// user's change survives refreshes.
    /// </summary>
    bool cloudLoaded;
    readonly TextBox folder = Ui.Input("");
    readonly PasswordBox password = new() { MinHeight = 38, VerticalContentAlignment = VerticalAlignment.Center, FlowDirection = FlowDirection.LeftToRight };
    readonly CheckBox autoCloud = new()
    {
        Content = Labels.BackupAutoCloud,
        VerticalContentAlignment = VerticalAlignment.Center,
        Margin = new Thickness(0, 12, 0, 0),
    };
    readonly StackPanel last = new() { Orientation = Orientation.Horizontal };
    /// <summary>
    /// Holds one Row per backup and is rebuilt by Render; the constructor's local variable of the
    /// same name is the outer DockPanel.
    /// </summary>
    readonly StackPanel rows = new();
    readonly TextBlock total = new() { FontSize = 12.5, VerticalAlignment = VerticalAlignment.Center };

    public override string Heading => Labels.BackupNav;

    public BackupScreen()
    {
        var title = new TextBlock
        {
            Text = Heading,
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 22,
            VerticalAlignment = VerticalAlignment.Center,
        };
        var actions = new StackPanel { Orientation = Orientation.Horizontal };
        // Create and restore-from-file actions are only added for users who can manage settings;
        // opening the folder is always available.
        if (S.Can(Perm.SettingsManage))
        {
            actions.Children.Add(Lists.Action(Factory.Icons.ShieldCheck, Labels.BackupNow, Dialogs.OptionNone, Now, true));
            actions.Children.Add(Lists.Action(Factory.Icons.FileUp, Labels.BackupChange, Dialogs.OptionNone, RestoreFile));
        }
        actions.Children.Add(Lists.Action(Factory.Icons.FolderOpen, Labels.BackupOpen, Dialogs.OptionNone, () =>
        {
            // Creating the folder first lets Explorer open even before any backup has been written
            // there.
            Directory.CreateDirectory(Folder);
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("explorer.exe", $"\"{Folder}\"") { UseShellExecute = true });
            return Task.CompletedTask;
        }));
        if (S.Has(Feature.CloudBackups) && S.Can(Perm.SettingsManage))
            actions.Children.Add(Lists.Action(Factory.Icons.CloudDownload, Labels.BackupUploadCloud, Dialogs.OptionNone, Cloud));
        var top = new DockPanel { Margin = new Thickness(22, 16, 22, 14) };
        DockPanel.SetDock(actions, Dock.Right);
        top.Children.Add(actions);
        top.Children.Add(title);
        var message = new Border
        {
            Background = Ui.B(Pal.Mint),
            BorderBrush = Ui.B(Pal.Line),
            BorderThickness = new Thickness(0, 1, 0, 1),
            Padding = new Thickness(22, 9, 22, 9),
            Child = last,
        };
        var header = Columns();
        string[] titles = [Labels.BackupDate, Labels.Kind, Labels.BackupPath, Labels.BackupSize, Labels.Password, Labels.BackupCloudColumn, ""];
        for (int column = 0; column < titles.Length; column++)
            header.Children.Add(new TextBlock
            {
                Text = titles[column],
                FontSize = 12.5,
                FontWeight = FontWeights.Bold,
                Foreground = Ui.B(Pal.Muted),
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(column == 0 ? 22 : 8, 0, 8, 0),
            }.Also(x => Grid.SetColumn(x, column)));
        var bar = new Border { Background = Ui.B(Pal.Wash), BorderBrush = Ui.B(Pal.LineStrong), BorderThickness = new Thickness(0, 0, 0, 1.5), Height = 36, Child = header };
        var foot = new Border { Background = Ui.B(Pal.Wash), Padding = new Thickness(22, 10, 22, 10), Child = total };
        // A DockPanel gives its last child the remaining space. Top, message and header bar are
        // docked top and the footer bottom before the scrolled rows are added, so the list fills
        // the middle.
        var rows = new DockPanel();
        foreach (UIElement child in (UIElement[])[top, message, bar])
        {
            DockPanel.SetDock(child, Dock.Top);
            rows.Children.Add(child);
        }
        DockPanel.SetDock(foot, Dock.Bottom);
        rows.Children.Add(foot);
        rows.Children.Add(Ui.Scroll(this.rows));
        var table = Sheet(rows);
        table.Margin = new Thickness(9, 14, 18, 18);
        folder.FlowDirection = FlowDirection.LeftToRight;
        var browse = Lists.Icon(Factory.Icons.FolderOpen, Labels.BackupPick, Pick, 38);
        browse.Margin = new Thickness(6, 0, 0, 0);
        var path = new DockPanel();
        path.Children.Add(browse.Also(x => DockPanel.SetDock(x, Dock.Right)));
        path.Children.Add(folder);
        // Typing a folder path takes effect when the box loses focus, which triggers a Reload
        // against the new folder.
        folder.LostFocus += FolderChanged;
        var form = new StackPanel { Margin = new Thickness(20, 16, 20, 18) };
        form.Children.Add(new TextBlock
        {
            Text = Labels.BackupNow,
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 18,
            Margin = new Thickness(0, 0, 0, 12),
        });
        form.Children.Add(Label(Labels.BackupFolder));
        form.Children.Add(path);
        form.Children.Add(Label(Labels.BackupPassword));
        form.Children.Add(password);
        form.Children.Add(new TextBlock
        {
            Text = Labels.BackupHint,
            FontSize = 12,
            Foreground = Ui.B(Pal.Dim),
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 6, 0, 0),
        });
        if (S.Has(Feature.CloudBackups))
            form.Children.Add(autoCloud);
        var panel = Sheet(form);
        var note = new Border
        {
            Background = Ui.B(Pal.Navy),
            CornerRadius = new CornerRadius(4),
            Padding = new Thickness(16, 14, 16, 14),
            Child = new DockPanel
            {
                Children =
                {
                    Ui.Icon(Factory.Icons.ShieldCheck, Ui.B(Pal.AccentBright), 18).Also(x =>
                    {
                        x.VerticalAlignment = VerticalAlignment.Top;
                        x.Margin = new Thickness(0, 0, 10, 0);
                        DockPanel.SetDock(x, Dock.Left);
                    }),
                    new TextBlock { Text = Labels.BackupSecure, Foreground = Ui.B(Pal.Cream), FontSize = 12.5, TextWrapping = TextWrapping.Wrap },
                },
            },
        };
        var left = new StackPanel
        {
            Width = 340,
            Margin = new Thickness(18, 14, 9, 18),
            Children = { panel, note },
        };
        panel.Margin = new Thickness(0, 0, 0, 12);
        panel.VerticalAlignment = VerticalAlignment.Top;
        var grid = new DockPanel();
        // The form column is docked right and added first, so the backup table fills the rest of
        // the width.
        DockPanel.SetDock(left, Dock.Right);
        grid.Children.Add(left);
        grid.Children.Add(table);
        Content = grid;
    }

    static TextBlock Label(string text) => new()
    {
        Text = text,
        FontSize = 12.5,
        Foreground = Ui.B(Pal.Muted),
        Margin = new Thickness(0, 10, 0, 6),
    };

    static Grid Columns()
    {
        var grid = new Grid();
        foreach (double width in Cols)
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = width == 0 ? new GridLength(1, GridUnitType.Star) : new GridLength(width),
                MinWidth = width == 0 ? 120 : 0,
            });
        return grid;
    }

    public override async Task Reload()
    {
        try
        {
            // Settings supply the saved folder, the auto-backup and auto-cloud flags, and the
            // database size shown in the footer.
            values = await S.Send(new GetSettingsValues(Inv.Key));
        }
        catch (ForbiddenException)
        {
            values = [];
        }
        // The saved folder only fills an empty box, so a path the user has typed or picked is not
        // overwritten by a refresh.
        if (folder.Text.Length == 0 && values.GetValueOrDefault(Inv.BackupFolder) is { Length: > 0 } saved)
            folder.Text = saved;
        if (!cloudLoaded)
        {
            autoCloud.IsChecked = values.GetValueOrDefault(Inv.BackupAutoCloud) == Inv.True;
            cloudLoaded = true;
        }
        // Backups from the legacy folder under the default folder are listed too, so older files
        // stay visible and restorable.
        string legacy = Path.Combine(Host.Services.GetRequiredService<BackupService>().DefaultFolder, Inv.LegacyBackupFolder);
        var local = await S.Send(new ListBackups(Folder));
        var old = Directory.Exists(legacy)
            ? await S.Send(new ListBackups(legacy))
            : [];
        // DistinctBy path drops the duplicate entries that appear when the chosen folder and the
        // legacy folder list the same file. Descending creation time puts the newest first.
        backups = [.. local.Concat(old).DistinctBy(x => x.Path).OrderByDescending(x => x.CreatedAtUtc)];
        // Cloud listing failures from the domain or the network are absorbed as an empty list, so
        // the local table still renders.
        if (S.Has(Feature.CloudBackups)) try
        {
            cloud = await S.Send(new ListCloudBackups());
        }
        catch (Exception exception) when (exception is DomainException or HttpRequestException)
        {
            cloud = [];
        }
        Render();
    }

    /// <summary>
    /// A blank or whitespace-only box falls back to the default backup folder.
    /// </summary>
    string Folder => folder.Text.Trim() is { Length: > 0 } value ? value : Host.Services.GetRequiredService<BackupService>().DefaultFolder;

    void Render()
    {
        last.Children.Clear();
        var file = backups.FirstOrDefault();
        // Auto-backup counts as on unless the setting is exactly the false value, so a missing
        // setting shows as on.
        var toggle = values.GetValueOrDefault(Inv.AutoBackup) != Inv.False;
        last.Children.Add(Ui.Icon(file is null ? Factory.Icons.FileX : Factory.Icons.FilePlus, Ui.B(file is null ? Pal.Dim : Pal.Verified), 16).Also(x => x.Margin = new Thickness(0, 0, 8, 0)));
        last.Children.Add(new TextBlock { Text = file is null ? Labels.BackupNone : Labels.BackupLastWas + Date(file.CreatedAtUtc), FontWeight = FontWeights.SemiBold, VerticalAlignment = VerticalAlignment.Center });
        last.Children.Add(new TextBlock { Text = toggle ? Labels.BackupAutoOn : Labels.BackupAutoOff, Foreground = Ui.B(toggle ? Pal.Muted : Pal.Dim), VerticalAlignment = VerticalAlignment.Center });
        last.Children.Add(new TextBlock { Text = Short(Path.Combine(Folder, Inv.BackupFolderName)), FlowDirection = FlowDirection.LeftToRight, Foreground = Ui.B(Pal.Muted), VerticalAlignment = VerticalAlignment.Center, ToolTip = Folder });

        rows.Children.Clear();
        foreach (BackupFileInfo item in backups)
            rows.Children.Add(Row(item));
        if (backups.Count == 0)
            rows.Children.Add(new TextBlock { Text = Labels.BackupEmpty, Foreground = Ui.B(Pal.Muted), FontSize = 13, Margin = new Thickness(22, 18, 22, 18) });
        string? size = values.GetValueOrDefault(Inv.DatabaseSize);
        // The footer's used-space figure comes from the stored database size setting, not from the
        // listed backup files; without a value it shows the unknown label.
        string used = size is { Length: > 0 } ? Fmt.N(Fmt.Long(size)) : Labels.Unknown;
        total.Inlines.Clear();
        total.Inlines.Add(new Run(Fmt.T(Fmt.N(backups.Count) + Labels.BackupTotal)) { FontWeight = FontWeights.Bold });
        total.Inlines.Add(new Run(Fmt.T(Labels.BackupUsed + used + Labels.BackupUsedTail)) { Foreground = Ui.B(Pal.Muted) });
    }

    /// <summary>
    /// Below 1 MiB the size is shown in whole KiB with a floor of 1, so 500 bytes shows as 1. Above
    /// that it shows one decimal in MiB: 2,621,440 bytes gives 2.5, rendered in Persian digits with
    /// the Arabic decimal separator.
    /// </summary>
    static string Size(long bytes) => bytes < 1048576
        ? Fmt.N(Math.Max(1, bytes / 1024)) + Labels.Kilobyte
        : PersianText.Digits($"{bytes / 1048576.0:0.0}").Replace('.', '٫') + Labels.Megabyte;

    static string Date(DateTime utc)
    {
        // Backup times are kept in UTC and shown in local time. The clock part is formatted with
        // the invariant culture before its digits are converted.
        var time = utc.ToLocalTime();
        return Fmt.T($"{Fmt.Date(DateOnly.FromDateTime(time))}{Labels.TimeSeparator}{PersianText.Digits(time.ToString(Inv.Clock, System.Globalization.CultureInfo.InvariantCulture))}");
    }

    Border Row(BackupFileInfo backup)
    {
        var grid = Columns();
        // Automatic and manual labels get fixed icons and texts. Any other label is shown as is,
        // or as the manual-file text when it is empty.
        var (icon, text) = backup.Label switch
        {
            Inv.BackupAutoLabel => (Factory.Icons.FileCheck, Inv.BackupAutoLabel),
            Inv.BackupManualLabel => (Factory.Icons.FilePlus, Labels.BackupManual),
            _ => (Factory.Icons.Pencil, backup.Label.Length > 0 ? backup.Label : Labels.BackupManualFile),
        };
        grid.Children.Add(new TextBlock { Text = Date(backup.CreatedAtUtc), FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(22, 0, 8, 0) });
        grid.Children.Add(Ui.IconText(icon, text, Ui.B(Pal.LineStrong), 14).Also(x =>
        {
            x.VerticalAlignment = VerticalAlignment.Center;
            x.Margin = new Thickness(8, 0, 8, 0);
            Grid.SetColumn(x, 1);
        }));
        grid.Children.Add(new TextBlock { Text = Short(backup.Path), FlowDirection = FlowDirection.LeftToRight, HorizontalAlignment = HorizontalAlignment.Right, Foreground = Ui.B(Pal.Muted), FontSize = 12.5, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0), ToolTip = backup.Path }.Also(x => Grid.SetColumn(x, 2)));
        grid.Children.Add(new TextBlock { Text = Size(backup.SizeBytes), VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0) }.Also(x => Grid.SetColumn(x, 3)));
        FrameworkElement encrypted = backup.IsEncrypted
            ? Ui.Icon(Factory.Icons.Lock, Ui.B(Pal.Verified), 15).Also(x =>
            {
                x.ToolTip = Labels.BackupSecureToggle;
            })
            : new TextBlock { Text = Labels.No, Foreground = Ui.B(Pal.Muted), ToolTip = Labels.BackupNotEncrypted };
        grid.Children.Add(encrypted.Also(x =>
        {
            x.VerticalAlignment = VerticalAlignment.Center;
            x.HorizontalAlignment = HorizontalAlignment.Left;
            x.Margin = new Thickness(8, 0, 8, 0);
            Grid.SetColumn(x, 4);
        }));
        // A backup counts as uploaded when any cloud entry has the same byte size; this decides
        // both the Yes/No text and whether the upload button appears.
        bool uploaded = cloud.Any(x => x.SizeBytes == backup.SizeBytes);
        grid.Children.Add(new TextBlock { Text = !S.Has(Feature.CloudBackups) ? "" : uploaded ? Labels.Yes : Labels.No, Foreground = Ui.B(uploaded ? Pal.Success : Pal.Muted), VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0) }.Also(x => Grid.SetColumn(x, 5)));
        var buttons = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 12, 0) };
        if (S.Can(Perm.SettingsManage))
        {
            var restore = Lists.Action(Factory.Icons.RotateCcw, Labels.BackupRestore, Dialogs.OptionNone, () => Restore(backup.Path, backup.IsEncrypted), false).Also(x =>
            {
                x.Uid = Inv.Success;
                x.MinHeight = 32;
            });
            buttons.Children.Add(restore);
            // Upload is offered only for encrypted backups not yet uploaded, matching the rule in
            // Now that only encrypted files go to the cloud.
            if (S.Has(Feature.CloudBackups) && backup.IsEncrypted && !uploaded)
                buttons.Children.Add(Lists.Icon(Factory.Icons.CloudUpload, Labels.BackupUploadAction, () => Up(backup), 32));
            buttons.Children.Add(Lists.Icon(Factory.Icons.Delete, Labels.Delete, () => Remove(backup), 32));
        }
        Grid.SetColumn(buttons, 6);
        grid.Children.Add(buttons);
        return new Border { BorderBrush = Ui.B(Pal.Line), BorderThickness = new Thickness(0, 0, 0, 1), MinHeight = 46, Child = grid, Uid = Inv.Row };
    }

    static string Short(string path)
    {
        // Root paths have no directory name, so the fallback keeps the later calls from receiving
        // null.
        string parent = Path.GetDirectoryName(path) ?? Dialogs.OptionNone;
        string root = Path.GetPathRoot(parent) ?? Dialogs.OptionNone;
        string folder = Path.GetFileName(parent);
        // Collapses long folders to root, separator and last folder name. For
        // C:\Users\a\Backups\x.bak, the parent has 18 characters against 3 + 7 + 1 = 11, so the
        // middle is replaced. C:\Backups (10 characters) is returned unchanged.
        return parent.Length > root.Length + folder.Length + 1 ? $"{root}{Labels.CloudSep}{Path.DirectorySeparatorChar}{folder}" : parent;
    }

    Task Pick()
    {
        // Cancelling the picker leaves the path as it was but still reloads the list.
        if (Dialogs.PickFolder() is { } picked)
            folder.Text = picked;
        return Ui.Run(Reload);
    }

    async void FolderChanged(object? sender, RoutedEventArgs e)
    {
        await Ui.Run(Reload);
    }

    async Task Now()
    {
        // An empty password box sends null for the password; the typed password is cleared right
        // after the backup is created.
        BackupFileInfo file = await S.Send(new CreateBackup(Folder, password.Password.Length > 0 ? password.Password : null, Labels.BackupManualFile));
        password.Password = Dialogs.OptionNone;
        // Auto-upload needs the checkbox, the cloud feature and an encrypted result, so an
        // unencrypted manual backup stays local.
        if (autoCloud.IsChecked == true && S.Has(Feature.CloudBackups) && file.IsEncrypted)
            await S.Send(new UploadCloudBackup(file.Path, Labels.BackupManualFile));
        await Reload();
    }

    /// <summary>
    /// Returns null straight away for unencrypted files. For encrypted ones it returns null only
    /// when the password dialog is cancelled; an empty password is returned as typed.
    /// </summary>
    static string? Secret(bool encrypted)
    {
        if (!encrypted)
            return null;
        string? text = null;
        var input = new PasswordBox();
        return Dialogs.Form(Labels.BackupPasswordTitle, Ui.Form(1, (Labels.Password, input)), () =>
        {
            text = input.Password;
            return Task.CompletedTask;
        }, 380, Labels.BackupOpenAction) ? text : null;
    }

    static async Task Restore(string path, bool encrypted)
    {
        if (!Dialogs.Confirm(Labels.BackupRestoreWarning))
            return;
        string? password = Secret(encrypted);
        // A cancelled password prompt aborts an encrypted restore before anything is sent.
        if (encrypted && password is null)
            return;
        await S.Send(new RestoreBackup(path, password));
        Dialogs.Info(Labels.BackupRestored);
        // The shell is restarted after a successful restore; if the restore request throws,
        // neither the message nor the restart happens.
        S.Shell.RestartAfterRestore();
    }

    static async Task RestoreFile()
    {
        string? path = Dialogs.PickFile(Labels.BackupFileFilter);
        if (path is null)
            return;
        // Only the first five bytes are read to decide whether the chosen file is encrypted. With
        // throwOnEndOfStream false, a shorter file leaves the remaining bytes zero instead of
        // throwing.
        var header = new byte[5];
        await using (var stream = File.OpenRead(path))
            await stream.ReadAtLeastAsync(header, header.Length, false);
        await Restore(path, BackupService.IsEncrypted(header));
    }

    async Task Remove(BackupFileInfo backup)
    {
        // The confirmation names the backup by its local date and time.
        if (!Dialogs.Confirm(Labels.BackupDeleteFile + Date(backup.CreatedAtUtc) + Labels.BackupDeleteFileTail))
            return;
        await S.Send(new DeleteBackup(backup.Path));
        await Reload();
    }

    async Task Up(BackupFileInfo backup)
    {
        // Cloud uploads carry the backup's label, or the manual-file text when the label is empty.
        await S.Send(new UploadCloudBackup(backup.Path, backup.Label.Length > 0 ? backup.Label : Labels.BackupManualFile));
        await Reload();
    }

    async Task Cloud()
    {
        // Cloud backups are listed fresh here rather than taken from the cached cloud field, and
        // errors are not caught.
        IReadOnlyList<CloudBackupInfo> items = await S.Send(new ListCloudBackups());
        CloudBackupInfo? selected = null;
        var table = new Table<CloudBackupInfo>()
            .Col(Labels.BackupDate, x => Date(x.CreatedAtUtc), 170)
            .Col(Labels.BackupLabel, x => x.Label, null, false, true)
            .Col(Labels.CloudDevice, x => x.DeviceName, 150)
            .Col(Labels.BackupSize, x => Size(x.SizeBytes), 100);
        table.Height = 260;
        table.Fill(items);
        // The submit callback records the row chosen in the table. Returning without a download
        // when the dialog is cancelled or nothing is selected keeps the local folder untouched.
        bool Form() => Dialogs.Form(Labels.CloudRestore, table, () =>
        {
            selected = table.Need();
            return Task.CompletedTask;
        }, 720, Labels.CloudDownloadRestore);
        if (!Form() || selected is null)
            return;
        // Downloads always go to the default folder, not the folder in the box, so they appear in
        // the table only when that is the folder being listed.
        string path = await S.Send(new DownloadCloudBackup(selected.Id, Host.Services.GetRequiredService<BackupService>().DefaultFolder));
        await Reload();
        // Cloud restores always ask for a password, since this screen only uploads encrypted
        // backups.
        await Restore(path, true);
    }
}
