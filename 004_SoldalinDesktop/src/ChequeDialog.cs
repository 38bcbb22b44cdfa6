/*
 * Builds the dialog for moving a cheque or promissory note to its next status. The static helpers
 * turn a status into a short label, a next-step line and a glyph. Show loads the cheque and its
 * history through S.Send and hands both to an Editor, returning what Run reports. Editor draws the
 * stage strip, one card per status and a timeline. Picking a card records the choice, reveals a
 * bank or party field, prefills the note and restarts a preview timer. Save checks the inputs,
 * sends ChangeChequeStatus, marks the edit saved and closes the window.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Soldalin.App;
using Soldalin.App.Metadata;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.Desktop;

/// <summary>
/// Editing a cheque. Choosing a status reveals the one field it needs.
/// </summary>
public static partial class ChequeDialog
{
    /// <summary>Shared by the register, the flow and the options.</summary>
    public static string Short(ChequeStatus s) => s switch
    {
        ChequeStatus.InHand => i18n.Get("flow_holds"),
        ChequeStatus.Endorsed => i18n.Get("flow_spent_cash"),
        ChequeStatus.Deposited => i18n.Get("flow_deposited"),
        ChequeStatus.Cleared or ChequeStatus.IssuedCleared => i18n.Get("flow_cleared"),
        ChequeStatus.Bounced => i18n.Get("flow_bounced"),
        ChequeStatus.ReturnedToDrawer => i18n.Get("flow_adopted"),
        ChequeStatus.Issued => i18n.Get("flow_given"),
        ChequeStatus.Voided => i18n.Get("flow_erased"),
        ChequeStatus.IssuedBounced => i18n.Get("flow_returned"),
        ChequeStatus.GuaranteeReturned => i18n.Get("flow_released"),
        ChequeStatus.GuaranteeHeld => i18n.Get("flow_invoked"),
        _ => ChequeRules.Name(s),
    };

    /// <summary>
    /// What you will see next. Kept apart from <see cref="Short"/> on purpose.
    /// </summary>
    private static string Action(ChequeStatus s) => s switch
    {
        ChequeStatus.InHand => i18n.Get("cheque_stage_you_have_it"),
        ChequeStatus.Endorsed => i18n.Get("cheque_stage_spent_cash"),
        ChequeStatus.Deposited => i18n.Get("cheque_stage_at_bank"),
        ChequeStatus.Cleared => i18n.Get("cheque_stage_received"),
        ChequeStatus.Bounced => i18n.Get("cheque_stage_bounced_short"),
        ChequeStatus.ReturnedToDrawer => i18n.Get("cheque_stage_you_accepted"),
        ChequeStatus.Issued => i18n.Get("cheque_stage_paid_out"),
        ChequeStatus.IssuedCleared => i18n.Get("cheque_stage_past_date"),
        ChequeStatus.Voided => i18n.Get("cheque_stage_cancelled_short"),
        ChequeStatus.IssuedBounced => i18n.Get("cheque_stage_given_back"),
        ChequeStatus.GuaranteeReturned => i18n.Get("flow_released"),
        ChequeStatus.GuaranteeHeld => i18n.Get("cheque_stage_bank_paid"),
        _ => i18n.Get("blank"),
    };

    /// <summary>
    /// Glyph shown before each stage label in the flow strip. Deposited and Voided share the arrow,
    /// and Cleared and IssuedCleared share the tick. ReturnedToDrawer, IssuedBounced and any other
    /// status not listed fall through to the cross.
    /// </summary>
    private static string Arrow(ChequeStatus status) => status switch
    {
        ChequeStatus.InHand => "·",
        ChequeStatus.Endorsed => i18n.Get("icon_spent_cash"),
        ChequeStatus.Deposited or ChequeStatus.Voided => "→",
        ChequeStatus.Cleared or ChequeStatus.IssuedCleared => "✓",
        ChequeStatus.Bounced => i18n.Get("icon_bounced"),
        ChequeStatus.Issued => i18n.Get("icon_given"),
        ChequeStatus.GuaranteeReturned or ChequeStatus.GuaranteeHeld => i18n.Get("icon_guarantee"),
        _ => "✕",
    };

    /// <returns>True when something was saved.</returns>
    public static async Task<bool> Show(Guid id, ChequeStatus? suggested = null)
    {
        // The cheque is fetched first and then its history, one after the other, because the
        // Editor constructor needs both before it can build anything.
        var c = await S.Send(new GetCheque(id));
        var history = await S.Send(new GetChequeHistory(id));
        return new Editor(c, history).Run(suggested);
    }

    /// <summary>
    /// Order of the statuses for a received cheque, with InHand placed last.
    /// </summary>
    private static readonly ChequeStatus[] ReceivedOrder =
        [ChequeStatus.Endorsed, ChequeStatus.Deposited, ChequeStatus.Cleared, ChequeStatus.Bounced, ChequeStatus.ReturnedToDrawer, ChequeStatus.InHand];

    /// <summary>
    /// Order of the statuses for an issued cheque, with Issued placed last.
    /// </summary>
    private static readonly ChequeStatus[] IssuedOrder =
        [ChequeStatus.Voided, ChequeStatus.IssuedCleared, ChequeStatus.IssuedBounced, ChequeStatus.Issued];

    /// <summary>
    /// Order of the two statuses for a guarantee.
    /// </summary>
    private static readonly ChequeStatus[] GuaranteeOrder =
        [ChequeStatus.GuaranteeHeld, ChequeStatus.GuaranteeReturned];

    private sealed partial class Editor
    {
        /// <summary>
        /// Snapshot of the cheque as it was loaded. Received, Noun, Allowed and the flow strip are
        /// all derived from it.
        /// </summary>
        private ChequeView cheque;
        private IReadOnlyList<ChequeEventRow> history;
        /// <summary>
        /// Filled by Tile, one entry per card. Keeping the centre dot (Mark) and Ring alongside
        /// each card lets Pick restyle every card without walking the visual tree.
        /// </summary>
        private readonly List<(ChequeStatus Status, Button Card, Border Mark, Border Ring)> statusCards;
        private readonly LookupBox bank;
        private readonly LookupBox party;
        private readonly JalaliDateBox date;
        private readonly TextBox note;
        private readonly TextBlock needLabel;
        private readonly ContentControl needBox;
        private readonly StackPanel needRow;
        private readonly TextBlock hint;
        /// <summary>
        /// Debounce for the journal preview. RefreshPreview restarts it, so a quick run of changes
        /// leads to a single tick.
        /// </summary>
        private readonly DispatcherTimer previewTimer;
        /// <summary>
        /// Null means no status has been picked yet. NeedsBank, NeedsParty, the save button and the
        /// hint text all depend on it.
        /// </summary>
        private ChequeStatus? chosen;
        private Button save;
        private Window dialog;
        /// <summary>
        /// Set only after ChangeChequeStatus has returned without an exception.
        /// </summary>
        private bool saved;
        /// <summary>
        /// Pick starts LoadBank only while this is false, and LoadBank clears it once it finishes.
        /// </summary>
        private bool bankBusy;

        public Editor(ChequeView cheque, IReadOnlyList<ChequeEventRow> history)
        {
            this.cheque = cheque;
            this.history = history;
            statusCards = new List<(ChequeStatus, Button, Border, Border)>();
            bank = new LookupBox(i18n.Get("cheque_bank"));
            party = new LookupBox(i18n.Get("pick_account"));
            date = new JalaliDateBox(S.Today);
            note = Ui.Input();
            needLabel = new TextBlock
            {
                FontSize = 12,
                Foreground = Ui.B(Pal.Muted),
                Margin = new Thickness(0, 0, 0, 5),
            };
            needBox = new ContentControl();
            needRow = new StackPanel();
            hint = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                FontSize = 12,
                Foreground = Ui.B(Pal.Ink),
                VerticalAlignment = VerticalAlignment.Center,
                Uid = "cheque-preview",
            };
            // Each restart pushes the tick back by 200 ms. For example, three picks 100 ms apart
            // produce one tick, 200 ms after the last pick.
            previewTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(200) };
        }

        private bool Received => cheque.Direction == ChequeDirection.Received;

        private string Noun => cheque.Instrument == InstrumentType.PromissoryNote ? i18n.Get("noun_note") : i18n.Get("noun_cheque");

        /// <summary>
        /// Transitions that ChequeRules allows from the current status. Tile enables only the cards
        /// whose status appears here.
        /// </summary>
        private IReadOnlyList<ChequeStatus> Allowed => ChequeRules.NextStates(cheque.Status);

        /// <summary>
        /// Moving to Cleared or Deposited asks for a cash or bank account. That value is sent as
        /// the bank id both in the preview and on save.
        /// </summary>
        private bool NeedsBank => chosen.GetValueOrDefault() == ChequeStatus.Cleared
            || chosen.GetValueOrDefault() == ChequeStatus.Deposited;

        /// <summary>
        /// Only Endorsed (spending the cheque on a party) asks for a party; ChangeChequeStatus requires it.
        /// </summary>
        private bool NeedsParty => chosen.GetValueOrDefault() == ChequeStatus.Endorsed;

        private static TextBlock Caption(string text) => new TextBlock
        {
            Text = text,
            FontSize = 12,
            Foreground = Ui.B(Pal.Muted),
            Margin = new Thickness(0, 0, 0, 5),
        };

        // ---- the stages this kind of instrument goes through -----------------
        private StackPanel Flow()
        {
            // Stages shown for each kind of instrument. A guarantee shows GuaranteeReturned and
            // GuaranteeHeld; a received cheque shows InHand, Endorsed and Deposited; an issued one
            // shows Issued and Voided.
            ChequeStatus[] steps = cheque.IsGuarantee
                ? [ChequeStatus.GuaranteeReturned, ChequeStatus.GuaranteeHeld]
                : Received
                    ? [ChequeStatus.InHand, ChequeStatus.Endorsed, ChequeStatus.Deposited]
                    : [ChequeStatus.Issued, ChequeStatus.Voided];

            // The current status is appended when it is not one of the stages, so it always
            // appears. For example, a received cheque that is Cleared shows InHand, Endorsed,
            // Deposited and then Cleared, with Cleared highlighted.
            List<ChequeStatus> statuses = steps.Contains(cheque.Status)
                ? steps.ToList()
                : [.. steps, cheque.Status];

            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            for (int i = 0; i < statuses.Count; i++)
            {
                bool current = statuses[i] == cheque.Status;
                var tile = new Border
                {
                    Height = 30,
                    CornerRadius = new CornerRadius(15),
                    Padding = new Thickness(10, 0, 10, 0),
                    BorderThickness = new Thickness(1),
                    Background = Ui.B(current ? Pal.Gold : Pal.Card),
                    BorderBrush = Ui.B(current ? Pal.Gold : Pal.Line),
                    Child = Ui.IconText(Arrow(statuses[i]), Short(statuses[i]),
                             current ? Brushes.White : Ui.B(Pal.Muted)).Also(s =>
                    {
                        // The cast assumes IconText returns a panel whose second child is the
                        // label TextBlock. Only the current stage's label is made bold.
                        var t = (TextBlock)s.Children[1];
                        t.FontWeight = current ? FontWeights.Bold : FontWeights.Normal;
                    }),
                };
                panel.Children.Add(tile);
                // Connectors go only between tiles, so n tiles get n−1 gold lines.
                if (i < statuses.Count - 1)
                    panel.Children.Add(new Border
                    {
                        Width = 16,
                        Height = 1.5,
                        Background = Ui.B(Pal.GoldDeep),
                        VerticalAlignment = VerticalAlignment.Center,
                    });
            }
            return panel;
        }

        // ---- one card per status ---------------------------------------------
        private Button Tile(ChequeStatus status)
        {
            // A status that is not allowed from the current one gets a dimmed card at 0.4 opacity,
            // a grey ring and the No cursor, and it cannot be clicked.
            bool enabled = Allowed.Contains(status);

            // The centre dot stays collapsed until Pick selects this card.
            var center = new Border
            {
                Width = 8,
                Height = 8,
                CornerRadius = new CornerRadius(4),
                Background = Ui.B(Pal.Gold),
                Visibility = Visibility.Collapsed,
            };

            var ring = new Border
            {
                Width = 18,
                Height = 18,
                CornerRadius = new CornerRadius(9),
                BorderThickness = new Thickness(1.5),
                BorderBrush = Ui.B(enabled ? Pal.Gold : Pal.Line),
                Child = center,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 10, 0),
            };

            var texts = new StackPanel
            {
                VerticalAlignment = VerticalAlignment.Center,
                Children =
                {
                    new TextBlock { Text = Short(status), FontWeight = FontWeights.Bold },
                    new TextBlock
                    {
                        Text = Action(status),
                        FontSize = 11,
                        Foreground = Ui.B(Pal.Muted),
                        TextWrapping = TextWrapping.Wrap,
                    },
                },
            };

            // The ring is docked left. The text panel, added last, fills the rest of the card.
            var content = new DockPanel();
            content.Children.Add(ring);
            content.Children.Add(texts);
            DockPanel.SetDock(ring, Dock.Left);

            var card = new Button
            {
                Template = Lists.Rounded(4),
                Content = content,
                Padding = new Thickness(12),
                Margin = new Thickness(0, 0, 10, 10),
                BorderThickness = new Thickness(1.5),
                Background = Ui.B(Pal.Card),
                BorderBrush = Ui.B(Pal.Line),
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                IsEnabled = enabled,
                Opacity = enabled ? 1 : 0.4,
                Cursor = enabled ? Cursors.Hand : Cursors.No,
                Uid = "status-" + status,
            };
            // The lambda captures this card's status, so a click picks exactly that status.
            card.Click += (_, _) => Pick(status);
            statusCards.Add((status, card, center, ring));
            return card;
        }

        /// <summary>
        /// Passing null clears the selection, resets the note, disables save and shows the prompt
        /// instead of a preview.
        /// </summary>
        private void Pick(ChequeStatus? s)
        {
            chosen = s;

            // Every card is restyled on each pick, so only the matching card carries the gold
            // border, the tint and the dot.
            foreach (var (val, card, mark, _) in statusCards)
            {
                bool picked = val == s;
                card.BorderBrush = Ui.B(picked ? Pal.Gold : Pal.Line);
                card.Background = Ui.B(picked ? Pal.CardTint : Pal.Card);
                mark.Visibility = picked ? Visibility.Visible : Visibility.Collapsed;
            }

            // The two needs never overlap, since party is asked only for Endorsed and bank only
            // for Cleared or Deposited. The row therefore holds a single box at a time.
            needRow.Visibility = NeedsBank || NeedsParty ? Visibility.Visible : Visibility.Collapsed;
            if (NeedsParty)
            {
                needLabel.Text = i18n.Get("cheque_paid_to");
                needBox.Content = party;
            }
            else if (NeedsBank)
            {
                // Moving an Endorsed cheque to Deposited asks which bank was credited; every other
                // bank case asks where it was deposited.
                needLabel.Text = chosen == ChequeStatus.Deposited && cheque.Status == ChequeStatus.Endorsed
                    ? i18n.Get("cheque_which_bank_credited")
                    : i18n.Get("cheque_deposited_at");
                needBox.Content = bank;

                // Loading the bank is started without being awaited, so the cards update straight
                // away while the bank fills in later.
                if (!bankBusy)
                    Ui.Run(LoadBank);
            }

            // The note is rebuilt from the next-step text, the noun and the cheque number on every
            // pick. This overwrites anything the user has typed.
            note.Text = s is ChequeStatus next
                ? Fmt.T($"{Action(next)}{i18n.Get("cheque_note_of")}{Noun}{i18n.Get("cheque_note_number")}{cheque.Number}")
                : i18n.Get("blank");
            // The save button may not exist yet when Pick runs, so it is only touched once it has
            // been assigned.
            if (save is not null)
            {
                save.IsEnabled = s is not null;
                save.Opacity = s is null ? 0.45 : 1;
            }

            // With no choice there is nothing to preview, so the hint asks for a pick and names
            // the current status.
            if (s is null)
            {
                hint.Text = i18n.Get("cheque_pick_to_continue") + Short(cheque.Status) + i18n.Get("cheque_pick_to_continue_end");
                return;
            }
            RefreshPreview();
        }

        private async Task LoadBank()
        {
            // A cash account already stored on the cheque is reused. Otherwise the lookup is
            // searched for cash entries with a limit of 1, the first result is taken, and the box
            // stays empty if there are none.
            if (cheque.CashAccountId is Guid cashId)
            {
                bank.Set(cashId, Fmt.T(cheque.CashAccountName));
            }
            else
            {
                var options = await S.Send(new LookupSearch(i18n.Get("cheque_bank"), null, 1,
                    new Dictionary<string, string> { [i18n.Get("lookup_filter_kind")] = i18n.Get("lookup_filter_cash") }));
                var first = options.FirstOrDefault();
                if (first is not null)
                    bank.Set(Guid.Parse(first.Id), Fmt.T(first.Label));
            }
            // The preview is restarted after the bank is set, so the next preview sees the new
            // bank value.
            bankBusy = false;
            RefreshPreview();
        }

        private void RefreshPreview()
        {
            // A DispatcherTimer has no restart call, so it is stopped and started to reset the
            // full interval.
            previewTimer.Stop();
            previewTimer.Start();
        }

        // ---- what will it journal? --------------------------------------------
        private async Task Preview()
        {
            // The bank and the party are sent only when the chosen status needs them, so a value
            // left in a hidden box does not reach the preview.
            if (chosen is not ChequeStatus s) return;
            var text = await S.Send(new PreviewChequeStep(cheque.Id, s,
                NeedsBank ? bank.Value : null,
                NeedsParty ? party.Value : null));
            // A null preview means nothing would be journaled. For Endorsed that usually means no
            // party has been chosen yet, so the hint asks for one instead.
            hint.Text = Fmt.T(text is null
                ? NeedsParty ? i18n.Get("cheque_preview_pick_party") : i18n.Get("cheque_preview_none")
                : i18n.Get("cheque_preview_prefix") + text);
        }

        private async Task Save()
        {
            // This check still runs even though the save button is disabled with no choice, so
            // Save cannot go ahead without a status.
            if (chosen is not ChequeStatus s)
                throw new DomainException(
                    i18n.Get("cheque_pick_to_continue") + Short(cheque.Status) + i18n.Get("cheque_pick_to_continue_end"),
                    i18n.Get("cheque_status_required"));

            // The date is checked before the bank and party, so a missing date is reported first.
            var on = date.Need(i18n.Get("cheque_parameter_date"));
            Guid? bankId = null;
            // When moving from Endorsed, an empty bank is sent as null. For any other current
            // status, a missing bank goes through bank.Need with its message.
            if (NeedsBank)
                bankId = bank.Value ?? (cheque.Status == ChequeStatus.Endorsed
                    ? null
                    : bank.Need(i18n.Get("cheque_need_bank")));
            Guid? partyId = NeedsParty ? party.Need(i18n.Get("cheque_need_party")) : null;

            // If this call throws, saved stays false and the dialog stays open, because the
            // exception propagates before the next two lines run.
            await S.Send(new ChangeChequeStatus(cheque.Id, s, on, bankId, partyId, note.Text));
            saved = true;
            // The window reference may still be unset, hence the null check before Close.
            dialog?.Close();
        }

        // ---- the timeline ------------------------------------------------------
        private StackPanel Timeline()
        {
            var list = new StackPanel();
            for (int i = 0; i < history.Count; i++)
            {
                var row = history[i];
                bool last = i == history.Count - 1;
                // The first event is titled by the direction and the party name. Later events use
                // the ToStatus text recorded on the row.
                string title = i == 0
                    ? Received
                        ? i18n.Get("cheque_received_from") + cheque.PartyName
                        : i18n.Get("cheque_issued_to") + cheque.PartyName
                    : row.ToStatus;

                var parts = new List<string> { Fmt.Date(row.Date) };
                // Empty descriptions and voucher numbers are left out. For example, a row with a
                // date and a voucher but no description shows only the date and the prefixed
                // voucher number, joined by the list separator.
                if (row.Description.Length > 0)
                    parts.Add(row.Description);
                if (row.VoucherNumber.Length > 0)
                    parts.Add(i18n.Get("cheque_voucher_prefix") + row.VoucherNumber);

                // The last event's dot is green and all earlier dots are gold.
                var dot = new Border
                {
                    Width = 10,
                    Height = 10,
                    CornerRadius = new CornerRadius(5),
                    Background = Ui.B(last ? Pal.Green : Pal.Gold),
                    Margin = new Thickness(0, 5, 0, 0),
                };
                var rail = new DockPanel { Width = 16 };
                DockPanel.SetDock(dot, Dock.Top);
                rail.Children.Add(dot);
                // The last row has no rail line beneath its dot, so the timeline ends at the final
                // event.
                if (!last)
                    rail.Children.Add(new Border
                    {
                        Width = 1.5,
                        Background = Ui.B(Pal.Line),
                        HorizontalAlignment = HorizontalAlignment.Center,
                    });

                var text = new StackPanel { Margin = new Thickness(10, 0, 0, 12) };
                text.Children.Add(new TextBlock
                {
                    Text = Fmt.T(title),
                    FontWeight = FontWeights.Bold,
                    TextWrapping = TextWrapping.Wrap,
                });
                text.Children.Add(new TextBlock
                {
                    Text = Fmt.T(string.Join(i18n.Get("list_separator"), parts)),
                    FontSize = 12,
                    Foreground = Ui.B(Pal.Muted),
                    TextWrapping = TextWrapping.Wrap,
                });

                var line = new DockPanel();
                line.Children.Add(rail);
                line.Children.Add(text);
                DockPanel.SetDock(rail, Dock.Left);
                list.Children.Add(line);
            }

            // An empty history still shows a message rather than a blank panel.
            if (history.Count == 0)
                list.Children.Add(new TextBlock
                {
                    Text = i18n.Get("cheque_no_history"),
                    Foreground = Ui.B(Pal.Muted),
                });
            return list;
        }
    }
}
