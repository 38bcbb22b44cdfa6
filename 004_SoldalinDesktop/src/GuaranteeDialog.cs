/*
 * Builds one WPF form that serves two purposes: gathering collateral while a plan is saved, where
 * ForPlan only returns what was entered, and recording a guarantee cheque or note for a party,
 * where Record sends a SaveGuaranteeCheque command. Each entry point creates a Form holding the
 * input controls, chooses which kinds to offer, and passes a submit callback to Show. Show builds
 * the kind buttons and the field grid, runs Refresh, and hands everything to Dialogs.Form. The
 * Form instance is the shared state: kind clicks change K and rerun Refresh, and the submit
 * callback later reads the same controls. Input that fails validation is reported by throwing
 * DomainException from inside submit.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// The collateral dialogue. It serves both ways a guarantee lands in the books: attached to a plan
/// while it is saved (<see cref="ForPlan"/>), or taken from a party on its own (<see cref="Record"/>).
/// Both share one layout. The head says what this is about, a segmented control picks the kind,
/// and the rest of the form follows the kind.
/// </summary>
public static class GuaranteeDialog
{
    /// <summary>
    /// Small grey caption. It also backs GLbl and GNoLbl, whose text Refresh rewrites for each
    /// kind.
    /// </summary>
    private static TextBlock Label(string t) => new()
    {
        Text = t, FontSize = 12, Foreground = Ui.B(Tokens.Ink3), Margin = new Thickness(0, 0, 0, 5),
    };

    /// <summary>Collateral asked for as part of saving a plan; returns <c>null</c> on cancel.</summary>
    public static (CollateralDto Collateral, string Detail)? ForPlan(string context, DateOnly due)
    {
        // Cheque and promissory note are offered only under the modernized regime. Order matters
        // because Show selects the first entry as the starting kind, which is Cheque here and
        // Guarantor otherwise.
        var kinds = S.Has(S.Regime.Modernized)
        ? new[]
        {
            (CollateralKind.Cheque, T.CdGChq, T.CdGChqSub),
            (CollateralKind.PromissoryNote, T.CdProm, T.CdPromSub),
            (CollateralKind.Guarantor, T.CdComm, T.CdCommSub),
            (CollateralKind.Other, T.CdEquip, T.CdEquipSub),
        }
        : new[]
        {
            (CollateralKind.Guarantor, T.CdComm, T.CdCommSub),
            (CollateralKind.Other, T.CdEquip, T.CdEquipSub),
        };
        var f = new Form();
        (CollateralDto Collateral, string Detail)? pick = null;
        // With records false, the guarantor-party and direction fields are never registered. The
        // closure fills pick only when submit runs to the end.
        Show(context, kinds, f, records: false, T.GuarPlanNote, () =>
        {
            var k = f.K;
            ChequeDto? cheque = null;
            // A cheque's or note's number or Sayad id is mandatory; a note left without a due date
            // takes the plan's own.
            if (k is CollateralKind.Cheque or CollateralKind.PromissoryNote)
            {
                // Digits are normalised to Latin before the emptiness test. Either a number or a
                // Sayad id is enough, so a cheque carrying only a Sayad id passes.
                string number = PersianText.LatinDigits(f.GNo.Text).Trim();
                if (number.Length == 0 && PersianText.LatinDigits(f.GSay.Text).Trim().Length == 0)
                    throw new DomainException(k == CollateralKind.Cheque ? T.ChqNoReq : T.NoteNoReq, T.Invalid);
                // A note or cheque left without a due date takes the plan's due date passed in as
                // due.
                cheque = new ChequeDto(
                    number, f.GBank.Text.Trim(), f.GDue.Value ?? due,
                    k == CollateralKind.PromissoryNote ? InstrumentType.PromissoryNote : InstrumentType.Cheque,
                    "", f.GLoc.Text.Trim(), null, f.GSay.Text);
            }
            // A guarantor must name a linked party, which Need enforces. For a note the link is
            // optional. Cheques and other kinds carry no party.
            Guid? party = k switch
            {
                CollateralKind.Guarantor => f.GLink.Need(T.CdComm),
                CollateralKind.PromissoryNote => f.GLink.Value,
                _ => null
            };
            // For example, a description of Lathe with serial A12 gives "Lathe · " followed by
            // T.SerialPre and "A12". An empty serial leaves just "Lathe", and two empty inputs
            // give an empty string, which is rejected below.
            string description = k == CollateralKind.Other
                ? string.Join(" · ", new[]
                {
                    f.GDesc.Text.Trim(),
                    f.GSerial.Text.Trim().Length > 0 ? T.SerialPre + f.GSerial.Text.Trim() : ""
                }.Where(s => s.Length > 0))
                : "";
            if (k == CollateralKind.Other && description.Length == 0)
                throw new DomainException(T.EquipReq, T.Invalid);
            // Only a guarantor may have a zero amount; every other kind needs a positive Rial
            // value.
            if (k != CollateralKind.Guarantor && f.GAmt.Rial <= 0)
                throw new DomainException(T.AmtReq, T.Invalid);
            // Here cheque is non-null for both cheque and note, because the branch above built it
            // for those two kinds. A cheque falls back to its Sayad id when its number is empty.
            string detail = k switch
            {
                CollateralKind.Cheque => T.Cheque + (cheque!.Number.Length > 0 ? cheque.Number : cheque.SayadId) +
                    (cheque.BankName.Length > 0 ? " · " + cheque.BankName : ""),
                CollateralKind.PromissoryNote => T.NoteOf + cheque!.Number + (party.HasValue ? T.DueFor + f.GLink.Label : ""),
                CollateralKind.Guarantor => T.DeedOf + f.GLink.Label,
                _ => description                                // the equipment's identification, as typed
            };
            // pick is set only after every check has passed. Nothing is awaited, so a completed
            // task is returned.
            pick = (new CollateralDto(k, f.GAmt.Rial, description, cheque, party), detail);
            return Task.CompletedTask;
        });
        // Stays null unless the submit callback finished, for instance when the dialogue is
        // cancelled.
        return pick;
    }

    /// <summary>A guarantee cheque or note taken from a party outside any plan and saved at once;
    /// returns <c>false</c> on cancel.</summary>
    public static bool Record(Guid? partyId, string partyName)
    {
        var f = new Form();
        // A known party is placed in the guarantor lookup before the dialogue opens.
        if (partyId is Guid id) f.GParty.Set(id, Fmt.T(partyName));
        var kinds = new[]
        {
            (CollateralKind.Cheque, T.CdGChq, T.CdGChqSub),
            (CollateralKind.PromissoryNote, T.CdProm, T.CdPromSub),
        };
        // An empty party name falls back to T.NoParty for the headline. With records true, the
        // guarantor and direction fields are added to the form.
        return Show(partyName.Length > 0 ? partyName : T.NoParty, kinds, f, records: true, T.Prepare, async () =>
        {
            string number = PersianText.LatinDigits(f.GNo.Text).Trim();
            if (number.Length == 0 && PersianText.LatinDigits(f.GSay.Text).Trim().Length == 0)
                throw new DomainException(T.GuarChqNoReq, T.Invalid);
            // A missing due date becomes one year after S.Today, and the remark built below notes
            // that no date was given.
            DateOnly dueOn = f.GDue.Value ?? S.Today.AddYears(1);
            var cheque = new ChequeDto(
                number, f.GBank.Text.Trim(), dueOn,
                f.K == CollateralKind.PromissoryNote ? InstrumentType.PromissoryNote : InstrumentType.Cheque,
                "", f.GLoc.Text.Trim(), null, f.GSay.Text);
            string remark = f.GDue.Value is null ? T.NoDueNote : "";
            // The guarantor lookup must hold a party. The direction comes from the segment control
            // in Show, and the call is awaited so the save finishes inside submit.
            await S.Send<Guid>(new SaveGuaranteeCheque(f.GParty.Need(T.Guarantor), f.CheqId, cheque, f.GAmt.Rial, remark));
        });
    }

    /// <summary>The one dialogue behind both entry points: a headline naming what this is about,
    /// a segmented kind choice, and the fields the chosen kind calls for.</summary>
    private static bool Show(string context, (CollateralKind Kind, string Label, string Sub)[] kinds,
        Form f, bool records, string note, Func<Task> submit)
    {
        // The first offered kind is selected before anything is laid out.
        f.K = kinds[0].Kind;
        var grid = new UniformGrid { Rows = 1, Margin = new Thickness(0, 0, 0, 12) };
        foreach (var (kind, label, sub) in kinds)
        {
            var b = new Button
            {
                Template = Lists.Rounded(4), MinHeight = 40, Margin = new Thickness(0, 0, 8, 0),
                BorderThickness = new Thickness(1.5), Cursor = System.Windows.Input.Cursors.Hand,
                HorizontalContentAlignment = HorizontalAlignment.Center, Content = Ui.IconText(sub, label, Ui.B(Tokens.Ink2), 15),
            };
            // Each click stores its kind and reruns Refresh, which restyles the buttons and
            // rebuilds the field layout.
            b.Click += (_, _) => { f.K = kind; Refresh(f); };
            f.KB.Add((kind, b)); grid.Children.Add(b);
        }
        var layout = f.GL;
        layout.ColumnDefinitions.Add(new ColumnDefinition());
        layout.ColumnDefinitions.Add(new ColumnDefinition());
        // Registers a field under a key. The key must match the keys in Refresh's show arrays, and
        // registration order becomes layout order.
        void Field(string key, FrameworkElement caption, FrameworkElement input, bool span = false)
        {
            var p = new StackPanel();
            p.Children.Add(caption); p.Children.Add(input);
            layout.Children.Add(p); f.GF.Add((key, p, span));
        }
        // Only Record adds these two fields. In ForPlan their keys in the show arrays find
        // nothing, so the arrays are shared safely between modes.
        if (records)
        {
            Field(T.GFGuarantor, Label(T.GuarantorLbl), f.GParty);
            // Defaults to Received. A choice writes the direction into CheqId for Record's submit.
            var dirs = Lists.Segments(new[] { (T.GFPay, ChequeDirection.Issued), (T.GFReceive, ChequeDirection.Received) },
                ChequeDirection.Received, direction =>
                {
                    f.CheqId = direction; return Task.CompletedTask;
                });
            dirs.Margin = new Thickness(0);
            dirs.HorizontalAlignment = HorizontalAlignment.Left;
            Field(T.GFChqDir, Label(T.ChqDir), dirs);
        }
        Field(T.ChqBank, Label(T.Bank), f.GBank);
        Field(T.ChqNoLbl, f.GNoLbl, f.GNo);
        Field(T.ChqSayadLbl, Label(T.GFSay), f.GSay);
        Field(T.GA, f.GLbl, f.GAmt);
        Field(T.ChqDueLbl, Label(T.GFDue), f.GDue);
        Field(T.GDesc, Label(T.GFDesc), f.GDesc, span: true);
        Field(T.GSerial, Label(T.GFSerial), f.GSerial);
        Field(T.LocLbl, Label(T.GFLoc), f.GLoc, span: true);
        // The party link shows only for notes and guarantors.
        Field(T.GChqAgainst, Label(T.CdComm), f.GLink, span: true);

        // The shield bar at the foot carries the note text passed in by each entry point.
        var shield = Ui.Icon(Icon.Shield, Ui.B(Tokens.Ink), 15);
        shield.Margin = new Thickness(0, 0, 8, 0);
        var exact = new TextBlock
        {
            Text = note, FontSize = 12, Foreground = Ui.B(Tokens.Ink),
            TextWrapping = TextWrapping.Wrap, LineHeight = 20, VerticalAlignment = VerticalAlignment.Center,
        };
        var bar = new DockPanel();
        bar.Children.Add(shield); bar.Children.Add(exact);
        DockPanel.SetDock(shield, Dock.Left);
        var body = new StackPanel();
        body.Children.Add(grid);
        body.Children.Add(layout);
        body.Children.Add(new Border { Background = Ui.B(Tokens.Surface), Padding = new Thickness(12, 10, 12, 10), Child = bar });

        var head = new StackPanel { Margin = new Thickness(0, 0, 0, 14) };
        head.Children.Add(new TextBlock { Text = Fmt.T(context), FontSize = 12, Foreground = Ui.B(Tokens.Ink3) });
        // Record is titled T.History and ForPlan T.GuarAdd, and the same choice is used for the
        // dialogue title below.
        head.Children.Add(new TextBlock { Text = records ? T.History : T.GuarAdd, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
            FontSize = 24, Foreground = Ui.B(Tokens.Ink) });
        // Refresh must run once before display so the starting kind's fields are visible and grid
        // rows exist.
        Refresh(f);
        string dto = records ? T.History : T.GuarAdd;
        // The form is 560 wide, and submit runs when Save is pressed.
        return Dialogs.Form(dto, new StackPanel { Children = { head, body } }, submit, 560, T.Save, false);
    }

    /// <summary>
    /// Holds every control plus the chosen kind and direction, shared between Show, Refresh and the
    /// submit callbacks.
    /// </summary>
    private sealed class Form                   // promoted so the submit step can read these later
    {
        public CollateralKind K;
        public ChequeDirection CheqId;
        /// <summary>
        /// Pairs each kind with its button so Refresh can highlight the selected one.
        /// </summary>
        public readonly List<(CollateralKind Kind, Button Button)> KB = [];
        public readonly TextBox GBank = Ui.Input(""),
            GNo = UiExtensions.Also(Ltr(), t => t.Uid = UiUid.ChqNo),
            GSay = UiExtensions.Also(Ltr(), t => t.Uid = UiUid.ChqSayad);
        public readonly AmountBox GAmt = new(0) { MinWidth = 0, Uid = UiUid.GrtAmt };
        public readonly JalaliDateBox GDue = new(null, true);
        public readonly TextBox GLoc = Ui.Input("");
        public readonly LookupBox GLink = new(T.GFGuarantor);
        public readonly TextBox GDesc = Ui.Input(""), GSerial = Ui.Input("");
        public readonly LookupBox GParty = new(T.GFGuarantor);
        public readonly TextBlock GLbl = Label(""), GNoLbl = Label("");
        /// <summary>
        /// Registered fields in the order Field added them, each with its key and span flag.
        /// </summary>
        public readonly List<(string Key, FrameworkElement Head, bool Span)> GF = [];
        public readonly Grid GL = new();

        /// <summary>
        /// Numbers read left to right but stay right-aligned in the form.
        /// </summary>
        private static TextBox Ltr() => UiExtensions.Also(Ui.Input(""), t =>
        {
            t.FlowDirection = System.Windows.FlowDirection.LeftToRight; t.TextAlignment = TextAlignment.Right;
        });
    }

    private static void Refresh(Form f)
    {
        foreach (var (kind, b) in f.KB)
        {
            bool on = kind == f.K;
            b.BorderBrush = Ui.B(on ? Tokens.AccentTintBorder : Tokens.Hairline);
            b.Background = Ui.B(on ? Tokens.Surface : Tokens.ControlFill);
            b.FontWeight = on ? FontWeights.Bold : FontWeights.Normal;
        }
        // Lists the keys visible for the current kind. A key whose field was not registered has no
        // effect.
        string[] show = f.K switch
        {
            CollateralKind.Cheque => new[] { T.GFGuarantor, T.GFChqDir, T.ChqBank, T.ChqNoLbl, T.ChqSayadLbl, T.GA, T.ChqDueLbl, T.LocLbl },
            CollateralKind.PromissoryNote => new[] { T.GFGuarantor, T.GFChqDir, T.ChqNoLbl, T.GA, T.ChqDueLbl, T.GChqAgainst },
            CollateralKind.Guarantor => new[] { T.GChqAgainst, T.GA },
            _ => new[] { T.GDesc, T.GA, T.GSerial }
        };
        // Tracing ForPlan with Cheque: bank and number fill row 0, Sayad id and amount fill row 1,
        // and due date takes row 2 column 0. Location is wide and col is 1, so it moves to row 3
        // and spans both columns.
        int row = 0, col = 0;
        foreach (var (key, head, span) in f.GF)
        {
            head.Visibility = show.Contains(key) ? Visibility.Visible : Visibility.Collapsed;
            if (head.Visibility != Visibility.Visible) continue;
            // A wide entry never starts in the second column; it moves to the next row.
            if (span && col == 1) { row++; col = 0; }
            while (f.GL.RowDefinitions.Count <= row) f.GL.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Grid.SetRow(head, row); Grid.SetColumn(head, col); Grid.SetColumnSpan(head, span ? 2 : 1);
            // Only a narrow entry in the first column keeps a right gap toward the second column.
            head.Margin = new Thickness(0, 0, span || col == 1 ? 0 : 12, 12);
            if (span || col == 1) { row++; col = 0; } else col = 1;
        }
        // The number caption reads as a note number only for promissory notes.
        f.GNoLbl.Text = f.K == CollateralKind.PromissoryNote ? T.GFNoteNo : T.GFNo;
        // The amount caption changes with the kind and always ends with the unit name and the
        // as-agreed suffix.
        f.GLbl.Text = f.K switch { CollateralKind.Guarantor => T.GuarN, CollateralKind.Other => T.EquipN, _ => T.AmtN } + S.UnitName + T.AsAgreed;
    }
}
