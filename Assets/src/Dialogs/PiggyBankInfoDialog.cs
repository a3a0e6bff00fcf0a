/*
 * Shows the piggy bank's state and sells it. DialogCreated reads the bank from GeneralEventManager
 * and sets the price texts; for a bank that is not permanent it also registers a countdown with
 * TimerHelper. PlayDialogInAnimation fills in the stage texts, the coin art and the buy button. A
 * purchase that returns coins closes this dialog, and OnDialogClosed then opens
 * PiggyBankClaimDialog, whose close plays the map coin animation and then opens a new info dialog
 * if a bank still exists. The _onComplete callback is passed along this chain and runs when it
 * ends, or right away on close when nothing was bought.
 */
namespace Dialogs
{
    using Assets.Scripts.Backend;
    using Assets.Scripts.CasualTools.Dialogs;
    using Assets.Scripts.Dialogs;
    using Assets.Scripts.MapScene;
    using Assets.Scripts.SceneTransitions;
    using DataHelpers;
    using DG.Tweening;
    using EventsManagers;
    using I2.Loc;
    using NewMapScene;
    using TMPro;
    using UnityEngine;
    using Utils;

    public class PiggyBankInfoDialog : SimpleDialog, ITimer
    {
        /// <summary>
        /// Cleared whenever an info dialog is created, and set when a purchase hands over to the
        /// claim dialog.
        /// </summary>
        public static bool PlayNewPiggyBankDialog = false;

        public TextMeshPro InfoTextTop;
        public TextMeshPro InfoTextBottom;
        public TextMeshPro TimeLeft;
        public TextMeshPro Coins;
        public TextMeshPro PriceText;
        public TextMeshPro DisabledPriceText;
        public Transform BuyText;
        public Transform DisabledBuyText;
        public Transform ClockHand;
        public GameObject BuyButton;
        public GameObject DisabledButton;
        public GameObject TimeLeftContainer;
        public SpriteRenderer PiggyShadowRight;
        public SpriteRenderer PiggyShadowLeft;
        public SpriteRenderer[] CoinHalfSprites;
        public SpriteRenderer[] CoinFullSprites;

        private bool _timerPositionSet;
        /// <summary>
        /// Countdown in seconds, taken from the bank's Duration; only banks that are not permanent
        /// use it.
        /// </summary>
        private long _secondsLeft;
        private System.Action _onComplete;
        /// <summary>
        /// Coins returned by the last purchase; it stays 0 unless a purchase succeeded, and it
        /// decides which path OnDialogClosed takes.
        /// </summary>
        private int _piggyCoins;
        private PiggyBankEventManager _piggyBank;

        public void PrepareDialog(System.Action onComplete)
        {
            _onComplete = onComplete;
        }

        public override void DialogCreated()
        {
            base.DialogCreated();

            PlayNewPiggyBankDialog = false;

            _piggyBank = GeneralEventManager.Instance.PiggyBank;
            if (_piggyBank == null)
            {
                Close();
                return;
            }

            SetPurchasePriceTexts();

            if (!_piggyBank.IsPermanent)
            {
                _secondsLeft = _piggyBank.Duration;
                SetUpTimer();
            }
            else
            {
                TimeLeftContainer.SetActive(false);

                // With no timer shown, the bottom text moves up 0.149 to fill the space.
                InfoTextBottom.transform.localPosition += Vector3.up * 0.149f;
            }
        }

        public override void PlayDialogInAnimation()
        {
            base.PlayDialogInAnimation();

            SetStage(_piggyBank.Stage, _piggyBank.Coins);
            if (_piggyBank.ShouldShowInfoPopupAutomatically)
                _piggyBank.InfoPopupDisplayedAutomatically();
        }

        public override void OnDialogClosed()
        {
            // The countdown is removed first so the timer helper no longer drives this dialog.
            TimerHelper.Instance.DeregisterTimer(this);

            // After a successful purchase, _onComplete travels on through the claim dialog;
            // otherwise it runs now.
            if (_piggyCoins > 0)
                OnPurchaseSucceed();
            else if (_onComplete != null)
            _onComplete();

            base.OnDialogClosed();
        }

        private void OnPurchaseSucceed()
        {
            PlayNewPiggyBankDialog = true;

            var dialogObj = DialogManager.Instance.ShowDialog(DialogLibrary.Instance.PiggyBankClaimDialog);
            var dialog = dialogObj.GetComponent<PiggyBankClaimDialog>();

            // The claim dialog shows _piggyCoins and calls PlayCoinAnimation when it closes.
            dialog.SetOnClose(PlayCoinAnimation, _piggyCoins);
        }

        private void PlayCoinAnimation()
        {
            var mapUI = MapUIAnimationController.Instance;
            if (mapUI == null)
                return;

            var downPosition = Vector3.down * 2.45f;
            // Clicks stay off during the coin animation; PlayNewDialog turns them back on when it
            // finishes.
            SpriteButtonListener.Instance.EnableClicks = false;
            mapUI.StartCoinCollectAnimation(_piggyCoins, PlayNewDialog, 10, downPosition);
        }

        private void PlayNewDialog()
        {
            SpriteButtonListener.Instance.EnableClicks = true;

            // A new info dialog takes over _onComplete if a bank still exists; otherwise the chain
            // ends here and runs it.
            if (GeneralEventManager.Instance.PiggyBank == null)
            {
                if (_onComplete != null)
                    _onComplete();
            }
            else
            {
                var dialogObj = DialogManager.Instance.ShowDialog(DialogLibrary.Instance.PiggyBankInfoDialog);

                var dialog = dialogObj.GetComponent<PiggyBankInfoDialog>();
                dialog.PrepareDialog(_onComplete);
            }
        }
        
        private void SetStage(int stage, int coinAmount)
        {
            Coins.SetText(coinAmount.ToString());
            
            // Placeholder {0} of the localized text receives MinCoins.
            string infoText = string.Format(ScriptLocalization.Get("PiggyBankInfoCollect"), PiggyBankEventManager.MinCoins);

            // The first-unlocked and unlocked stages, and the first-full and full stages, share
            // texts; any other stage leaves the texts as they are.
            switch (stage)
            {
                case PiggyBankEventManager.StageNew:
                    InfoTextTop.SetText(ScriptLocalization.Get("PiggyBankTitleNew"));
                    InfoTextBottom.SetText(infoText);
                    break;

                case PiggyBankEventManager.StageLocked:
                    InfoTextTop.SetText(ScriptLocalization.Get("PiggyBankTitleLocked"));
                    InfoTextBottom.SetText(infoText);
                    break;

                case PiggyBankEventManager.StageFirstUnlocked:
                case PiggyBankEventManager.StageUnlocked:
                    InfoTextTop.SetText(ScriptLocalization.Get("GoodWork"));
                    InfoTextBottom.SetText(ScriptLocalization.Get("PiggyBankInfoUnlocked"));
                    break;

                case PiggyBankEventManager.StageFirstFull:
                case PiggyBankEventManager.StageFull:
                    InfoTextTop.SetText(ScriptLocalization.Get("PiggyBankTitleFull"));
                    InfoTextBottom.SetText(ScriptLocalization.Get("PiggyBankInfoFull"));
                    break;
            }

            // Shadows and half-coin sprites appear from 100 coins, and full-coin sprites only at
            // exactly MaxCoins; this method only ever turns them on.
            if (coinAmount >= 100)
            {
				PiggyShadowRight.enabled = true;
                PiggyShadowLeft.enabled = true;

                for (var i = 0; i < CoinHalfSprites.Length; i++)
                {
                    CoinHalfSprites[i].enabled = true;
                }
            }

			if (coinAmount == PiggyBankEventManager.MaxCoins) {
				for (var i = 0; i < CoinFullSprites.Length; i++) {
					CoinFullSprites [i].enabled = true;
				}
			}

			// Below MinCoins the disabled button shows instead of the buy button.
			EnableBuyButton(coinAmount >= PiggyBankEventManager.MinCoins);
		}

        private void SetPurchasePriceTexts()
        {
            PriceText.text = _piggyBank.CostText;
            DisabledPriceText.text = _piggyBank.CostText;

            string buyLabel = ScriptLocalization.Get("Buy");

            // A label longer than three characters caps the price size at 7.1 and moves the price
            // right by 0.399 and the label by 0.098. The disabled copies take the enabled ones'
            // positions. The three-letter "Buy" leaves the layout unchanged.
            if (buyLabel.Length > 3)
                {
                PriceText.fontSizeMax = 7.1f;
                DisabledPriceText.fontSizeMax = 7.1f;

                var pricePos = PriceText.transform.localPosition;
                pricePos.x += 0.399f;
                PriceText.transform.localPosition = pricePos;
                DisabledPriceText.transform.localPosition = pricePos;

                var textPos = BuyText.localPosition;
                textPos.x += 0.098f;
                BuyText.localPosition = textPos;
                DisabledBuyText.localPosition = textPos;
            }
        }

        // Buy button
        public void PurchasePiggyBank()
        {
            if (_piggyBank == null) return;

            // Without a connection only the notice is shown, and the colliders stay enabled.
            if (!NetworkHelper.IsThereConnection())
            {
                DialogManager.Instance.ShowDialog(DialogLibrary.Instance.NoConnectionDialog);
                return;
            }

            // Colliders stay off and the loading screen stays up until StartPurchase calls
            // AfterPurchaseComplete.
            DisableColliders();
            LoadingScreenDisplayer.Instance.ShowLoading(LoadingType.Loading);
            _piggyBank.StartPurchase(AfterPurchaseComplete);
		}

        private void AfterPurchaseComplete(int coins)
        {
            LoadingScreenDisplayer.Instance.StartFadeOut();
            EnableColliders();
            
            _piggyCoins = coins;

            // A result of 0 or less counts as failure; _piggyCoins then stays at or below 0, so
            // closing the dialog later runs _onComplete directly.
            if (coins > 0)
            {
                if (_piggyBank != null)
                {
                    _piggyBank.PreparePiggyBankDisplay();
                }

                Close();
            }
            else
            {
                DialogManager.Instance.ShowDialog(DialogLibrary.Instance.PurchaseFailedDialog);
            }
        }

        public void PurchaseLocked()
        {
            string lockedText = string.Format(ScriptLocalization.Get("PiggyBankCollectError"), PiggyBankEventManager.MinCoins);
            MapManager.Instance.ShowErrorMessageAtPosition(lockedText, Vector3.down);
        }

        private void EnableBuyButton(bool value)
        {
			DisabledButton.SetActive(!value);
			BuyButton.SetActive(value);
		}
      
        private void SetUpTimer()
        {
            // An expired bank shows the finished text without registering a timer.
            if (_secondsLeft <= 0)
            {
                StopTimer();
                return;
            }

            // 360 * 1000 is 360000 seconds, or 100 hours; from there the time text is shifted left
            // by 0.086.
            if (_secondsLeft >= 360 * 1000)
            {
                MoveTimerPosition(-0.086f);
                _timerPositionSet = true;
            }

            TimerHelper.Instance.RegisterTimer (this);

            UpdateTimeLeftContent();
        }

        private void MoveTimerPosition(float value)
        {
            Vector3 position = TimeLeft.transform.localPosition;
            position.x += value;
            TimeLeft.transform.localPosition = position;
        }

        /// <summary>
        /// ITimer callback: each call removes one second and refreshes the display.
        /// </summary>
        public void DecreaseTimeLeft()
        {
            _secondsLeft--;
            UpdateTimeLeftContent();
        }

        private void UpdateTimeLeftContent()
        {
            // At zero the dialog deregisters itself, so no further calls arrive, and shows the
            // finished text.
            if (_secondsLeft <= 0)
            {
                TimerHelper.Instance.DeregisterTimer (this);
                StopTimer();
                return;
            }

            TimeLeft.text = StringFormatUtils.FormatSeconds((int)_secondsLeft);

            // The hand turns in quarter steps: 125 seconds left gives 125 % 4 = 1, so 90 degrees.
            ClockHand.DORotate(new Vector3(0, 0, (_secondsLeft % 4) * 90), 0.2f).SetEase(Ease.OutBack);
        }

        private void StopTimer()
        {
            TimeLeft.text = ScriptLocalization.Get("CL_Finished");
        }
    }
}
