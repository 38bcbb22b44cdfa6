using System.Windows;
using System.Windows.Controls;
using Soldalin.Domain;

namespace Soldalin.Desktop;

public static partial class ChequeDialog
{
    private sealed partial class Editor
    {
        /// <summary>
        /// Builds the window (the stage strip, one card per status of this instrument's chain, the
        /// field the picked move needs, date and note, the journal preview and the timeline), shows
        /// it modally and says whether a status change was saved.
        /// </summary>
        public bool Run(ChequeStatus? suggested)
        {
            dialog = Ui.Win(Noun + i18n.Get("cheque_note_number") + cheque.Number, new Border(), 760, 680);
            dialog.SizeToContent = SizeToContent.Height;
            dialog.MaxHeight = SystemParameters.WorkArea.Height * 0.94;

            // Guarantee, received and issued instruments each show only their own chain.
            var order = cheque.IsGuarantee ? GuaranteeOrder : Received ? ReceivedOrder : IssuedOrder;
            var cards = new WrapPanel();
            foreach (var status in order)
                cards.Children.Add(Tile(status));

            needRow.Children.Add(needLabel);
            needRow.Children.Add(needBox);
            needRow.Margin = new Thickness(0, 0, 0, 10);
            needRow.Visibility = Visibility.Collapsed;

            // The debounced preview: the timer fires once after the last pick or bank load.
            previewTimer.Tick += async (_, _) =>
            {
                previewTimer.Stop();
                await Ui.Run(Preview);
            };

            save = Ui.Primary(i18n.Get("cheque_save"), Save);
            save.Uid = "cheque-save";
            var cancel = Ui.Btn(i18n.Get("cheque_cancel"));
            cancel.IsCancel = true;
            cancel.Click += (_, _) => dialog.Close();

            var hintBox = new Border
            {
                Background = Ui.B(Pal.CardTint),
                BorderBrush = Ui.B(Pal.Line),
                BorderThickness = new Thickness(1),
                Padding = new Thickness(10, 8, 10, 8),
                Margin = new Thickness(0, 10, 0, 0),
                Child = hint,
            };

            var body = new StackPanel
            {
                Children =
                {
                    new TextBlock
                    {
                        Text = Fmt.T(cheque.PartyName + i18n.Get("list_separator") + Fmt.Money(cheque.Amount)
                            + i18n.Get("list_separator") + Fmt.Date(cheque.DueDate)),
                        FontWeight = FontWeights.Bold,
                        Margin = new Thickness(0, 0, 0, 10),
                    },
                    Flow().Also(f => f.Margin = new Thickness(0, 0, 0, 14)),
                    cards,
                    needRow,
                    Ui.Form(2, (i18n.Get("cheque_parameter_date"), date), (i18n.Get("cheque_note"), note)),
                    hintBox,
                    new Border { Height = 1, Background = Ui.B(Pal.Line), Margin = new Thickness(0, 14, 0, 12) },
                    Timeline(),
                },
            };

            var footer = new Border
            {
                BorderBrush = Ui.B(Pal.Line),
                BorderThickness = new Thickness(0, 1, 0, 0),
                Padding = new Thickness(14, 10, 14, 6),
                Child = Ui.H(8, save, cancel),
            };
            dialog.Content = Ui.Layout(null, Ui.Scroll(new Border { Padding = new Thickness(18), Child = body }), footer);

            // A suggested move is pre-picked only when the rules allow it from the current status;
            // otherwise nothing is picked and Save stays disabled.
            Pick(suggested is ChequeStatus s && Allowed.Contains(s) ? s : null);
            Dialogs.Show(dialog);
            previewTimer.Stop();
            return saved;
        }
    }
}
