using System.IO;
using System.Windows;
using Velopack;

namespace Soldalin.Desktop;

public static class Program
{
    /// <remarks>Velopack first — a binary it swaps or uninstalls must not run the
    /// app.</remarks>
    [STAThread]
    public static void Main()
    {
        // Must run before anything else in Main, since Velopack's install, update and uninstall
        // hooks can end the process here.
        VelopackApp.Build().Run();
        new DesktopApp().Run();
    }
}

public sealed class DesktopApp : Application
{
    public DesktopApp()
    {
        LoadTheme(this);
        ShutdownMode = ShutdownMode.OnLastWindowClose;
    }

    /// <summary>Merged once, at app scope — the window and every placard take the same resource,
    /// so windows opened later theme themselves with no extra merge.</summary>
    public static void LoadTheme(Application app) =>
        app.Resources.MergedDictionaries.Add(
            new ResourceDictionary { Source = new Uri(Ui.Xaml + "Theme.xaml") });

    private static readonly string Version =
        typeof(DesktopApp).Assembly.GetName().Version?.ToString() ?? T.Dash;

    protected override void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);
        // Handled is set to true, so a UI-thread fault is logged and reported, and the app keeps
        // running.
        DispatcherUnhandledException += (_, args) =>
        {
            DesktopApp.Trace(args.Exception);
            Dialogs.Error(T.FaultSaved);
            args.Handled = true;
        };
        // An unhandled fault on a background thread still ends the process; this handler can only
        // record it first.
        AppDomain.CurrentDomain.UnhandledException += (_, args) =>
        {
            if (args.ExceptionObject is Exception fault)
            {
                DesktopApp.Trace(fault);             // to the same file, not a lost console line
            }
        };
        TaskScheduler.UnobservedTaskException += (_, args) =>
        {
            DesktopApp.Trace(args.Exception);
            // Marks the task fault as observed after logging it, so it does not escalate later.
            args.SetObserved();
        };
        Host.Init();
        StartWindow.Show();
    }

    private static void Trace(Exception fault)
    {
        try
        {
            var log = Path.Combine(Host.DataFolder, "fault.log");
            // Once the log passes about 2 MB it is moved over the single older copy, so at most
            // two files are kept.
            if (File.Exists(log) && new FileInfo(log).Length > 2_000_000)
            {
                File.Move(log, Path.Combine(Host.DataFolder, "fault.old.log"), true);
            }
            // An invariant timestamp and the build version are written on every line, so entries
            // sort and can be matched to a release.
            File.AppendAllText(log,
                $"{DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'",
                    System.Globalization.CultureInfo.InvariantCulture)} v{Version} {fault}\n");
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            // the log itself failed
        }
    }
}

public static class StartWindow
{
    public static Window Build() => new StartScreen().Window;

    public static void Show() => Build().Show();
}
