/*
 * Shows one server-defined catalogue as a paged, sortable, filterable list with create, edit and
 * delete. The first Reload runs Build, which fetches the catalogue description and builds from it
 * the grid columns, action buttons, key hints, a search box and up to three filters. Filter, sort,
 * search and page state live in fields that Args and LoadPage read at every fetch, so each handler
 * only sets its field, resets to page 1 and reloads. Add, Open and Remove open forms or send
 * delete commands and then refresh the current page, while Export queries the whole filtered set
 * again.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Soldalin.App;
using Soldalin.App.Metadata;
using Soldalin.App.Reports;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>One catalogue, data-bound: columns from the server catalogue; paged list, create/edit form,
/// delete — every call a server command.</summary>
public sealed class EntityScreen : Screen
{
    /// <summary>
    /// Also used by TurnPage's bound check and by the page count, which LoadPage computes by
    /// ceiling division.
    /// </summary>
    private const int PageSize = 100;                              // rows per page

    private readonly string key;                                   // catalogue key (feature name)
    private readonly string? managedTitle;                         // the nav's label wins over the catalogue's title
    private readonly Dictionary<string, string>? initialFilter;    // seed filters (a managed tile's selector column)
    private readonly Dictionary<string, string>? seed;             // the entry draft a managed tile opens Create with
    private readonly Table<Dictionary<string, string>> table = new();
    /// <summary>
    /// Pairs each built grid column with its field, so Export can tell which columns are visible
    /// and what kind each one holds.
    /// </summary>
    private readonly List<(FieldDef, DataGridColumn)> gridCols = []; // one per built column, read by the export
    private readonly ListSheet list;
    /// <summary>
    /// Starts as a box that is not on screen and is replaced by the one Build creates, so every
    /// fetch sends the text the user typed.
    /// </summary>
    private TextBox search = new();                                // the search box (read back at every fetch)
    private EntityInfo? cat;                                       // the catalogue, once loaded
    private FieldDef? activeFilter, linkFilter;                    // the segmented choice filter + the lookup filter (or null) — each adds a query parameter, never a column
    private string chosenValue = "";                               // the selected choice-segment value ("" = all)
    private string linkValue = "";                                 // the selected lookup value ("" = all)
    private bool activeOnly;                                       // the "active only" switch
    private string? sort;                                          // server-side sort field
    private bool descending;
    /// <summary>
    /// One-based; each filter, sort and search handler sets it back to 1 before reloading.
    /// </summary>
    private int page = 1;
    /// <summary>
    /// Set by LoadPage; TurnPage uses it to refuse moving past the last page.
    /// </summary>
    private int total;                                             // rows matching the current filters

    public EntityScreen(string key, string? title = null, Dictionary<string, string>? filters = null, Dictionary<string, string>? preset = null)
    {
        (this.key, managedTitle, initialFilter, seed) = (key, title, filters, preset);
        // Starts with every key hint; Build replaces them through list.Keys with only the hints
        // the user's permissions allow.
        list = new ListSheet(table, new (string, string)[]
        {
            (O.MoveKey, O.MoveHint),
            (O.CheckKey, O.CheckHint),
            (Shortcuts.ListOpen, O.EditLabel),
            (Shortcuts.ListNew, O.NewHint),
            (Shortcuts.ListDelete, O.DeleteLabel),
        }) { Turn = TurnPage };
        Content = list.Root;
        table.OnOpen = OpenRow;
        PreviewKeyDown += OnKey;
    }

    public override string Heading => managedTitle ?? cat?.Title ?? "";
    /// <summary>
    /// Includes the managed title, so the same catalogue opened under different nav labels gets
    /// distinct keys.
    /// </summary>
    public override string? Key => O.KeyPrefix + key + O.KeySep + managedTitle;
    /// <summary>
    /// False until the catalogue has loaded, and also false for catalogues with no field named
    /// O.ActiveFieldName.
    /// </summary>
    private bool HasActive => cat?.Fields.Any(f => f.Name == O.ActiveFieldName) == true;

    private Task TurnPage(int delta)
    {
        int next = page + delta;
        // Example: total 250 gives pages 1–3; moving to 4 checks 300 >= 250 and is refused, while
        // 3 checks 200 < 250 and is allowed. With total 0 even page 1 is refused, so an empty list
        // never turns.
        if (next < 1 || (next - 1) * PageSize >= total)
            return Task.CompletedTask;
        page = next;
        return LoadPage();
    }

    public override async Task Reload()
    {
        // The catalogue is built only once; later reloads just fetch the page again.
        if (cat == null)
            await Build();
        await LoadPage();
    }

    // Loads the catalogue and builds columns, actions, key hints and filters.
    private async Task Build()
    {
        // Assigns cat first, so Heading and HasActive below already see the loaded catalogue.
        EntityInfo info = cat = await S.Send<EntityInfo>(new GetEntityInfo(key));
        bool able = S.Can(info.WritePermission);
        list.Title.Text = Fmt.T(Heading);
        // Row checkboxes appear only when deletion is allowed, because Remove is the only consumer
        // of the checked rows.
        if (info.AllowDelete & able)
            table.Checks();
        // Fields already fixed by the seed filters get no interactive filter further down.
        HashSet<string> baked = initialFilter?.Keys.ToHashSet() ?? new HashSet<string>();   // keys the seed filters already fix

        foreach (FieldDef col in info.Fields.Where(f => f.InList))
        {
            bool labelCol = col.Name == info.LabelField;
            // Intrinsic columns are passed null where other columns pass their own field name.
            bool intrinsic = col.Name.StartsWith(O.IntrinsicKeyPrefix, StringComparison.Ordinal);
            bool numeric = col.Kind is FieldKind.Integer or FieldKind.Decimal or FieldKind.Money or FieldKind.Percent;
            // Only the label column gets the inactive pill, and only when the catalogue has an
            // active field.
            Func<Dictionary<string, string>, (string?, Tone)>? pill = labelCol && HasActive ? InactivePill : null;
            table.Col(col.Label, r => Display(col, r), null, numeric, labelCol, labelCol, col.Name == O.ImagePathField, intrinsic, intrinsic ? null : col.Name, pill, null, null);
            gridCols.Add((col, table.Columns[^1]));
        }
        if (HasActive)
            table.Quiet(row => row.GetValueOrDefault(O.ActiveFieldName) == O.FalseFieldValue);
        // Header clicks sort on the server: the callback stores the field and direction and
        // reloads from page 1.
        table.SortOnServer((field, down) =>
        {
            sort = field;
            descending = down;
            page = 1;
            return LoadPage();
        });

        if (info.AllowCreate & able)
            list.Actions.Children.Add(Lists.Action(O.NewIcon, Lists.NewOf(info.Singular), Shortcuts.ListNew, Add, true, false));
        if (info.AllowEdit & able)
            list.Actions.Children.Add(Lists.Action(O.EditIcon, O.EditLabel, Shortcuts.ListOpen, Open, false, false));
        if (info.AllowDelete & able)
            list.Actions.Children.Add(Lists.Action(O.DeleteIcon, O.DeleteLabel, Shortcuts.ListDelete, Remove, false, true));

        // Built under the same permission checks as the action buttons above, so each hint matches
        // a button that exists.
        List<(string, string)> cells = new() { (O.MoveKey, O.MoveHint) };
        if (info.AllowDelete & able)
            cells.Add((O.CheckKey, O.CheckHint));
        if (info.AllowEdit & able)
            cells.Add((Shortcuts.ListOpen, O.EditLabel));
        if (info.AllowCreate & able)
            cells.Add((Shortcuts.ListNew, O.NewHint));
        if (info.AllowDelete & able)
            cells.Add((Shortcuts.ListDelete, O.DeleteLabel));
        list.Keys(cells.ToArray());
        list.Output(Heading, Export);

        List<string> searchable = info.Fields.Where(f => f.Searchable).Select(f => f.Label).ToList();
        // Example: searchable labels A, B and C give A and B joined by O.MultiValueSep, then
        // O.SearchOr, then C; no searchable field falls back to O.SearchAll.
        string hint = searchable.Count switch
        {
            0 => O.SearchAll,
            1 => searchable[0],
            _ => string.Join(O.MultiValueSep, searchable.Slice(0, searchable.Count - 1)) + O.SearchOr + searchable[^1],
        };
        (Border border, TextBox textBox) = Lists.Search(hint, () =>
        {
            page = 1;
            return LoadPage();
        }, 320.0);
        search = textBox;
        list.Filters.Children.Add(border);

        // A short choice list (2–4 options) becomes a segmented filter.
        activeFilter = info.Fields.FirstOrDefault(f =>
            f.InList && f.Kind == FieldKind.Choice && !f.Name.StartsWith(O.IntrinsicKeyPrefix, StringComparison.Ordinal)
            && f.Options is { Count: >= 2 and <= 4 } && !baked.Contains(f.Name));
        FieldDef? fieldDef = activeFilter;
        if (fieldDef != null)
            list.Filters.Children.Add(Lists.Segments<string>(fieldDef.Options!.Select(o => (o.Label, o.Value)).Prepend((O.Any, "")).ToList(), "", value =>
            {
                chosenValue = value;
                page = 1;
                return LoadPage();
            }));

        // A lookup column with a small option set becomes a drop-down filter (one extra option fetched to detect overflow).
        FieldDef? link = info.Fields.FirstOrDefault(f => f.InList && f.Kind == FieldKind.Lookup && !baked.Contains(f.Name));
        if (link != null)
        {
            // Asks for 61 options: getting 61 means more than 60 exist, so no drop-down is built,
            // and none is built for zero options either.
            IReadOnlyList<LookupOption> options = await S.Send<IReadOnlyList<LookupOption>>(new LookupSearch(link.Lookup, null, 61, null));
            if (options.Count > 0 && options.Count <= 60)
            {
                linkFilter = link;
                ComboBox combo = Ui.Combo<string>(options.Select(o => (link.Label + O.LookupSep + o.Label, o.Id)).Prepend((link.Label + O.AnySuffix, "")), "");
                combo.MinWidth = 170;
                combo.Margin = new Thickness(0, 0, 10, 0);
                // An async event handler; Ui.Run wraps the reload.
                combo.SelectionChanged += async (_, _) =>
                {
                    linkValue = Ui.Val<string>(combo);
                    page = 1;
                    await Ui.Run(LoadPage, null);
                };
                list.Filters.Children.Add(combo);
            }
        }

        // The active-only switch is skipped when the seed filters already fix the active field.
        if (HasActive && !baked.Contains(O.ActiveFieldName))
            list.Filters.Children.Add(Lists.Check(O.Active, on =>
            {
                activeOnly = on;
                page = 1;
                return LoadPage();
            }));
        // The column chooser is keyed with the same catalogue key and managed title pair used in
        // Key.
        list.FilterEnd.Children.Add(Lists.ColumnChooser<Dictionary<string, string>>(table, key + O.KeySep + managedTitle));
    }

    /// <summary>
    /// Gives the O.Deactive text for inactive rows and null for all others.
    /// </summary>
    private static (string?, Tone) InactivePill(Dictionary<string, string> row) =>
        (row.GetValueOrDefault(O.ActiveFieldName) == O.FalseFieldValue ? O.Deactive : null, Tone.Normal);

    /// <summary>
    /// Turns a raw server cell into display text according to the field kind.
    /// </summary>
    private static string? Display(FieldDef f, Dictionary<string, string> row)
    {
        string? text = row.GetValueOrDefault<string, string>(f.Name);
        switch (f.Kind)
        {
            case FieldKind.Money:
                return Fmt.Money(Fmt.Long(text));
            case FieldKind.Integer:
            case FieldKind.Decimal:
                return Fmt.Qty(Fmt.Dec(text));
            case FieldKind.Percent:
                return Fmt.Pct(Fmt.Dec(text));
            case FieldKind.DateTime:
                // A missing or unparsable timestamp shows as an empty cell.
                return DateTime.TryParse(text, null, DateTimeStyles.RoundtripKind, out DateTime result) ? Fmt.Time(result) : "";
            case FieldKind.YesNo:
                // Any value other than O.ActiveFieldValue, including a missing one, shows the
                // deactive text.
                return text == O.ActiveFieldValue ? O.ActiveStatusText : O.DeactiveStatusText;
            case FieldKind.Choice:
                // Falls back to the raw value when no option matches.
                return f.Options?.FirstOrDefault(o => o.Value == text)?.Label ?? text;
            case FieldKind.Flags:
                // Example: value 5 with options 1, 2 and 4 shows the labels of options 1 and 4,
                // since 5 & 2 is 0.
                return string.Join(O.MultiValueSep, (f.Options ?? Array.Empty<ChoiceOption>())
                    .Where(o => (Fmt.Long(text) & Fmt.Long(o.Value)) != 0L)
                    .Select(o => o.Label));   // one bit per option
            case FieldKind.Lookup:
                return row.GetValueOrDefault<string, string>(f.Name + O.LookupCaptionSuffix);   // the FK cell: the server's caption partner
            default:
                return text;
        }
    }

    /// <summary>The query filters: the seed filters, the chosen segment (optional), the lookup pick and
    /// the active-only switch.</summary>
    private Dictionary<string, string> Args(bool withChoice = true)
    {
        // Copies the seed filters so later assignments never change the stored dictionary.
        Dictionary<string, string> args = new(initialFilter ?? new Dictionary<string, string>());
        // LoadPage passes false so it can count each segment option whatever segment is currently
        // chosen.
        if (withChoice && activeFilter != null && chosenValue.Length > 0)
            args[activeFilter.Name] = chosenValue;
        if (linkFilter != null && linkValue.Length > 0)   // an empty pick = "all" — the key stays absent
            args[linkFilter.Name] = linkValue;
        if (activeOnly)
            args[O.ActiveFieldName] = O.ActiveFieldValue;
        return args;
    }

    /// <summary>
    /// Requests page 1 with size 1 and keeps only Total, applying the current search text as well.
    /// </summary>
    private async Task<int> Count(Dictionary<string, string> filters) =>
        (await S.Send<EntityPage>(new ListEntities(key, search.Text, 1, 1, null, false, filters))).Total;

    // Fetches the current page, then the summary counts (per segment option, plus inactive rows).
    private async Task LoadPage()
    {
        EntityPage result = await S.Send<EntityPage>(new ListEntities(key, search.Text, page, PageSize, sort, descending, Args()));
        table.Fill(result.Rows);
        total = result.Total;
        list.Count.Text = Fmt.T(Fmt.N(total) + O.RowsSuffix);
        list.Pages(page, (total + PageSize - 1) / PageSize);

        // Each segment option costs one server call made in sequence, using all other filters but
        // not the segment choice.
        List<string> sums = new();
        FieldDef? choice = activeFilter;
        if (choice != null)
        {
            foreach (ChoiceOption option in choice.Options!)
            {
                Dictionary<string, string> filters = Args(false);
                filters[choice.Name] = option.Value;
                sums.Add(Fmt.N(await Count(filters)) + O.CountSep + option.Label);
            }
        }
        else
        {
            sums.Add(Fmt.N(total) + O.RowsSuffix);
        }
        // The inactive count is shown only when the switch is off and the seed does not fix the
        // active field; it uses the full filters, including the chosen segment.
        if (HasActive && !activeOnly && !(initialFilter?.ContainsKey(O.ActiveFieldName) ?? false))
        {
            Dictionary<string, string> filters = Args();
            filters[O.ActiveFieldName] = O.FalseFieldValue;
            int inactive = await Count(filters);
            if (inactive > 0)
                sums.Add(Fmt.N(inactive) + O.InactiveSuffix);
        }
        list.Sum(sums.ToArray());
    }

    /// <summary>
    /// Throws when the row has no id or the id is not a valid Guid.
    /// </summary>
    private static Guid RowId(Dictionary<string, string> row) => Guid.Parse(row[O.IdFieldName]);

    private async Task Add()
    {
        // A null id opens the form in create mode; the seed is copied on each call so the form
        // cannot change it, and the page reloads only when Edit reports success.
        if (await EntityForms.Edit(key, null, seed == null ? null : new Dictionary<string, string>(seed)))
            await LoadPage();
    }

    private async Task Open()
    {
        if (cat != null && !cat.AllowEdit || !S.Can(cat!.WritePermission))
            return;
        if (await EntityForms.Edit(key, RowId(table.Need()), null))
            await LoadPage();
    }

    // Deletes the checked rows (or the current one) after a confirm; failures are gathered and reported once.
    private async Task Remove()
    {
        // Checked rows take precedence; with none checked, the current row is required.
        IReadOnlyList<Dictionary<string, string>> rows = table.Chosen.Count > 0 ? table.Chosen : [table.Need()];
        string labelField = cat!.LabelField;
        string question = rows.Count == 1
            ? O.QuoteOpen + rows[0].GetValueOrDefault(labelField) + O.DeleteOneAsk
            : Fmt.N(rows.Count) + O.DeleteManyAsk;
        if (!Dialogs.Confirm(Fmt.T(question)))
            return;
        List<string> failed = new();
        // Deletes one row at a time; a DomainException on one row is recorded and the rest still
        // run, while any other exception propagates and skips the reload.
        foreach (Dictionary<string, string> row in rows)
        {
            try
            {
                await S.Send<Done>(new DeleteEntity(key, RowId(row)));
            }
            catch (DomainException ex)
            {
                failed.Add(O.QuoteOpen + row.GetValueOrDefault(labelField) + O.FailSep + ex.Message);
            }
        }
        // Reloads before reporting failures, so the list already reflects the deletions that
        // succeeded.
        await LoadPage();
        if (failed.Count > 0)
            throw new DomainException(string.Join(O.LineSep, failed), O.DeleteFailedTitle);
    }

    // The whole filtered set, visible columns only; numeric and status cells stay raw.
    private async Task<ReportResult> Export()
    {
        // Uses the same search, filters and sort as the list, with up to 100000 rows in one page.
        EntityPage result = await S.Send<EntityPage>(new ListEntities(key, search.Text, 1, 100000, sort, descending, Args()));
        // Keeps the visible columns in the order they were built.
        List<FieldDef> fields = gridCols.Where(c => c.Item2.Visibility == Visibility.Visible).Select(c => c.Item1).ToList();
        List<ReportColumn> columns = fields.Select(f => new ReportColumn(f.Label, f.Kind switch
        {
            FieldKind.Money => ColumnKind.Money,
            FieldKind.Integer => ColumnKind.Integer,
            FieldKind.Decimal => ColumnKind.Quantity,
            FieldKind.Percent => ColumnKind.Percent,
            _ => ColumnKind.Text,
        }, false)).ToList();
        // Numeric kinds export the raw server string so the report column kinds above can format
        // them; all other kinds use Display.
        List<ReportRow> reportRows = result.Rows.Select(r => new ReportRow(fields.Select(f =>
            f.Kind is FieldKind.Integer or FieldKind.Decimal or FieldKind.Money or FieldKind.Percent
                ? r.GetValueOrDefault(f.Name)
                : Display(f, r)).ToList(), null, null, false)).ToList();
        // The subtitle joins the total match count and today's date.
        return new ReportResult(Heading, Fmt.N(result.Total) + O.TotalSep + Fmt.Date(S.Today), columns, reportRows);
    }

    /// <summary>
    /// Ignores the row it receives; Open uses the table's current row and applies its own
    /// permission check.
    /// </summary>
    private void OpenRow(Dictionary<string, string> row) => Ui.Run(Open, null);

    private async void OnKey(object sender, KeyEventArgs e)
    {
        // Shortcuts are ignored while a text box has focus, before the catalogue loads, or without
        // write permission.
        if (Keyboard.FocusedElement is TextBox || cat == null || !S.Can(cat.WritePermission))
            return;
        if (Shortcuts.Is(e, O.CtrlMod, O.NewKey, false) && cat.AllowCreate)
        {
            e.Handled = true;
            await Ui.Run(Add, null);
        }
        else if (Shortcuts.Is(e, O.CtrlMod, O.DeleteKey, false) && cat.AllowDelete)
        {
            e.Handled = true;
            await Ui.Run(Remove, null);
        }
    }
}
