/*
 * Provides a WPF screen for editing the print layouts of five document presets, each a document
 * code paired with a paper kind. Reload fetches the template records and ApplyDoc picks the record
 * for the selected preset, deserializes its JSON body into _layout and keeps a JSON snapshot in
 * _before. RenderOptions rebuilds the preset, option, font-size and accent controls; each control
 * changes _layout and redraws the preview, and Changed compares the current JSON with the
 * snapshot. Saving writes the layout back through SaveEntity and reloads, and ResetDefault also
 * clears the default mark on other records that share the code.
 */
using System.Globalization;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Soldalin.App.Metadata;
using Soldalin.Domain;

namespace Soldalin.Desktop;

public sealed class TemplatesScreen : Screen
{
    /// <summary>The document codes the printer looks a saved layout up by (see Printing.ViewLayout).</summary>
    private const string Invoice = "invoice", Receipt = "receipt";

    /// <summary>
    /// The array index is _typeIndex. Two presets share the Invoice code and two share Receipt,
    /// differing only by paper kind, so lookups and saves carry both code and kind.
    /// </summary>
    private static readonly (string Name, string Code, PaperKind Kind)[] Presets = [
        ("فاکتور فروش", Invoice, PaperKind.A4), ("فاکتور خرید", Invoice, PaperKind.A5),
        ("رسید فروش و دریافت", Receipt, PaperKind.Roll80), ("رسید خرید و پرداخت", Receipt, PaperKind.Roll58),
        ("قبض انبار", "123e10026899", PaperKind.A5)];
    private static readonly (string Text, double FontSize)[] FontSizes = [("ریز", 10), ("متوسط", 12), ("درشت", 14)];
    /// <summary>
    /// The first swatch is a fresh PrintLayout's accent, so the layout's initial colour is always
    /// one of the choices.
    /// </summary>
    private static readonly string[] Accents = [new PrintLayout().Accent, "#1B5E20", "#B71C1C", "#E65100"];

    public override string Heading => "قالب‌های چاپ ایران";
    public TemplatesScreen()
    {
        _presetPanel = new WrapPanel();
        _optionsPanel = new StackPanel();
        _fontSizePanel = new UniformGrid { Columns = 3 };
        _accentPanel = new StackPanel { Orientation = Orientation.Horizontal };
        _footerBox = Ui.Input("");
        _titleBox = Ui.Input("");
        _previewHeading = new TextBlock
        {
            Foreground = Ui.B(C.Muted), FontSize = 12.5, HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 14, 0, 10)
        };
        _preview = new FlowDocumentScrollViewer
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto, Background = Brushes.White,
            HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(0, 0, 0, 18)
        };
        _previewNote = new TextBlock { FontSize = 12.5, VerticalAlignment = VerticalAlignment.Center, TextWrapping = TextWrapping.Wrap };
        // FindResource throws if the shadow resource is missing from the application resources.
        _preview.Effect = (Effect)Application.Current.FindResource(Ui.DropShadow);

        var previewPane = new DockPanel();
        DockPanel.SetDock(_previewHeading, Dock.Top);
        previewPane.Children.Add(_previewHeading);
        previewPane.Children.Add(_preview);

        // Both boxes share one handler, which copies both texts into _layout on any keystroke.
        foreach (var box in new[] { _footerBox, _titleBox })
            box.TextChanged += OnTextChanged;

        var editor = new StackPanel { Margin = new Thickness(20, 16, 20, 16) };
        editor.Children.Add(Section("گزینه‌های چاپ"));
        editor.Children.Add(_optionsPanel);
        editor.Children.Add(Section("قلم درون جدول"));
        editor.Children.Add(_fontSizePanel);
        editor.Children.Add(Section("رنگ تم چاپ"));
        editor.Children.Add(_accentPanel);
        editor.Children.Add(Section("عنوان سند"));
        editor.Children.Add(_titleBox);
        editor.Children.Add(Section("پایین سند"));
        editor.Children.Add(_footerBox);

        var top = new StackPanel { Margin = new Thickness(20, 16, 20, 12) };
        var header = new TextBlock { Text = "طراحی قالب چاپ" };
        header.FontFamily = Ui.Display;
        header.FontWeight = Ui.DisplayWeight;
        header.FontSize = 22;
        header.Margin = new Thickness(0, 0, 0, 10);
        top.Children.Add(header);
        top.Children.Add(_presetPanel);

        _saveButton = Lists.Action("ذخیره قالب", "ذخیره مدل انتصابی", Shortcuts.Label("S", "Ctrl"), SaveTemplate, true);
        _resetButton = Lists.Action("بازگشت به حسابداری", "قالب پیشفرض", "", ResetDefault);

        var bannerInner = new DockPanel { Margin = new Thickness(20, 12, 20, 12) };
        var actions = new StackPanel { Orientation = Orientation.Horizontal };
        actions.Children.Add(_resetButton);
        actions.Children.Add(_saveButton);
        DockPanel.SetDock(actions, Dock.Right);
        bannerInner.Children.Add(actions);
        bannerInner.Children.Add(_previewNote);
        var banner = new Border { Background = Ui.B(C.Card) };
        var bannerContent = new StackPanel();
        bannerContent.Children.Add(Lists.Dashed());
        bannerContent.Children.Add(bannerInner);
        banner.Child = bannerContent;

        var sheet = new DockPanel();
        var editorPane = new Border { BorderBrush = Ui.B(C.Body), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = top };
        DockPanel.SetDock(editorPane, Dock.Top);
        sheet.Children.Add(editorPane);
        DockPanel.SetDock(banner, Dock.Bottom);
        sheet.Children.Add(banner);
        // Added last, the scrolling editor fills the space left between the docked preset header
        // and the bottom banner.
        sheet.Children.Add(Ui.Scroll(editor));
        var body = Sheet(sheet);
        body.Width = 380;
        body.Margin = new Thickness();
        DockPanel.SetDock(body, Dock.Left);
        // The editor sheet is docked left at a fixed 380 width, and the preview pane, as the last
        // child, takes the remaining width.
        Content = new DockPanel { Children = { body, previewPane } };
        // Ctrl+S is caught in the preview (tunnelling) phase and marked handled, so a focused text
        // box does not also process it.
        PreviewKeyDown += async (_, e) =>
        {
            if (!Shortcuts.Is(e, "S", "Ctrl")) return;
            e.Handled = true; await Ui.Run(SaveTemplate);
        };
    }

    private static TextBlock Section(string text) => new()
    {
        Text = text, FontWeight = FontWeights.Bold, FontSize = 13, Margin = new Thickness(0, 14, 0, 8)
    };

    /// <summary>
    /// _typeIndex starts at 0, so the screen opens on the first preset.
    /// </summary>
    private (string Heading, string Code, PaperKind Paper) Paper => Presets[_typeIndex];
    private int _typeIndex;
    private Guid? _docId;
    /// <summary>
    /// Set while ApplyDoc fills the text boxes; otherwise setting the footer box would fire
    /// OnTextChanged and copy the title box's text from the previous layout into the new _layout.
    /// </summary>
    private bool _loading;
    private IReadOnlyList<Dictionary<string, string>> _doc = [];
    /// <summary>
    /// _before holds the JSON of the layout as loaded and is the baseline for Changed.
    /// </summary>
    private string _before = ""; private PrintLayout _layout = new();
    private readonly WrapPanel _presetPanel;
    private readonly StackPanel _optionsPanel, _accentPanel; private readonly UniformGrid _fontSizePanel;
    private readonly TextBox _footerBox, _titleBox;
    private readonly TextBlock _previewHeading;
    private readonly FlowDocumentScrollViewer _preview;
    private readonly TextBlock _previewNote;
    private readonly Button _saveButton, _resetButton;

    public override async Task Reload()
    {
        // Only the rows returned by this one request are seen by ApplyDoc, DrawPreview, Save and
        // ResetDefault.
        _doc = (await S.Send(new ListEntities(Catalog.Template, null, 1, 200, null, false,
            null))).Rows;
        ApplyDoc();
    }

    private void OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (_loading) return;
        _layout.Footer = _footerBox.Text; _layout.Title = _titleBox.Text;
        DrawPreview();
    }

    private void ApplyDoc()
    {
        var (_, code, kind) = Paper;
        // A row matches when its code equals the preset's and its stored kind, parsed from text,
        // equals the paper kind. Sorting on the boolean descending puts a default-marked row
        // first; FirstOrDefault yields null when nothing matches.
        var doc = _doc.Where(d => d.GetValueOrDefault(Catalog.TemplateCode) == code
            && (int)Fmt.Long(d.GetValueOrDefault(Catalog.Kind)) == (int)kind)
            .OrderByDescending(d => d.GetValueOrDefault(Catalog.Default) == C.Tick).FirstOrDefault();
        _docId = doc is null ? null : Guid.Parse(doc[C.Id]);
        // With no row, or with an empty body, the "{}" fallback leaves a PrintLayout with its
        // initial values; a null deserialization result also falls back to new().
        _layout = (doc is null ? null : JsonSerializer.Deserialize<PrintLayout>(doc.GetValueOrDefault(Catalog.Body) is { Length: > 0 } json ? json : "{}")) ?? new();
        _before = JsonSerializer.Serialize(_layout);

        _loading = true;
        _footerBox.Text = _layout.Footer; _titleBox.Text = _layout.Title;
        _loading = false;
        // RenderOptions ends by calling DrawPreview, so the preview and banner follow the new
        // layout.
        RenderOptions();
    }

    private void RenderOptions()
    {
        _presetPanel.Children.Clear();
        for (var i = 0; i < Presets.Length; i++)
        {
            // A copy is needed because a for-loop variable is shared by all iterations; without it
            // every click handler would see Presets.Length.
            var index = i;
            // Picks the sheet icon for A4/A5 and the other icon for roll papers.
            var width = Presets[i].Kind is PaperKind.A5 or PaperKind.A4;
            var button = new Button
            {
                Content = Ui.IconText(width ? "File_Document_Text_1_Orange" : "File_Text_Write", Presets[i].Name, Ui.B(C.Body))
                    .Also(s => ((TextBlock)s.Children[1]).FontWeight = index == _typeIndex ? FontWeights.Bold : FontWeights.Normal),
                MinHeight = 34, Padding = new Thickness(10, 0, 10, 0), Margin = new Thickness(0, 0, 6, 6), Focusable = false,
                Uid = C.Blue,
                Background = Ui.B(index == _typeIndex ? C.BlueBack : C.White),
                BorderBrush = Ui.B(index == _typeIndex ? C.Blue : C.Divider)
            };
            button.Click += (_, _) =>
            {
                if (index == _typeIndex) return;
                // If there are unsaved edits and the user declines, the current preset stays
                // selected and the edits are kept.
                if (Changed && !Dialogs.Confirm("تغییرات قالب فعلی نگه‌داشته نشد، جا به جا شوید؟")) return;
                _typeIndex = index; ApplyDoc();
            };
            _presetPanel.Children.Add(button);
        }

        // Roll papers hide the logo, economic code and signature options, and the invoice-only
        // options also need a non-roll paper. For example Receipt on Roll80 shows 4 options
        // (header, buyer, amount in words, footer), while Invoice on A4 shows all 11. Hidden
        // options keep whatever value _layout already has.
        var header = Paper.Paper is PaperKind.Roll80 or PaperKind.Roll58;
        var invoice = Paper.Code == Invoice;
        (string Text, Func<bool> Get, Action<bool> Set, bool Enabled)[] options = [
            ("عنوان سند و اطلاعات کسب‌وکار", () => _layout.ShowHeader, v => _layout.ShowHeader = v, true),
            ("لوگوی کسب‌وکار", () => _layout.ShowLogo, v => _layout.ShowLogo = v, !header),
            (Paper.Code == "123e10026899" ? "اطلاعات تحویل‌گیرنده" : "اطلاعات و آدرس خریدار", () => _layout.ShowBuyer, v => _layout.ShowBuyer = v, true),
            ("مبلغ به حروف", () => _layout.ShowAmountInWords, v => _layout.ShowAmountInWords = v, true),
            ("فروش نقسطی و وضعیت پرداخت", () => _layout.ShowInstallments, v => _layout.ShowInstallments = v, invoice && !header),
            ("کدهای اقتصادی خریدار و فروشنده", () => _layout.ShowEconomicCode, v => _layout.ShowEconomicCode = v, !header),
            ("تخفیف در جدول ردیف‌ها", () => _layout.ShowDiscount, v => _layout.ShowDiscount = v, invoice && !header),
            ("مالیات و جمع کل با مالیات", () => _layout.ShowTax, v => _layout.ShowTax = v, invoice && !header),
            ("توضیحات سند", () => _layout.ShowNotes, v => _layout.ShowNotes = v, invoice && !header),
            ("محل مهر و امضا", () => _layout.ShowSignature, v => _layout.ShowSignature = v, !header),
            ("متن پایین سند", () => _layout.ShowFooter, v => _layout.ShowFooter = v, true)];
        _optionsPanel.Children.Clear();
        foreach (var (text, get, set, enabled) in options.Where(o => o.Enabled))
        {
            var box = new CheckBox
            {
                Content = text, IsChecked = get(), Margin = new Thickness(0, 0, 0, 10),
                VerticalContentAlignment = VerticalAlignment.Center, Uid = C.Blue
            };
            // A checkbox click only updates _layout and redraws; the option list is not rebuilt.
            box.Click += (_, _) => { set(box.IsChecked == true); DrawPreview(); };
            _optionsPanel.Children.Add(box);
        }

        _fontSizePanel.Children.Clear();
        foreach (var (text, size) in FontSizes)
        {
            // The 0.5 tolerance lets a stored size such as 12.2 still highlight the 12 button,
            // while a size such as 11 highlights none.
            var selected = Math.Abs(_layout.FontSize - size) < 0.5;
            var button = new Button { Content = text, MinHeight = 36, Focusable = false,
                FontWeight = selected ? FontWeights.Bold : FontWeights.Normal,
                Background = selected ? Ui.B(C.Blue) : Ui.B(C.White), Foreground = selected ? Brushes.White : Ui.B(C.Body),
                BorderBrush = Ui.B(selected ? C.Blue : C.Divider) };
            // The panel is rebuilt so the highlight moves to the chosen size; RenderOptions also
            // redraws the preview.
            button.Click += (_, _) => { _layout.FontSize = size; RenderOptions(); };
            _fontSizePanel.Children.Add(button);
        }

        _accentPanel.Children.Clear();
        foreach (var accent in Accents)
        {
            // Colours are hex strings, so the comparison ignores letter case.
            var selected = string.Equals(_layout.Accent, accent, StringComparison.OrdinalIgnoreCase);
            var color = (Color)ColorConverter.ConvertFromString(accent);
            var swatch = new Border
            {
                Width = 36, Height = 36, CornerRadius = new CornerRadius(18), Background = new SolidColorBrush(color),
                Margin = new Thickness(0, 0, 10, 0), Cursor = Cursors.Hand,
                BorderBrush = selected ? Ui.B(C.Body) : Brushes.Transparent,
                BorderThickness = new Thickness(selected ? 3 : 0), Padding = new Thickness(selected ? 2 : 0),
                ToolTip = accent, Uid = C.Blue
            };
            swatch.MouseLeftButtonUp += (_, _) => { _layout.Accent = accent; RenderOptions(); };
            _accentPanel.Children.Add(swatch);
        }
        DrawPreview();
    }

    /// <summary>
    /// Because it compares serialized JSON, changing an option and changing it back counts as
    /// unchanged.
    /// </summary>
    private bool Changed => JsonSerializer.Serialize(_layout) != _before;

    /// <summary>
    /// False when no record is loaded for the preset; otherwise reads the default flag from the
    /// loaded rows.
    /// </summary>
    private bool IsDefault
    {
        get
        {
            if (_docId is not { } id) return false;
            var doc = _doc.FirstOrDefault(d => d[C.Id] == id.ToString());
            return doc?.GetValueOrDefault(Catalog.Default) == C.Tick;
        }
    }

    private void DrawPreview()
    {
        var (heading, code, kind) = Paper;
        _preview.Document = Printing.Sample(kind, _layout, code);
        // The viewer is 40 wider than the sample page but never wider than 860.
        _preview.Width = Math.Min(_preview.Document.PageWidth + 40, 860);
        _previewHeading.Text = Fmt.T("پیشنمایش چیدمان " + heading + (kind is PaperKind.A4 or PaperKind.A5 ? " روی کاغذ" : ""));
        var changed = Changed;
        // Finds the name of another default-marked record with the same code; it matches on code
        // only, not on paper kind.
        var active = _doc.Where(d => d.GetValueOrDefault(Catalog.TemplateCode) == code && d.GetValueOrDefault(Catalog.Default) == C.Tick && d[C.Id] != _docId?.ToString())
            .Select(d => d.GetValueOrDefault(Catalog.Name) ?? "").FirstOrDefault();
        // The note's precedence is unsaved edits, then no record yet, then this record is the
        // default, then another record is the default, then no default at all.
        string detail;
        if (changed) detail = "تغییرات را با دکمه «ذخیره قالب» در نوار پایین تأیید نمایید";
        else if (_docId is null) detail = "قالب این نوع مدل هنوز در حسابداری تعریف نشده — «ذخیره قالب» آن را می‌سازد";
        else if (IsDefault) detail = "این قالب، فعّال و پیشفرضِ این نوع مدل است و همان در چاپ گرفته می‌شود";
        else if (active is { Length: > 0 } name)
            detail = $"قالب فعّال و پیشفرض این نوع مدل: «{name}»";
        else detail = "این نوع مدل قالب فعّال و پیشفرض ندارد — فاکتور را چاپ کنید، سیستم چند قالب تودرتو را به پیشفرض رفع می‌کند";
        _previewNote.Text = Fmt.T(detail);
        _previewNote.Foreground = Ui.B(changed ? C.Orange : C.TextLight);
        _previewNote.Uid = changed ? C.Orange : C.Blue;
        // Saving is also allowed when no record exists, so an untouched preset can be created with
        // its initial layout.
        _saveButton.IsEnabled = changed || _docId is null;
        _saveButton.Opacity = _saveButton.IsEnabled ? 1 : 0.55;
        // Resetting is offered only when the loaded record is not already the default.
        _resetButton.IsEnabled = !IsDefault;
        _resetButton.Opacity = _resetButton.IsEnabled ? 1 : 0.55;
    }

    private async Task<Guid> Save(bool asDefault)
    {
        var (heading, code, kind) = Paper;
        var row = _docId is { } id ? _doc.First(d => d[C.Id] == id.ToString()) : null;
        // True when no other record carries this code, in which case the saved record is marked
        // default. For example, the first Invoice save on A4 becomes default, but a later A5 save
        // does not unless asDefault is set or it is already default.
        var first = !_doc.Any(d => d.GetValueOrDefault(Catalog.TemplateCode) == code && d[C.Id] != _docId?.ToString());
        // An existing non-empty name is kept; a new record takes the preset's heading.
        var name = row?.GetValueOrDefault(Catalog.Name) is { Length: > 0 } given ? given : heading;
        var input = new Dictionary<string, string>
        {
            [Catalog.Name] = name, [Catalog.TemplateCode] = code, [Catalog.Kind] = ((int)kind).ToString(CultureInfo.InvariantCulture),
            [Catalog.Default] = asDefault || first || row?.GetValueOrDefault(Catalog.Default) == C.Tick ? C.Tick : C.Cross,
            [Catalog.Body] = JsonSerializer.Serialize(_layout)
        };
        // A null _docId creates a record; the returned Guid becomes the loaded record's id.
        return await S.Send(new SaveEntity(Catalog.Template, _docId, input));
    }

    private async Task SaveTemplate()
    {
        // Reload refreshes _doc and runs ApplyDoc again, which reselects the record and resets the
        // Changed baseline.
        _docId = await Save(false);
        await Reload();
    }

    private async Task ResetDefault()
    {
        var code = Paper.Code;
        _docId = await Save(true);
        // Iterates the rows loaded before this save, clearing the default mark on every other
        // record with this code.
        foreach (var previous in _doc.Where(d => d.GetValueOrDefault(Catalog.TemplateCode) == code && d.GetValueOrDefault(Catalog.Default) == C.Tick && d[C.Id] != _docId.ToString()))
        {
            // Only name, code, kind and body are copied from the old row, with Default overridden,
            // so no other columns are sent.
            var input = new Dictionary<string, string>(previous.Where(p => p.Key is Catalog.Name or Catalog.TemplateCode or Catalog.Kind or Catalog.Body))
                { [Catalog.Default] = C.Cross };
            await S.Send(new SaveEntity(Catalog.Template, Guid.Parse(previous[C.Id]), input));
        }
        await Reload();
    }
}
