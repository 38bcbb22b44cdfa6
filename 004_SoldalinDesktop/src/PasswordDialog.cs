/*
 * Builds and shows a dialog for changing the signed-in user's own password, in either a forced
 * first-login mode or an optional mode. Show creates one State object holding every control and
 * flag, wires the three password boxes to State.Refresh, shows the window and then returns
 * State.changed. Refresh recomputes the strength meter, rule checklist, mismatch hint and submit
 * enablement from the current field values. SubmitAsync sends a ChangeOwnPassword request and,
 * once that completes, marks the change done and closes the window.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.Domain.Rules;
using static Soldalin.Desktop.UiExtensions;

namespace Soldalin.Desktop;

/// <summary>The set/reset-own-password popup: first login forces it; elsewhere optional.</summary>
public static class PasswordDialog
{
    /// <summary>
    /// Indexed by the strength score d in Refresh, so it needs one entry for each score from 0 to
    /// 4; a score outside that range would throw when indexing.
    /// </summary>
    private static readonly string[] Tint =
        { F.bc, F.bc, F.cd, F.ce, F.ce };

    /// <summary><c>first</c> = forced change, checked against <c>temporary</c> instead of a typed
    /// current password. Returns true when a change was done.</summary>
    public static bool Show(bool first = false, string temporary = "")
    {
        var state = new State();
        state.first = first;
        state.temporary = temporary;
        state.changed = false;
        state.window = Ui.Win(Dl.O(), new Border(), 440, 300);
        state.window.SizeToContent = SizeToContent.Height;
        state.window.ResizeMode = ResizeMode.NoResize;
        // In first mode this box is created but never added to the layout or read, because the
        // temporary password replaces it.
        state.current = new PasswordBox { Uid = Dl.A() };
        state.fresh = new PasswordBox
            { Uid = Dl.R(), BorderBrush = Ui.B(F.at), BorderThickness = new Thickness(1.5) };
        state.confirm = new PasswordBox { Uid = Dl.S() };
        state.meter = new UniformGrid { Rows = 1, Height = 5, Margin = new Thickness(0, 10, 0, 6) };
        for (int i = 0; i < 4; i++)
        {
            // Every segment except the fourth gets a 4-unit right gap, so the row ends flush with
            // the fields above it.
            state.meter.Children.Add(new Border { Margin = new Thickness(0, 0, i < 3 ? 4 : 0, 0) });
        }

        state.strength = new TextBlock { FontSize = 12, FontWeight = FontWeights.Bold, Uid = Dl.N() };
        state.checklist = new StackPanel { Margin = new Thickness(0, 8, 0, 0) };
        state.mismatch = new TextBlock
        {
            Text = Dl.B(), FontSize = 12, Foreground = Ui.B(F.bc),
            Margin = new Thickness(0, 5, 0, 0), Visibility = Visibility.Collapsed,
        };
        state.submit = Ui.Btn(
            Dl.M(),
            state.SubmitAsync,
            Dl.P());
        // Replaces the button's initial content so the label can depend on the mode; the cast
        // assumes IconText puts its TextBlock second among its children.
        state.submit.Content = Ui.IconText(
            Ic.K,
            state.first ? Dl.Q() : Dl.L(),
            System.Windows.Media.Brushes.White,
            14)
            .Also(p => ((TextBlock)p.Children[1]).FontWeight = FontWeights.Bold);
        state.submit.MinHeight = 38;
        state.submit.Padding = new Thickness(16, 0, 16, 0);
        state.submit.IsDefault = true;
        // The current box also triggers Refresh because its value feeds the "differs from old
        // password" check and the submit rule.
        state.current.PasswordChanged += state.OnCurrentChanged;
        state.fresh.PasswordChanged += state.OnFreshChanged;
        state.confirm.PasswordChanged += state.OnConfirmChanged;
        var body = new StackPanel { Margin = new Thickness(22, 16, 22, 16) };
        // Forced mode hides the current-password field, because the temporary password serves as
        // the old value.
        if (!state.first)
        {
            body.Children.Add(Lbl(Dl.T()));
            body.Children.Add(state.current);
            body.Children.Add(new Border { Height = 12 });
        }

        body.Children.Add(Lbl(Dl.U()));
        body.Children.Add(state.fresh);
        body.Children.Add(state.meter);
        body.Children.Add(state.strength);
        body.Children.Add(state.checklist);
        body.Children.Add(new Border { Height = 8 });
        body.Children.Add(Lbl(Dl.V()));
        body.Children.Add(state.confirm);
        body.Children.Add(state.mismatch);
        var head = new Border
        {
            Padding = new Thickness(22, 16, 22, 16),
            BorderBrush = Ui.B(F.cg),
            BorderThickness = new Thickness(0, 0, 0, 1.5),
            Child = new StackPanel
            {
                Children =
                {
                    new TextBlock { Text = Dl.O(), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
                        FontSize = 24, Foreground = Ui.B(F.cw) },
                    new TextBlock { Text = state.first ? Dl.W() : Dl.X(), FontSize = 12,
                        Foreground = Ui.B(F.bv), TextWrapping = TextWrapping.Wrap },
                },
            },
        };
        var footer = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            HorizontalAlignment = HorizontalAlignment.Right,
        };
        // Only optional mode gets a cancel button; IsCancel makes Escape activate it.
        if (!state.first)
        {
            var cancel = Ui.Btn(
                Dl.Y(),
                null,
                Dl.Z());
            cancel.MinHeight = 38;
            cancel.Padding = new Thickness(14, 0, 14, 0);
            cancel.Margin = new Thickness(0, 0, 8, 0);
            cancel.IsCancel = true;
            cancel.Click += state.OnCancel;
            footer.Children.Add(cancel);
        }

        footer.Children.Add(state.submit);
        var content = new Grid();
        content.Children.Add(new Border { Padding = new Thickness(22, 12, 22, 12), Child = footer });
        content.Children.Add(Lists.Dashed().Also(l => l.VerticalAlignment = VerticalAlignment.Top));
        state.window.Content =
            new StackPanel { Children = { head, body, content } };
        // Focus is deferred to Loaded so it lands on the first visible input: fresh in forced
        // mode, current otherwise.
        state.window.Loaded += state.OnLoaded;
        // Runs once before showing, so the meter, checklist and disabled submit state are correct
        // before any typing.
        state.Refresh();
        Dialogs.Show(state.window);
        // True only if SubmitAsync got past its awaited send.
        return state.changed;
    }

    internal static TextBlock Lbl(string t)
        => new() { Text = t, FontSize = 12, Foreground = Ui.B(F.bv), Margin = new Thickness(0, 0, 0, 5) };

    /// <summary>
    /// One instance per Show call; it holds the controls and flags that the event handlers share.
    /// </summary>
    private sealed class State
    {
        public bool first;
        public string temporary;
        public PasswordBox current;
        public PasswordBox fresh;
        public bool changed;
        public System.Windows.Window window;
        public UniformGrid meter;
        public TextBlock strength;
        public StackPanel checklist;
        public TextBlock mismatch;
        public PasswordBox confirm;
        public Button submit;

        internal async Task SubmitAsync()
        {
            // The old value sent is the temporary password in forced mode and the typed current
            // password otherwise. If the send throws, the next two lines don't run, so changed
            // stays false and the window stays open.
            await S.Send<Done>(
                    new ChangeOwnPassword(first ? temporary : current.Password, fresh.Password));
            changed = true;
            window.Close();
        }

        /// <summary>Refreshes the segmented meter and the per-rule checklist, and enables submit only
        /// when the new password has at least 6 chars, differs from the old one and is confirmed.
        /// The mismatch hint only shows once the confirm field has any text.</summary>
        internal void Refresh()
        {
            string p = fresh.Password;
            // The value the new password must differ from.
            string referenceSource = first
                ? temporary
                : current.Password;
            // Example: with d = 2, segments 0 and 1 get Tint[2] and segments 2 and 3 get F.by.
            int d = PasswordRules.Strength(p);
            for (int i = 0; i < 4; i++)
            {
                ((Border)meter.Children[i]).Background =
                    Ui.B(i < d
                        ? Tint[d]
                        : F.by);
            }

            // An empty password shows Dl.M() instead of a rating name. The colour still comes from
            // Tint[d].
            strength.Text = p.Length == 0
                ? Dl.M()
                : PasswordRules.Name(d);
            strength.Foreground = Ui.B(Tint[d]);
            // The checklist is rebuilt from scratch on every call rather than updated in place.
            checklist.Children.Clear();
            (string, bool)[] checks =
            {
                (Dl.C() + Fmt.N(6) + Dl.D(), p.Length >= 6),
                (Dl.C() + Fmt.N(8) + Dl.E(), p.Length >= 8),
                (Dl.F(), p.Any(char.IsDigit)),
                (first ? Dl.H() : Dl.G(), p.Length > 0 && p != referenceSource),
            };
            foreach ((string t, bool ok) in checks)
            {
                // Each rule gets the Ic.K icon when met and Ic.I when not.
                checklist.Children.Add(Ui.IconText(ok ? Ic.K : Ic.I, t, Ui.B(ok ? F.ce : F.bv), 13)
                    .Also(r =>
                    {
                        ((TextBlock)r.Children[1]).FontSize = 12;
                        r.Margin = new Thickness(0, 0, 0, 4);
                    }));
            }

            // The hint stays hidden while the confirm field is empty, so no error appears before
            // the user starts confirming.
            mismatch.Visibility = confirm.Password.Length > 0 && confirm.Password != p
                ? Visibility.Visible
                : Visibility.Collapsed;
            // Example: in optional mode with current "" the button stays disabled even for a valid
            // new password. In forced mode the final clause is always true, so the temporary value
            // may be empty.
            bool canSubmit = p.Length >= 6 && p != referenceSource && confirm.Password == p
                && (first || referenceSource.Length > 0);
            submit.IsEnabled = canSubmit;
        }

        internal void OnCurrentChanged(object sender, RoutedEventArgs e)
        {
            // Every field change recomputes the whole view through Refresh.
            Refresh();
        }

        internal void OnFreshChanged(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        internal void OnConfirmChanged(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        internal void OnCancel(object sender, RoutedEventArgs e)
        {
            // Closes without setting changed, so Show returns false.
            window.Close();
        }

        internal void OnLoaded(object sender, RoutedEventArgs e)
        {
            (first ? fresh : current).Focus();
        }
    }
}
