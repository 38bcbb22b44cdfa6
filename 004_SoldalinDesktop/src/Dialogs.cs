using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// The program's modal windows: a form with its save button, the yes/no question, the notice,
/// and the system file pickers. Each is owned by the window in front, so it opens over it.
public static class Dialogs
{
    /// The "no value" of an optional caption, keycap or path part.
    public const string OptionNone = "";

    /// A test hook: when set, a window about to be shown is handed to it instead.
    public static Action<Window>? Inspect { get; set; }

    /// The window in front, else the shell's, else none.
    static Window? Owner() =>
        Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive) ?? S.Shell?.Window;

    /// Shows a prepared window modally over the window in front.
    public static void Show(Window window)
    {
        if (Inspect is { } inspect)
        {
            inspect(window);
            return;
        }
        var owner = Owner();
        if (owner is not null && !ReferenceEquals(owner, window))
        {
            window.Owner = owner;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }
        window.ShowDialog();
    }

    /// A form: the body above a save and a cancel button. Save runs <paramref name="submit"/>;
    /// the form closes and returns true only when it finishes. A rule the submit breaks
    /// (a DomainException) is shown in the form, which stays open with what was typed.
    /// Enter saves unless <paramref name="acceptEnter"/> is false (bodies whose own boxes take
    /// Enter); Escape cancels.
    public static bool Form(string title, UIElement body, Func<Task> submit, double width = 520, string? action = null, bool acceptEnter = true)
    {
        var saved = false;
        var error = Ui.Note("", Tone.Bad);
        error.Visibility = Visibility.Collapsed;
        Window? window = null;
        var save = Ui.Primary(action ?? "ثبت", async () =>
        {
            error.Visibility = Visibility.Collapsed;
            try
            {
                await submit();
                saved = true;
                window!.Close();
            }
            catch (DomainException e)
            {
                error.Text = Fmt.T(e.Message);
                error.Visibility = Visibility.Visible;
            }
        });
        save.IsDefault = acceptEnter;
        // A cancel button closes the modal window by itself, on a click and on Escape.
        var cancel = Ui.Btn("انصراف");
        cancel.IsCancel = true;
        var bar = Ui.H(8, save, cancel);
        bar.Margin = new Thickness(20, 10, 20, 14);
        var content = Ui.Layout(
            Ui.H2(title).Also(h => h.Margin = new Thickness(20, 16, 20, 8)),
            Ui.Scroll(Ui.V(8, body, error).Also(v => v.Margin = new Thickness(20, 4, 20, 4))),
            bar);
        window = Ui.Win(title, content, width, 200);
        window.SizeToContent = SizeToContent.Height;
        window.MaxHeight = SystemParameters.WorkArea.Height * 0.94;
        window.ResizeMode = ResizeMode.NoResize;
        window.ShowInTaskbar = false;
        window.Loaded += (_, _) => body.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
        Show(window);
        return saved;
    }

    /// A yes/no question; true on yes.
    public static bool Confirm(string text) =>
        MessageBox.Show(Fmt.T(text), "", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No,
            MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign) == MessageBoxResult.Yes;

    /// A notice the user acknowledges.
    public static void Info(string text) =>
        MessageBox.Show(Fmt.T(text), "", MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK,
            MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);

    /// A failure, as a sentence the user can act on.
    public static void Error(string text) =>
        MessageBox.Show(Fmt.T(text), "", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK,
            MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);

    /// The system file picker: open, or save under <paramref name="name"/>. Null when cancelled.
    public static string? PickFile(string filter, bool save = false, string? name = null)
    {
        Microsoft.Win32.FileDialog dialog = save
            ? new Microsoft.Win32.SaveFileDialog { FileName = name ?? "", OverwritePrompt = true }
            : new Microsoft.Win32.OpenFileDialog { CheckFileExists = true };
        dialog.Filter = filter;
        return dialog.ShowDialog(Owner()) == true ? dialog.FileName : null;
    }

    /// The system folder picker. Null when cancelled.
    public static string? PickFolder()
    {
        var dialog = new Microsoft.Win32.OpenFolderDialog();
        return dialog.ShowDialog(Owner()) == true ? dialog.FolderName : null;
    }
}
