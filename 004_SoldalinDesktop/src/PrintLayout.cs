namespace Soldalin.Desktop;

/// <summary>
/// Per-print-job layout knobs: title and footer text, font size, which
/// sections are shown (all on by default) and the accent colour.
/// </summary>
public sealed class PrintLayout
{
    /// <summary>
    /// Empty by default, so a layout built without setting it prints no title text rather than
    /// failing on null.
    /// </summary>
    public string Title { get; set; } = "";
    public string Footer { get; set; } = "";
    /// <summary>
    /// Default size is 12 when no other value is set.
    /// </summary>
    public double FontSize { get; set; } = 12;
    public bool ShowHeader { get; set; } = true;
    public bool ShowLogo { get; set; } = true;
    public bool ShowBuyer { get; set; } = true;
    public bool ShowAmountInWords { get; set; } = true;
    public bool ShowInstallments { get; set; } = true;
    public bool ShowFooter { get; set; } = true;
    public bool ShowEconomicCode { get; set; } = true;
    public bool ShowDiscount { get; set; } = true;
    public bool ShowTax { get; set; } = true;
    public bool ShowNotes { get; set; } = true;
    public bool ShowSignature { get; set; } = true;
    /// <summary>
    /// Stored as a colour name string; "navy" is the default.
    /// </summary>
    public string Accent { get; set; } = "navy";
}
