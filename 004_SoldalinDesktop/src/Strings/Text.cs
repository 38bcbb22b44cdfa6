// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

/// <summary>
/// Mixes methods and properties that take no arguments. Members declared with parentheses must be
/// called with them, and the others must be read without. Turning one form into the other breaks
/// each call site of that member, because C# does not convert between a method group and a property
/// read. No member takes input, so each call gives the same text every time.
/// </summary>
internal static class Text
{
    /// <summary>
    /// A method, yet its result has no parentheses in it, "[Text.AccentColor]". That differs from
    /// S._, which writes "(key)" into its text.
    /// </summary>
    public static string AccentColor() => "[Text.AccentColor]";
    public static string Action => "[Text.Action]";
    public static string ChooseSerial => "[Text.ChooseSerial]";
    public static string CompleteSale() => "[Text.CompleteSale]";
    public static string CountFromSerials => "[Text.CountFromSerials]";
    public static string CustomerRecalled() => "[Text.CustomerRecalled]";
    public static string EnterAQuantity() => "[Text.EnterAQuantity]";
    public static string EnterTheCash() => "[Text.EnterTheCash]";
    public static string EnterWeight() => "[Text.EnterWeight]";
    public static string Guest() => "[Text.Guest]";
    public static string HeldSalesWaiting() => "[Text.HeldSalesWaiting]";
    public static string KAdd() => "[Text.KAdd]";
    public static string KBackspace() => "[Text.KBackspace]";
    public static string KCard() => "[Text.KCard]";
    public static string KCash() => "[Text.KCash]";
    public static string KHold() => "[Text.KHold]";
    public static string KRemove() => "[Text.KRemove]";
    public static string KSubtract() => "[Text.KSubtract]";
    public static string MustEqualTheSale() => "[Text.MustEqualTheSale]";
    public static string NoteBackground() => "[Text.NoteBackground]";
    /// <summary>
    /// NothingInStockTyped is a property while its neighbour NothingOnTheBillToHold is a method.
    /// The call form depends on each member, not on the name pattern.
    /// </summary>
    public static string NothingInStockTyped => "[Text.NothingInStockTyped]";
    public static string NothingOnTheBillToHold() => "[Text.NothingOnTheBillToHold]";
    public static string Payment() => "[Text.Payment]";
    public static string PaymentPayable() => "[Text.PaymentPayable]";
    public static string PaymentRecorded() => "[Text.PaymentRecorded]";
    public static string PosDiscountNote() => "[Text.PosDiscountNote]";
    /// <summary>
    /// PosNoCash and PosNothingFound are properties, while most Pos members here are methods.
    /// Callers must use whichever form each one has.
    /// </summary>
    public static string PosNoCash => "[Text.PosNoCash]";
    public static string PosNothingFound => "[Text.PosNothingFound]";
    public static string PosPayNoteIn() => "[Text.PosPayNoteIn]";
    public static string PosPayNotePrefix() => "[Text.PosPayNotePrefix]";
    public static string PosPayNoteSuffix() => "[Text.PosPayNoteSuffix]";
    public static string PosShortcutGroup() => "[Text.PosShortcutGroup]";
    public static string SelectAProduct() => "[Text.SelectAProduct]";
    public static string SellingFrom => "[Text.SellingFrom]";
    public static string SellingOne => "[Text.SellingOne]";
    public static string SellOnCard() => "[Text.SellOnCard]";
    public static string SerialBackIn => "[Text.SerialBackIn]";
    public static string SerialFormHint => "[Text.SerialFormHint]";
    public static string SerialLine => "[Text.SerialLine]";
    /// <summary>
    /// SerialLine, SerialLine1 and SerialLine2 are three separate properties. Each has its own
    /// text, so code that picks one by a number gets different results.
    /// </summary>
    public static string SerialLine1 => "[Text.SerialLine1]";
    public static string SerialLine2 => "[Text.SerialLine2]";
    public static string SerialPickerNeedValue => "[Text.SerialPickerNeedValue]";
    public static string SerialSaleMatchedLabel() => "[Text.SerialSaleMatchedLabel]";
    public static string SerialsForItem => "[Text.SerialsForItem]";
    public static string SerialSold => "[Text.SerialSold]";
    public static string SerialTyped => "[Text.SerialTyped]";
    public static string TakeCashTitle() => "[Text.TakeCashTitle]";
    public static string ToReceive() => "[Text.ToReceive]";
    public static string TotalIn() => "[Text.TotalIn]";
    public static string UnitSuffix() => "[Text.UnitSuffix]";
    /// <summary>
    /// A method reading "[Text.Validation]". S.Validation is a property reading "[S.Validation]",
    /// so the two values never match.
    /// </summary>
    public static string Validation() => "[Text.Validation]";
    /// <summary>
    /// Last member, a property. Because it reads the same every time, callers can hold on to the
    /// result without missing a change.
    /// </summary>
    public static string WhoseInStock => "[Text.WhoseInStock]";
}
