/*
 * Runs a three-page Excel import wizard on one WPF screen: pick a file, map its columns to fields
 * of the entity chosen in the header combo, then show the import counts. Step(n) is the single
 * switch point: it redraws the progress strip, clears the footer and calls the builder for page n.
 * Each builder whose input is present fills the shared content area and footer. PickFileAsync
 * loads entityInfo and excelPreview before moving to page 2, BuildMappingPage records one combo
 * per column in columnBoxes, and ApplyAsync checks those choices, stores importResult and moves to
 * page 3. A builder whose input is still null falls back to Step(1).
 */
using Microsoft.Win32;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.App.Metadata;
using Soldalin.Desktop;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>Excel import wizard — 3 steps: file → mapping → result.</summary>
public sealed class ImportScreen : Screen
{
    /// <summary>
    /// Label/key pairs shown in the entity combo; the key of the selected pair is what
    /// PickFileAsync, ApplyAsync and the result page's open action read back through Ui.Val.
    /// </summary>
    private static readonly (string Label, string Key)[] Entities =
    [
        (d.api.nlc(), d.api.mlb()),
        (d.api.nam(), d.api.nff()),
        (d.api.nan(), d.api.nwp()),
        (d.api.nao(), d.api.nwq()),
        (d.api.nwr(), d.api.mnr()),
    ];

    /// <summary>
    /// Its selection is read again at preview, import and open time rather than cached, so the
    /// SelectionChanged handler in the constructor resets the wizard when it changes.
    /// </summary>
    private readonly System.Windows.Controls.ComboBox entityCombo;
    private int step = 1;            // 1 file, 2 mapping, 3 result
    private string filePath = d.api.maq();
    /// <summary>
    /// Set by PickFileAsync; while null, BuildMappingPage sends the wizard back to step 1.
    /// </summary>
    private ExcelPreview? excelPreview;
    /// <summary>
    /// Field metadata for the chosen entity; Mappable yields an empty sequence while this is null.
    /// </summary>
    private EntityInfo? entityInfo;
    /// <summary>
    /// Assigned only by ApplyAsync after the import call returns; while null, BuildResultPage falls
    /// back to step 1.
    /// </summary>
    private ImportResult? importResult;
    /// <summary>
    /// One entry per Excel column header, pairing the header text with the combo that picks its
    /// target field; cleared and refilled on every BuildMappingPage call and read by ApplyAsync.
    /// </summary>
    private readonly System.Collections.Generic.List<(string Field, System.Windows.Controls.ComboBox Box)> columnBoxes = [];
    /// <summary>
    /// Progress strip; Step clears and rebuilds all of its children on every call.
    /// </summary>
    private readonly System.Windows.Controls.StackPanel steps = new()
    {
        Orientation = System.Windows.Controls.Orientation.Horizontal,
        Margin = new System.Windows.Thickness(22, 14, 22, 14),
    };
    /// <summary>
    /// Page body that each builder replaces wholesale; it sits inside the scroll viewer, so long
    /// mapping or error lists scroll while the header and footer stay put.
    /// </summary>
    private readonly System.Windows.Controls.ContentControl content = new();
    /// <summary>
    /// Button row that Step clears before each builder adds its own actions.
    /// </summary>
    private readonly System.Windows.Controls.DockPanel footer = new()
    {
        Margin = new System.Windows.Thickness(22, 12, 22, 12),
    };

    public override string Heading => d.api.ndn();

    public ImportScreen()
    {
        // The preselected key is the one paired with the second Entities entry.
        entityCombo = Ui.Combo(Entities, d.api.nff());

        var title = new System.Windows.Controls.TextBlock
        {
            Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22,
            VerticalAlignment = System.Windows.VerticalAlignment.Center,
        };
        entityCombo.MinWidth = 180;
        // Leaving step 2 or 3 when the entity changes keeps a mapping built from the old entity's
        // fields from being applied under the new selection; on step 1 nothing needs rebuilding.
        entityCombo.SelectionChanged += (_, _) => { if (step > 1) Step(1); };
        var entityBox = new System.Windows.Controls.StackPanel
        {
            Orientation = System.Windows.Controls.Orientation.Horizontal,
            VerticalAlignment = System.Windows.VerticalAlignment.Center,
            Children =
            {
                new System.Windows.Controls.TextBlock
                {
                    Text = d.api.nvh(), Foreground = Ui.B(d.api.mbv()),
                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    Margin = new System.Windows.Thickness(0, 0, 8, 0),
                },
                entityCombo,
            },
        };
        // Docked right, so the title, added after it, fills the remaining width on the left.
        System.Windows.Controls.DockPanel.SetDock(entityBox, System.Windows.Controls.Dock.Right);
        var titleRow = new System.Windows.Controls.DockPanel
        {
            Margin = new System.Windows.Thickness(22, 16, 22, 14),
            Children = { entityBox, title },
        };

        var header = new System.Windows.Controls.StackPanel
        {
            Children =
            {
                titleRow,
                new System.Windows.Controls.Border { Height = 1.5, Background = Ui.B(d.api.mcg()) },
                steps,
                Lists.Dashed(),
            },
        };
        // Actions sit in the sticky footer — otherwise the preview table and the Apply button land far below.
        var body = new System.Windows.Controls.Border
        {
            Background = Ui.B(d.api.mda()),
            Child = new System.Windows.Controls.StackPanel { Children = { Lists.Dashed(), footer } },
        };
        // Header goes to the top and the footer body to the bottom before the scroll viewer is
        // added, because a DockPanel's last child fills whatever space is left.
        System.Windows.Controls.DockPanel.SetDock(header, System.Windows.Controls.Dock.Top);
        System.Windows.Controls.DockPanel.SetDock(body, System.Windows.Controls.Dock.Bottom);
        var dock = new System.Windows.Controls.DockPanel
        {
            Children = { header, body },
        };
        // Added last, so it takes the space between the docked header and footer.
        dock.Children.Add(Ui.Scroll(new System.Windows.Controls.Border
        {
            Padding = new System.Windows.Thickness(22, 14, 22, 14),
            Child = content,
        }));
        Content = Sheet(dock);
        // Draws the strip and the file page; the fields it uses are already set by their
        // initializers.
        Step(1);
    }

    /// <summary>
    /// Sets the current step, rebuilds the three-stage strip from scratch, then dispatches to the
    /// page builder; it is also the route the builders use to fall back to step 1.
    /// </summary>
    private void Step(int n)
    {
        step = n;
        steps.Children.Clear();
        string[] names = [d.api.nvi(), d.api.nvj(), d.api.nvk()];
        for (int i = 1; i <= names.Length; i++)
        {
            // Stages before the current one are done, the current one is highlighted and later
            // ones are pending; for step 2, stage 1 shows the check icon, stage 2 shows its bold
            // number, and stage 3 shows its number with an outlined border.
            bool done = i < step, now = i == step;
            // A connector line goes before every stage except the first, giving two connectors for
            // three stages.
            if (i > 1)
                steps.Children.Add(new System.Windows.Controls.Border
                {
                    Width = 60, Height = 1.5, Background = Ui.B(d.api.mhx()),
                    Margin = new System.Windows.Thickness(12, 0, 12, 0),
                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                });
            // Done and current circles are filled with no visible border, while pending circles
            // get an outline instead.
            var circle = new System.Windows.Controls.Border
            {
                Width = 28, Height = 28, CornerRadius = new System.Windows.CornerRadius(14),
                Background = Ui.B(done ? d.api.mhq() : now ? d.api.mdx() : d.api.mbx()),
                BorderBrush = done || now ? System.Windows.Media.Brushes.Transparent : Ui.B(d.api.mhx()),
                BorderThickness = new System.Windows.Thickness(1),
                Child = done
                    ? Ui.Icon(d.api.mor(), System.Windows.Media.Brushes.White, 14)
                    : new System.Windows.Controls.TextBlock
                    {
                        Text = Fmt.N(i),
                        FontWeight = System.Windows.FontWeights.Bold,
                        Foreground = Ui.B(now ? d.api.mil() : d.api.mbv()),
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                        VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    },
            };
            steps.Children.Add(new System.Windows.Controls.StackPanel
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Uid = now ? d.api.nvl() : d.api.maq(),
                Children =
                {
                    circle,
                    new System.Windows.Controls.TextBlock
                    {
                        Text = names[i - 1],
                        FontWeight = now ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal,
                        Foreground = Ui.B(now || done ? d.api.mcg() : d.api.mbv()),
                        VerticalAlignment = System.Windows.VerticalAlignment.Center,
                        Margin = new System.Windows.Thickness(8, 0, 0, 0),
                    },
                },
            });
        }

        // Cleared here so that buttons from the previous page never remain next to the new page's
        // buttons.
        footer.Children.Clear();
        switch (n)
        {
            case 1:
                BuildFilePage();
                break;
            case 2:
            {
                BuildMappingPage();
                break;
            }
            // Any step other than 1 or 2 shows the result page.
            default:
                BuildResultPage();
                break;
        }
    }

    // ───── صفحه انتخاب فایل ─────
    private void BuildFilePage()
    {
        // The primary action that starts the flow; PickFileAsync moves to step 2 only after a file
        // is chosen.
        var pick = Lists.Action(d.api.mic(), d.api.nvm(), d.api.maq(), PickFileAsync, primary: true);
        pick.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
        content.Content = new System.Windows.Controls.StackPanel
        {
            Children =
            {
                new System.Windows.Controls.Border
                {
                    BorderBrush = Ui.B(d.api.mhx()), BorderThickness = new System.Windows.Thickness(1.5), CornerRadius = new System.Windows.CornerRadius(4),
                    Background = Ui.B(d.api.mda()),
                    Padding = new System.Windows.Thickness(24, 36, 24, 36),
                    Margin = new System.Windows.Thickness(0, 6, 0, 16),
                    Child = new System.Windows.Controls.StackPanel
                    {
                        Children =
                        {
                            Ui.Icon(d.api.mic(), Ui.B(d.api.mhq()), 34).Also(v => { v.HorizontalAlignment = System.Windows.HorizontalAlignment.Center; v.Margin = new System.Windows.Thickness(0, 0, 0, 12); }),
                            new System.Windows.Controls.TextBlock { Text = d.api.nvn(), FontWeight = System.Windows.FontWeights.SemiBold, HorizontalAlignment = System.Windows.HorizontalAlignment.Center, Margin = new System.Windows.Thickness(0, 0, 0, 14) },
                            pick,
                        },
                    },
                },
                new System.Windows.Controls.TextBlock { Text = d.api.nvo(), Foreground = Ui.B(d.api.mbv()), TextWrapping = System.Windows.TextWrapping.Wrap, FontSize = 12.5 },
            },
        };
        // The backup action lives on the file page and does not depend on the wizard state.
        var actions = Lists.Action(d.api.nvp(), d.api.nvq(), d.api.maq(), BackupAsync);
        System.Windows.Controls.DockPanel.SetDock(actions, System.Windows.Controls.Dock.Right);
        footer.Children.Add(actions);
        // An empty last child fills the rest of the DockPanel, so the action docked right stays on
        // the right edge.
        footer.Children.Add(new System.Windows.Controls.TextBlock());
    }

    /// <summary>
    /// Nothing changes if the picker returns null, so the wizard stays on the file page.
    /// </summary>
    private async Task PickFileAsync()
    {
        var path = Dialogs.PickFile(d.api.qit());
        if (path is null)
            return;
        // Stored before the awaits, so it is already updated even if one of the following calls
        // throws and Step(2) is never reached.
        filePath = path;
        var entity = Ui.Val<string>(entityCombo);
        // Both results are awaited before Step(2) because BuildMappingPage reads the preview and,
        // through Mappable, the entity info.
        entityInfo = await S.Send<EntityInfo>(new GetEntityInfo(entity));
        excelPreview = await S.Send<ExcelPreview>(new PreviewExcel(filePath, entity));
        Step(2);
    }

    // Only fields that appear in the form and are editable can be mapped.
    private IEnumerable<FieldDef> Mappable =>
        entityInfo?.Fields.Where(f => f.InForm && !f.ReadOnly) ?? [];

    /// <summary>
    /// Builds the combo label for a field: a suffix when the name starts with a fixed prefix
    /// (ordinal, so case-sensitive), then a marker appended for required fields.
    /// </summary>
    private static string Req(FieldDef f) =>
        (f.Name.StartsWith(d.api.meo(), StringComparison.Ordinal) ? f.Label + d.api.nvr() : f.Label) + (f.Required ? d.api.mey() : d.api.maq());

    // ───── صفحه نگاشت ستون‌ها ─────
    private void BuildMappingPage()
    {
        // Read into a local once; without a preview there is nothing to map, so the wizard returns
        // to step 1.
        var preview = excelPreview;
        if (preview is null)
        {
            Step(1);
            return;
        }

        // Inverts SuggestedMapping so it is keyed by its values; the per-column lookup below then
        // finds a preselected field by header text.
        var mapping = preview.SuggestedMapping.ToDictionary(kv => kv.Value, kv => kv.Key);
        // A leading non-field choice followed by one option per mappable field, whose key is the
        // field name that ApplyAsync later reads.
        List<(string Label, string Key)> options =
            [(d.api.nvs(), d.api.maq()), .. Mappable.Select(f => (Req(f), f.Name))];

        // Cleared because each visit rebuilds every combo, and ApplyAsync must see only the combos
        // currently on screen.
        columnBoxes.Clear();
        var box = new System.Windows.Controls.StackPanel();
        box.Children.Add(Ui.IconText(
            d.api.mic(),
            Fmt.T($"{System.IO.Path.GetFileName(filePath)}{d.api.mij()}{Fmt.N(preview.RowCount)}{d.api.nvt()}{Fmt.N(preview.Headers.Count)}{d.api.nvu()}"),
            Ui.B(d.api.mbv()), 15).Also(v => v.Margin = new System.Windows.Thickness(0, 0, 0, 12)));

        // Header and data rows each use their own grid with the same column definitions, which
        // keeps the columns aligned; the second heading sits over the arrow column.
        var headerRow = MappingGrid();
        string[] hdrs = [d.api.nvv(), d.api.maq(), d.api.nvw(), d.api.nvx()];
        for (int i = 0; i < hdrs.Length; i++)
            headerRow.Children.Add(new System.Windows.Controls.TextBlock
            {
                Text = hdrs[i], FontSize = 12.5, Foreground = Ui.B(d.api.mbv()),
                Margin = new System.Windows.Thickness(0, 0, 8, 6),
            }.Also(t => System.Windows.Controls.Grid.SetColumn(t, i)));
        box.Children.Add(new System.Windows.Controls.Border
        {
            BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new System.Windows.Thickness(0, 0, 0, 1.5),
            Child = headerRow,
        });

        // Index() pairs each header with its position, which is used to pick the matching cell out
        // of each sample row.
        foreach (var (i, name) in preview.Headers.Index())
        {
            // Columns with no suggestion start on the default value passed here.
            var combo = Ui.Combo(options, mapping.GetValueOrDefault(name, d.api.maq()));
            combo.MinHeight = 36;
            combo.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            combo.Uid = d.api.nvy();
            columnBoxes.Add((name, combo));

            // Takes column i from each sample row, substituting a default for rows too short to
            // have it, and keeps the first value that is not blank after trimming; for rows ["",
            // "x"] and ["a", "y"], column 0 skips "" and yields "a".
            var sample = preview.Sample.Select(r => i < r.Count ? r[i] : d.api.maq()).FirstOrDefault(v => v.Trim().Length > 0) ?? d.api.maq();
            var row = MappingGrid();
            row.Children.Add(new System.Windows.Controls.TextBlock { Text = name, FontWeight = System.Windows.FontWeights.Bold, VerticalAlignment = System.Windows.VerticalAlignment.Center, TextTrimming = System.Windows.TextTrimming.CharacterEllipsis }.Also(t => System.Windows.Controls.Grid.SetColumn(t, 0)));
            row.Children.Add(Ui.Icon(d.api.mia(), Ui.B(d.api.mbv()), 14).Also(v => System.Windows.Controls.Grid.SetColumn(v, 1)));
            row.Children.Add(combo.Also(cb => System.Windows.Controls.Grid.SetColumn(cb, 2)));
            // Any ASCII letter means the sample is shown as-is left to right; otherwise it goes
            // through Fmt.T and is laid out right to left.
            bool latin = sample.Any(char.IsAsciiLetter);
            row.Children.Add(new System.Windows.Controls.TextBlock
            {
                Text = latin ? sample : Fmt.T(sample),
                FlowDirection = latin ? System.Windows.FlowDirection.LeftToRight : System.Windows.FlowDirection.RightToLeft,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                Foreground = Ui.B(d.api.mbv()),
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                TextWrapping = System.Windows.TextWrapping.Wrap,
                Margin = new System.Windows.Thickness(16, 0, 0, 0),
            }.Also(t => System.Windows.Controls.Grid.SetColumn(t, 3)));
            box.Children.Add(new System.Windows.Controls.Border
            {
                BorderBrush = Ui.B(d.api.nmc()), BorderThickness = new System.Windows.Thickness(0, 0, 0, 1),
                Padding = new System.Windows.Thickness(0, 6, 0, 6), Child = row,
                Uid = d.api.nvz(),
            });
        }

        // Lists every required mappable field as a hint, whether or not it is already mapped;
        // ApplyAsync does the actual check.
        var missing = Mappable.Where(f => f.Required).Select(f => d.api.mbi() + f.Label + d.api.nyt()).ToList();
        box.Children.Add(new System.Windows.Controls.TextBlock
        {
            Text = d.api.nwa() + (missing.Count > 0 ? d.api.mbl() + string.Join(d.api.mtd(), missing) + d.api.nwb() : d.api.maq()),
            FontSize = 12.5, Foreground = Ui.B(d.api.mbv()), TextWrapping = System.Windows.TextWrapping.Wrap,
            Margin = new System.Windows.Thickness(0, 12, 0, 0),
        });
        content.Content = box;

        // The button label includes the preview's row count.
        var apply = Lists.Action(d.api.nwc(), Fmt.T(d.api.nwd() + Fmt.N(preview.RowCount) + d.api.nmf()), d.api.maq(), ApplyAsync, primary: true);
        var back = Lists.Action(d.api.mhy(), d.api.nwe(), d.api.maq(), () => { Step(1); return Task.CompletedTask; });
        System.Windows.Controls.DockPanel.SetDock(apply, System.Windows.Controls.Dock.Right);
        footer.Children.Add(apply);
        footer.Children.Add(back.Also(b => b.HorizontalAlignment = System.Windows.HorizontalAlignment.Left));
    }

    /// <summary>
    /// Four columns: header name (1*), arrow (40 px), field combo (280 px), and sample value
    /// (1.4*).
    /// </summary>
    private static System.Windows.Controls.Grid MappingGrid()
    {
        var g = new System.Windows.Controls.Grid();
        g.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) });
        g.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(40) });
        g.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(280) });
        g.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(1.4, System.Windows.GridUnitType.Star) });
        return g;
    }

    /// <summary>
    /// Checks the column choices before sending anything; a DomainException ends the method before
    /// importResult or the step changes.
    /// </summary>
    private async Task ApplyAsync()
    {
        // Columns whose combo value has zero length are skipped and are not imported.
        var map = columnBoxes.Where(p => Ui.Val<string>(p.Box).Length > 0).ToList();

        // Same field picked twice → impossible to resolve consistently (the mapping is a Dictionary).
        var dupFk = map.GroupBy(p => Ui.Val<string>(p.Box)).FirstOrDefault(g => g.Count() > 1);
        // For example, if columns A and B both pick "name", the group for "name" has two entries
        // and the method throws before the ToDictionary below, which would otherwise meet a
        // duplicate key.
        if (dupFk is not null)
            throw new DomainException(d.api.mbi() + Mappable.First(f => f.Name == dupFk.Key).Label + d.api.qmf(), d.api.mbk());

        // Required-but-unmapped: otherwise every row would silently fail as "errored".
        var missing = Mappable.FirstOrDefault(f => f.Required && map.All(p => Ui.Val<string>(p.Box) != f.Name));
        // Looks for a required field that no remaining combo has selected.
        if (missing is not null)
            throw new DomainException(d.api.qmg() + missing.Label + d.api.qmh(), d.api.mbk());

        // The mapping is keyed by field name with the Excel header as value, and the entity key is
        // read from the combo at this moment.
        importResult = await S.Send<ImportResult>(new ImportExcel(filePath, Ui.Val<string>(entityCombo), map.ToDictionary(p => Ui.Val<string>(p.Box), p => p.Field)));
        Step(3);
    }

    // ───── صفحه نتیجه ─────
    private static async Task BackupAsync()
    {
        // A null folder ends the method without exporting anything.
        var dir = Dialogs.PickFolder();
        if (dir is null) return;
        Dialogs.Info(d.api.qme() + await S.Send<string>(new ExportAllData(dir)));
    }

    /// <summary>
    /// Builds three stat tiles and, if any row failed, a capped error list; the footer offers a
    /// restart or opening the entity's screen.
    /// </summary>
    private void BuildResultPage()
    {
        var r = importResult;
        if (r is null)
        {
            Step(1);
            return;
        }

        // Three equal columns, one for each tile below.
        var stats = new System.Windows.Controls.Primitives.UniformGrid { Columns = 3, Margin = new System.Windows.Thickness(0, 4, 0, 16) };
        // The error tile uses the error colour only when there is at least one error and falls
        // back to the muted tone for zero.
        foreach (var (label, n, tone) in new[]
        {
            (d.api.nwf(), r.Created, d.api.mct()),
            (d.api.nwg(), r.Updated, d.api.mhq()),
            (d.api.nwh(), r.Errors.Count, r.Errors.Count > 0 ? d.api.mcv() : d.api.mbv()),
        })
            stats.Children.Add(new System.Windows.Controls.Border
            {
                Background = Ui.B(d.api.mda()),
                BorderBrush = Ui.B(tone), BorderThickness = new System.Windows.Thickness(0, 3, 0, 0),
                Padding = new System.Windows.Thickness(16, 12, 16, 12), Margin = new System.Windows.Thickness(0, 0, 10, 0),
                Uid = d.api.nwi(),
                Child = new System.Windows.Controls.StackPanel
                {
                    Children =
                    {
                        new System.Windows.Controls.TextBlock { Text = label, Foreground = Ui.B(d.api.mbv()) },
                        new System.Windows.Controls.TextBlock { Text = Fmt.N(n), FontSize = 26, FontWeight = System.Windows.FontWeights.Bold, Foreground = Ui.B(tone) },
                    },
                },
            });

        var page = new System.Windows.Controls.StackPanel { Children = { stats } };
        if (r.Errors.Count > 0)
        {
            page.Children.Add(new System.Windows.Controls.TextBlock { Text = d.api.nwj(), FontWeight = System.Windows.FontWeights.Bold, Margin = new System.Windows.Thickness(0, 0, 0, 6) });
            // Lists at most 200 errors; with 250 errors, 200 rows are shown and the line below
            // reports the other 50.
            foreach (var e in r.Errors.Take(200))
                page.Children.Add(new System.Windows.Controls.Border
                {
                    BorderBrush = Ui.B(d.api.nmc()), BorderThickness = new System.Windows.Thickness(0, 0, 0, 1), Padding = new System.Windows.Thickness(0, 6, 0, 6),
                    Child = new System.Windows.Controls.TextBlock { Text = Fmt.T(e), TextWrapping = System.Windows.TextWrapping.Wrap, Foreground = Ui.B(d.api.mcv()) },
                });
            if (r.Errors.Count > 200)
                page.Children.Add(new System.Windows.Controls.TextBlock { Text = Fmt.T(d.api.nwk() + Fmt.N(r.Errors.Count - 200) + d.api.nwl()), Foreground = Ui.B(d.api.mbv()), Margin = new System.Windows.Thickness(0, 6, 0, 0) });
            page.Children.Add(new System.Windows.Controls.TextBlock { Text = d.api.nwm(), FontSize = 12.5, Foreground = Ui.B(d.api.mbv()), TextWrapping = System.Windows.TextWrapping.Wrap, Margin = new System.Windows.Thickness(0, 10, 0, 0) });
        }

        content.Content = page;

        var again = Lists.Action(d.api.mic(), d.api.nwn(), d.api.maq(), () => { Step(1); return Task.CompletedTask; });
        // Opens the list screen for the entity currently in the combo; S.Shell?.Open does nothing
        // when Shell is null.
        var next = Lists.Action(d.api.mhg(), d.api.nwo(), d.api.maq(), () => { S.Shell?.Open(new EntityScreen(Ui.Val<string>(entityCombo))); return Task.CompletedTask; }, primary: true);
        System.Windows.Controls.DockPanel.SetDock(next, System.Windows.Controls.Dock.Right);
        footer.Children.Add(next);
        footer.Children.Add(again.Also(b => b.HorizontalAlignment = System.Windows.HorizontalAlignment.Left));
    }
}
