/*
 * Pairs a text box with a popup list of server-side search results. Each edit clears any chosen id
 * and restarts a debounce timer; when the timer fires, a search request carrying the lookup key,
 * the typed text and the optional filters fills the list. Arrow keys move the selection, while
 * Return, Tab or a mouse click picks an item, which sets Value and the text together and raises
 * Changed. Text written through Set is ignored by the edit handler, so it neither clears Value nor
 * starts a search.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using Soldalin.App.Metadata;
using Soldalin.Domain;
using static System.Math;

namespace Soldalin.Desktop;

/// <summary>A text box that searches its options server-side as the user
/// types and offers the matches in a dropdown list.</summary>
public sealed class LookupBox : UserControl
{
    private readonly TextBox Banner = new();
    private readonly Popup Drop = new() { StaysOpen = false, Placement = PlacementMode.Bottom, AllowsTransparency = false };
    private readonly ListBox Options = new() { MaxHeight = 260, DisplayMemberPath = nameof(Choice.Label) };
    /// <summary>
    /// Debounce delay: because every edit restarts the timer, a search runs only 220 ms after the
    /// last keystroke.
    /// </summary>
    private readonly DispatcherTimer Timer = new() { Interval = TimeSpan.FromMilliseconds(220) };
    private readonly string LookupKey;
    /// <summary>
    /// True only while Set runs, so the TextChanged handler can tell code-written text from user
    /// edits.
    /// </summary>
    private bool LoadingProgrammatically;
    public Guid? Value { get; private set; }
    public string Label => Banner.Text!;
    public Dictionary<string, string>? Filters { get; set; }
    public event Action? Changed;
    public LookupBox(string key)
    {
        LookupKey = key;
        Grid host = new();
        host.Children.Add(Banner);
        host.Children.Add(Drop);
        Content = host;
        Drop.PlacementTarget = Banner;
        Border bdr = new() { BorderBrush = Ui.B(""), BorderThickness = new Thickness(1), Background = Ui.B(""), Child = Options };
        Ui.Rtl(bdr);
        Drop.Child = bdr;
        // Stopping first makes each burst of typing produce a single search.
        Timer.Tick += async (_, _) => { Timer.Stop(); await Reload(); };
        Banner.TextChanged += (_, e) =>
        {
            if (LoadingProgrammatically) return;
            // Editing invalidates an earlier pick; Changed fires only if a value was actually
            // cleared.
            if (Value != null) { Value = null; Changed?.Invoke(); }
            Timer.Stop(); Timer.Start();
        };
        Banner.GotKeyboardFocus += (_, _) => Banner.SelectAll();
        Banner.PreviewKeyDown += KeyDown;
        Options.PreviewMouseLeftButtonUp += (_, _) => Pick();
    }
    private async Task Reload() => await Ui.Run(Load);
    private async Task Load()
    {
        IReadOnlyList<LookupOption> found = await S.Send<IReadOnlyList<LookupOption>>(new LookupSearch(LookupKey, Banner.Text, 30, Filters));
        Options.ItemsSource = found.Select(f => new Choice(f.Id, Fmt.T(string.IsNullOrEmpty(f.Sub) ? f.Label : f.Label + "" + f.Sub), Fmt.T(f.Label))).ToList();
        // The popup is never narrower than 260, so a 180-wide box still gets a 260-wide list.
        Drop.Width = Max(Banner.ActualWidth, 260);
        // Results that arrive after focus has left the box do not open the popup.
        Drop.IsOpen = found.Count > 0 && Banner.IsKeyboardFocused;
        // Preselecting the first match lets Return pick it straight away.
        if (found.Count > 0) Options.SelectedIndex = 0;
    }
    private void KeyDown(object s, KeyEventArgs e)
    {
        // With the list closed, Down starts a search at once instead of waiting for the timer;
        // other keys pass through untouched.
        if (!Drop.IsOpen) { if (e.Key == Key.Down) Reload(); return; }
        // The index is clamped to 0..Count-1, so Up on the first item stays on it.
        if (e.Key == Key.Up) { Options.SelectedIndex = Max(Options.SelectedIndex - 1, 0); Options.ScrollIntoView(Options.SelectedItem); e.Handled = true; }
        else if (e.Key == Key.Down) { Options.SelectedIndex = Min(Options.SelectedIndex + 1, Options.Items.Count - 1); Options.ScrollIntoView(Options.SelectedItem); e.Handled = true; }
        else if (e.Key is Key.Return or Key.Tab) { Pick(); e.Handled = e.Key == Key.Return; }
        else if (e.Key == Key.Escape) { Drop.IsOpen = false; e.Handled = true; }
    }
    private void Pick()
    {
        // Does nothing when no item is selected.
        if (Options.SelectedItem is not Choice o) return;
        // Name holds the formatted label without the Sub text, so the box shows only the label.
        Set(Guid.Parse(o.Id), o.Name);
        Drop.IsOpen = false;
        Changed?.Invoke();
    }
    public void Set(Guid? id, string label) { LoadingProgrammatically = true; Value = id; Banner.Text = label; LoadingProgrammatically = false; }
    /// <summary>
    /// Resets both the id and the text without raising Changed.
    /// </summary>
    public void Clear() => Set(null, "");
    public bool Focus() => Banner.Focus();
    /// <summary>The selected id; throws a friendly error if it is empty.</summary>
    public Guid Need(string label) => Value ?? throw new DomainException("" + label + "", "");
    /// <summary>One option in the dropdown. A record so it carries equality and
    /// a readable ToString.</summary>
    private sealed record Choice(string Id, string Label, string Name);
}
