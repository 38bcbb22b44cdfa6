// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

/// <summary>
/// Hints, statuses and visit texts are get-only properties over "[Phrase.Name]" literals. None
/// takes an argument, so no route name, day count or party is ever inserted by these members.
/// </summary>
internal static class Phrase
{
    public static string AddLine => "[Phrase.AddLine]";
    public static string AddRoute => "[Phrase.AddRoute]";
    public static string AssignDays => "[Phrase.AssignDays]";
    public static string AssignName => "[Phrase.AssignName]";
    public static string AssignVisitor => "[Phrase.AssignVisitor]";
    public static string HintDays => "[Phrase.HintDays]";
    public static string HintItem => "[Phrase.HintItem]";
    public static string HintQuantity => "[Phrase.HintQuantity]";
    public static string HintRouteName => "[Phrase.HintRouteName]";
    public static string HintSellerName => "[Phrase.HintSellerName]";
    public static string HintStopDone => "[Phrase.HintStopDone]";
    public static string HintStopParty => "[Phrase.HintStopParty]";
    public static string HintStopSkip => "[Phrase.HintStopSkip]";
    /// <summary>
    /// HintTimeBlank and HintTimeEnd are separate fixed strings. Whichever is read comes back
    /// whole, and nothing depends on a time value.
    /// </summary>
    public static string HintTimeBlank => "[Phrase.HintTimeBlank]";
    public static string HintTimeEnd => "[Phrase.HintTimeEnd]";
    /// <summary>
    /// ListAddLine and AddLine are different members with different text, so one cannot stand in
    /// for the other in a comparison.
    /// </summary>
    public static string ListAddLine => "[Phrase.ListAddLine]";
    public static string ListOrderHint => "[Phrase.ListOrderHint]";
    public static string ReviseRoute => "[Phrase.ReviseRoute]";
    public static string RoutesDone => "[Phrase.RoutesDone]";
    public static string RoutesEmptyList => "[Phrase.RoutesEmptyList]";
    public static string RoutesHint => "[Phrase.RoutesHint]";
    public static string RoutesList => "[Phrase.RoutesList]";
    public static string RoutesQueue => "[Phrase.RoutesQueue]";
    public static string RoutesToGo => "[Phrase.RoutesToGo]";
    public static string SellEnd => "[Phrase.SellEnd]";
    public static string SellStop => "[Phrase.SellStop]";
    public static string SellVisitor => "[Phrase.SellVisitor]";
    /// <summary>
    /// StatusDone, StatusOpen and StatusSkipped are three distinct strings, so a status held as one
    /// of them can be matched back by ordinal equality. Any other text matches none of the three.
    /// </summary>
    public static string StatusDone => "[Phrase.StatusDone]";
    public static string StatusOpen => "[Phrase.StatusOpen]";
    public static string StatusSkipped => "[Phrase.StatusSkipped]";
    public static string VisitComment => "[Phrase.VisitComment]";
    public static string VisitDone => "[Phrase.VisitDone]";
    public static string VisitNotPressed => "[Phrase.VisitNotPressed]";
    public static string VisitOther => "[Phrase.VisitOther]";
    public static string VisitPromised => "[Phrase.VisitPromised]";
    public static string VisitPrompt => "[Phrase.VisitPrompt]";
    /// <summary>
    /// VisitTitle, like every property here, runs its body on each read. The literal is interned,
    /// so repeated reads return the same string instance.
    /// </summary>
    public static string VisitTitle => "[Phrase.VisitTitle]";
}
