using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Soldalin.App.Metadata;

namespace Soldalin.Desktop;

/// <summary>One rendered metadata field: the control shown, and how to read its value back as invariant facts.</summary>
public sealed class FieldEditor
{
    static readonly Dictionary<string, string> Icons = new()
    {
        [d.api.mez()] = d.api.mfa(), [d.api.mfb()] = d.api.mfc(), [d.api.mfd()] = d.api.mfe(), [d.api.mff()] = d.api.mfg(),
        [d.api.mfh()] = d.api.mfi(), [d.api.mfj()] = d.api.mfk(), [d.api.mfl()] = d.api.mfm(), [d.api.mfn()] = d.api.mfo()
    };

    public required FieldDef Def { get; init; }

    /// <summary>The whole thing to place in the layout.</summary>
    public required FrameworkElement Element { get; init; }

    public required Func<string> Read { get; init; }

    /// <summary>The actual text box when <see cref="Element"/> is something richer that has one inside.</summary>
    public FrameworkElement? Inner { get; init; }

    /// <summary>The text box behind the element — the box itself when it is plain text, its inner box when richer — for the keyboard.</summary>
    public FrameworkElement Input => Inner ?? Element;

    /// <summary>One field as its actual widget — a segment where two or three options are offered, a strip of chips for flags, a toggle for a yes/no. Everything else keeps <see cref="Create"/>, which is what this falls back to.</summary>
    public static FieldEditor Rich(FieldDef f, Dictionary<string, string> values, bool isNew)
    {
        var v = values.GetValueOrDefault(f.Name);

        if (f.Kind == FieldKind.Choice && !(f.Name.StartsWith(d.api.meo(), System.StringComparison.Ordinal)) && f.Options is { Count: 2 or 3 })
        {
            // A stored value that is not among the options falls back to the first option, so Read
            // always returns one of the offered values and never a blank.
            var preset = f.Options.Any(a => a.Value == v) ? v : f.Options[0].Value;
            var parts = f.Options.Select(a => (a.Value, new Button { Content = Fmt.T(a.Label), BorderThickness = new Thickness(0), MinHeight = 34, Padding = new Thickness(10, 0, 10, 0) })).ToList();
            Action paint = () =>
            {
                foreach (var (raw, b) in parts)
                {
                    var on = raw == preset;
                    b.Background = on ? Ui.B(d.api.mhq()) : Brushes.Transparent;
                    b.Foreground = on ? Brushes.White : Ui.B(d.api.mcg());
                    b.FontWeight = on ? FontWeights.Bold : FontWeights.Normal;
                }
            };
            var bar = new UniformGrid { Rows = 1 };
            foreach (var (raw, b) in parts)
            {
                // Each click replaces the captured preset, which Read returns, so the last segment
                // clicked is the value saved.
                b.Click += (_, _) => { preset = raw; paint(); };
                bar.Children.Add(b);
            }
            // Paints once before any click so the starting segment already shows as selected.
            paint();
            var field = new Border { BorderBrush = Ui.B(d.api.mep()), BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(4), Background = Ui.B(d.api.meq()), Child = bar, ClipToBounds = true };
            return new FieldEditor { Def = f, Element = field, Read = () => preset };
        }
        if (f.Kind == FieldKind.Flags)
        {
            // A flag on a fresh row starts with the first option on, rather than every box empty.
            var mask = (int)Fmt.Long(v);
            // The first option is switched on only for a new row with no stored bits. A saved row
            // whose mask is zero stays with every chip off.
            if (isNew && mask == 0 && f.Options is { Count: > 0 })
                mask = int.Parse(f.Options[0].Value, System.Globalization.CultureInfo.InvariantCulture);
            // Every option value must parse as an integer, or int.Parse throws while the form is
            // being built.
            var chips = (f.Options ?? []).Select(o => (bit: int.Parse(o.Value, System.Globalization.CultureInfo.InvariantCulture), Chip: Lists.Chip(o.Label, Icons.GetValueOrDefault(o.Label), false))).ToList();
            var strip = new WrapPanel();
            foreach (var (bit, chip) in chips) { chip.IsChecked = (mask & bit) != 0; strip.Children.Add(chip); }
            // Summing gives the right mask only when each option value is a distinct bit. For
            // example, with options 1, 2 and 4 and chips 1 and 4 ticked, Read returns "5".
            return new FieldEditor { Def = f, Element = strip, Read = () => chips.Where(c => c.Chip.IsChecked == true).Sum(c => c.bit).ToString(System.Globalization.CultureInfo.InvariantCulture) };
        }
        if (f.Kind == FieldKind.YesNo)
        {
            var (onLabel, offLabel, defaultOn) =
                f.Name == d.api.mer() ? (d.api.met(), d.api.meu(), false)
                : f.Name == d.api.mes() ? (d.api.mev(), d.api.meh(), true)
                : (d.api.meg(), d.api.meh(), false);
            // && binds tighter than ||, so the new-row default applies only to that one field
            // name. Any row, new or old, whose stored value matches the on value starts switched
            // on.
            var toggle = Lists.Toggle(isNew && f.Name == d.api.mer() || v == d.api.mew(), onLabel, offLabel, defaultOn);
            return new FieldEditor { Def = f, Element = toggle, Read = () => toggle.IsChecked == true ? d.api.mew() : d.api.njm() };
        }
        return Create(f, values, isNew);
    }

    /// <summary>Lay words over the top of whatever the field holds while it is empty — the place the name goes, the amount — without giving the words an edge anything else could focus or read as a value.</summary>
    public static FieldEditor Placeholder(FieldEditor editor, string text)
    {
        // Only a plain text box gets a hint. Any other editor is returned unchanged.
        if (editor.Element is not TextBox box)
            return editor;
        // With hit testing off, clicks on the hint pass through to the box underneath.
        var hint = new TextBlock { Text = text, Foreground = Ui.B(d.api.mbv()), IsHitTestVisible = false, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(11, 0, 11, 0) };
        box.TextChanged += (_, _) => hint.Visibility = box.Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        // TextChanged fires only on later edits, so the hint's starting visibility is set here
        // from the initial text.
        hint.Visibility = box.Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        // Both children share the one Grid cell, with the hint drawn over the box. Inner keeps the
        // box reachable for keyboard focus.
        return new FieldEditor { Def = editor.Def, Element = new Grid { Children = { box, hint } }, Inner = box, Read = editor.Read };
    }

    public static FieldEditor Create(FieldDef f, Dictionary<string, string> values, bool isNew)
    {
        var v = values.GetValueOrDefault(f.Name);

        switch (f.Kind)
        {
            case FieldKind.MultiLine:
                var multi = Ui.MultiLine(v ?? d.api.maq(), 3);
                return new FieldEditor { Def = f, Element = multi, Read = () => multi.Text };

            case FieldKind.Integer or FieldKind.Decimal or FieldKind.Percent:
                // A missing or empty value stays null rather than zero, so IsBlank can tell "not
                // entered" apart from 0 when the value is read back.
                var number = new NumberBox(string.IsNullOrEmpty(v) ? null : Fmt.Dec(v));
                return new FieldEditor { Def = f, Element = number, Read = () => number.IsBlank ? d.api.maq() : number.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) };

            case FieldKind.Money:
                var amount = new AmountBox(Fmt.Long(v));
                return new FieldEditor { Def = f, Element = amount, Read = () => amount.Rial.ToString(System.Globalization.CultureInfo.InvariantCulture) };

            case FieldKind.Date:
                // A null value or one that does not match the format fails the parse, and the date
                // box then starts empty.
                var parsedOk = System.DateOnly.TryParseExact(v, d.api.mcr(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var parsed);
                var date = new JalaliDateBox(parsedOk ? parsed : null, allowBlank: !f.Required);
                return new FieldEditor { Def = f, Element = date, Read = () => date.Value?.ToString(d.api.mcr(), System.Globalization.CultureInfo.InvariantCulture) ?? d.api.maq() };

            case FieldKind.YesNo:
                // A fresh row starts with the ordinary answer on it — "head of household" ticked for a person being entered is what that question almost always answers.
                var check = new CheckBox { IsChecked = (isNew && f.Name == d.api.mer()) || v == d.api.mew(), VerticalAlignment = VerticalAlignment.Center };
                return new FieldEditor { Def = f, Element = check, Read = () => check.IsChecked == true ? d.api.mew() : d.api.njm() };

            case FieldKind.Choice:
                var options = (f.Options ?? []).Select(a => (a.Label, a.Value));
                // An optional choice gets a leading entry whose value is the blank text, so it can
                // be cleared.
                if (!f.Required) options = options.Prepend((d.api.mcp(), d.api.maq()));
                var combo = Ui.Combo(options, v ?? d.api.maq());
                return new FieldEditor { Def = f, Element = combo, Read = () => Ui.Val<string>(combo) };

            case FieldKind.Flags:
                // Each reason sets its own bit; the value is the sum of the ticked ones.
                var mask = (int)Fmt.Long(v);
                // The index is used only so that the first option can be ticked by default on a
                // new, empty row.
                var chips = (f.Options ?? []).Select((o, i) =>
                {
                    var bit = int.Parse(o.Value, System.Globalization.CultureInfo.InvariantCulture);
                    var cb = new CheckBox { Content = Fmt.T(o.Label), IsChecked = (mask & int.Parse(o.Value, System.Globalization.CultureInfo.InvariantCulture)) != 0 || (isNew && mask == 0 && i == 0) };
                    return (bit, cb);
                }).ToList();
                return new FieldEditor
                {
                    Def = f,
                    Element = Ui.H(12, chips.Select(c => (System.Windows.UIElement)c.cb).ToArray()),
                    Read = () => chips.Where(c => c.cb.IsChecked == true).Sum(c => c.bit).ToString(System.Globalization.CultureInfo.InvariantCulture)
                };

            case FieldKind.Lookup:
                var lookup = new LookupBox(f.Lookup);
                if (Guid.TryParse(v, out var id))
                    lookup.Set(id, Fmt.T(values.GetValueOrDefault(f.Name + d.api.mex()) ?? d.api.maq()));
                return new FieldEditor { Def = f, Element = lookup, Read = () => lookup.Value?.ToString() ?? d.api.maq() };

            case FieldKind.DateTime:
                return new FieldEditor
                {
                    Def = f,
                    Element = Ui.T(DateTime.TryParse(v, null, System.Globalization.DateTimeStyles.RoundtripKind, out var time) ? Fmt.Time(time) : d.api.maq()),
                    Read = () => v
                };

            default:
                // An identity number's own leading zeros are part of it: "0493…" and "493…" are not the same number, so the number is true text in a left-to-right box.
                var text = Ui.Input(v ?? d.api.maq());
                // Only names listed in Codes get left-to-right layout and digit normalising. Other
                // text is read back exactly as typed.
                if (!IsCode(f.Name))
                    return new FieldEditor { Def = f, Element = text, Read = () => text.Text };
                text.FlowDirection = FlowDirection.LeftToRight; text.TextAlignment = TextAlignment.Right;
                // Digits typed in Persian are converted to Latin and surrounding spaces are
                // trimmed, so the same code is always stored the same way.
                return new FieldEditor { Def = f, Element = text, Read = () => Soldalin.Domain.PersianText.LatinDigits(text.Text).Trim() };
        }
    }

    /// <summary>Fields that hold a code rather than a quantity: shown left to right and read back with Latin digits.</summary>
    static readonly HashSet<string> Codes =
    [
        d.api.mfp(), d.api.mfq(), d.api.mfr(), d.api.mfs(), d.api.mft(), d.api.mfu(), d.api.mfv(), d.api.mfw(),
        d.api.mfx(), d.api.mfy(), d.api.mfz(), d.api.mga(), d.api.mgb(), d.api.mgc(), d.api.mgd(), d.api.mge(), d.api.mgf(), d.api.mgg()
    ];

    static bool IsCode(string name) => Codes.Contains(name);

    /// <summary>Form rows under a label, grouping fields that share a group into one titled section.</summary>
    public static UIElement Layout(IReadOnlyList<FieldEditor> editors)
    {
        var stack = new StackPanel();
        // Groups come out in the order in which their first field appears. Fields without a group
        // share a single section.
        foreach (var group in editors.GroupBy(e => e.Def.Group ?? d.api.maq()))
        {
            // A group whose key has no text gets no heading.
            if (group.Key.Length > 0)
            {
                var heading = Ui.H2(group.Key);
                heading.Margin = new Thickness(0, 6, 0, 8);
                stack.Children.Add(heading);
            }
            // Long-text fields are taken out of the two-column form and placed after it at full
            // width. Within a group, they therefore always follow the other fields.
            var inline = group.Where(e => e.Def.Kind != FieldKind.MultiLine).ToList();
            stack.Children.Add(Ui.Form(2, inline.Select(e => (Label(e.Def), Label(e))).ToArray()));
            foreach (var e in group.Where(e => e.Def.Kind == FieldKind.MultiLine))
                stack.Children.Add(Ui.Form(1, (Label(e.Def), Label(e))));
        }
        return stack;
    }

    static string Label(FieldDef field) => field.Required ? field.Label + d.api.mey() : field.Label;

    static UIElement Label(FieldEditor editor)
    {
        // Building the label also disables a read-only editor. This is a side effect of laying the
        // form out.
        if (editor.Def.ReadOnly) editor.Element.IsEnabled = false;
        return editor.Def.Hint is { } h ? Ui.V(2, editor.Element, Ui.Note(h)) : editor.Element;
    }

    /// <summary>Read every named editor's values.</summary>
    public static Dictionary<string, string> ReadAll(IEnumerable<FieldEditor> editors)
        => editors.Where(e => !e.Def.ReadOnly).ToDictionary(e => e.Def.Name, e => e.Read());
}
