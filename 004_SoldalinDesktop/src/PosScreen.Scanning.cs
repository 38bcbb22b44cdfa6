using Soldalin.App.Metadata;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// Fast retail register: scan or type the item and hit Enter, and the line is in.
/// </summary>
public sealed partial class PosScreen : Screen
{
    /// <summary>The cash and bank account lookups and the cash account — then the day, the
    /// point-of-sale setup, and opening the scale when the screen is already loaded.</summary>
    protected override async Task BeforeShow()
    {
        // Only the first cash account found is kept; it is the fallback when the session holds no
        // saved cash account.
        var cash = await S.Send(new LookupSearch(d.api.mmj(), null, 100, new Dictionary<string, string> { [d.api.obn()] = d.api.obo() }));
        cashOption = cash.FirstOrDefault();

        var banks = await S.Send(new LookupSearch(d.api.mmj(), null, 100, new Dictionary<string, string> { [d.api.obn()] = d.api.nin() }));
        bankOption = banks.FirstOrDefault();

        // A saved account wins over the looked-up one; its label is fetched separately, and a null
        // reply falls through to the first cash account's label.
        var session = S.Session.DefaultCashAccountId is { } saved
            ? (await S.Send(new LookupLabel(d.api.mmj(), saved)))?.Label
            : null;
        cashLabel = session ?? cashOption?.Label ?? L.T(Text.PosNoCash);
        // The id follows the same order as the label, so a saved account is used even if its label
        // lookup came back null.
        registerId = S.Session.DefaultCashAccountId ?? (cashOption is null ? null : Guid.Parse(cashOption.Id));

        posDay = await S.Send(new GetPosDay(registerId));
        setup = await S.Send(new GetPosSetup(6));

        // The scale opens only once; before the screen is loaded it is skipped here.
        if (setup.HasWeighed && scale is null && IsLoaded)
        {
            OpenScale();
        }
        RefreshHeader();
        Render();
        searchBox.Focus();
    }

    // ── scanning ────────────────────────────────────────────────

    /// <summary>Find the item for what's typed and put it in. The field is cleared before the
    /// item is added.</summary>
    async Task Scan()
    {
        debounceTimer.Stop();
        var match = searchBox.Text.Trim();
        if (match.Length == 0)
        {
            return;
        }

        // Enter on the choice already shown takes it; with the same text, the matches shown
        // stand in for a new search.
        var shown = lastQuery == match;
        // Index 0 is excluded, so the first shown match never short-cuts the exact lookup below.
        var info = shown && matchIndex > 0 && matchIndex < matches.Count
            ? await S.Send(new GetSaleItemInfo(matches[matchIndex].Id, null, null, customerId))
            : null;
        // The exact lookup runs on the text with digits made Latin, whether or not a shown choice
        // was taken.
        info ??= await S.Send(new FindSaleItem(PersianText.LatinDigits(match), null, null, customerId));
        if (info is null)
        {
            // With the same text, the shown matches are reused instead of searching again;
            // otherwise the top of a five-item search is taken.
            var found = shown ? matches : await S.Send(new SearchPosItems(match, 5));
            if (found.Count > 0)
            {
                info = await S.Send(new GetSaleItemInfo(found[0].Id, null, null, customerId));
            }
        }
        // Cleared before the failure check, so a failed scan also empties the field.
        searchBox.Clear();
        if (info is null)
        {
            throw new DomainException(L.T(Text.PosNothingFound), Hint.Error);
        }
        await AddItem(info);
    }

    /// <summary>Refresh the matches under the field as it's typed; a reply that comes back
    /// after the text changed is dropped.</summary>
    async Task RefreshMatches()
    {
        var typed = searchBox.Text.Trim();
        // Fewer than two characters leave the previous matches in place.
        if (typed.Length < 2)
        {
            return;
        }

        var matches = await S.Send(new SearchPosItems(typed, 4));
        if (searchBox.Text.Trim() != typed)
        {
            return;  // typed on while the search ran
        }
        this.matches = matches.ToList();
        lastQuery = typed;
        matchIndex = 0;
        ShowMatches();
    }

    /// <summary>Show a message with its icon for a moment, then hide it.</summary>
    async Task ShowMessage(string text)
    {
        toast.Child = Ui.IconText(Icon.Warning, text, Ui.B(Palette.Danger), 18).Also(new StaticLambdas().BoldSecondText);
        toast.Opacity = 1;
        await Task.Delay(2400);
        toast.Opacity = 0;
    }
}
