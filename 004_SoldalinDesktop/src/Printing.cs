/*
 * Builds WPF FlowDocuments for printed business papers (invoices, thermal receipts, installment
 * booklets, warranty and handover cards, payslips, shift and kitchen slips, load sheets,
 * contracts, statements and reports) and shows them in a preview window or sends them to the
 * default printer. The async entry points fetch what they need through S.Send, such as the saved
 * layout for a document kind, the company profile, an installment plan or warranty cards. They
 * then pass it to composers like ComposeInvoice and ComposeBooklet. The composers assemble pages
 * from shared builders (Letterhead, BuyerBand, the two Grid overloads, Ledger, Signatures) on a
 * page from NewDoc. Apart from Sample, which returns its document, and OpenCashDrawer, the
 * finished document goes to Preview, or to the printer first in Receipt's case.
 */
using System.Printing;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.App.Inventory;
using Soldalin.App.Metadata;
using Soldalin.App.Reports;
using Soldalin.App.Sales;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// Its only shared state is the static brushes and the default warranty terms, which no method
/// changes. Each call builds a fresh FlowDocument, so calls do not affect one another.
/// </summary>
public static class Printing
{
    // ───────────────────────────────────────────────────────────────────
    //  کاغذها و چیدمان
    // ───────────────────────────────────────────────────────────────────
    // WPF واحد اصلی را نقطه (1/96 اینچ) می‌داند، نه میلی‌متر
    private const double px = 96.0 / 25.4;

    /// <summary>
    /// Returns page width, height and padding in WPF units. Millimetres are multiplied by px
    /// (96/25.4 ≈ 3.78), so A4's 210 mm becomes about 793.7 units. Rolls get a fixed height of 2000
    /// units (about 529 mm) because continuous paper has no page end. Their padding shrinks with
    /// the paper width. Any PaperKind not listed falls through to A4.
    /// </summary>
    private static (double W, double H, double Pad) Size(PaperKind k) => k switch
    {
        PaperKind.A5 => (148 * px, 210 * px, 28),
        PaperKind.Roll80 => (80 * px, 2000, 8),
        PaperKind.Roll58 => (58 * px, 2000, 6),
        _ => (210 * px, 297 * px, 40),  // A4
    };

    /// <summary>
    /// True only for the two roll kinds. It decides both the font cap in NewDoc and the compact
    /// receipt path in ComposeInvoice.
    /// </summary>
    private static bool IsThermal(PaperKind k) => k is PaperKind.Roll80 or PaperKind.Roll58;

    // روی رول‌های حرارتی اندازه قلم از ۱۱ بزرگ‌تر نمی‌شود
    private static FlowDocument NewDoc(PaperKind k, double fontSize)
    {
        // ColumnWidth is set to the full page width so the page flows as one column instead of
        // several narrow ones. The flow is right to left, so WPF mirrors Left and Right alignment:
        // Left puts text at the right-hand start of a line and Right at the left-hand end. Every
        // builder below relies on this.
        var (w, h, pad) = Size(k);
        return new FlowDocument
        {
            PageWidth = w,
            PageHeight = h,
            PagePadding = new Thickness(pad),
            ColumnWidth = w,
            FontFamily = Ui.Font,
            FontSize = IsThermal(k) ? Math.Min(fontSize, 11) : fontSize,
            FlowDirection = System.Windows.FlowDirection.RightToLeft,
            TextAlignment = TextAlignment.Left,
            Foreground = Brushes.Black,
            Background = Brushes.White,
        };
    }

    // ───────────────────────────────────────────────────────────────────
    //  بلوک‌های پایه
    // ───────────────────────────────────────────────────────────────────
    private static readonly Brush HeaderFill = new SolidColorBrush(Color.FromRgb(243, 238, 226));
    /// <summary>
    /// SubtleInk colours secondary text such as addresses and signature labels. Rule is the light
    /// line colour for cell underlines and the amount-in-words box.
    /// </summary>
    private static readonly Brush SubtleInk = new SolidColorBrush(Color.FromRgb(92, 107, 105));
    private static readonly Brush Rule = new SolidColorBrush(Color.FromRgb(217, 210, 194));

    /// <summary>
    /// WarrantyCards prints these terms when a card's own Terms text is empty.
    /// </summary>
    private static readonly string[] DefaultWarrantyTerms =
    {
        "گارانتی فقط با ارائه این کارت و فاکتور خرید معتبر است.",
        "آسیب ناشی از ضربه، نفوذ مایعات یا نوسان برق مشمول گارانتی نیست.",
        "باز شدن دستگاه در مراکز غیرمجاز، گارانتی را باطل می‌کند.",
        "مدت گارانتی از تاریخ شروع درج‌شده در این کارت محاسبه می‌شود.",
    };

    /// <summary>
    /// A plain paragraph whose text passes through Fmt.T, with a 3-unit gap below it. The thermal
    /// layouts and the simple slips use it throughout.
    /// </summary>
    private static Paragraph P(string text, bool bold = false, double? size = null, TextAlignment align = TextAlignment.Left)
    {
        var p = new Paragraph(new Run(Fmt.T(text)))
        {
            Margin = new Thickness(0, 0, 0, 3),
            TextAlignment = align,
        };
        if (bold) p.FontWeight = FontWeights.Bold;
        // When size is null the paragraph inherits the document's font size, including the
        // 11-point cap that NewDoc applies on rolls.
        if (size is { } s) p.FontSize = s;
        return p;
    }

    // جدول با ستون‌های نسبی و سرتیتر خاکستری
    private static Table Grid(double[] widths, string[] header, IEnumerable<string[]> rows)
    {
        // The table draws only its top and left borders, while every Cell draws right and bottom.
        // Together they give each cell a single one-unit box with no doubled lines. This Grid
        // overload is the black-bordered style used by thermal receipts, payslips, shift and
        // report pages.
        var table = new Table
        {
            CellSpacing = 0,
            BorderBrush = Brushes.Black,
            BorderThickness = new Thickness(1, 1, 0, 0),
            Margin = new Thickness(0, 6, 0, 6),
        };
        // Star widths are relative. {5, 2, 3} gives the columns 50%, 20% and 30% of the usable
        // width.
        foreach (var w in widths) table.Columns.Add(new TableColumn { Width = new GridLength(w, GridUnitType.Star) });

        // The grey header row and all body rows share one row group. Each body row gets as many
        // cells as its array has entries, whatever the header length.
        var head = new TableRowGroup();
        var hr = new TableRow { Background = new SolidColorBrush(Color.FromRgb(235, 235, 235)) };
        foreach (var h in header) hr.Cells.Add(Cell(h, bold: true));
        head.Rows.Add(hr);

        foreach (var r in rows)
        {
            var tr = new TableRow();
            foreach (var c in r) tr.Cells.Add(Cell(c));
            head.Rows.Add(tr);
        }
        table.RowGroups.Add(head);
        return table;
    }

    // چیدمان ذخیره‌شده برای یک نوع سند؛ اگر نباشد یا دسترسی نباشد، کاغذ پیش‌فرض
    private static async Task<(PaperKind Paper, PrintLayout Layout)> ViewLayout(string document, PaperKind fallback)
    {
        // Layout lookup never fails the print. A ForbiddenException, or a result with no rows,
        // leaves the caller's fallback paper and a default PrintLayout. Any other exception still
        // propagates to the caller.
        try
        {
            // Asks for print_layout records whose document field equals the given kind, such as
            // "invoice", "receipt" or "booklet". Only the rows of this first page are examined.
            var page = await S.Send(new ListEntities("print_layout", null, 1, 50, null, false,
                new Dictionary<string, string> { ["document"] = document }));
            // The stored is_default value must be exactly the string "true". Otherwise the first
            // returned row is used.
            var row = page.Rows.FirstOrDefault(r => r["is_default"] == "true") ?? page.Rows.FirstOrDefault();
            // The paper is stored as a number and cast to PaperKind. A missing layout field
            // deserializes from "{}", and a JSON null result is replaced with a default
            // PrintLayout.
            if (row != null)
                return ((PaperKind)Fmt.Long(row["paper"]),
                    System.Text.Json.JsonSerializer.Deserialize<PrintLayout>(row.GetValueOrDefault("layout") ?? "{}") ?? new PrintLayout());
        }
        catch (ForbiddenException)
        {
        }
        return (fallback, new PrintLayout());
    }

    // ───────────────────────────────────────────────────────────────────
    //  برگه‌های قراردادی
    // ───────────────────────────────────────────────────────────────────
    // رنگ تأکید چیدمان؛ اگر خوانا نباشد، سبز پیش‌فرض
    private static Brush InkOf(PrintLayout l)
    {
        // Accepts any colour text that WPF's ColorConverter understands, such as a name or a hex
        // value. Unparseable text raises FormatException and falls back to the fixed dark green.
        try
        {
            return new SolidColorBrush((Color)ColorConverter.ConvertFromString(l.Accent));
        }
        catch (FormatException)
        {
            return new SolidColorBrush(Color.FromRgb(15, 92, 82));
        }
    }

    /// <summary>
    /// Like P but with 1-unit margins, an explicit font size and an optional colour that defaults
    /// to black. The letterhead-style documents build their text lines with it.
    /// </summary>
    private static Paragraph Line(string text, double size, Brush? ink = null, bool bold = false, TextAlignment align = TextAlignment.Left) =>
        new(new Run(Fmt.T(text)))
        {
            Margin = new Thickness(0, 1, 0, 1),
            FontSize = size,
            Foreground = ink ?? Brushes.Black,
            FontWeight = bold ? FontWeights.Bold : FontWeights.Normal,
            TextAlignment = align,
        };

    private static UIElement LogoMark(CompanyProfile c, Brush ink)
    {
        // With an existing logo file the mark is a 38×38 image. Otherwise it is a 34×34
        // accent-coloured tile.
        if (System.IO.File.Exists(c.LogoPath))
            return new System.Windows.Controls.Image
            {
                Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(c.LogoPath)),
                Height = 38, Width = 38,
            };

        // بدون لوگوی فایل، حرف نخست نام به مهر رنگی تبدیل می‌شود
        var letter = c.Name.Trim().FirstOrDefault(char.IsLetter);
        // When the company name contains no letter, letter is the default char and the tile is
        // drawn blank.
        return new System.Windows.Controls.Border
        {
            Width = 34, Height = 34, CornerRadius = new CornerRadius(3), Background = ink,
            Child = new System.Windows.Controls.TextBlock { Text = letter == default ? "" : letter.ToString(),
                Foreground = Brushes.White, FontWeight = FontWeights.Bold, FontSize = 17,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                VerticalAlignment = System.Windows.VerticalAlignment.Center },
        };
    }

    /// <summary>
    /// Draws a two-column header in a 3:2 ratio. The company block sits at the start and the title,
    /// number and date at the end. Both cells carry a 1.5-unit accent underline, so the band is
    /// ruled across the full width even when ShowHeader leaves the company cell empty.
    /// </summary>
    private static void Letterhead(FlowDocument doc, CompanyProfile c, PrintLayout l,
        string fallbackTitle, string number, string date)
    {
        var ink = InkOf(l);
        var head = new Table { CellSpacing = 0, Margin = new Thickness(0, 0, 0, 10) };
        head.Columns.Add(new TableColumn { Width = new GridLength(3, GridUnitType.Star) });
        head.Columns.Add(new TableColumn { Width = new GridLength(2, GridUnitType.Star) });

        var left = new TableCell { Padding = new Thickness(0, 0, 0, 8), BorderBrush = ink, BorderThickness = new Thickness(0, 0, 0, 1.5) };
        if (l.ShowHeader)
        {
            var name = new Paragraph { Margin = new Thickness(0) };
            // The logo sits inline in the name paragraph, centred on the text baseline.
            if (l.ShowLogo) name.Inlines.Add(new InlineUIContainer(LogoMark(c, ink)) { BaselineAlignment = BaselineAlignment.Center });
            // An invisible direction mark plus a space, added only when a logo precedes the name.
            // It keeps the name from running into the image.
            const string spacer = "‏ ";
            // The company name is 5 points larger than the body text.
            name.Inlines.Add(new Run((l.ShowLogo ? spacer : null) + Fmt.T(c.Name))
            { FontWeight = FontWeights.Bold, FontSize = doc.FontSize + 5 });
            left.Blocks.Add(name);
            // Empty parts are dropped before joining, so an address without a phone prints alone.
            // With both empty, no contact line is added.
            var address = string.Join(" ‏— ", new[] { c.Address, c.Phone }.Where(s => s.Length > 0));
            if (address.Length > 0) left.Blocks.Add(Line(address, doc.FontSize - 1, SubtleInk));
            // Requires both the layout flag and a non-empty economic code.
            if (l.ShowEconomicCode && c.EconomicCode.Length > 0)
                left.Blocks.Add(Line("کد اقتصادی: " + c.EconomicCode, doc.FontSize - 1, SubtleInk));
        }

        var right = new TableCell { Padding = new Thickness(0, 0, 0, 8), BorderBrush = ink, BorderThickness = new Thickness(0, 0, 0, 1.5) };
        // A non-empty layout title replaces the caller's fallback title.
        right.Blocks.Add(Line(l.Title.Length > 0 ? l.Title : fallbackTitle, doc.FontSize + 1, ink, bold: true,
            align: TextAlignment.Right));
        right.Blocks.Add(Line("شماره: " + number, doc.FontSize, align: TextAlignment.Right));
        // The date argument is preformatted text. HandoverReceipts and WarrantyCards pass an
        // invoice reference here instead of a bare date.
        right.Blocks.Add(Line(date, doc.FontSize, align: TextAlignment.Right));

        var head_row = new TableRow();
        head_row.Cells.Add(left);
        head_row.Cells.Add(right);
        var hg = new TableRowGroup();
        hg.Rows.Add(head_row);
        head.RowGroups.Add(hg);

        doc.Blocks.Add(head);
    }

    /// <summary>
    /// Draws a shaded party band: the name at the start (3 parts) and the phone at the end (2
    /// parts). A second row spanning both columns holds the address, and it is added only when the
    /// address is non-empty.
    /// </summary>
    private static void BuyerBand(FlowDocument doc, string who, string name, string phone, string address)
    {
        var band = new Table { CellSpacing = 0, Background = HeaderFill, Margin = new Thickness(0, 0, 0, 10) };
        band.Columns.Add(new TableColumn { Width = new GridLength(3, GridUnitType.Star) });
        band.Columns.Add(new TableColumn { Width = new GridLength(2, GridUnitType.Star) });
        var row = new TableRow();
        // The name cell's bottom padding drops to 0 when an address row follows, so the two rows
        // sit close together.
        row.Cells.Add(new TableCell(Line(who + "‌: " + name, doc.FontSize)) { Padding = new Thickness(8, 6, 8, address.Length > 0 ? 0 : 6) });
        row.Cells.Add(new TableCell(Line(phone, doc.FontSize, align: TextAlignment.Right)) { Padding = new Thickness(8, 6, 8, 0) });
        var band_body = new TableRowGroup();
        band_body.Rows.Add(row);
        if (address.Length > 0)
            band_body.Rows.Add(new TableRow { Cells =
                { new TableCell(Line("نشانی: " + address, doc.FontSize - 1, SubtleInk)) { ColumnSpan = 2, Padding = new Thickness(8, 0, 8, 6) } } });
        band.RowGroups.Add(band_body);
        doc.Blocks.Add(band);
    }

    // ستون‌هایی که شماره‌شان از firstRight کمتر نیست راست‌چین می‌شوند
    private static Table Grid(FlowDocument doc, Brush header, double[] widths, string[] cols,
        IEnumerable<string[]> rows, int firstRight)
    {
        // This overload styles tables for letterhead documents. The header row is filled with the
        // accent brush and carries white bold text. There are no outer borders, and each body cell
        // gets a thin Rule underline.
        var t = new Table { CellSpacing = 0, Margin = new Thickness(0, 0, 0, 8) };
        foreach (var w in widths) t.Columns.Add(new TableColumn { Width = new GridLength(w, GridUnitType.Star) });
        var group = new TableRowGroup();
        var hr = new TableRow { Background = header };
        // Header cells use the same index test as body cells. A header therefore lines up with its
        // column: with firstRight 2, headers 0 and 1 align to the start and the rest to the end.
        for (var i = 0; i < cols.Length; i++)
            hr.Cells.Add(HCell(cols[i], i, bold: true));
        group.Rows.Add(hr);
        foreach (var r in rows)
        {
            var tr = new TableRow();
            // A firstRight larger than the column count, such as 9 in BuildContract, aligns every
            // column to the start.
            for (var i = 0; i < r.Length; i++) tr.Cells.Add(HCell(r[i], i, bold: false));
            group.Rows.Add(tr);
        }
        t.RowGroups.Add(group);
        return t;

        // A local function so each cell can read doc.FontSize and firstRight without extra
        // parameters.
        TableCell HCell(string value, int index, bool bold)
        {
            var lines = value.Split('\n');
            var paragraph = new Paragraph(new Run(Fmt.T(lines[0])))
            {
                Margin = new Thickness(0),
                FontWeight = bold ? FontWeights.Bold : FontWeights.Normal,
                Foreground = bold ? Brushes.White : Brushes.Black,
                TextAlignment = index >= firstRight ? TextAlignment.Right : TextAlignment.Left,
            };
            foreach (var extra in lines.Skip(1))
            {
                paragraph.Inlines.Add(new LineBreak());
                paragraph.Inlines.Add(new Run(Fmt.T(extra)) { FontSize = doc.FontSize - 3, Foreground = SubtleInk });
            }

            return new TableCell(paragraph)
            {
                Padding = new Thickness(5, 4, 5, 4),
                BorderBrush = Rule,
                BorderThickness = new Thickness(0, 0, 0, bold ? 0 : 1),
            };
        }
    }

    /// <summary>
    /// Prints a totals block in three columns (4 : 1.6 : 2). The empty first cell pushes each label
    /// and amount toward the end side, under the item table's money columns.
    /// </summary>
    private static void Ledger(FlowDocument doc, Brush header,
        IEnumerable<(string Label, long Value, bool Bold)> lines)
    {
        var t = new Table { CellSpacing = 0, Margin = new Thickness(0, 2, 0, 8) };
        t.Columns.Add(new TableColumn { Width = new GridLength(4, GridUnitType.Star) });
        t.Columns.Add(new TableColumn { Width = new GridLength(1.6, GridUnitType.Star) });
        t.Columns.Add(new TableColumn { Width = new GridLength(2, GridUnitType.Star) });
        var group = new TableRowGroup();
        foreach (var (label, value, bold) in lines)
        {
            // Bold rows, meaning the grand total, are 3 points larger and drawn in the passed
            // accent brush. Other rows show a subtle label and a black amount.
            var size = bold ? doc.FontSize + 3 : doc.FontSize;
            var cells = bold ? header : SubtleInk;
            group.Rows.Add(new TableRow
            {
                Cells =
                {
                    new TableCell(new Paragraph { Margin = new Thickness(0) }),
                    new TableCell(Line(label, size, cells, bold, TextAlignment.Right))
                        { Padding = new Thickness(0, 2, 12, 2) },
                    new TableCell(Line(Fmt.Money(value), size,
                        bold ? header : Brushes.Black, bold, TextAlignment.Right)) { Padding = new Thickness(0, 2, 0, 2) },
                },
            });
        }
        t.RowGroups.Add(group);
        doc.Blocks.Add(t);
    }

    /// <summary>
    /// The stored amount is converted to the display unit with Money.ToDisplay(amount, S.Unit),
    /// spelled out by PersianWords and followed by S.UnitName. The result sits in a box with a Rule
    /// border and a font half a point smaller.
    /// </summary>
    private static void ToAmount(FlowDocument doc, long amount)
    {
        doc.Blocks.Add(new Paragraph(new Run(Fmt.T("مبلغ به حروف: " + PersianWords.Of(Money.ToDisplay(amount, S.Unit)) + " " + S.UnitName)))
        {
            BorderBrush = Rule, BorderThickness = new Thickness(1),
            Padding = new Thickness(8, 6, 8, 6), Margin = new Thickness(0, 0, 0, 10),
            FontSize = doc.FontSize - 0.5,
        });
    }

    /// <summary>
    /// The heading is followed by three equal columns: sequence, due date centred, amount at the
    /// end. Every row is underlined.
    /// </summary>
    private static void Installments(FlowDocument doc, IEnumerable<(int, DateOnly, long)> rows)
    {
        doc.Blocks.Add(Line("برنامه اقساط", doc.FontSize, bold: true));
        var t = new Table { CellSpacing = 0, Margin = new Thickness(0, 2, 0, 10) };
        foreach (var w in new double[] { 2, 2, 2 }) t.Columns.Add(new TableColumn { Width = new GridLength(w, GridUnitType.Star) });
        var group = new TableRowGroup();
        foreach (var (seq, due, amount) in rows)
            group.Rows.Add(new TableRow
            {
                Cells =
                {
                    new TableCell(Line("قسط " + Fmt.N(seq), doc.FontSize - 0.5)) { BorderBrush = Rule, BorderThickness = new Thickness(0, 0, 0, 1) },
                    new TableCell(Line(Fmt.Date(due), doc.FontSize - 0.5, align: TextAlignment.Center)) { BorderBrush = Rule, BorderThickness = new Thickness(0, 0, 0, 1) },
                    new TableCell(Line(Fmt.Money(amount), doc.FontSize - 0.5, align: TextAlignment.Right)) { BorderBrush = Rule, BorderThickness = new Thickness(0, 0, 0, 1) },
                },
            });
        t.RowGroups.Add(group);
        doc.Blocks.Add(t);
    }

    /// <summary>
    /// Both signature labels appear only when ShowSignature is set. Callers pass the buyer-side
    /// label, which differs between invoices and booklets.
    /// </summary>
    private static void Signatures(FlowDocument doc, CompanyProfile c, PrintLayout l, string buyerTitle = "امضای خریدار")
    {
        if (l.ShowSignature)
        {
            var sig = new Table { CellSpacing = 0, Margin = new Thickness(0, 22, 0, 12) };
            sig.Columns.Add(new TableColumn());
            sig.Columns.Add(new TableColumn());
            var sg = new TableRowGroup();
            var sr = new TableRow();
            sr.Cells.Add(new TableCell(Line("مهر و امضای فروشنده", doc.FontSize, SubtleInk)));
            sr.Cells.Add(new TableCell(Line(buyerTitle, doc.FontSize, SubtleInk, align: TextAlignment.Right)));
            sg.Rows.Add(sr);
            sig.RowGroups.Add(sg);
            doc.Blocks.Add(sig);
        }

        // The layout's own footer wins over the company's invoice footer. It prints only when
        // ShowFooter is set and the chosen text is non-empty.
        var footer = l.Footer.Length > 0 ? l.Footer : c.InvoiceFooter;
        if (l.ShowFooter && footer.Length > 0)
            doc.Blocks.Add(Line(footer, doc.FontSize - 1, SubtleInk, align: TextAlignment.Center));
    }

    /// <summary>
    /// Serial numbers take precedence over batch data. A batch line adds the expiry date only when
    /// one exists. The extra text is appended to the product name in the same cell.
    /// </summary>
    private static string ProductLine(InvoiceLineView l)
    {
        if (l.Serials.Length > 0) return l.ItemName + " (سریال: " + l.Serials;
        if (l.BatchNumber.Length > 0)
            return l.ItemName + " (بچ: " + l.BatchNumber + (l.ExpiryDate.HasValue ? "، انقضا: " + Fmt.Date(l.ExpiryDate.Value) : "");
        return l.ItemName;
    }

    /// <summary>
    /// Builds an invoice in one of two shapes. Roll paper gets centred compact paragraphs and the
    /// bordered Grid, then returns early. Other paper gets the letterhead, buyer band, a
    /// configurable item table, the ledger and the optional blocks. The installment plan only
    /// affects the non-thermal path.
    /// </summary>
    private static FlowDocument ComposeInvoice(InvoiceView v, CompanyProfile company, PaperKind paper,
        PrintLayout l, IReadOnlyList<(int Seq, DateOnly Date, long Amount)>? plan = null)
    {
        var doc = NewDoc(paper, l.FontSize);
        var ink = InkOf(l);

        // The thermal path ignores ShowDiscount, ShowTax, ShowInstallments, ShowNotes and
        // ShowSignature. It prints only what fits on a roll.
        if (IsThermal(paper))
        {
            if (l.ShowHeader) doc.Blocks.Add(P(company.Name, bold: true, size: doc.FontSize + 2, align: TextAlignment.Center));
            if (l.ShowHeader && company.Phone.Length > 0) doc.Blocks.Add(P(company.Phone, align: TextAlignment.Center));
            // The layout title replaces the invoice-kind title when non-empty, followed by the
            // number and date on one line.
            doc.Blocks.Add(P((l.Title.Length > 0 ? l.Title : InvoiceKinds.Title(v.Kind)) + " " + v.Number + " ‏— " + Fmt.Date(v.Date),
                align: TextAlignment.Center));
            if (l.ShowBuyer && v.PartyName.Length > 0)
                doc.Blocks.Add(P("خریدار: " + v.PartyName, align: TextAlignment.Center));

            // Three columns at 50%, 20% and 30%: product (with serial or batch), quantity and line
            // total.
            doc.Blocks.Add(Grid(new[] { 5d, 2, 3 },
                new[] { "کالا", "تعداد", "مبلغ" },
                v.Lines.Select(line => new[] { ProductLine(line), Fmt.Qty(line.Quantity), Fmt.Money(line.Total) })));

            // Line discounts and the header discount are shown as one sum, and only when positive.
            // VAT and toll are combined the same way on the next line.
            if (v.LineDiscounts + v.HeaderDiscount > 0) doc.Blocks.Add(P("تخفیف: " + Fmt.MoneyUnit(v.LineDiscounts + v.HeaderDiscount)));
            if (v.Vat + v.Toll > 0) doc.Blocks.Add(P("مالیات: " + Fmt.MoneyUnit(v.Vat + v.Toll)));
            doc.Blocks.Add(P("جمع کل: " + Fmt.MoneyUnit(v.Total), bold: true, size: doc.FontSize + 2));
            if (v.Settled > 0) doc.Blocks.Add(P("پرداخت‌شده: " + Fmt.MoneyUnit(v.Settled)));
            if (l.ShowAmountInWords) doc.Blocks.Add(P("به حروف: " + PersianWords.Of(Money.ToDisplay(v.Total, S.Unit)) + " " + S.UnitName));
            // With a tax ID the receipt adds a 104-unit QR code and the ID in Latin digits below
            // it.
            if (v.TaxId.Length > 0)
            {
                doc.Blocks.Add(new BlockUIContainer(Qr(v.TaxId, 104))
                { Margin = new Thickness(0, 6, 0, 2) });
                doc.Blocks.Add(Field("شماره یکتای مالیاتی: ", v.TaxId, doc.FontSize - 1.5,
                    Brushes.Black, TextAlignment.Center));
            }
            var footerRetail = l.Footer.Length > 0 ? l.Footer : company.InvoiceFooter;
            if (l.ShowFooter && footerRetail.Length > 0) doc.Blocks.Add(P(footerRetail, align: TextAlignment.Center));
            return doc;
        }

        Letterhead(doc, company, l, InvoiceKinds.Title(v.Kind), v.Number, Fmt.Date(v.Date));
        if (l.ShowBuyer)
            BuyerBand(doc, "خریدار", v.PartyName, v.PartyMobile, paper == PaperKind.A4 ? v.PartyAddress : "");

        // wide is true only for A5. It switches the row-number heading, the column widths and,
        // below, a smaller table font. On A4 with both discount and tax shown, the widths are 1.2,
        // 6, 1.6, 2.6, 2, 2, 2.8 (sum 18.2), so the product column takes about 33%.
        var wide = paper == PaperKind.A5;
        var columns = new List<string> { wide ? "سطر" : "ردیف", "کالا / خدمت", "تعداد", "مبلغ واحد" };
        var widths = wide ? new List<double> { 0.9, 4.2, 1.6, 2.8 } : new List<double> { 1.2, 6, 1.6, 2.6 };
        if (l.ShowDiscount) { columns.Add("تخفیف"); widths.Add(wide ? 2.3 : 2); }
        if (l.ShowTax) { columns.Add("مالیات"); widths.Add(wide ? 2.6 : 2); }
        // The line total column is always added last, after the optional discount and tax columns.
        columns.Add("جمع ردیف"); widths.Add(wide ? 3.1 : 2.8);

        var table = Grid(doc, ink, widths.ToArray(), columns.ToArray(),
            v.Lines.Select(line =>
            {
                // A unit name follows the quantity, with a prefix word on A5 and a plain space on
                // A4. An empty unit name adds nothing.
                var cell = line.UnitName.Length == 0 ? "" : (wide ? "واحد " : " ") + line.UnitName;
                var row = new List<string> { Fmt.N(line.Row), ProductLine(line), Fmt.Qty(line.Quantity) + cell, Fmt.Money(line.UnitPrice) };
                // Each row mirrors the column flags exactly, so cell counts match the header. A
                // zero discount shows "-".
                if (l.ShowDiscount) row.Add(line.Discount > 0 ? Fmt.Money(line.Discount) : "-");
                if (l.ShowTax) row.Add(Fmt.Money(line.Vat + line.Toll));
                row.Add(Fmt.Money(line.Total));
                return row.ToArray();
            }), firstRight: 2);
        if (wide) table.FontSize = doc.FontSize - 1.5;
        doc.Blocks.Add(table);

        // The subtotal row always appears. The discount, tax and shipping rows appear only when
        // positive. The bold grand total follows, then the settled amount when positive.
        var totals = new List<(string, long, bool)> { ("جمع کل ردیف‌ها", v.Subtotal, false) };
        if (v.LineDiscounts + v.HeaderDiscount > 0) totals.Add(("تخفیف", v.LineDiscounts + v.HeaderDiscount, false));
        if (v.Vat + v.Toll > 0) totals.Add(("مالیات", v.Vat + v.Toll, false));
        if (v.Shipping > 0) totals.Add(("هزینه ارسال", v.Shipping, false));
        totals.Add(("جمع کل", v.Total, true));
        if (v.Settled > 0) totals.Add(("پرداخت‌شده", v.Settled, false));
        Ledger(doc, ink, totals);

        if (l.ShowAmountInWords) ToAmount(doc, v.Total);
        // The plan prints only when the layout asks for it and a non-empty plan was passed.
        // Invoice loads one only in that case.
        if (l.ShowInstallments && plan != null && plan.Count > 0) Installments(doc, plan);

        // شناسه یکتای مالیاتی و بارکد آن
        if (v.TaxId.Length > 0) TaxBlock(doc, v.TaxId, paper);

        // Notes need both the layout flag and non-empty text.
        if (l.ShowNotes && v.Notes.Length > 0)
            doc.Blocks.Add(Line("توضیحات: " + v.Notes, doc.FontSize - 0.5));

        Signatures(doc, company, l, "امضای خریدار");
        return doc;
    }

    /// <summary>
    /// Puts the tax-ID text beside its QR code. The code is 78 units on A5 and 92 otherwise. The QR
    /// column is fixed at size + 6 so the image fits with a small gap, and the text column takes
    /// the rest.
    /// </summary>
    private static void TaxBlock(FlowDocument doc, string taxId, PaperKind paper)
    {
        var size = paper == PaperKind.A5 ? 78 : 92;
        var t = new Table { CellSpacing = 0, Margin = new Thickness(0, 4, 0, 4) };
        t.Columns.Add(new TableColumn());
        t.Columns.Add(new TableColumn { Width = new GridLength(size + 6) });
        var text = new Section();
        text.Blocks.Add(Line("صورت‌حساب الکترونیکی", doc.FontSize - 0.5, bold: true));
        // Field keeps the ID left to right with Latin digits, so an RTL page does not reorder or
        // substitute its characters.
        text.Blocks.Add(Field("شماره یکتای مالیاتی: ", taxId, doc.FontSize - 1, SubtleInk));
        text.Blocks.Add(Line("برای استعلام، بارکد را اسکن کنید", doc.FontSize - 1.5, SubtleInk));
        var group = new TableRowGroup();
        group.Rows.Add(new TableRow
        {
            Cells =
            {
                new TableCell(text) { Padding = new Thickness(0, 6, 0, 0) },
                new TableCell(new BlockUIContainer(Qr(taxId, size))),
            },
        });
        t.RowGroups.Add(group);
        doc.Blocks.Add(t);
    }

    /// <summary>
    /// Cell for the simple Grid. It draws only its right and bottom borders, completing the table's
    /// top and left border. Secondary lines after a newline use a fixed 9-point size, whatever the
    /// document font.
    /// </summary>
    internal static TableCell Cell(string value, bool bold = false)
    {
        var lines = value.Split('\n');
        var first = new Run(Fmt.T(lines[0]));
        var paragraph = new Paragraph(first)
        {
            Margin = new Thickness(0),
            FontWeight = bold ? FontWeights.Bold : FontWeights.Normal,
        };
        foreach (var extra in lines.Skip(1))
        {
            paragraph.Inlines.Add(new LineBreak());
            paragraph.Inlines.Add(new Run(Fmt.T(extra)) { FontSize = 9 });
        }
        return new TableCell(paragraph)
        {
            BorderBrush = Brushes.Black,
            BorderThickness = new Thickness(0, 0, 1, 1),
            Padding = new Thickness(3, 2, 3, 2),
        };
    }

    /// <summary>
    /// The label goes through Fmt.T and the value is added raw. Its own left-to-right direction and
    /// European digit substitution keep identifiers unmirrored and in Latin digits.
    /// </summary>
    private static Paragraph Field(string label, string value, double size, Brush? ink, TextAlignment align = TextAlignment.Left)
    {
        var p = new Paragraph { Margin = new Thickness(0, 1, 0, 1), FontSize = size, Foreground = ink, TextAlignment = align };
        p.Inlines.Add(new Run(Fmt.T(label)));
        var val = new Run(value) { FlowDirection = System.Windows.FlowDirection.LeftToRight };
        System.Windows.Media.NumberSubstitution.SetSubstitution(val,
            System.Windows.Media.NumberSubstitutionMethod.European); // همیشه ۰۱۲۳ لاتین
        p.Inlines.Add(val);
        return p;
    }

    /// <summary>
    /// Zero prints as "-". Other values keep their sign in front of Fmt.Grams of the absolute
    /// value: -2.5 becomes "-" followed by the formatted 2.5.
    /// </summary>
    internal static string SignedGrams(decimal grams)
    {
        if (grams == 0) return "-";
        return (grams < 0 ? "-" : "") + Fmt.Grams(Math.Abs(grams));
    }

    // شناسه مالیاتی به شکل بارکد QR؛ ماژول‌ها به شکل برداری و بدون نرم‌کردن لبه کشیده می‌شوند
    public static System.Windows.Controls.Image Qr(string text, double size)
    {
        // QRCoder builds the symbol at error-correction level M. Both the generator and the result
        // are disposed when the method returns.
        using var generator = new QRCoder.QRCodeGenerator();
        using var data = generator.CreateQrCode(text,
            QRCoder.QRCodeGenerator.ECCLevel.M);
        var matrix = data.ModuleMatrix;

        // Geometry is built in module units, one unit per module. The Image later stretches the
        // square to the requested size.
        var dark = new System.Windows.Media.GeometryGroup();
        for (var y = 0; y < matrix.Count; y++)
            for (var x = 0; x < matrix.Count; x++)
            {
                if (!matrix[y][x])
                    continue;
                // Neighbouring dark modules in a row merge into one rectangle. The row pattern 1 1
                // 1 0 1 gives Rect(0, y, 3, 1) and Rect(4, y, 1, 1). Adding run - 1 to x, plus the
                // loop's own increment, resumes after the run.
                var run = 1; // دنباله افقی ماژول‌های تیره را یک مستطیل می‌کشیم
                while (x + run < matrix.Count && matrix[y][x + run])
                    run++;
                dark.Children.Add(new System.Windows.Media.RectangleGeometry(new System.Windows.Rect(x, y, run, 1)));
                x += run - 1;
            }

        // The white square covers the whole matrix first, so light modules print white on any
        // background. The black geometry is drawn on top.
        var img = new System.Windows.Media.DrawingGroup();
        // زمینه سفید زیر ماژول‌ها
        img.Children.Add(new System.Windows.Media.GeometryDrawing(
            brush: System.Windows.Media.Brushes.White, pen: null,
            geometry: new System.Windows.Media.RectangleGeometry(
                new System.Windows.Rect(0, 0, matrix.Count, matrix.Count))));
        img.Children.Add(new System.Windows.Media.GeometryDrawing(
            brush: System.Windows.Media.Brushes.Black, pen: null, geometry: dark));
        // Aliased edges keep the joins between adjacent rectangles free of grey seams.
        System.Windows.Media.RenderOptions.SetEdgeMode(img, System.Windows.Media.EdgeMode.Aliased);

        var source = new System.Windows.Media.DrawingImage(img);
        // A frozen DrawingImage is immutable and can be shared or used off the creating thread.
        source.Freeze();
        // Stretch Fill scales the matrix.Count-unit square to size × size. The explicit
        // left-to-right direction stops the RTL document from mirroring the code.
        return new System.Windows.Controls.Image
        {
            Source = source,
            Width = size, Height = size,
            Stretch = System.Windows.Media.Stretch.Fill,
            FlowDirection = System.Windows.FlowDirection.LeftToRight, // بارکد نباید آینه‌ای شود
            HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
            SnapsToDevicePixels = true,
        };
    }

    // ───────────────────────────────────────────────────────────────────
    //  قرارداد و سند دفترچه
    // ───────────────────────────────────────────────────────────────────
    private static FlowDocument ComposeBooklet(BookletData b, CompanyProfile company, PaperKind paper, PrintLayout l)
    {
        // The booklet's date slot shows the first due date. The buyer band has no address, and the
        // ledger lists the down payment and the bold payable total.
        var doc = NewDoc(paper, l.FontSize);
        Letterhead(doc, company, l, "دفترچه فروش اقساطی", b.Number, Fmt.Date(b.FirstDue));
        if (l.ShowBuyer) BuyerBand(doc, "خریدار", b.PartyName, b.PartyMobile, "");

        Ledger(doc, InkOf(l), new[] { ("پیش‌پرداخت", b.DownPayment, false), ("بدهی قابل پرداخت", b.PayableTotal, true) });
        if (l.ShowAmountInWords) ToAmount(doc, b.PayableTotal);

        // Five columns in widths 1, 2.4, 3, 3, 2.6. The paid cell is blank when nothing was paid,
        // and the last column is always printed empty. firstRight 2 aligns the amounts to the end.
        doc.Blocks.Add(Grid(doc, InkOf(l), new[] { 1, 2.4, 3, 3, 2.6 },
            new[] { "قسط", "سررسید", "مبلغ", "پرداخت‌شده", "باقی" },
            b.Rows.Select(r => new[]
            {
                Fmt.N(r.Item1), Fmt.Date(r.Item2), Fmt.Money(r.Item3),
                r.Item4 > 0 ? Fmt.Money(r.Item4) : "", "",
            }), firstRight: 2));

        Signatures(doc, company, l, "امضای مشتری");
        return doc;
    }

    // ───────────────────────────────────────────────────────────────────
    //  پیش‌نمایش
    // ───────────────────────────────────────────────────────────────────
    internal static void Preview(FlowDocument doc, string title)
    {
        // The scroll viewer shows the document as one continuous flow. Pagination happens only
        // when the print button sends the document's paginator to the dialog.
        var viewer = new System.Windows.Controls.FlowDocumentScrollViewer
        {
            Document = doc,
            VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto,
        };
        // PrintDialog.ShowDialog returns a nullable bool, so only an explicit confirmation prints.
        // The title becomes the print job description.
        var print = Ui.Primary("چاپ", () =>
        {
            var dialog = new System.Windows.Controls.PrintDialog();
            if (dialog.ShowDialog() == true)
                dialog.PrintDocument(((IDocumentPaginatorSource)doc).DocumentPaginator, title);
            return Task.CompletedTask;
        });
        var bar = Ui.H(8, print);
        bar.Margin = new Thickness(12, 8, 12, 4);
        // Window width is the page width plus 90, capped at 980, with a fixed height of 820. A5
        // gives about 559 + 90 ≈ 649, and A4 about 794 + 90 ≈ 884.
        var window = Ui.Win(title, Ui.Layout(bar, viewer, null), Math.Min(doc.PageWidth + 90, 980), 820);
        // When Dialogs.Inspect is set, the built window is handed to it and never shown.
        if (Dialogs.Inspect is { } inspect)
        {
            inspect(window);
            return;
        }
        // The window is owned by the shell's window when a shell exists. Otherwise it opens
        // without an owner.
        window.Owner = S.Shell?.Window;
        window.Show();
    }

    /// <summary>
    /// Layout comes from the "invoice" kind with A4 as fallback. The installment plan is fetched
    /// only when the invoice has a PlanId and the layout shows installments. Its rows are reduced
    /// to sequence, due date and amount.
    /// </summary>
    public static async Task Invoice(InvoiceView v)
    {
        var (paper, layout) = await ViewLayout("invoice", PaperKind.A4);
        var plan = v.PlanId is { } id && layout.ShowInstallments
            ? (await S.Send(new GetPlan(id))).Installments.Select(i => (i.Sequence, i.DueDate, i.Amount)).ToList()
            : null;
        var title = await S.Send(new Soldalin.App.Company.GetCompanyProfile());
        var doc = ComposeInvoice(v, title, paper, layout, plan);
        Preview(doc, InvoiceKinds.Title(v.Kind) + " " + v.Number);
    }

    // رسید فروشگاهی مستقیم به چاپگر پیش‌فرض فرستاده می‌شود
    public static async Task Receipt(InvoiceView v)
    {
        // Receipts use the "receipt" layout with an 80 mm roll as fallback and never load an
        // installment plan.
        var (paper, layout) = await ViewLayout("receipt", PaperKind.Roll80);
        var title = await S.Send(new Soldalin.App.Company.GetCompanyProfile());
        var doc = ComposeInvoice(v, title, paper, layout);
        try
        {
            // PrintDocument is called without showing the dialog, so the receipt goes to the
            // default print queue. The listed exceptions switch to the preview window.
            new System.Windows.Controls.PrintDialog().PrintDocument(((IDocumentPaginatorSource)doc).DocumentPaginator, "چاپ رسید");
        }
        catch (Exception ex) when (ex is InvalidOperationException or System.Printing.PrintQueueException or ArgumentException)
        {
            // بدون چاپگر فعال ویندوز، پیش‌نمایش باز می‌شود
            Preview(doc, "چاپ رسید");
        }
    }

    /// <summary>
    /// Copies the plan into BookletData, keeping each installment's paid amount for the booklet's
    /// paid column. The layout comes from "booklet" with A5 as fallback.
    /// </summary>
    public static async Task Booklet(PlanView v)
    {
        var (paper, layout) = await ViewLayout("booklet", PaperKind.A5);
        var data = new BookletData(v.Number, v.PartyName, v.PartyMobile, v.PayableTotal, v.DownPayment, v.FirstDueDate,
            v.Installments.Select(r => (r.Sequence, r.DueDate, r.Amount, r.Paid)).ToList());
        var title = await S.Send(new Soldalin.App.Company.GetCompanyProfile());
        var doc = ComposeBooklet(data, title, paper, layout);
        Preview(doc, "دفترچه فروش اقساطی " + v.Number);
    }

    /// <summary>
    /// Prints a price tag on a 58 mm roll. All money values come precomputed from the GoldQuote.
    /// grams, item and the two percentages are used only as label text. The method finishes
    /// synchronously and returns a completed task.
    /// </summary>
    public static Task GoldTag(GoldQuote q, decimal grams, string item, decimal? feePercent, decimal profitPercent)
    {
        var doc = NewDoc(PaperKind.Roll58, 10);
        doc.Blocks.Add(P(S.Info.CompanyName, bold: true, align: TextAlignment.Center));
        if (item.Length > 0) doc.Blocks.Add(P(item, bold: true, align: TextAlignment.Center));
        doc.Blocks.Add(P("وزن: " + Fmt.Grams(grams) + " گرم"));
        doc.Blocks.Add(P("قیمت روز هر گرم: " + Fmt.Money(q.RatePerGram)));
        // The making-fee percentage appears in brackets only when feePercent has a value.
        doc.Blocks.Add(P("اجرت ساخت" + (feePercent is { } f ? " (" + Fmt.Pct(f) + "٪)" : "") + ": " + Fmt.Money(q.MakingFee)));
        doc.Blocks.Add(P("سود فروشنده (" + Fmt.Pct(profitPercent) + "٪): " + Fmt.Money(q.Profit)));
        doc.Blocks.Add(P("مالیات (" + Fmt.Pct(q.TaxPercent) + "٪): " + Fmt.Money(q.Tax)));
        doc.Blocks.Add(P("جمع: " + Fmt.MoneyUnit(q.Total), bold: true, size: 12));
        doc.Blocks.Add(P(Fmt.Date(S.Today), align: TextAlignment.Center));
        Preview(doc, "برچسب قیمت طلا");
        return Task.CompletedTask;
    }

    /// <summary>
    /// Prints one payslip per payroll line on A5 pages. Every slip after the first starts a new
    /// page through BreakPageBefore on its heading.
    /// </summary>
    public static Task Payslips(PayrollView v)
    {
        var doc = NewDoc(PaperKind.A5, 11);
        // The month name is followed by the year, written with invariant digits and then converted
        // by PersianText.Digits.
        var word = Soldalin.Domain.Jalali.MonthName(v.JalaliMonth) + " " + PersianText.Digits(v.JalaliYear.ToString(System.Globalization.CultureInfo.InvariantCulture));
        for (var i = 0; i < v.Lines.Count; i++)
        {
            var line = v.Lines[i];
            var head = P(S.Info.CompanyName, bold: true, size: 13, align: TextAlignment.Center);
            head.BreakPageBefore = i > 0;
            doc.Blocks.Add(head);
            doc.Blocks.Add(P("فیش حقوقی " + word, bold: true, align: TextAlignment.Center));
            doc.Blocks.Add(P(line.EmployeeName + (line.Position.Length > 0 ? " ‏— " + line.Position : "") +
                "  ‏— کارکرد: " + Fmt.Qty(line.WorkedDays) + " روز" +
                (line.OvertimeHours > 0 ? "  ‏— اضافه‌کاری: " + Fmt.Qty(line.OvertimeHours) + " ساعت" : "")));

            var cur = S.Unit;
            // Gross pay is base + benefits + overtime + bonus. Zero rows are dropped, but the
            // total row is always kept. With a bonus of 0, the bonus row is omitted while the
            // total still prints.
            var earn = line.Base + line.Benefits + line.Overtime + line.Bonus;
            doc.Blocks.Add(Grid(new[] { 3d, 2 }, new[] { "شرح پرداخت", "مبلغ" },
                new[]
                {
                    ("حقوق پایه", line.Base), ("مزایا", line.Benefits),
                    ("اضافه‌کاری", line.Overtime), ("پاداش", line.Bonus), ("جمع پرداخت", earn),
                }.Where(r => r.Item2 != 0 || r.Item1 == "جمع پرداخت").Select(r => new[] { r.Item1, Fmt.Money(r.Item2) })));

            // Deductions use the same filter: zero items are hidden, and the deductions total
            // always shows.
            doc.Blocks.Add(Grid(new[] { 3d, 2 }, new[] { "کسور", "مبلغ" },
                new[]
                {
                    ("سهم بیمه کارمند", line.InsuranceEmployee),
                    ("مالیات حقوق", line.IncomeTax),
                    ("وام و اقساط", line.Loans),
                    ("جمع کسور", line.InsuranceEmployee + line.IncomeTax + line.Loans),
                }.Where(r => r.Item2 != 0 || r.Item1 == "جمع کسور").Select(r => new[] { r.Item1, Fmt.Money(r.Item2) })));

            // The net figure is read from line.Net, not computed from the two tables above.
            doc.Blocks.Add(P("خالص پرداختی به کارمند: " + Fmt.MoneyUnit(line.Net), bold: true, size: 13));
            doc.Blocks.Add(P("به حروف: " + PersianWords.Of(Money.ToDisplay(line.Net, cur)) + " " + S.UnitName));
            doc.Blocks.Add(P("امضای کارمند ‏— _________________", size: 10));
        }
        Preview(doc, "فیش حقوقی " + word);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Shift-close slip on an 80 mm roll. The denomination table lists only notes with a non-zero
    /// count, and each row total is value × count.
    /// </summary>
    public static Task ShiftReport(ShiftView v)
    {
        var doc = NewDoc(PaperKind.Roll80, 10);
        doc.Blocks.Add(P(S.Info.CompanyName, bold: true, size: 12, align: TextAlignment.Center));
        doc.Blocks.Add(P("گزارش پایان شیفت " + TillNotes.Till(v.Register), bold: true, align: TextAlignment.Center));
        doc.Blocks.Add(P("صندوق‌دار: " + v.Cashier));
        doc.Blocks.Add(P("باز: " + Fmt.Time(v.OpenedAt) + "  —  بسته: " + Fmt.Time(v.ClosedAt)));
        doc.Blocks.Add(P(Fmt.N(v.Receipts) + " فروش  •  " + Fmt.N(v.Returns) + " مرجوعی"));

        doc.Blocks.Add(Grid(new[] { 3d, 1, 3 }, new[] { "فرم دایره", "تعداد", "مبلغ کل" },
            v.Counts.Where(r => r.Count > 0).Select(r => new[]
            {
                TillNotes.All.FirstOrDefault(n => n.Item2 == r.Rial).Item1 ?? Fmt.Money(r.Rial),
                Fmt.N(r.Count), Fmt.Money(r.Rial * r.Count),
            })));

        doc.Blocks.Add(Grid(new[] { 3d, 3 }, new[] { "شرح", "مبلغ" },
            new[]
            {
                new[] { "موجودی اولیه", Fmt.Money(v.Float) },
                new[] { "فروش نقدی", Fmt.Money(v.CashSales) },
                new[] { "وجه مورد انتظار در صندوق", Fmt.Money(v.Expected) },
                new[] { "شمارش واقعی", Fmt.Money(v.Counted) },
                new[] { "فروش با کارت بانکی", Fmt.Money(v.CardSales) },
            }));

        // A zero difference prints the balanced message. Otherwise the label is chosen by sign and
        // the amount is printed absolute: -50,000 prints as a shortage of 50,000, and +50,000 as a
        // surplus.
        doc.Blocks.Add(P(v.Difference == 0 ? "صندوق حسابداری شد — هیچ مغایرتی نیست" :
            (v.Difference < 0 ? "کسری صندوق" : "مازاد صندوق") + ": " + Fmt.MoneyUnit(Math.Abs(v.Difference)),
            bold: true, size: 12, align: TextAlignment.Center));

        if (v.ApprovedBy.Length > 0) doc.Blocks.Add(P("مغایرت تایید شد توسط: " + v.ApprovedBy));
        if (v.Notes.Length > 0) doc.Blocks.Add(P("توضیحات: " + v.Notes));
        doc.Blocks.Add(P("این برگه به عنوان سند، در سابقه صندوق ثبت شد", size: 9));

        Preview(doc, "گزارش پایان شیفت " + TillNotes.Till(v.Register));
        return Task.CompletedTask;
    }

    /// <summary>
    /// Device intake slip on an 80 mm roll. The lock line states only the lock type, never the
    /// pattern or password itself.
    /// </summary>
    public static Task TicketReceipt(TicketView v)
    {
        var doc = NewDoc(PaperKind.Roll80, 10);
        doc.Blocks.Add(P(S.Info.CompanyName, bold: true, size: 12, align: TextAlignment.Center));
        doc.Blocks.Add(P("پذیرش دستگاه " + v.Number + " ‏— " + Fmt.Date(v.ReceivedOn), bold: true, align: TextAlignment.Center));
        doc.Blocks.Add(P("مشتری: " + v.PartyName + (v.PartyMobile.Length > 0 ? " ‏— " + v.PartyMobile : "")));
        doc.Blocks.Add(P("دستگاه: " + v.DeviceName + (v.Serial.Length > 0 ? " ‏— سریال: " + v.Serial : "")));
        if (v.Accessories.Length > 0) doc.Blocks.Add(P("لوازم همراه: " + v.Accessories));
        if (v.LockKind != Soldalin.Domain.DeviceLock.None)
            doc.Blocks.Add(P("قفل دستگاه: " + (v.LockKind == Soldalin.Domain.DeviceLock.Pattern ? "خطی" : "رمز عبور")
                + " ‏— کد خطی/رمز روی دستگاه ثبت شد"));
        // Condition entries are '|'-separated. Empty entries and those ending in the default
        // marker are dropped, and " = " becomes ": ". The input "A = x|B = <default marker>"
        // yields just "A: x".
        var parsed = v.Condition.Split('|', StringSplitOptions.RemoveEmptyEntries)
            .Where(c => !c.EndsWith("پیش‌فرض", StringComparison.Ordinal)).Select(c => c.Replace(" = ", ": "))
            .ToList();
        // A non-empty condition whose entries were all dropped prints the "intact" wording. An
        // empty condition prints nothing.
        if (v.Condition.Length > 0)
            doc.Blocks.Add(P(parsed.Count == 0 ? "وضعیت ظاهری: سالم" : "وضعیت ظاهری: " + string.Join("، ", parsed)));
        if (v.Problem.Length > 0) doc.Blocks.Add(P("شرح مشکل: " + v.Problem));
        if (v.PromisedOn is { } p) doc.Blocks.Add(P("تعهد آماده‌سازی: " + Fmt.Date(p), bold: true));
        // Custom warranty text replaces the generic under-warranty line when present.
        if (v.UnderWarranty)
            doc.Blocks.Add(P(v.WarrantyInfo.Length > 0 ? v.WarrantyInfo : "دستگاه تحت گارانتی"));
        doc.Blocks.Add(P("تکمیل پیامک وضعیت به شماره مشتری ارسال خواهد شد", size: 9, align: TextAlignment.Center));
        Preview(doc, "پذیرش دستگاه " + v.Number);
        return Task.CompletedTask;
    }

    // برای هر فاکتور یک رسید تحویل، هر کدام در صفحه‌ای جدا
    public static async Task HandoverReceipts(IReadOnlyList<HandoverCard> jobs)
    {
        // Handover receipts use a default PrintLayout instead of a saved one, so the letterhead
        // uses the layout's default flags and accent.
        var company = await S.Send(new Soldalin.App.Company.GetCompanyProfile());
        var doc = NewDoc(PaperKind.A5, 10.5);
        var layout = new PrintLayout();
        // Cards with no handover are skipped. Handover cards are grouped by customer, team, slot and date,
        // and each group prints as one receipt.
        var receipts = jobs.Where(j => j.Kind != HandoverKind.None)
            .GroupBy(j => (j.Customer, j.TeamId, j.Slot, j.Date)).ToList();
        for (var i = 0; i < receipts.Count; i++)
        {
            var items = receipts[i].ToList();
            var first = items[0];
            // start records where this receipt's blocks begin. The page break can then be set on
            // its letterhead table, the first block Letterhead adds.
            var start = doc.Blocks.Count;
            Letterhead(doc, company, layout, "رسید تحویل محصول‌آرایی", first.InvoiceNumber,
                "فاکتور شماره " + Fmt.T(first.InvoiceNumber) + " ‏— " + Fmt.Date(first.InvoiceDate));
            // The first receipt stays on the first page. Each later one forces a new page.
            if (i > 0) doc.Blocks.ElementAt(start).BreakPageBefore = true;

            BuyerBand(doc, "مشتری", first.Customer, first.Mobile, first.Address);
            // Handovers.Slots is indexed by the card's slot number to get the slot label.
            doc.Blocks.Add(Line("برنامه: گروه " + first.Team + " ‏— صندوق " + Handovers.Slots[first.Slot] + " ‏— " + Fmt.Date(first.Date), doc.FontSize, SubtleInk));

            // firstRight 3 exceeds the three columns, so all cells align to the start. A quantity
            // of 1 prints the name alone, otherwise "× quantity" is appended. A missing serial or
            // warranty end shows "-".
            doc.Blocks.Add(Grid(doc, InkOf(layout), new[] { 4d, 3, 2 },
                new[] { "کالا / خدمت", "شماره", "پایان گارانتی" },
                items.Select(j => new[]
                {
                    j.Quantity == 1 ? j.Item : j.Item + " × " + Fmt.Qty(j.Quantity),
                    j.Serials.Length > 0 ? j.Serials : "-",
                    j.WarrantyEnd is { } end ? Fmt.Date(end) : "-",
                }), firstRight: 3));

            // Warranty terms are printed only when at least one item is more than an installation.
            if (items.Any(j => j.Kind != HandoverKind.Install))
            {
                doc.Blocks.Add(Line("شرایط گارانتی دستگاه‌ها", doc.FontSize, InkOf(layout), bold: true));
                foreach (var term in new[]
                {
                    "گارانتی فقط با ارائه این رسید معتبر است.",
                    "آسیب فیزیکی و نفوذ مایعات مشمول گارانتی نیست.",
                    "تعمیر در مراکز غیرمجاز گارانتی را باطل می‌کند.",
                    "تاریخ پایان گارانتی هر دستگاه در جدول بالا آمده است.",
                    "هزینه ارسال به مرکز خدمات بر عهده مشتری است.",
                    "خرابی ناشی از نرم‌افزارهای غیررسمی مشمول گارانتی نیست.",
                })
                    doc.Blocks.Add(Line("‏— " + term, doc.FontSize));
            }

            doc.Blocks.Add(Line("اقلام بالا به‌طور کامل و سالم تحویل مشتری شد", doc.FontSize));
            doc.Blocks.Add(Line("تقویم محصول‌آرایی در دستگاه مشتری به صورت خودکار تنظیم و بعد از ارسال پیامک فعال می‌شوند", doc.FontSize, SubtleInk));
            doc.Blocks.Add(Line("تأیید تحویل ‏— امضای مشتری", doc.FontSize - 1, SubtleInk));

            // Three equal signature columns: customer at the start, deliverer centred, marketer at
            // the end.
            var sig = new Table { CellSpacing = 0, Margin = new Thickness(0, 18, 0, 0) };
            for (var c = 0; c < 3; c++) sig.Columns.Add(new TableColumn());
            var sg = new TableRowGroup();
            sg.Rows.Add(new TableRow { Cells =
            {
                new TableCell(Line("امضای مشتری", doc.FontSize, SubtleInk)),
                new TableCell(Line("امضای تحویل‌دهنده", doc.FontSize, SubtleInk, align: TextAlignment.Center)),
                new TableCell(Line("مهر و امضای بازاریاب", doc.FontSize, SubtleInk, align: TextAlignment.Right)),
            } });
            sig.RowGroups.Add(sg);
            doc.Blocks.Add(sig);
        }
        // With no printable groups the preview still opens, showing a single centred message.
        if (receipts.Count == 0)
            doc.Blocks.Add(P("صندوقی برای تحویلی ویالی وجود ندارد ‏— رزروهای نمایشگاهی جدولِ بالاست", align: TextAlignment.Center));
        Preview(doc, "رسید محصول‌آرایی ویالی");
    }

    // قرارداد سفارش ساخت: مشخصات کار، مبالغ و تعهدات طرفین
    public static async Task BuildContract(BuildOrderView v)
    {
        // The contract uses A5 with a default layout. Every block below is added in print order.
        var company = await S.Send(new Soldalin.App.Company.GetCompanyProfile());
        var doc = NewDoc(PaperKind.A5, 10.5);
        var layout = new PrintLayout();
        Letterhead(doc, company, layout, "قرارداد محصول‌آرایی", v.Number, Fmt.Date(v.Date));
        BuyerBand(doc, "مشتری", v.Customer, v.Mobile, "");
        // Specification rows: the job title first, then each spec in given order, optional fabric
        // and workshop, the promised date with a rush marker, and notes. firstRight 9 aligns every
        // cell to the start.
        var rows = new List<string[]> { new[] { "موضوع کار", v.Title } };
        rows.AddRange(v.Specs.Select(s => new[] { s.Label, s.Value }));
        if (v.Fabric.Length > 0) rows.Add(new[] { "قماش انتخاب‌شده", v.Fabric });
        if (v.Workshop.Length > 0) rows.Add(new[] { "کارگاه اجرا", v.Workshop });
        rows.Add(new[] { "تاریخ تحویل تعهد شده", Fmt.Date(v.DueDate) + (v.Rush ? " (فوری)" : "") });
        if (v.Notes.Length > 0) rows.Add(new[] { "توضیحات", v.Notes });
        doc.Blocks.Add(Grid(doc, InkOf(layout), new[] { 2d, 5 }, new[] { "مشخصات", "مقدار" }, rows, firstRight: 9));

        // The base price always prints. The fabric and rush charges print only when non-zero, then
        // the total and the prepayment labelled with its percentage.
        var prices = new List<string[]> { new[] { "قیمت اولیه کار", Fmt.Money(v.BasePrice) } };
        if (v.FabricPrice != 0) prices.Add(new[] { "افزایش قیمت قماش", Fmt.Money(v.FabricPrice) });
        if (v.RushFee != 0) prices.Add(new[] { "هزینه تحویل فوری", Fmt.Money(v.RushFee) });
        prices.Add(new[] { "جمع کل", Fmt.Money(v.Total) });
        prices.Add(new[] { "پیش‌پرداخت " + Fmt.Pct(v.PrepayPercent), Fmt.Money(v.Prepaid) });
        // The balance is computed here as Total - Prepaid: a total of 10,000,000 with 3,000,000
        // prepaid shows 7,000,000.
        prices.Add(new[] { "مابقی هنگام تحویل", Fmt.Money(v.Total - v.Prepaid) });
        // The first header is blank and the amount header carries the unit name. firstRight 1 puts
        // amounts at the end.
        doc.Blocks.Add(Grid(doc, InkOf(layout), new[] { 4d, 3 }, new[] { "", "مبلغ (" + S.UnitName + ")" },
            prices, firstRight: 1));

        doc.Blocks.Add(Line("تعهدات طرفین", doc.FontSize, InkOf(layout), bold: true));
        foreach (var t in new[]
        {
            "فروشنده موظف است موضوع کار را در کارگاه داخلی و با استفاده از قماش‌های انتخاب‌شده محصول‌آرایی کند و در تاریخ تعهد شده تحویل نماید.",
            "مشتری موظف است در زمان تعیین‌شده کار را از کارگاه تحویل بگیرد؛ تحویل نگرفتن در موعد مقرر مشمول بررسی جرائم تأخیر خواهد بود.",
            "تغییرات کیفی کار و یا افزوده شدن تزئینات فوری، اگر از سوی مشتری درخواست شود، مشمول تعدیل مبلغ و هماهنگی با کارگاه خواهد بود.",
            "موضوع این قرارداد در دستگاه مشتری با استفاده از کد فعال‌سازی به صورت خودکار فعال خواهد شد و تمدید بعدی به صورت خودکار پس از ارسال پیامک اعلان‌شده است.",
        })
            doc.Blocks.Add(Line("‏— " + t, doc.FontSize - 0.5));

        // The approval line appears only when an approver name exists.
        if (v.ApprovedBy.Length > 0) doc.Blocks.Add(Line("متعهد به تعهدات بالا ‏— " + v.ApprovedBy, doc.FontSize - 1, SubtleInk));
        var sig = new Table { CellSpacing = 0, Margin = new Thickness(0, 22, 0, 0) };
        sig.Columns.Add(new TableColumn());
        sig.Columns.Add(new TableColumn());
        var sg = new TableRowGroup();
        sg.Rows.Add(new TableRow { Cells = { new TableCell(Line("امضای مشتری", doc.FontSize, SubtleInk)), new TableCell(Line("امضا و مهر فروشگاه", doc.FontSize, SubtleInk, align: TextAlignment.Right)) } });
        sig.RowGroups.Add(sg);
        doc.Blocks.Add(sig);
        Preview(doc, "قرارداد محصول‌آرایی " + v.Number);
    }

    public static async Task GoldStatement(Soldalin.App.Verticals.GoldStatement v)
    {
        // The statement uses A5 with a default layout, an empty document number and today's date
        // in the letterhead.
        var company = await S.Send(new Soldalin.App.Company.GetCompanyProfile());
        var doc = NewDoc(PaperKind.A5, 10.5);
        var layout = new PrintLayout();
        Letterhead(doc, company, layout, "کارت حساب طلایی", "", Fmt.Date(S.Today));
        BuyerBand(doc, "مشتری", v.Name, "", "");
        // Debit, credit and balance pass through SignedGrams, so zero cells show "-". The date and
        // description columns align to the start.
        doc.Blocks.Add(Grid(doc, InkOf(layout), new[] { 2d, 5, 2, 2, 2 },
            new[] { "تاریخ", "شرح", "بدهکار", "بستانکار", "مانده" },
            v.Lines.Select(l => new[] { Fmt.Date(l.Date), l.Description, SignedGrams(l.Debit), SignedGrams(l.Credit), SignedGrams(l.Balance) }),
            firstRight: 2));
        // The balance is printed as an absolute weight with a word chosen by sign: positive is
        // debtor and negative creditor. Zero gets no word, and SignedGrams renders it as "-".
        doc.Blocks.Add(Line("ترازنامه: " + SignedGrams(Math.Abs(v.Balance)) + " گرم " +
            (v.Balance > 0 ? "بدهکار" : v.Balance < 0 ? "بستانکار" : ""), doc.FontSize + 1, InkOf(layout), bold: true));
        // The cash line uses the per-gram rate and total value supplied by the statement.
        doc.Blocks.Add(Line("معادل نقدی مانده " + Fmt.Money(v.Rate18) + " تومان هر گرم ۱۸ عیار " + Fmt.MoneyUnit(v.Value), doc.FontSize - 1, SubtleInk));
        Preview(doc, "کارت حساب طلایی " + v.Name);
    }

    /// <summary>
    /// One ticket per kitchen station on an 80 mm roll. Each ticket after the first starts a new
    /// page.
    /// </summary>
    public static Task KitchenTickets(IReadOnlyList<KitchenTicket> tickets)
    {
        var doc = NewDoc(PaperKind.Roll80, 11);
        for (var i = 0; i < tickets.Count; i++)
        {
            var t = tickets[i];
            var head = P(t.Station, bold: true, size: 15, align: TextAlignment.Center);
            head.BreakPageBefore = i > 0;
            doc.Blocks.Add(head);
            // Modes 1 and 2 print fixed order-type labels. Every other mode prints the table name.
            var order = t.Mode switch { 1 => "بیرون‌بر", 2 => "ارسالی", _ => t.Table };
            doc.Blocks.Add(P(order, bold: true, size: 13, align: TextAlignment.Center));
            // The timestamp is shown in local time as HH:mm with invariant digits, then converted
            // by PersianText.Digits.
            doc.Blocks.Add(P("زمان ثبت: " + PersianText.Digits(t.At.ToLocalTime().ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture)), size: 10.5, align: TextAlignment.Center));
            foreach (var line in t.Lines)
            {
                doc.Blocks.Add(P(Fmt.Qty(line.Quantity) + " × " + line.Name, bold: true, size: 13));
                // A line's note prints below it in smaller text, only when non-empty.
                if (line.Note.Length > 0) doc.Blocks.Add(P("⇐ " + line.Note, size: 11));
            }
            doc.Blocks.Add(P("——————————————", size: 9, align: TextAlignment.Center));
        }
        Preview(doc, "فیش آشپزخانه");
        return Task.CompletedTask;
    }

    // برگه بارگیری پخش: کالاها و سفارش‌های یک خودرو
    public static async Task LoadSheet(LoadSheetView v)
    {
        // The load sheet uses A5 with a default layout: a vehicle summary, an item table and a
        // source-order table.
        var company = await S.Send(new Soldalin.App.Company.GetCompanyProfile());
        var doc = NewDoc(PaperKind.A5, 10.5);
        var layout = new PrintLayout();
        Letterhead(doc, company, layout, "برگه بارگیری", v.Number, Fmt.Date(v.Date));
        // Capacity is appended only when positive.
        doc.Blocks.Add(Line("خودرو: " + v.Vehicle + " — بار: " + Fmt.Qty(v.Cartons) + " کارتن" +
            (v.Capacity > 0 ? " از ظرفیت " + Fmt.N(v.Capacity) : ""), doc.FontSize + 0.5, InkOf(layout), bold: true));
        // firstRight 1: item names align to the start, quantities and cartons to the end.
        doc.Blocks.Add(Grid(doc, InkOf(layout), new[] { 5d, 2, 2 },
            new[] { "کالا", "تعداد", "کارتن" },
            v.Items.Select(i => new[] { i.Item, Fmt.Qty(i.Quantity), Fmt.Qty(i.Cartons) }), firstRight: 1));
        doc.Blocks.Add(Line("سفارش‌های مبدأ", doc.FontSize, InkOf(layout), bold: true));
        // firstRight 3 ends-aligns the carton and amount columns. Number, store and route stay at
        // the start.
        doc.Blocks.Add(Grid(doc, InkOf(layout), new[] { 1d, 4, 2, 1, 3 },
            new[] { "شماره", "فروشگاه", "مسیر", "کارتن", "مبلغ" },
            v.Orders.Select(o => new[] { o.Number, o.Store, o.Route, Fmt.Qty(o.Cartons), Fmt.Money(o.Total) }), firstRight: 3));

        var sig = new Table { CellSpacing = 0, Margin = new Thickness(0, 22, 0, 0) };
        sig.Columns.Add(new TableColumn());
        sig.Columns.Add(new TableColumn());
        var sg = new TableRowGroup();
        sg.Rows.Add(new TableRow { Cells = { new TableCell(Line("امضای انباردار", doc.FontSize, SubtleInk)), new TableCell(Line("تحویل به خودرو ‏— امضای بارکش", doc.FontSize, SubtleInk, align: TextAlignment.Right)) } });
        sig.RowGroups.Add(sg);
        doc.Blocks.Add(sig);
        Preview(doc, "برگه بارگیری " + v.Number);
    }

    // یک کارت گارانتی برای هر دستگاه فاکتور، هر کدام در صفحه‌ای جدا
    public static async Task WarrantyCards(InvoiceView v)
    {
        // One card per record returned for the invoice. Later cards get a page break on their
        // letterhead, as in HandoverReceipts.
        var cards = await S.Send(new ListInvoiceWarranties(v.Id));
        var company = await S.Send(new Soldalin.App.Company.GetCompanyProfile());
        var doc = NewDoc(PaperKind.A5, 10.5);
        var layout = new PrintLayout();
        for (var i = 0; i < cards.Count; i++)
        {
            var card = cards[i];
            var start = doc.Blocks.Count;
            Letterhead(doc, company, layout, "کارت گارانتی", card.Number,
                "فاکتور شماره " + Fmt.T(v.Number) + " ‏— " + Fmt.Date(v.Date));
            if (i > 0) doc.Blocks.ElementAt(start).BreakPageBefore = true;

            BuyerBand(doc, "خریدار", card.Customer, card.CustomerMobile, "");

            var rows = new List<string[]> { new[] { "دستگاه", card.Device } };
            // With a second identifier present, the first one is labelled as the first IMEI
            // instead of a serial number.
            if (card.Serial.Length > 0) rows.Add(new[] { card.Twin.Length > 0 ? "شناسه IMEI اول" : "شماره سریال", card.Serial });
            if (card.Twin.Length > 0) rows.Add(new[] { "شناسه IMEI دوم", card.Twin });
            rows.Add(new[] { "شروع گارانتی", Fmt.Date(card.Start) });
            rows.Add(new[] { "پایان گارانتی", Fmt.Date(card.End) });
            if (card.Provider.Length > 0) rows.Add(new[] { "ارائه‌دهنده گارانتی", card.Provider });
            doc.Blocks.Add(Grid(doc, InkOf(layout), new[] { 2d, 5 }, new[] { "مشخصات", "اطلاعات" }, rows, firstRight: 9));

            doc.Blocks.Add(Line("شرایط گارانتی", doc.FontSize, InkOf(layout), bold: true));
            // A card's own terms are split on newlines with empty lines removed and each entry
            // trimmed. Without them, DefaultWarrantyTerms is used.
            foreach (var term in card.Terms.Length > 0 ? card.Terms.Split('\n', StringSplitOptions.RemoveEmptyEntries) : DefaultWarrantyTerms)
                doc.Blocks.Add(Line("‏— " + term.Trim(), doc.FontSize - 0.5));

            var sig = new Table { CellSpacing = 0, Margin = new Thickness(0, 22, 0, 0) };
            sig.Columns.Add(new TableColumn());
            sig.Columns.Add(new TableColumn());
            var sg = new TableRowGroup();
            sg.Rows.Add(new TableRow { Cells = { new TableCell(Line("امضای مشتری", doc.FontSize, SubtleInk)), new TableCell(Line("امضای خریدار", doc.FontSize, SubtleInk, align: TextAlignment.Right)) } });
            sig.RowGroups.Add(sg);
            doc.Blocks.Add(sig);
        }
        // When no cards exist, the preview still opens with a centred notice.
        if (cards.Count == 0)
            doc.Blocks.Add(P("برای این فاکتور کارت گارانتی ثبت نشده است", align: TextAlignment.Center));
        Preview(doc, "کارت گارانتی فاکتور " + v.Number);
    }

    /// <summary>
    /// A tabular report on A4 at font size 10, drawn with the black-bordered Grid. It runs
    /// synchronously.
    /// </summary>
    public static void Report(ReportResult r)
    {
        var doc = NewDoc(PaperKind.A4, 10);
        doc.Blocks.Add(P(S.Info.CompanyName, bold: true, size: 14, align: TextAlignment.Center));
        doc.Blocks.Add(P(r.Title, bold: true, align: TextAlignment.Center));
        doc.Blocks.Add(P(r.Subtitle, align: TextAlignment.Center));
        // Text columns get weight 3 and all others 2. Kinds Text, Money, Money give 3, 2, 2, about
        // 43%, 29% and 29%.
        var widths = r.Columns.Select(c => c.Kind == ColumnKind.Text ? 3d : 2d).ToArray();
        // Cells are formatted by column kind through Fmt.Cell. A row with fewer cells than columns
        // is padded with empty strings, and cells beyond the column count are ignored.
        doc.Blocks.Add(Grid(widths, r.Columns.Select(c => c.Title).ToArray(),
            r.Rows.Select(row => r.Columns.Select((c, i) => i < row.Cells.Count ? Fmt.Cell(row.Cells[i], c.Kind) : "").ToArray())));
        Preview(doc, r.Title);
    }

    // نمونه سند برای پیش‌نمایش چیدمان در ویرایشگر
    public static FlowDocument Sample(PaperKind paper, PrintLayout layout, string document = "invoice")
    {
        // A fixed company profile fills the letterhead in the layout editor's preview, so the
        // company database is not read.
        var company = new CompanyProfile
        {
            Name = S.Info.CompanyName,
            EconomicCode = "411111111111",
            Phone = "021-00000000",
            Address = "خیابان نمونه، پلاک ۱",
            InvoiceFooter = "از خرید شما سپاسگزاریم",
        };
        // Sample due dates start one month from today and step monthly.
        var first = S.Today.AddMonths(1);
        // Only "booklet" gives the booklet sample: three installments, the first fully paid. Any
        // other document value gives the invoice sample.
        if (document == "booklet")
            return ComposeBooklet(new BookletData("S-1024", "مشتری نمونه", "09120000000", 2927100000, 500000000, first, new[]
            {
                (1, first, 809033000L, 809033000L),
                (2, first.AddMonths(1), 809033000L, 0L),
                (3, first.AddMonths(2), 809034000L, 0L),
            }), company, paper, layout);

        var lines = new[]
        {
            SampleLine(1, "گوشی همراه نمونه", 1, 1820000000),
            SampleLine(2, "هدفون بی‌سیم", 1, 645000000),
            SampleLine(3, "کابل شارژ", 2, 98000000),
        };
        // The three sample lines give a subtotal of 1,820,000,000 + 645,000,000 + 2 × 98,000,000 =
        // 2,661,000,000.
        var subtotal = lines.Sum(l => (long)(l.Quantity * l.UnitPrice));
        // VAT is the sum of each line's 10% from SampleLine: 182,000,000 + 64,500,000 + 19,600,000
        // = 266,100,000. The grand total is 2,927,100,000, the same payable total the booklet
        // sample uses.
        var vat = lines.Sum(l => l.Vat);
        // The sample carries a non-empty tax ID, so the preview shows the tax block and QR code.
        var invoice = new InvoiceView(Guid.Empty, InvoiceKind.Sale, InvoiceStatus.Posted, "S-1024", S.Today, Guid.Empty,
            "مشتری نمونه", "09120000000", "خیابان نمونه، پلاک ۱", "", "", null, null, PaymentTerm.Installment, null,
            subtotal, 0, 0, vat, 0, 0, 0, subtotal + vat, 0, 0, null, 0m, 0, null, null, "",
            TaxDocStatus.Accepted, "A11111-00000000-0001", null, lines);
        // Integer division splits the total into thirds, and the last installment takes any
        // remainder. Here 2,927,100,000 / 3 = 975,700,000 exactly, so all three are equal.
        var part = (subtotal + vat) / 3;
        return ComposeInvoice(invoice, company, paper, layout, new[]
        {
            (1, first, part),
            (2, first.AddMonths(1), part),
            (3, first.AddMonths(2), subtotal + vat - 2 * part),
        });
    }

    /// <summary>
    /// Builds a sample line with 10% VAT taken by integer division. Quantity 2 at 98,000,000 gives
    /// 196,000,000, VAT 19,600,000 and a line total of 215,600,000.
    /// </summary>
    internal static InvoiceLineView SampleLine(int row, string name, decimal quantity, long unitPrice)
    {
        var total = (long)(quantity * unitPrice);
        return new InvoiceLineView(Guid.Empty, row, Guid.Empty, name, "دستگاه", quantity, unitPrice, 0, 10m, 0m,
            total / 10, 0, total + total / 10, 0, "", "", "", null, false, false, "", 0m);
    }

    // فرمان ESC/POS باز کردن کشوی پول روی چاپگر پیش‌فرض
    public static void OpenCashDrawer()
    {
        // A missing default queue or a rejected raw write ends in an error dialog instead of an
        // exception.
        try
        {
            // The print server is disposed when the method exits. Only the default queue's full
            // name is passed on to RawPrinter.
            using var server = new LocalPrintServer();
            RawPrinter.Send(server.DefaultPrintQueue.FullName, new byte[] { 27, 112, 0, 25, 250 });
        }
        catch (Exception ex) when (ex is InvalidOperationException or PrintQueueException or ArgumentException or System.ComponentModel.Win32Exception)
        {
            Dialogs.Error("کشوی پول باز نشد؛ چاپگر پیش‌فرض را بررسی کنید");
        }
    }
}
