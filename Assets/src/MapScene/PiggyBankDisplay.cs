/*
 * Shows the piggy bank button on the map, with either its coin count or a localized full label,
 * and for non-permanent banks a countdown of time left. Prepare reads the current bank, hides the
 * button when there is none, and seeds and registers the countdown with TimerHelper.
 * DecreaseTimeLeft then ticks it down until zero or until the bank disappears, which deregisters
 * the timer and hides the button.
 */
using System;
using EventsManagers;
using UnityEngine;
using Utils;
using DataHelpers;

namespace MapScene {
    public class PiggyBankDisplay : MapDisplay, ITimer {

        public TMPro.TextMeshPro CoinsText;
        public TMPro.TextMeshPro TimeLeft;
        public GameObject TimeLeftContainer;
        public SpriteRenderer ExclamationMarkSprite;
        public SpriteRenderer CoinSprite;

        /// <summary>
        /// Countdown in whole seconds, seeded from the bank's Duration and lowered by one on each
        /// DecreaseTimeLeft call.
        /// </summary>
        private long _secondsLeft;
        /// <summary>
        /// True while the label uses the compact, shifted layout for 100 hours or more, so
        /// UpdateTimeLeftContent restores it only once.
        /// </summary>
        private bool _timerPositionSet;
        /// <summary>
        /// Label position captured on the first shift; Vector3.zero means it has not been captured
        /// yet.
        /// </summary>
        private Vector3 _timerStartPosition;

        public void Prepare() {
            PiggyBankEventManager piggyBank = GeneralEventManager.Instance.PiggyBank;

            if (piggyBank == null) {
                gameObject.SetActive(false);
                return;
            }

            gameObject.SetActive(true);
            // Permanent banks have no countdown, so the timer container stays hidden and no timer
            // is registered.
            TimeLeftContainer.SetActive(!piggyBank.IsPermanent);

            if (!piggyBank.IsPermanent) {
                _secondsLeft = piggyBank.Duration;
                SetUpTimer();
            }

            SetCoinsText(piggyBank.Coins);
        }

        public void OnClick() {
            PiggyBankEventManager piggyBank = GeneralEventManager.Instance.PiggyBank;

            // The bank can be gone while the button is still on screen; in that case the button
            // hides instead of opening the dialog.
            if (piggyBank == null) {
                gameObject.SetActive(false);
                return;
            }

            Assets.Scripts.CasualTools.Dialogs.DialogManager.Instance.ShowDialog(DialogLibrary.Instance.PiggyBankInfoDialog, false, false, false);
        }

        private void SetUpTimer() {
            if (_secondsLeft <= 0) {
                StopTimer();
                return;
            }
            // 3600 * 100 seconds is 100 hours. A countdown of 360000 or more gets a smaller font
            // and a left shift so the longer text fits.
            if (_secondsLeft >= 3600 * 100) {
                MoveTimerPosition(-0.034f);
                TimeLeft.fontSize = 3.4f;
                _timerPositionSet = true;
            } else {
                TimeLeft.fontSize = 3.6f;
            }
            TimerHelper.Instance.RegisterTimer(this);
            UpdateTimeLeftContent();
        }

        private void MoveTimerPosition(float value) {
            Vector3 position = TimeLeft.transform.localPosition;
            if (_timerStartPosition == Vector3.zero) {
                _timerStartPosition = position;
            }
            // Offsetting from the cached start rather than the current position keeps repeated
            // calls from making the label drift.
            position = _timerStartPosition;
            position.x += value;
            TimeLeft.transform.localPosition = position;
        }

        private void SetCoinsText(int coinAmount) {
            // A full bank (exactly MaxCoins) shows the localized "full" label with the exclamation
            // mark instead of the number and coin icon.
            if (coinAmount == PiggyBankEventManager.MaxCoins) {
                Vector3 position = new Vector3(-1.436f, 0.2f, 0.0f);
                CoinsText.transform.localPosition = position;
                CoinsText.text = I2.Loc.ScriptLocalization.Get("PiggyBankMapButtonFull").ToUpper();
                ExclamationMarkSprite.enabled = true;
                CoinSprite.enabled = false;
            } else {
                Vector3 position = new Vector3(-1.019f, 0.2f, 0.0f);
                CoinsText.transform.localPosition = position;
                CoinsText.text = coinAmount.ToString();
                ExclamationMarkSprite.enabled = false;
                CoinSprite.enabled = true;
            }
        }

        /// <summary>
        /// This ITimer callback counts down one second on each call and refreshes the label.
        /// </summary>
        public void DecreaseTimeLeft() {
            _secondsLeft--;
            UpdateTimeLeftContent();
        }

        private void UpdateTimeLeftContent() {
            // When the count drops below 100 hours, for example from 360000 to 359999, the compact
            // layout is undone and the label returns to its cached position and normal font.
            if (_timerPositionSet && _secondsLeft < 3600 * 100) {
                TimeLeft.transform.localPosition = _timerStartPosition;
                TimeLeft.fontSize = 3.6f;
                _timerPositionSet = false;
            }
            // Reaching zero or losing the bank ends the countdown. The timer is deregistered and
            // the whole button is hidden.
            if (_secondsLeft <= 0 || GeneralEventManager.Instance.PiggyBank == null) {
                TimerHelper.Instance.DeregisterTimer(this);
                StopTimer();
                return;
            }
            TimeLeft.text = StringFormatUtils.FormatSeconds((int) _secondsLeft, true);
        }

        private void StopTimer() {
            gameObject.SetActive(false);
        }

    }
}
