using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Soldalin.App.Inventory;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>The label stock a sheet is printed on.</summary>
public enum LabelKind
{
    /// <summary>Shelf labels, 24 to an A4 sticker sheet (3 × 8 of 70 × 37 mm).</summary>
    Shelf,
    /// <summary>A roll on a label printer, one 40 × 30 mm label per page.</summary>
    Roll,
    /// <summary>The narrow jewellery tag of a gold shop, one 60 × 15 mm tag per page.</summary>
    Gold,
}

/// <summary>
/// Price labels: one label drawn for an item (name, detail, price and its barcode as a QR code),
/// and the print of a whole list of them on the kind's stock.
/// </summary>
public static class LabelSheet
{
    private const double px = 96.0 / 25.4;
    private const int PerSheet = 24, SheetColumns = 3;

    public static (double WidthMm, double HeightMm) Size(LabelKind kind) => kind switch
    {
        LabelKind.Roll => (40, 30),
        LabelKind.Gold => (60, 15),
        _ => (70, 37),
    };

    /// <summary>What the kind prints on, for the line under the screen's title.</summary>
    public static string Describe(LabelKind kind)
    {
        var (w, h) = Size(kind);
        var size = PersianText.Digits($"{w}×{h}") + " میلی‌متر";
        return kind switch
        {
            LabelKind.Roll => "رول چاپگر برچسب، هر برچسب " + size,
            LabelKind.Gold => "اتیکت طلا، هر اتیکت " + size,
            _ => "برگه A4 با " + PersianText.Digits(PerSheet.ToString(System.Globalization.CultureInfo.InvariantCulture)) + " برچسب " + size,
        };
    }

    /// <summary>One label at its real size (one millimetre is 96/25.4 device units).</summary>
    public static FrameworkElement Label(LabelItem row, LabelKind kind)
    {
        var (w, h) = Size(kind);
        var price = Fmt.Money(row.Price) + " " + S.UnitName + (row.Weighed && row.Unit.Length > 0 ? " / " + row.Unit : "");
        var name = new TextBlock
        {
            Text = Fmt.T(row.Name), FontWeight = FontWeights.Bold, FontSize = kind == LabelKind.Shelf ? 11 : 8,
            TextWrapping = kind == LabelKind.Gold ? TextWrapping.NoWrap : TextWrapping.Wrap,
            TextTrimming = TextTrimming.CharacterEllipsis, MaxHeight = kind == LabelKind.Shelf ? 32 : 22,
        };
        var text = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        text.Children.Add(name);
        if (row.Detail.Length > 0)
            text.Children.Add(new TextBlock { Text = Fmt.T(row.Detail), FontSize = kind == LabelKind.Shelf ? 8.5 : 6.5, TextTrimming = TextTrimming.CharacterEllipsis });
        text.Children.Add(new TextBlock { Text = price, FontWeight = FontWeights.Bold, FontSize = kind == LabelKind.Shelf ? 15 : kind == LabelKind.Roll ? 10 : 8 });

        var body = new DockPanel { LastChildFill = true };
        if (!string.IsNullOrWhiteSpace(row.Barcode))
        {
            // The code sits at the label's end, as tall as the label allows.
            var code = Printing.Qr(row.Barcode, (h - 4) * px * (kind == LabelKind.Shelf ? 0.6 : 0.8));
            code.Margin = new Thickness(4, 0, 0, 0);
            code.VerticalAlignment = VerticalAlignment.Center;
            DockPanel.SetDock(code, Dock.Left);
            body.Children.Add(code);
        }
        body.Children.Add(text);
        var label = new Border
        {
            Width = w * px, Height = h * px,
            Padding = new Thickness(kind == LabelKind.Gold ? 3 : 6),
            Background = Brushes.White,
            BorderBrush = Brushes.LightGray, BorderThickness = new Thickness(0.5),
            FlowDirection = FlowDirection.RightToLeft,
            Child = body,
        };
        // Black ink whatever the theme, on screen as on paper.
        TextElement.SetForeground(label, Brushes.Black);
        return label;
    }

    /// <summary>Prints the labels, in order, through the print preview.</summary>
    public static void Preview(IReadOnlyList<LabelItem> items, LabelKind kind)
    {
        if (items.Count == 0)
            throw new DomainException("برچسبی برای چاپ انتخاب نشده است", "برچسب");
        var (w, h) = Size(kind);
        var sheet = kind == LabelKind.Shelf;
        // Sticker sheets are A4 with the labels edge to edge; a roll's page is one label.
        var doc = new FlowDocument
        {
            PageWidth = sheet ? 210 * px : w * px,
            PageHeight = sheet ? 297 * px : h * px,
            ColumnWidth = sheet ? 210 * px : w * px,
            PagePadding = new Thickness(0),
            FontFamily = Ui.Font,
            Foreground = Brushes.Black,
            Background = Brushes.White,
        };
        var perPage = sheet ? PerSheet : 1;
        for (var first = 0; first < items.Count; first += perPage)
        {
            var page = new WrapPanel { Width = sheet ? SheetColumns * w * px : w * px, FlowDirection = FlowDirection.RightToLeft };
            foreach (var item in items.Skip(first).Take(perPage))
                page.Children.Add(Label(item, kind));
            doc.Blocks.Add(new BlockUIContainer(page) { BreakPageBefore = first > 0, Margin = new Thickness(0) });
        }
        Printing.Preview(doc, "چاپ برچسب");
    }
}
