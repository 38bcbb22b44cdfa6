using System.IO;
using System.Text.Json;

namespace Soldalin.Desktop;

/// keyboard shortcuts declared as one data-driven keymap per surface: each scope maps an
/// action to its gesture. Built-in defaults ship in shortcuts.json (loaded once per process),
/// and a file of the same name in the data folder, when present, is overlaid on top
public static partial class Shortcuts
{
    private static Dictionary<string, Dictionary<string, string>>? map;
    private static Dictionary<string, Dictionary<string, string>> Map => map ??= Load();

    private static Dictionary<string, Dictionary<string, string>> Load()
    {
        // The built-in keymap must be embedded under this exact name. A missing resource fails
        // here on the null stream.
        using var stream = typeof(Shortcuts).Assembly.GetManifestResourceStream("shortcuts.json")!;
        // Only the overlay is guarded below. A malformed built-in keymap throws and reaches the
        // caller.
        var result = Parse(new StreamReader(stream).ReadToEnd());
        var sets = System.IO.Path.Combine(Host.DataFolder, "shortcuts.json");
        try
        {
            if (File.Exists(sets))
            {
                foreach (var (scope, bindings) in Parse(File.ReadAllText(sets)))
                {
                    // The overlay merges one action at a time. A scope in the user file adds to or
                    // replaces individual bindings and leaves the scope's other defaults in place.
                    if (!result.TryGetValue(scope, out var into))
                    {
                        result[scope] = into = new Dictionary<string, string>();
                    }
                    foreach (var (action, gesture) in bindings)
                    {
                        // A user binding replaces the built-in one for the same action.
                        into[action] = gesture;
                    }
                }
            }
        }
        catch (Exception something) when (
            something is IOException or JsonException
                or UnauthorizedAccessException or ArgumentException)
        {
            // a corrupt keymap overlay falls back to the built-in defaults
        }
        return result;
    }

    private static Dictionary<string, Dictionary<string, string>> Parse(string json)
    {
        var result = new Dictionary<string, Dictionary<string, string>>();
        using var document = JsonDocument.Parse(json);
        // Top-level entries that are not objects are skipped, not treated as errors.
        foreach (var scope in document.RootElement.EnumerateObject().Where(element =>
            element.Value.ValueKind == JsonValueKind.Object))
        {
            // Within a scope, only string-valued entries become bindings. A repeated action name
            // inside one scope makes ToDictionary throw ArgumentException, and that exception is
            // among the ones the overlay catch filters for.
            result[scope.Name] = scope.Value.EnumerateObject()
                .Where(element => element.Value.ValueKind == JsonValueKind.String)
                .ToDictionary(element => element.Name, element => element.Value.GetString()!);
        }
        return result;
    }

    /// the gesture bound to 'action' within 'scope', falling back to the global scope, then to
    /// no gesture at all (the action still exists, reachable by other means; reported honestly
    /// as unbound rather than guessed)
    public static string Gesture(string scope, string action)
    {
        // A binding in the scope itself wins over the global binding for the same action.
        if (Map.TryGetValue(scope, out var keys) && keys.TryGetValue(action, out var gesture))
        {
            return gesture;
        }
        return Map.TryGetValue(Scopes.Global, out var shared) && shared.TryGetValue(action, out var global)
            ? global
            : Legend.Not_set;
    }

    /// the display label of 'action''s gesture in 'scope' for a menu item: the plus and minus
    /// gestures are shown as they stand, any other is split at '+', each part put in its
    /// display word, and rejoined with the display separator
    public static string Label(string scope, string action)
    {
        var gesture = Gesture(scope, action);
        if (gesture == Legend.Escape || gesture == Legend.F4 || gesture == Legend.Alt_F4)
        {
            return gesture;
        }
        return string.Join(Legend.Mod_Separator,
            gesture.Split('+').Select(part => Legend.Word(part)));
    }

    /// whether the gesture bound to 'action' within 'scope' is exactly this key event — the one
    /// test every shortcut site asks, so a customised binding takes effect everywhere at once;
    /// 'numpadOnly' restricts the plus and minus gestures to the keypad's keys
    public static bool Is(System.Windows.Input.KeyEventArgs e, string scope, string action, bool numpadOnly = false)
    {
        var gesture = Gesture(scope, action).Trim();
        // A blank gesture never matches any key.
        if (gesture.Length == 0)
        {
            return false;
        }
        // an alt-gesture arrives as 'System' with the real key in e.SystemKey
        var key = e.Key == System.Windows.Input.Key.System ? e.SystemKey : e.Key;
        if (gesture == Legend.Escape)
        {
            return key == System.Windows.Input.Key.Add || (!numpadOnly && key == System.Windows.Input.Key.OemPlus);
        }
        if (gesture == Legend.F4 || gesture == Legend.Alt_F4)
        {
            return key == System.Windows.Input.Key.Subtract || (!numpadOnly && key == System.Windows.Input.Key.OemMinus);
        }
        // Each part is trimmed, so "Ctrl + S" parses the same as "Ctrl+S".
        var parts = gesture.Split('+').Select(part => part.Trim()).ToList();
        var mods = System.Windows.Input.ModifierKeys.None;
        // Every part but the last is a modifier. Unknown modifier names add nothing, so "Win+S"
        // requires that no modifiers are held.
        foreach (var modifier in parts.Take(parts.Count - 1))
        {
            mods |= modifier.ToLowerInvariant() switch
            {
                "ctrl" or "control" => System.Windows.Input.ModifierKeys.Control,
                "shift" => System.Windows.Input.ModifierKeys.Shift,
                "alt" => System.Windows.Input.ModifierKeys.Alt,
                _ => System.Windows.Input.ModifierKeys.None,
            };
        }
        // The held modifiers must match exactly. For "Ctrl+S", pressing Ctrl+Shift+S does not
        // match. An unrecognised key name yields null, which never equals the pressed key.
        return e.KeyboardDevice.Modifiers == mods && KeyOf(parts[^1]) == key;
    }

    private static System.Windows.Input.Key? KeyOf(string name)
    {
        // These aliases are checked first because they are not Key member names (e.g. "del",
        // "esc", "ins"), or because they spell the same key two ways.
        switch (name.ToLowerInvariant())
        {
            case "enter":
            case "return":
                return System.Windows.Input.Key.Enter;

            case "space":
                return System.Windows.Input.Key.Space;

            case "tab":
                return System.Windows.Input.Key.Tab;

            case "ins":
            case "insert":
                return System.Windows.Input.Key.Insert;

            case "del":
            case "delete":
                return System.Windows.Input.Key.Delete;

            case "esc":
            case "escape":
                return System.Windows.Input.Key.Escape;
        }
        // any other named WPF Key ("NumPad5", "F5", "Home"), parsed case-insensitively
        return Enum.TryParse<System.Windows.Input.Key>(name, true, out var parsed) ? parsed : null;
    }

    // the labels of the list surface's record shortcuts
    public static string ListNew => Label(Scopes.List, Actions.CreateRecord);
    public static string ListOpen => Label(Scopes.List, Actions.OpenRecord);
    public static string ListDelete => Label(Scopes.List, Actions.DeleteRecord);
    public static string ListRefresh => Label(Scopes.List, RefreshRecords);
}
