/*
 * Shows users as a filterable table on the left and an edit form for one user on the right. Reload
 * fetches users and roles through S.Send, refreshes the licence summary and then reselects a user,
 * which fills the form through Edit or NewUser. Both of those finish by calling Filter, so the row
 * highlight always follows _current. The chosen role lives only in _roleId and is redrawn as a row
 * of buttons. The password is held in two overlapping controls that ShowPassword keeps in sync,
 * and Save sends SaveUser and stores the returned id so the following Reload reselects that user.
 */
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.App.Metadata;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>کاربران و نقش‌های دسترسی — RBAC.</summary>
public sealed class UsersScreen : Screen {
    public override string Heading => T.Users.Title;

    /// <summary>
    /// Five column widths shared by the header and every row through Columns(); a zero marks the
    /// single star column that takes the leftover width, and the rest are fixed pixel widths
    /// matching the five cells Row adds.
    /// </summary>
    private static readonly double[] ColumnWidths = [0, 140, 140, 130, 90];

    /// <summary>
    /// Last lists fetched by Reload; Filter and RenderRoles draw from these copies without querying
    /// again.
    /// </summary>
    private IReadOnlyList<UserRow> _users = [];
    private IReadOnlyList<RoleRow> _roles = [];
    /// <summary>
    /// _current is the user loaded into the form, or null while creating one; _selectedId is the id
    /// Reload tries to reselect; _roleId is the role button shown as chosen and the one Save sends.
    /// </summary>
    private UserRow? _current;
    private Guid? _selectedId;
    private Guid _roleId;

    private readonly StackPanel _rows = new();
    private readonly TextBlock _summary = new() { FontSize = 12.5, Foreground = Ui.B(K.Muted), VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(14, 0, 0, 0) };
    private readonly TextBox _search;

    private readonly TextBlock _formTitle = new() { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20 };
    private readonly TextBox _displayName = Ui.Input(Fmt.Dash), _username = Ui.Input(Fmt.Dash);
    private readonly WrapPanel _rolePanel = new();
    /// <summary>
    /// The masked box and the plain text box sit in the same grid cell and only one is visible at a
    /// time, so PasswordValue reads whichever is showing.
    /// </summary>
    private readonly PasswordBox _password = new() { MinHeight = 38, VerticalContentAlignment = VerticalAlignment.Center, FlowDirection = FlowDirection.LeftToRight };
    private readonly TextBox _passwordText = Ui.Input(Fmt.Dash);
    private readonly TextBlock _passwordLabel = Label(T.Users.PasswordSet);
    private readonly TextBlock _passwordHint = new() { FontSize = 12, Foreground = Ui.B(K.Muted), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 6, 0, 0) };
    private readonly LookupBox _cashAccount = new(Lookups.Account);
    private readonly CheckBox _active = new() { Content = T.Users.Active, VerticalContentAlignment = VerticalAlignment.Center };
    /// <summary>
    /// Assigned in the constructor rather than inline because their click handlers call instance
    /// methods, which a field initializer cannot reference.
    /// </summary>
    private readonly Button _generateButton, _deleteButton;

    public UsersScreen() {
        // Filter is synchronous, so the callback runs it and hands back an already completed task
        // to satisfy the async signature.
        var (st, box) = Lists.Search(T.Common.Search, Task () => { Filter(); return Task.CompletedTask; }, 220);
        _search = box;
        st.Margin = new Thickness(14, 0, 0, 0);

        var add = Lists.Action(T.Users.New, T.Users.New, Shortcuts.ListNew, Task () => { NewUser(); return Task.CompletedTask; }, primary: true);
        var head = new DockPanel { Margin = new Thickness(22, 16, 22, 14) };
        DockPanel.SetDock(add, Dock.Right);
        head.Children.Add(add);
        head.Children.Add(new StackPanel { Orientation = Orientation.Horizontal }.Also(h => {
            h.Children.Add(new TextBlock { Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, VerticalAlignment = VerticalAlignment.Center });
            h.Children.Add(_summary);
            h.Children.Add(st);
        }));
        // The header uses the same Columns() grid as each row so titles line up with cells; the
        // first column gets a wider left margin of 22 to match the row name cell.
        var colorWidths = Columns();
        for (var i = 0; i < T.Users.Cols.Length; i++) {
            colorWidths.Children.Add(new TextBlock { Text = T.Users.Cols[i], FontSize = 12.5, FontWeight = FontWeights.Bold, Foreground = Ui.B(K.Muted), VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(i == 0 ? 22 : 8, 0, 8, 0) }.Also(t => Grid.SetColumn(t, i)));
        }
        var headerBorder = new Border { Background = Ui.B(K.DeskSoft), BorderBrush = Ui.B(K.Line), BorderThickness = new Thickness(0, 1.5, 0, 1.5), Height = 36, Child = colorWidths };

        var left = new DockPanel();
        // Head and column header are docked to the top first, so the scrolling row list added last
        // fills the remaining height.
        foreach (var part in new UIElement[] { head, headerBorder }) { DockPanel.SetDock(part, Dock.Top); left.Children.Add(part); }
        left.Children.Add(Ui.Scroll(_rows));
        var leftSheet = Screen.Sheet(left);
        leftSheet.Margin = new Thickness(18, 14, 9, 18);

        _username.FlowDirection = FlowDirection.LeftToRight;
        _passwordText.FlowDirection = FlowDirection.LeftToRight;
        _passwordText.Visibility = Visibility.Collapsed;
        var eye = new Button { Content = Ui.Icon("eye", Ui.B(K.Muted), 16), Width = 38, MinHeight = 38, Padding = new Thickness(0), BorderThickness = new Thickness(0), Background = Brushes.Transparent, ToolTip = T.Users.ShowPassword, Focusable = false, HorizontalAlignment = HorizontalAlignment.Right };
        // If the masked box is currently visible the click passes true and reveals the text,
        // otherwise it masks it again.
        eye.Click += (_, _) => ShowPassword(_password.Visibility == Visibility.Visible);
        var passwordHost = new Grid();
        passwordHost.Children.Add(_password);
        passwordHost.Children.Add(_passwordText);
        passwordHost.Children.Add(eye);
        var manageRoles = new TextBlock { Text = T.Users.ManageRoles, Foreground = Ui.B(K.Accent), FontSize = 12.5, TextDecorations = TextDecorations.Underline, Cursor = Cursors.Hand, Margin = new Thickness(0, 8, 0, 0), HorizontalAlignment = HorizontalAlignment.Left };
        manageRoles.MouseLeftButtonUp += (_, _) => S.Shell?.Open(new RolesScreen());
        var form = new StackPanel { Margin = new Thickness(22, 18, 22, 18) };
        form.Children.Add(Field(T.Users.Name, _displayName));
        form.Children.Add(Field(T.Users.Username, _username));
        form.Children.Add(new StackPanel {
            Margin = new Thickness(0, 0, 0, 14)
        }.Also(w => { w.Children.Add(Label(T.Users.Cols[2])); w.Children.Add(_rolePanel); w.Children.Add(manageRoles); }));
        form.Children.Add(new StackPanel {
            Margin = new Thickness(0, 0, 0, 14)
        }.Also(w => { w.Children.Add(_passwordLabel); w.Children.Add(passwordHost); w.Children.Add(_passwordHint); }));
        form.Children.Add(Field(T.Users.DefaultCash, _cashAccount));
        form.Children.Add(_active);
        var save = Lists.Action(T.Users.Save, T.Users.Save, Shortcuts.Label(T.Users.Save, Shortcuts.Save), Task () => Save(), primary: true);
        _generateButton = Lists.Action(T.Users.Generate, T.Users.Generate, Fmt.Dash, Task () => { Generate(); return Task.CompletedTask; });
        _deleteButton = Lists.Action(T.Users.Delete, T.Users.Delete, Fmt.Dash, Task () => Delete(), danger: true);
        var footerRow = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(22, 12, 22, 12) };
        footerRow.Children.Add(save);
        footerRow.Children.Add(_generateButton);
        footerRow.Children.Add(_deleteButton);
        var footerBorder = new Border { Background = Ui.B(K.DeskSoft) };
        footerBorder.Child = new StackPanel().Also(w => { w.Children.Add(Lists.Dashed()); w.Children.Add(footerRow); });
        var titleBorder = new Border { BorderBrush = Ui.B(K.Line), BorderThickness = new Thickness(0, 0, 0, 1.5), Padding = new Thickness(22, 18, 22, 14) };
        titleBorder.Child = _formTitle;
        var rightDock = new DockPanel();
        DockPanel.SetDock(titleBorder, Dock.Top);
        rightDock.Children.Add(titleBorder);
        DockPanel.SetDock(footerBorder, Dock.Bottom);
        rightDock.Children.Add(footerBorder);
        rightDock.Children.Add(Ui.Scroll(form));

        var rightSheet = Screen.Sheet(rightDock);
        rightSheet.Width = 390;
        rightSheet.Margin = new Thickness(9, 14, 18, 18);
        // The right sheet is docked and added first so that leftSheet, as the last child, fills
        // all remaining width.
        DockPanel.SetDock(rightSheet, Dock.Right);

        Content = new DockPanel {
            Children = {
                rightSheet,
                leftSheet
            }
        };
        // The save shortcut is checked before the focus test so it works while typing; F2 and F8
        // are skipped inside a TextBox or PasswordBox, and F8 also needs a loaded user.
        PreviewKeyDown += async (_, e) => {
            if (Shortcuts.Is(e, T.Users.Save, Shortcuts.Save, false)) { e.Handled = true; await Ui.Run(Save); return; }
            if (Keyboard.FocusedElement is TextBox or PasswordBox) return;
            if (e.Key == System.Windows.Input.Key.F2) { e.Handled = true; NewUser(); }
            else if (e.Key == System.Windows.Input.Key.F8 && _current is not null) { e.Handled = true; await Ui.Run(Delete); }
        };
    }

    private static TextBlock Label(string text)
        => new TextBlock { Text = text, FontSize = 12.5, Foreground = Ui.B(K.Muted), Margin = new Thickness(0, 0, 0, 6) };

    private static StackPanel Field(string label, FrameworkElement input) {
        var panel = new StackPanel { Margin = new Thickness(0, 0, 0, 14) };
        panel.Children.Add(Label(label));
        panel.Children.Add(input);
        return panel;
    }

    private static Grid Columns() {
        var grid = new Grid();
        foreach (var width in ColumnWidths)
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = width == 0 ? new GridLength(1, GridUnitType.Star) : new GridLength(width) });
        return grid;
    }

    /// <summary>
    /// Null means the user has never logged in. The UTC value is converted to local time; a login
    /// today or yesterday shows that word followed by the time in Persian digits, and an older
    /// login shows only the date with no time.
    /// </summary>
    private static string LastLogin(DateTime? at) {
        if (at is not { } value) return T.Users.NeverLoggedIn;
        var local = value.ToLocalTime();
        var day = DateOnly.FromDateTime(local);
        var time = PersianText.Digits(local.ToString(Fmt.TimePattern, CultureInfo.InvariantCulture));
        if (day == S.Today) return T.Common.Today + time;
        if (day == S.Today.AddDays(-1)) return T.Common.Yesterday + time;
        return Fmt.Date(day);
    }

    /// <summary>یک سلول از سطر جدول با همان عرض ستون‌ها.</summary>
    internal static TextBlock Cell(string text, int col, string brush, bool bold = false, bool raw = false)
        => new TextBlock { Text = raw ? text : Fmt.T(text), Foreground = Ui.B(brush), FontWeight = bold ? FontWeights.Bold : FontWeights.Normal, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0), TextTrimming = TextTrimming.CharacterEllipsis, HorizontalAlignment = HorizontalAlignment.Left }.Also(t => Grid.SetColumn(t, col));

    public override async Task Reload() {
        _users = await S.Send(new ListUsers());
        _roles = await S.Send(new ListRoles());
        var active = _users.Count(u => u.IsActive);
        // A licence cap from 1 to 9999 shows the active count against that cap; zero or any value
        // of 10000 and above is treated as unlimited, and only the active count is shown.
        _summary.Text = Fmt.T(S.License.MaxUsers > 0 && S.License.MaxUsers < 10000 ? Fmt.N(active) + " از " + Fmt.N(S.License.MaxUsers) + " کاربر فعال" : Fmt.N(active) + " کاربر، این شرکت نامحدود است.");
        // Keeps the previous selection when its id is still listed, falls back to the first user
        // (for example after a delete), and opens a blank form when there are no users.
        var selected = _users.FirstOrDefault(u => u.Id == _selectedId) ?? _users.FirstOrDefault();
        if (selected is null) NewUser();
        else Edit(selected);
    }

    private void Filter() {
        // An empty search shows every user. Display and role names are matched exactly as typed,
        // while usernames ignore case. The whole list is rebuilt each time, which is also how the
        // highlight moves.
        var needle = PersianText.Normalize(_search.Text);
        _rows.Children.Clear();
        foreach (var u in _users.Where(a => needle.Length == 0 || a.DisplayName.Contains(needle) || a.Username.Contains(needle, StringComparison.OrdinalIgnoreCase) || a.RoleName.Contains(needle)))
            _rows.Children.Add(Row(u));
    }

    private Border Row(UserRow user) {
        // While a new user is being created _current is null, so no row is highlighted.
        var current = user.Id == _current?.Id;
        var roleBrush = user.IsActive ? K.Line : K.Muted;
        var cells = Columns();
        // Takes the first letter in the name for the badge; a name with no letters yields the
        // default char, which the badge shows as a question mark.
        var initial = user.DisplayName.Trim().FirstOrDefault(char.IsLetter);
        var badge = new Border {
            Width = 30, Height = 30, CornerRadius = new CornerRadius(15)
        }.Also(b => { b.Background = Ui.B(user.IsActive ? K.Accent : K.AccentFaint); b.Margin = new Thickness(0, 0, 10, 0); });
        badge.Child = new TextBlock { Text = initial == default(char) ? "؟" : initial.ToString(), Foreground = user.IsActive ? Brushes.White : Ui.B(K.Line), FontWeight = FontWeights.Bold, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        var nameCell = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(18, 0, 8, 0) };
        nameCell.Children.Add(badge);
        nameCell.Children.Add(new TextBlock { Text = Fmt.T(user.DisplayName), FontWeight = FontWeights.Bold, Foreground = Ui.B(roleBrush), VerticalAlignment = VerticalAlignment.Center });
        cells.Children.Add(nameCell);
        cells.Children.Add(Cell(user.Username, 1, K.Muted, raw: true));
        cells.Children.Add(Cell(user.RoleName, 2, roleBrush));
        cells.Children.Add(Cell(LastLogin(user.LastLoginAt), 3, K.Muted));
        // The active column is green and bold only for active users.
        cells.Children.Add(Cell(user.IsActive ? T.Common.Yes : T.Common.No, 4, user.IsActive ? K.Money : K.Muted, user.IsActive));
        // The current row gets a soft background and a 3 pixel accent stripe on its left edge;
        // other rows get only a thin bottom line.
        var box = new Border {
            Background = current ? Ui.B(K.DeskSoft) : Brushes.Transparent,
            BorderBrush = current ? Ui.B(K.Accent) : Ui.B(K.LineSoft),
            BorderThickness = current
                ? new Thickness(3, 0, 0, 1)
                : new Thickness(0, 0, 0, 1),
            MinHeight = 46,
            Cursor = Cursors.Hand
        };
        box.Child = cells;
        box.Uid = user.Id.ToString();
        // Clicking loads the user into the form; Edit then calls Filter, which redraws this list
        // with the new highlight.
        box.MouseLeftButtonUp += (_, _) => Edit(user);
        return box;
    }

    private void RenderRoles() {
        _rolePanel.Children.Clear();
        foreach (var r in _roles) {
            // Only the button matching _roleId is drawn in the accent colour.
            var current = r.Id == _roleId;
            var b = new Button {
                Content = Fmt.T(r.Name),
                MinHeight = 34,
                Padding = new Thickness(14, 0, 14, 0),
                Margin = new Thickness(0, 0, 8, 8),
                Focusable = false,
                Uid = r.Id.ToString(),
                Background = Ui.B(current ? K.Accent : K.Cream),
                BorderBrush = Ui.B(current ? K.Accent : K.LineStrong),
                Foreground = current ? Brushes.White : Ui.B(K.Line),
                FontWeight = current ? FontWeights.Bold : FontWeights.Normal,
                ToolTip = r.IsAdministrator ? T.Users.Administrator : Fmt.T(Fmt.N(r.Permissions.Count) + " دسترسی بندی فعال")
            };
            var rid = r.Id;
            // Choosing a role only updates _roleId and redraws the buttons; nothing is stored
            // until Save.
            b.Click += (_, _) => {
                _roleId = rid;
                RenderRoles();
            };
            _rolePanel.Children.Add(b);
        }
    }

    private void Edit(UserRow u) {
        (_current, _selectedId, _roleId) = (u, u.Id, u.RoleId);
        _formTitle.Text = T.Users.Edit;
        (_displayName.Text, _username.Text) = (u.DisplayName, u.Username);
        _active.IsChecked = u.IsActive;
        // The account label is fetched in the background without awaiting, so the form fills at
        // once; a missing label shows a dash.
        if (u.DefaultCashAccountId is { } a) Ui.Run(async () => _cashAccount.Set(a, Fmt.T((await S.Send(new LookupLabel(Lookups.Account, a)))?.Label ?? Fmt.Dash)));
        else _cashAccount.Clear();
        // The password fields start empty for an existing user; Save turns an empty password into
        // null and sends that.
        ResetPassword(T.Users.PasswordKeep, "");
        (_generateButton.Visibility, _deleteButton.Visibility) = (Visibility.Visible, Visibility.Visible);
        RenderRoles();
        // Redraws the rows so the highlight moves to this user.
        Filter();
    }

    /// <summary>کاربر نو: نقشی نزدیک پیش‌فرض، نام کاربری خالی و کلید فعال.</summary>
    private void NewUser() {
        _current = null;
        _selectedId = null;
        // Picks the first non-administrator role, then any first role, and Guid.Empty when no
        // roles are loaded.
        _roleId = _roles.FirstOrDefault(r => !r.IsAdministrator)?.Id ?? _roles.FirstOrDefault()?.Id ?? Guid.Empty;
        _formTitle.Text = T.Users.New;
        (_displayName.Text, _username.Text) = ("", "");
        _active.IsChecked = true;
        _cashAccount.Clear();
        ResetPassword(T.Users.PasswordSet, T.Users.FirstPasswordHint);
        (_generateButton.Visibility, _deleteButton.Visibility) = (Visibility.Collapsed, Visibility.Collapsed);
        RenderRoles();
        Filter();
        _displayName.Focus();
    }

    /// <summary>
    /// Both password controls are cleared before ShowPassword(false), so the masked box is shown
    /// empty and the hint returns to the muted colour.
    /// </summary>
    private void ResetPassword(string title, string hint) {
        _password.Password = "";
        _passwordText.Text = "";
        ShowPassword(false);
        _passwordLabel.Text = title;
        _passwordHint.Text = hint;
        _passwordHint.Foreground = Ui.B(K.Muted);
    }

    private void ShowPassword(bool show) {
        // Copies the value into the control about to become visible, so a typed password survives
        // each toggle.
        if (show) _passwordText.Text = _password.Password;
        else _password.Password = _passwordText.Text;
        _passwordText.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
        _password.Visibility = show ? Visibility.Collapsed : Visibility.Visible;
    }

    private string PasswordValue() => _passwordText.Visibility == Visibility.Visible ? _passwordText.Text : _password.Password;

    private void Generate() {
        // Builds eight characters, each drawn with RandomNumberGenerator.GetInt32 from the literal
        // alphabet; ShowPassword(true) then copies it into the plain box so it can be read and
        // passed on.
        _password.Password = new string([.. Enumerable.Range(0, 8).Select(_ => "abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789"[System.Security.Cryptography.RandomNumberGenerator.GetInt32("abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789".Length)])]);
        ShowPassword(true);
        _passwordHint.Text = T.Users.GeneratedHint;
        _passwordHint.Foreground = Ui.B(K.Ok);
    }

    private async Task Save() {
        var secret = PasswordValue();
        var saveId = _current?.Id;
        // Digits in the username are converted to Latin before trimming; the display name is only
        // trimmed.
        var username = PersianText.LatinDigits(_username.Text).Trim();
        var display = _displayName.Text.Trim();
        var roleId = _roleId;
        var plain = secret.Length > 0 ? secret : null;
        // An indeterminate checkbox counts as active.
        var isActive = _active.IsChecked ?? true;
        var cashAccountId = _cashAccount.Value;
        // saveId is null for a new user. The returned id is stored before Reload so the saved user
        // is reselected.
        _selectedId = await S.Send(new SaveUser(saveId, username, display, roleId, plain, isActive, cashAccountId));
        await Reload();
        // Set after Reload because Reload runs Edit, which resets the hint through ResetPassword.
        _passwordHint.Text = T.Users.Saved;
        _passwordHint.Foreground = Ui.B(K.Ok);
    }

    private async Task Delete() {
        // Does nothing without a loaded user or when the confirmation is declined.
        if (_current is { } u && Dialogs.Confirm(T.Users.ConfirmRemove(u.Username) + T.Common.Irreversible)) {
            await S.Send(new DeleteUser(u.Id));
            // Clearing the selection makes Reload fall back to the first remaining user.
            _selectedId = null;
            await Reload();
        }
    }
}
