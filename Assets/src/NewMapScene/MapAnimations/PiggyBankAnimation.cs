/*
 * A map animation step that opens the piggy bank info dialog automatically when a bank exists,
 * asks for the popup, and no new-bank dialog is pending. Otherwise it completes at once with
 * false.
 */
using EventsManagers;
using Assets.Scripts.CasualTools.Dialogs;
using Dialogs;
using Utils;

namespace NewMapScene.MapAnimations {
    public class PiggyBankAnimation : MapAnimation{
        public PiggyBankAnimation(System.Action<bool> onComplete) : base(onComplete) { }

        public override void Process(bool status) {
            PiggyBankEventManager piggyBank = GeneralEventManager.Instance.PiggyBank;

            if (piggyBank != null && piggyBank.ShouldShowInfoPopupAutomatically && !PiggyBankInfoDialog.PlayNewPiggyBankDialog) {
                // Clicks are enabled only while the dialog is up. The callback given to
                // PrepareDialog turns them off again and completes the step with true.
                SpriteButtonListener.Instance.EnableClicks = true;
                piggyBank.PreparePiggyBankDisplay();
                var dialog = DialogManager.Instance.ShowDialog(DialogLibrary.Instance.PiggyBankInfoDialog, false, false, false).GetComponent<PiggyBankInfoDialog>();

                dialog.PrepareDialog(() => {
                    SpriteButtonListener.Instance.EnableClicks = false;
                    if (OnComplete != null) {
                        OnComplete(true);
                    }
                });

            } else if (OnComplete != null) {
                OnComplete(false);
            }
        }
    }
}
