using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// One Jalali date entry: a yyyy/MM/dd text field plus a month picker for
/// whoever wants to click. Both speak the same format through Fmt.
/// </summary>
public sealed class JalaliDateBox : UserControl
{
  private readonly TextBox box = new()
  {
    // Every date is typed left-to-right as yyyy/MM/dd even on an RTL
    // reading screen.
    FlowDirection = FlowDirection.LeftToRight,
    TextAlignment = TextAlignment.Right,

    // Room for "yyyy/MM/dd" at body size, so the placeholder never wraps
    // into a second line.
    MinWidth = 100
  };
  private readonly Popup picker = new() { StaysOpen = false, Placement = PlacementMode.Bottom, AllowsTransparency = true };
  private int shownYear;
  private int shownMonth;
  public event Action? Changed;

  public JalaliDateBox(DateOnly? value = null, bool allowBlank = false)
  {
    // A grid rather than a wrapping stack, so the calendar button always
    // stays beside the text field.
    var button = new Button { Content = "\uE787", Padding = new Thickness(8, 0, 8, 0), MinHeight = 32 };
    button.Click += delegate { OpenPicker(); };
    var grid = new Grid();
    grid.ColumnDefinitions.Add(new ColumnDefinition());
    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
    grid.Children.Add(box);
    Grid.SetColumn(button, 1);
    grid.Children.Add(button);
    // The popup sits in the grid so it shares this control's tree, and it anchors under the text
    // field.
    grid.Children.Add(picker);
    picker.PlacementTarget = box;
    Content = grid;

    AllowBlank = allowBlank;
    // With no date given, a field that may not be blank starts on today instead of empty.
    Value = value ?? (allowBlank ? null : S.Today);
    // Tidies only on leaving the field; padding while typing would move the caret and fight the
    // user's keystrokes.
    box.LostFocus += delegate { Normalize(); };
    box.TextChanged += delegate { Changed?.Invoke(); };
  }

  /// True when this field may start out empty instead of showing today's
  /// date.
  public bool AllowBlank { get; }

  /// The date in the box, or null when blank or not a date at all.
  public DateOnly? Value
  {
    // Partial or mistyped text reads as null rather than throwing, so Need is the one place that
    // reports a bad date.
    get => Jalali.TryParse(box.Text, out var date) ? date : null;
    set => box.Text = value is { } date ? Fmt.Date(date) : string.Empty;
  }

  /// The date, or a DomainException naming the field (تاریخ unless the
  /// caller names what this date is).
  public DateOnly Need(string label = "تاریخ") => Value ?? throw new DomainException(label + " معتبر نیست", "شمسی به فرمت YYYY/MM/DD وارد کنید");

  private void Normalize()
  {
    // Pad to the stored format as soon as a date is readable.
    if (Value is { } date) box.Text = Fmt.Date(date);
  }

  private void OpenPicker()
  {
    (shownYear, shownMonth, _) = Jalali.Parts(Value ?? S.Today);
    BuildCalendar();
    picker.IsOpen = true;
  }

  private void BuildCalendar()
  {
    var panel = new StackPanel { Width = 250 };
    var title = Ui.T($"{Jalali.MonthName(shownMonth)}  {shownYear}", 13.5, true, Tone.Normal, false);
    title.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
    var header = new DockPanel();
    var next = new Button { Content = "›", Width = 32 };
    var previous = new Button { Content = "‹", Width = 32 };
    next.Click += delegate { Step(1); };
    previous.Click += delegate { Step(-1); };
    DockPanel.SetDock(previous, Dock.Left);
    DockPanel.SetDock(next, Dock.Right);
    // Docked children go in before the title so the title takes the space left between the arrows.
    header.Children.Add(next);
    header.Children.Add(previous);
    header.Children.Add(title);
    panel.Children.Add(header);

    var days = new UniformGrid { Columns = 7, Margin = new Thickness(0, 6, 0, 2) };
    foreach (var day in new[] { "ش", "ی", "د", "س", "چ", "پ", "ج" })
      days.Children.Add(new TextBlock { Text = day, TextAlignment = TextAlignment.Center, Foreground = Ui.B(Theme.Subtle) });
    panel.Children.Add(days);

    var grid = new UniformGrid { Columns = 7 };
    var first = Jalali.ToDate(shownYear, shownMonth, 1);
    // Empty cells push day 1 under its weekday column, so each day lines up with the
    // Saturday-first header.
    for (var blank = 0; blank < Jalali.WeekColumn(first); blank++) grid.Children.Add(new Border());
    var today = S.Today;
    for (var day = 1; day <= Jalali.DaysInMonth(shownYear, shownMonth); day++)
    {
      var date = Jalali.ToDate(shownYear, shownMonth, day);
      var cell = new Button
      {
        Content = PersianText.Number(day),
        Padding = new Thickness(0),
        MinHeight = 28,
        Margin = new Thickness(1)
      };
      // Marks today only; the chosen date gets no highlight.
      if (date == today) cell.Background = Ui.B(Theme.Primary);
      // Each button keeps its own date, so later month steps do not change what it sets.
      cell.Click += delegate { Value = date; picker.IsOpen = false; };
      grid.Children.Add(cell);
    }
    panel.Children.Add(grid);

    var border = new Border
    {
      Background = Ui.B(Theme.Surface),
      BorderBrush = Ui.B(Theme.Border),
      BorderThickness = new Thickness(1),
      Padding = new Thickness(8),
      CornerRadius = new CornerRadius(6),
      Child = panel
    };
    Ui.Rtl(border);
    picker.Child = border;
  }

  private void Step(int direction)
  {
    // Counts months from year zero so one step crosses year ends: 1402/12 plus one is
    // 1402*12+11+1, giving 1403/1, and 1403/1 minus one gives 1402/12.
    var month = shownYear * 12 + (shownMonth - 1) + direction;
    shownYear = month / 12;
    shownMonth = month % 12 + 1;
    // The whole calendar is rebuilt and replaces the popup's child on every step.
    BuildCalendar();
  }
}
