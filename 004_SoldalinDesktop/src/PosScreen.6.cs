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
        var cash = await S.Send(new LookupSearch(Label.AccountLabel, null, 100, new Dictionary<string, string> { [Key.AccountKind] = AccountKind.Cash }));
        _cashOption = cash.FirstOrDefault();

        var banks = await S.Send(new LookupSearch(Label.AccountLabel, null, 100, new Dictionary<string, string> { [Key.AccountKind] = AccountKind.Bank }));
        _bankOption = banks.FirstOrDefault();

        // A saved account wins over the looked-up one; its label is fetched separately, and a null
        // reply falls through to the first cash account's label.
        var session = S.Session.DefaultCashAccountId is { } saved
            ? (await S.Send(new LookupLabel(Label.AccountLabel, saved)))?.Label
            : null;
        _cashLabel = session ?? _cashOption?.Label ?? L.T(Text.PosNoCash);
        // The id follows the same order as the label, so a saved account is used even if its label
        // lookup came back null.
        _cashAccountId = S.Session.DefaultCashAccountId ?? (_cashOption is null ? null : Guid.Parse(_cashOption.Id));

        _day = await S.Send(new GetPosDay(_cashAccountId));
        _setup = await S.Send(new GetPosSetup(6));

        // The scale opens only once; before the screen is loaded it is skipped here.
        if (_setup.HasWeighed && _scale is null && IsLoaded)
        {
            OpenScale();
        }
        RefreshHeader();
        RefreshLines();
        RefreshTotals();
        _scanBox.Focus();
    }

    // ── scanning ────────────────────────────────────────────────

    /// <summary>Find the item for what's typed and put it in. The field is cleared before the
    /// item is added.</summary>
    async Task Scan()
    {
        _searchTimer.Stop();
        var match = _scanBox.Text.Trim();
        if (match.Length == 0)
        {
            return;
        }

        // Enter on the choice already shown takes it; with the same text, the matches shown
        // stand in for a new search.
        var shown = _matchesFor == match;
        // Index 0 is excluded, so the first shown match never short-cuts the exact lookup below.
        var info = shown && _matchIndex > 0 && _matchIndex < _matches.Count
            ? await S.Send(new GetSaleItemInfo(_matches[_matchIndex].Id, null, null, _itemContext))
            : null;
        // The exact lookup runs on the text with digits made Latin, whether or not a shown choice
        // was taken.
        info ??= await S.Send(new FindSaleItem(PersianText.LatinDigits(match), null, null, _itemContext));
        if (info is null)
        {
            // With the same text, the shown matches are reused instead of searching again;
            // otherwise the top of a five-item search is taken.
            var found = shown ? _matches : await S.Send(new SearchPosItems(match, 5));
            if (found.Count > 0)
            {
                info = await S.Send(new GetSaleItemInfo(found[0].Id, null, null, _itemContext));
            }
        }
        // Cleared before the failure check, so a failed scan also empties the field.
        _scanBox.Clear();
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
        var typed = _scanBox.Text.Trim();
        // Fewer than two characters leave the previous matches in place.
        if (typed.Length < 2)
        {
            return;
        }

        var matches = await S.Send(new SearchPosItems(typed, 4));
        if (_scanBox.Text.Trim() != typed)
        {
            return;  // typed on while the search ran
        }
        _matches = matches.ToList();
        _matchesFor = typed;
        _matchIndex = 0;
        ShowMatches();
    }

    /// <summary>Show a message with its icon for a moment, then hide it.</summary>
    async Task ShowMessage(string text)
    {
        _messageHost.Child = Ui.IconText(Icon.Warning, text, Ui.B(Palette.Danger), 18).Also(StyleMessage);
        _messageHost.Opacity = 1;
        await Task.Delay(2400);
        _messageHost.Opacity = 0;
    }
}
