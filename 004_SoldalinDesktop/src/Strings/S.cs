// Generated from the desktop's call sites: these members of S are called and no file declared them.
// Their text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

public static partial class S
{
    /// <summary>
    /// The only member here that takes input. It joins the key between "[S._(" and ")]", so the key
    /// "Save" gives "[S._(Save)]". A null key joins as nothing and gives "[S._()]". The key is
    /// copied as it is, so "a)b" gives "[S._(a)b)]". Unlike the properties, the result changes with
    /// each argument.
    /// </summary>
    public static string _(string key) => "[S._(" + key + ")]";
    /// <summary>
    /// S is public and partial, unlike the internal holders around it. C# merges every partial part
    /// of S into one class, so a member name here that is also declared in another part of S is a
    /// compile error.
    /// </summary>
    public static string Account => "[S.Account]";
    public static string Accounts => "[S.Accounts]";
    /// <summary>
    /// Reads "[S.All]", which is not equal to Resources.All ("[Resources.All]"). Code that swaps
    /// one holder for the other changes what it shows and compares.
    /// </summary>
    public static string All => "[S.All]";
    public static string ApplyPriceChange => "[S.ApplyPriceChange]";
    public static string Balance => "[S.Balance]";
    public static string BulkPriceHeading => "[S.BulkPriceHeading]";
    public static string Cashiers => "[S.Cashiers]";
    public static string ConfirmChange => "[S.ConfirmChange]";
    public static string Confirmation => "[S.Confirmation]";
    public static string CountLead => "[S.CountLead]";
    public static string DeltaDown => "[S.DeltaDown]";
    public static string DeltaUp => "[S.DeltaUp]";
    /// <summary>
    /// EmDash, JoinSep, NsSep and Sep return their bracketed names like every other member. Joining
    /// with one puts that text between items, so string.Join(S.JoinSep, new[] { "a", "b" }) yields
    /// "a[S.JoinSep]b".
    /// </summary>
    public static string EmDash => "[S.EmDash]";
    public static string English => "[S.English]";
    public static string JoinSep => "[S.JoinSep]";
    public static string Kind => "[S.Kind]";
    public static string KindBank => "[S.KindBank]";
    public static string KindTill => "[S.KindTill]";
    public static string KindVault => "[S.KindVault]";
    public static string NsSep => "[S.NsSep]";
    public static string PasswordLabel => "[S.PasswordLabel]";
    /// <summary>
    /// Used as a suffix, this appends its bracketed name, so "12" + S.Percent gives
    /// "12[S.Percent]".
    /// </summary>
    public static string Percent => "[S.Percent]";
    public static string PriceAll => "[S.PriceAll]";
    public static string PriceApproverNote => "[S.PriceApproverNote]";
    public static string PriceAudited => "[S.PriceAudited]";
    public static string PriceBelowApply => "[S.PriceBelowApply]";
    /// <summary>
    /// PriceBelowCost and PriceBelowOwner differ only in their last word, and each gives its own
    /// text, "[S.PriceBelowCost]" and "[S.PriceBelowOwner]". Callers that pick one by a condition
    /// get visibly different results.
    /// </summary>
    public static string PriceBelowCost => "[S.PriceBelowCost]";
    public static string PriceBelowOwner => "[S.PriceBelowOwner]";
    public static string PriceByAmount => "[S.PriceByAmount]";
    public static string PriceByPercent => "[S.PriceByPercent]";
    public static string PriceBySignature => "[S.PriceBySignature]";
    public static string PriceChangedTail => "[S.PriceChangedTail]";
    public static string PriceChosen => "[S.PriceChosen]";
    public static string PriceCodeFilter => "[S.PriceCodeFilter]";
    public static string PriceConfirmDirection => "[S.PriceConfirmDirection]";
    public static string PriceConfirmTail => "[S.PriceConfirmTail]";
    public static string PriceCost => "[S.PriceCost]";
    public static string PriceCurrent => "[S.PriceCurrent]";
    public static string PriceDelta => "[S.PriceDelta]";
    /// <summary>
    /// PriceGroup, PriceItem and PriceMargin each read the same every time, with no argument or
    /// state that could vary them.
    /// </summary>
    public static string PriceGroup => "[S.PriceGroup]";
    public static string PriceItem => "[S.PriceItem]";
    public static string PriceMargin => "[S.PriceMargin]";
    public static string PriceMoreItems => "[S.PriceMoreItems]";
    public static string PriceNew => "[S.PriceNew]";
    public static string PriceNoItems => "[S.PriceNoItems]";
    public static string PriceNoRounding => "[S.PriceNoRounding]";
    public static string PriceNothing => "[S.PriceNothing]";
    public static string PriceOwnerApplied => "[S.PriceOwnerApplied]";
    public static string PricePercent => "[S.PricePercent]";
    public static string PriceRaise => "[S.PriceRaise]";
    public static string PriceReduce => "[S.PriceReduce]";
    public static string PriceRoundTo => "[S.PriceRoundTo]";
    public static string PriceRounding => "[S.PriceRounding]";
    public static string PriceSearchHint => "[S.PriceSearchHint]";
    public static string ProductLabel => "[S.ProductLabel]";
    public static string Registers => "[S.Registers]";
    /// <summary>
    /// Sep and the nested Dict.Separator are separate members with separate results, "[S.Sep]" and
    /// "[S.Dict.Separator]".
    /// </summary>
    public static string Sep => "[S.Sep]";
    public static string UserColon => "[S.UserColon]";
    public static string Validation => "[S.Validation]";
    /// <summary>
    /// The lowercase names are kept in the text exactly, so S.t reads "[S.t]" and S.u reads
    /// "[S.u]". A member that differed only in case would be a different identifier with different
    /// text.
    /// </summary>
    public static string t => "[S.t]";
    public static string u => "[S.u]";
    /// <summary>
    /// A nested static class. Its path goes into every result, so S.App.Void reads "[S.App.Void]"
    /// and cannot match any top-level S member, even one with the same short name.
    /// </summary>
    public static class App
    {
        /// <summary>
        /// The Cheque members are read-only like the rest, and the text of each matches its full
        /// name, for example "[S.App.ChequeDue]" and "[S.App.ChequeDueDate]" are two different
        /// values.
        /// </summary>
        public static string Cheque => "[S.App.Cheque]";
        public static string ChequeAtBankFor => "[S.App.ChequeAtBankFor]";
        public static string ChequeAtBranch => "[S.App.ChequeAtBranch]";
        public static string ChequeBounceAction => "[S.App.ChequeBounceAction]";
        public static string ChequeCashedOn => "[S.App.ChequeCashedOn]";
        public static string ChequeCleared => "[S.App.ChequeCleared]";
        public static string ChequeComesUpToday => "[S.App.ChequeComesUpToday]";
        public static string ChequeDepositAction => "[S.App.ChequeDepositAction]";
        public static string ChequeDue => "[S.App.ChequeDue]";
        public static string ChequeDueDate => "[S.App.ChequeDueDate]";
        public static string ChequeEndorseAction => "[S.App.ChequeEndorseAction]";
        public static string ChequeEndorsedTo => "[S.App.ChequeEndorsedTo]";
        public static string ChequeFrom => "[S.App.ChequeFrom]";
        public static string ChequeGivenOn => "[S.App.ChequeGivenOn]";
        public static string ChequeGone => "[S.App.ChequeGone]";
        public static string ChequeMarkCleared => "[S.App.ChequeMarkCleared]";
        public static string ChequeNo => "[S.App.ChequeNo]";
        public static string ChequeNoFunds => "[S.App.ChequeNoFunds]";
        public static string ChequeNotDueYet => "[S.App.ChequeNotDueYet]";
        public static string ChequeNotPresented => "[S.App.ChequeNotPresented]";
        public static string ChequeOpenTip => "[S.App.ChequeOpenTip]";
        public static string ChequePaidInto => "[S.App.ChequePaidInto]";
        public static string ChequeRedepositAction => "[S.App.ChequeRedepositAction]";
        public static string ChequeRefusedOn => "[S.App.ChequeRefusedOn]";
        public static string ChequeReissueAction => "[S.App.ChequeReissueAction]";
        public static string ChequeReturnAction => "[S.App.ChequeReturnAction]";
        public static string ChequeReturnedOn => "[S.App.ChequeReturnedOn]";
        public static string ChequeStampAlso => "[S.App.ChequeStampAlso]";
        public static string ChequeTo => "[S.App.ChequeTo]";
        public static string ChequeToRedo => "[S.App.ChequeToRedo]";
        public static string ChequeVoidAction => "[S.App.ChequeVoidAction]";
        public static string ChequeVoided => "[S.App.ChequeVoided]";
        public static string ChequeWithdrawAction => "[S.App.ChequeWithdrawAction]";
        /// <summary>
        /// ChequesClearHistory and ChequesClearedUp differ after "Clear" and give separate texts.
        /// Neither is derived from the other.
        /// </summary>
        public static string ChequesClearHistory => "[S.App.ChequesClearHistory]";
        public static string ChequesClearedUp => "[S.App.ChequesClearedUp]";
        public static string ChequesDepositedTitle => "[S.App.ChequesDepositedTitle]";
        public static string ChequesDrawer => "[S.App.ChequesDrawer]";
        public static string ChequesHistoryNote => "[S.App.ChequesHistoryNote]";
        public static string ChequesHistoryNoteEnd => "[S.App.ChequesHistoryNoteEnd]";
        public static string ChequesIssued => "[S.App.ChequesIssued]";
        public static string ChequesIssuedBounced => "[S.App.ChequesIssuedBounced]";
        public static string ChequesIssuedHistory => "[S.App.ChequesIssuedHistory]";
        public static string ChequesList => "[S.App.ChequesList]";
        public static string ChequesNote => "[S.App.ChequesNote]";
        public static string ChequesOnTheirWay => "[S.App.ChequesOnTheirWay]";
        public static string ChequesReceived => "[S.App.ChequesReceived]";
        public static string ChequesTitle => "[S.App.ChequesTitle]";
        public static string InstrumentCash => "[S.App.InstrumentCash]";
        public static string PositionUnit => "[S.App.PositionUnit]";
        /// <summary>
        /// Last member of App. Its text carries the App level, unlike a top-level member of S.
        /// </summary>
        public static string Void => "[S.App.Void]";
    }
    /// <summary>
    /// Dict repeats some outer names. Dict.Account reads "[S.Dict.Account]" while S.Account reads
    /// "[S.Account]", and Dict.Cash reads "[S.Dict.Cash]" while I.Cash reads "[S.I.Cash]".
    /// </summary>
    public static class Dict
    {
        public static string Account => "[S.Dict.Account]";
        public static string Cash => "[S.Dict.Cash]";
        public static string ChooseAccount => "[S.Dict.ChooseAccount]";
        public static string CreditAmount => "[S.Dict.CreditAmount]";
        public static string Date => "[S.Dict.Date]";
        public static string Debit => "[S.Dict.Debit]";
        public static string IRR => "[S.Dict.IRR]";
        public static string IgnoreStock => "[S.Dict.IgnoreStock]";
        public static string Money => "[S.Dict.Money]";
        public static string NeedData => "[S.Dict.NeedData]";
        public static string NeedRowTitle => "[S.Dict.NeedRowTitle]";
        public static string NewRow => "[S.Dict.NewRow]";
        public static string NewRowCenter => "[S.Dict.NewRowCenter]";
        /// <summary>
        /// The OpeningVoucher members all share that prefix and each returns its own full path.
        /// OpeningVoucherSave and OpeningVoucherSaveUid, for instance, are two unrelated values.
        /// </summary>
        public static string OpeningVoucher => "[S.Dict.OpeningVoucher]";
        public static string OpeningVoucherAddLine => "[S.Dict.OpeningVoucherAddLine]";
        public static string OpeningVoucherBalanced => "[S.Dict.OpeningVoucherBalanced]";
        public static string OpeningVoucherCarry => "[S.Dict.OpeningVoucherCarry]";
        public static string OpeningVoucherCarryEnd => "[S.Dict.OpeningVoucherCarryEnd]";
        public static string OpeningVoucherEmpty => "[S.Dict.OpeningVoucherEmpty]";
        public static string OpeningVoucherNeedsLine => "[S.Dict.OpeningVoucherNeedsLine]";
        public static string OpeningVoucherNote => "[S.Dict.OpeningVoucherNote]";
        public static string OpeningVoucherReplace => "[S.Dict.OpeningVoucherReplace]";
        public static string OpeningVoucherSave => "[S.Dict.OpeningVoucherSave]";
        public static string OpeningVoucherSaveUid => "[S.Dict.OpeningVoucherSaveUid]";
        public static string OpeningVoucherSaved => "[S.Dict.OpeningVoucherSaved]";
        public static string OpeningVoucherStatus => "[S.Dict.OpeningVoucherStatus]";
        public static string OpeningVoucherToCredit => "[S.Dict.OpeningVoucherToCredit]";
        public static string OpeningVoucherToDebit => "[S.Dict.OpeningVoucherToDebit]";
        public static string OpeningVoucherTotalCredit => "[S.Dict.OpeningVoucherTotalCredit]";
        public static string OpeningVoucherTotalDebit => "[S.Dict.OpeningVoucherTotalDebit]";
        public static string Party => "[S.Dict.Party]";
        public static string Person => "[S.Dict.Person]";
        public static string ResetPickerCurrent => "[S.Dict.ResetPickerCurrent]";
        public static string Separator => "[S.Dict.Separator]";
        /// <summary>
        /// Last member of Dict, read the same way as the others.
        /// </summary>
        public static string UnitClose => "[S.Dict.UnitClose]";
    }
    /// <summary>
    /// Holds thirteen members, each read-only with text under the path "S.I.", such as "[S.I.Yes]".
    /// </summary>
    public static class I
    {
        public static string Add => "[S.I.Add]";
        /// <summary>
        /// Reads "[S.I.Cash]". The same short name under Dict gives "[S.Dict.Cash]", so the
        /// enclosing class decides which text a caller gets.
        /// </summary>
        public static string Cash => "[S.I.Cash]";
        public static string Check => "[S.I.Check]";
        public static string Info => "[S.I.Info]";
        public static string InventoryReportChanged => "[S.I.InventoryReportChanged]";
        public static string InventoryReportLossUnitCount => "[S.I.InventoryReportLossUnitCount]";
        public static string InventoryReportProfitNegative => "[S.I.InventoryReportProfitNegative]";
        public static string InventoryReportUnitCount => "[S.I.InventoryReportUnitCount]";
        public static string InventoryUnitPhone => "[S.I.InventoryUnitPhone]";
        public static string Must => "[S.I.Must]";
        public static string Parent => "[S.I.Parent]";
        public static string ReportFootSum => "[S.I.ReportFootSum]";
        public static string Yes => "[S.I.Yes]";
    }
    /// <summary>
    /// Holds one member, so its path appears only in "[S.Regime.Modernized]".
    /// </summary>
    public static class Regime
    {
        /// <summary>
        /// Read-only like the rest. Its text includes both levels of nesting.
        /// </summary>
        public static string Modernized => "[S.Regime.Modernized]";
    }
}
