// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

/// <summary>
/// Each property returns a fixed marker string of the form holder-dot-member in square brackets, so
/// D.Save yields "[D.Save]" and D.Total yields "[D.Total]". Every value is non-null, non-empty and
/// different from the others. A marker contains no braces, so using one as the format text of
/// string.Format returns it unchanged whatever arguments follow.
/// </summary>
internal static class D
{
    /// <summary>
    /// Each getter is expression-bodied, so every read returns the same literal. No member takes
    /// arguments or keeps state, and the order of reads has no effect.
    /// </summary>
    public static string BillPay => "[D.BillPay]";
    public static string BillPrintMessage => "[D.BillPrintMessage]";
    public static string Booked => "[D.Booked]";
    public static string CheckerDone => "[D.CheckerDone]";
    public static string ChoosePlace => "[D.ChoosePlace]";
    public static string CloseChecker => "[D.CloseChecker]";
    public static string Dish => "[D.Dish]";
    public static string EditNote => "[D.EditNote]";
    public static string FloorIsEmpty => "[D.FloorIsEmpty]";
    public static string Free => "[D.Free]";
    public static string ItemNoteHint => "[D.ItemNoteHint]";
    public static string ItemsWentToKitchen => "[D.ItemsWentToKitchen]";
    /// <summary>
    /// ItemsWentToKitchen and ItemsWentToKitchenEnd return separate markers, so text built from
    /// both shows two bracketed names side by side.
    /// </summary>
    public static string ItemsWentToKitchenEnd => "[D.ItemsWentToKitchenEnd]";
    public static string LessOne => "[D.LessOne]";
    public static string ListJoin => "[D.ListJoin]";
    public static string MiddleDot => "[D.MiddleDot]";
    public static string MoreOne => "[D.MoreOne]";
    public static string NotSent => "[D.NotSent]";
    public static string OpenedAt => "[D.OpenedAt]";
    public static string OrderAppears => "[D.OrderAppears]";
    public static string OrderNote => "[D.OrderNote]";
    public static string Portions => "[D.Portions]";
    public static string PortionsSuffix => "[D.PortionsSuffix]";
    public static string Remaining => "[D.Remaining]";
    public static string RestaurantAddDishHint => "[D.RestaurantAddDishHint]";
    public static string RestaurantManagement => "[D.RestaurantManagement]";
    public static string RestaurantMenu => "[D.RestaurantMenu]";
    public static string Save => "[D.Save]";
    public static string SendToKitchen => "[D.SendToKitchen]";
    public static string SoldOut => "[D.SoldOut]";
    public static string TableIsBlank => "[D.TableIsBlank]";
    public static string TableNamePrefix => "[D.TableNamePrefix]";
    public static string Total => "[D.Total]";
}
