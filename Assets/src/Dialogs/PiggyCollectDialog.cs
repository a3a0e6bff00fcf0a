/*
 * Plays the piggy bank coin animation. The animation lasts 3.5 seconds and is built as one DOTween
 * sequence of timed callbacks. PlayDialogInAnimation first resets the visuals. It then picks one
 * of two paths from the piggy bank manager's coin count. Below the maximum, five coins fly into
 * the pig. At or above the maximum, the coins bounce off and fall away. Both paths also spawn a
 * floating "+amount" text. Both start the animator's disappear state at 2.5 seconds and call
 * AfterAnimation at 3.1 seconds, which runs the optional close callback and then Close.
 * DialogCreated must run first, because it computes the animator hashes and coin sorting used by
 * every later step.
 */
using System;
using System.Linq;
using I2.Loc;
using UnityEngine;
using Assets.Scripts.Dialogs;
using Assets.Scripts.Utils;
using Assets.Scripts.DataHelpers;
using Assets.Scripts.GamePlayScene.Mechanics;
using Assets.Scripts.Extensions;
using DG.Tweening;
using EventsManagers;
using TMPro;

namespace Dialogs
{
    /// <summary>
    /// Overrides the SimpleDialog hooks so that the in animation covers the dialog's whole
    /// lifetime; its sequence ends by closing the dialog itself.
    /// </summary>
    public class PiggyCollectDialog : SimpleDialog
    {
        public Animator CurrentAnimator;
        public Transform PiggyContent;
        public Transform CoinReflectPosition;

        public Transform CoinStartPos;
        public Transform CoinCollectPosition;
        public GameObject CoinCollectPrefab;

        public GameObject CoinCollectTextPrefab;

        public GameObject SpeechBubbleCollect;
        public GameObject SpeechBubbleBlock;
        public GameObject SpeechBubble;
        public ParticleSystem CoinHitParticle;

        public TextMeshPro SpeechBubbleText;
        public TextMeshPro WarningText;

        /// <summary>
        /// Serves three purposes: the delay before coins spawn, the per-coin stagger, and the pause
        /// after each coin scales up.
        /// </summary>
        private const float CoinCollectStartTime = 0.1f;
        /// <summary>
        /// With the 0.1 s stagger, the last of the five coins lands at 0.1 + 0.4 + 0.2 + 0.1 + 1.0
        /// = 1.8 s, just before the bubble appears.
        /// </summary>
        private const float CoinBubbleAppearTime = 1.9f;
        /// <summary>
        /// OutTime and CloseTime are negative offsets from the 3.5 s total, giving the disappear
        /// animation at 2.5 s and the close at 3.1 s.
        /// </summary>
        private const float OutTime = -1f;

        private const float CloseTime = -0.4f;

        /// <summary>
        /// Half-widths of the random spawn jitter, so coins start within ±0.5 world units of
        /// CoinStartPos on each axis.
        /// </summary>
        private const float CoinOffsetX = 0.5f;
        private const float CoinOffsetY = 0.5f;
        private const int CoinCount = 5;

        private int _appearAnimationHash;
        private int _disapearAnimationHash;

        /// <summary>
        /// Only the collect path reads this; the block path uses its own local 3.5.
        /// </summary>
        private float _coinAnimationTime;

        private Sequence _animationSeq;
        private Sorting _coinSorting;

        private Action _onCloseCallback;

        /// <summary>
        /// Hashes use the full "Base Layer." state path so that Animator.Play can address the
        /// states directly; order 19 is the sorting given to every spawned coin.
        /// </summary>
        public override void DialogCreated()
        {
            _coinAnimationTime = 3.5f;
            _appearAnimationHash = Animator.StringToHash("Base Layer.PiggyCollectDialogAppear");
            _disapearAnimationHash = Animator.StringToHash("Base Layer.PiggyCollectDialogDisapear");
            FrameCreated = Time.frameCount;
            DisableColliders();
            _coinSorting = new Sorting
            {
                LayerId = SortingLayer.NameToID("Dialogs"),
                Order = 19
            };
        }

        /// <summary>
        /// Play coins collect animation.
        /// </summary>
        public override void PlayDialogInAnimation()
        {
            // Runs before either branch because both branches insert their callbacks into the
            // fresh _animationSeq created here.
            InitAnimationState();
            var pbManager = GeneralEventManager.Instance.PiggyBank;
            // A missing manager counts as not full and takes the collect path; at 600 coins or
            // more the block path is used.
            if (pbManager != null && pbManager.Coins >= PiggyBankEventManager.MaxCoins)
            {
                StartBlockAnimation();
            }
            else
            {
                StartCollectAnimation();
            }
        }

        /// <summary>
        /// Returns an empty sequence because disappearing is already handled by the animator
        /// callback inside the in sequence.
        /// </summary>
        public override Sequence PlayDialogOutAnimation()
        {
            return DOTween.Sequence();
        }

        public override void OnDialogClosed()
        {
            
        }

        /// <summary>
        /// Replaces any earlier callback; it must be set before the 3.1 s callback fires to take
        /// effect.
        /// </summary>
        public void SetOnCloseCallback(Action callback)
        {
            _onCloseCallback = callback;
        }

        private void InitAnimationState()
        {
            // Scale zero hides the bubble and pig until the appear animation or later tweens grow
            // them.
            SpeechBubble.transform.localScale = Vector3.zero;
            PiggyContent.transform.localScale = Vector3.zero;
            CurrentAnimator.Play(_appearAnimationHash, 0, 0f);
            _animationSeq = DOTween.Sequence();
        }

        private void StartCollectAnimation()
        {
            AudioManager.Play(AudioTag.UiPiggyEnter);
            SpeechBubbleCollect.SetActive(true);
            SpeechBubble.transform.localPosition = new Vector3(-0.032f, 3.89f);

            // Each coin gets its own independent sequence, not nested in _animationSeq, so the
            // coins animate on their own timelines after spawning.
            _animationSeq.InsertCallback(CoinCollectStartTime, () =>
            {
                CreateCoinAmountText();
                for (int i = 0; i < CoinCount; i++)
                {
                    GameObject coin = Instantiate(CoinCollectPrefab);
                    if (coin != null)
                    {
                        Sequence sequence = CreateCoinAnimation(coin, i);
                        if (sequence != null)
                        {
                            // Each of the five arrivals triggers its own hit punch, particle burst
                            // and sound; the InBack ease with overshoot 1.2 pulls the coin back
                            // before it flies in.
                            var moveTween = coin.transform.DOMove(CoinCollectPosition.position, 1f).SetEase(Ease.InBack).OnComplete(() =>
                            {
                                PlayHitAnimation();
                                Destroy(coin.gameObject);
                                AudioManager.Play(AudioTag.UiPiggyCollect);
                            });
                            moveTween.easeOvershootOrAmplitude = 1.2f;
                            sequence.Append(moveTween);
                        }
                    }
                }
            });

            _animationSeq.InsertCallback(CoinBubbleAppearTime, () =>
            {
                var pbManager = GeneralEventManager.Instance.PiggyBank;
                // Shows the projected total rather than the stored one: 200 stored coins display
                // as 300, and a missing manager displays 100.
                var coins = pbManager == null ? 0 : pbManager.Coins;
                coins += PiggyBankEventManager.CoinsForALevel;
                SpeechBubble.SetActive(true);
                SpeechBubbleText.text = coins.ToString();
                SpeechBubble.transform.localScale = Vector3.zero;
                SpeechBubble.transform.DOScale(2.3f, 0.5f).SetEase(Ease.OutBack);
            });

            _animationSeq.InsertCallback(_coinAnimationTime + OutTime, () =>
            {
                AudioManager.Play(AudioTag.ChestCardFly);
                // Re-enabled here because PlayHitAnimation disables the animator on each coin hit.
                CurrentAnimator.enabled = true;
                CurrentAnimator.Play(_disapearAnimationHash, 0, 0f);
            });

            _animationSeq.InsertCallback(_coinAnimationTime + CloseTime, AfterAnimation);  
        }

        /// <summary>
        /// Places the coin at a jittered start, hidden at scale zero, and returns a sequence that
        /// waits order × 0.1 s, grows over 0.2 s and then waits 0.1 s; callers append the flight.
        /// For order 3 the coin starts growing 0.3 s after spawning. The returned value is null
        /// only when the coin is null.
        /// </summary>
        private Sequence CreateCoinAnimation(GameObject coin, int order)
        {
            if (coin == null)
            {
                return null;
            }
            var collectCoin = coin.GetComponent<NewMapScene.CollectCoin>();
            collectCoin.ChangeSortingLayer(_coinSorting);
            Sequence sequence = DOTween.Sequence();
            Vector3 pos = CoinStartPos.position;
            pos.x += UnityEngine.Random.Range(-CoinOffsetX, CoinOffsetX);
            pos.y += UnityEngine.Random.Range(-CoinOffsetY, CoinOffsetY);
            coin.transform.position = pos;
            coin.transform.localScale = Vector3.zero;
            sequence.AppendInterval(order * CoinCollectStartTime);
            sequence.Append(coin.transform.DOScale(Vector3.one, 0.2f).SetEase(Ease.OutSine));
            sequence.AppendInterval(CoinCollectStartTime);

            return sequence;
        }

        private void CreateCoinAmountText()
        {
            // The text fades in over 1 s, grows over 0.5 s and rises 2 units over 2 s, then fades
            // out from 1.5 s to 2 s; the sequence completes at 2 s and destroys the text.
            var coinText = Instantiate(CoinCollectTextPrefab).GetComponent<TextMeshPro>();
            if (coinText != null)
            {
                Sequence sequence = DOTween.Sequence().SetEase(Ease.Linear);
                // Non-recyclable, so DOTween's pool does not reuse this sequence while its
                // OnComplete still refers to the text.
                sequence.SetRecyclable(false);
                coinText.enabled = true;
                coinText.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                coinText.sortingLayerID = SortingLayer.NameToID("Dialogs");
                coinText.sortingOrder = 35;
                coinText.transform.position = CoinStartPos.position;
                coinText.transform.localScale = Vector3.zero;
                coinText.text = "+" + PiggyBankEventManager.CoinsForALevel;
                var moveTween = coinText.transform.DOMoveY(coinText.transform.position.y + 2f, 2f).SetEase(Ease.InQuad);
                moveTween.easeOvershootOrAmplitude = 2f;
                sequence.Insert(0.0f, coinText.DOFade(1.0f, 1.0f));
                sequence.Insert(0.0f, coinText.transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.OutSine));
                sequence.Insert(0f, moveTween);  
                sequence.Insert(1.5f, coinText.DOFade(0f, 0.5f));
                sequence.OnComplete(() =>
                {
                    // Unity's overloaded null check skips the destroy if the text object was
                    // already destroyed, for example with the scene.
                    if (coinText == null)
                    {
                        return;
                    }
                    Destroy(coinText.gameObject);
                });
            }
        }

        /// <summary>
        /// The "full" variant: the pig is shown rejecting coins with a localized warning instead of
        /// collecting them.
        /// </summary>
        private void StartBlockAnimation()
        {
            AudioManager.Play(AudioTag.UiPiggyEnterFull);

            // Raises the coin start point by 0.5 on the transform itself, so the shift stays for
            // the life of this dialog instance.
            Vector3 newPosition = CoinStartPos.localPosition;
            newPosition.y += 0.5f;
            CoinStartPos.localPosition = newPosition;
            SpeechBubbleBlock.SetActive(true);
            SpeechBubble.transform.localPosition = new Vector3(-0.032f, 3.8f);
            // The bubble is given its final size immediately but is only activated at 0.5 s, so it
            // pops in without a scale tween.
            SpeechBubble.transform.localScale = Vector3.one * 2.3f;
            WarningText.text = ScriptLocalization.Get("PiggyBankMapButtonFull").ToUpper();
            _animationSeq.InsertCallback(0.5f, () =>
            {
                SpeechBubble.SetActive(true);
            });
            _animationSeq.InsertCallback(CoinCollectStartTime, () =>
            {
                CurrentAnimator.transform.localPosition = new Vector3(0f, -1.5f, 0f);
                CreateCoinAmountText();
                for (int i = 0; i < CoinCount; i++)
                {
                    GameObject coin = Instantiate(CoinCollectPrefab);
                    if (coin != null)
                    {
                        Sequence sequence = CreateCoinAnimation(coin, i);
                        // Coins drop only vertically to the reflect height, which leaves their
                        // jittered x unchanged.
                        var moveTween = coin.transform.DOMoveY(CoinReflectPosition.position.y, 1f).SetEase(Ease.InBack).OnComplete(() =>
                        {
                            AudioManager.Play(AudioTag.UiPiggyCollectFull);
                        });
                        moveTween.easeOvershootOrAmplitude = 1.2f;
                        sequence.Append(moveTween);
                        // Even-indexed coins fly right and odd ones left; the integer
                        // Random.Range(3, 6) yields 3, 4 or 5, used as an absolute world x target.
                        var dir = i % 2 == 0 ? 1 : -1;
                        var x = UnityEngine.Random.Range(3, 6) * dir;
                        sequence.Append(coin.transform.DOMoveY(CoinReflectPosition.position.y + 1f + UnityEngine.Random.Range(-0.2f, 0.2f), 0.3f).SetEase(Ease.OutCirc));
                        sequence.Join(coin.transform.DOMoveX(x, 1f).SetEase(Ease.Linear));
                        // The fall to y = -20 is joined with a 0.3 s delay, so it begins after the
                        // bounce up ends.
                        sequence.Join(coin.transform.DOMoveY(-20f, 1f).SetEase(Ease.InCirc).SetDelay(0.3f));
                        // Each coin is destroyed 3 s into its own sequence, after its fall has
                        // finished.
                        sequence.InsertCallback(3f, () => Destroy(coin.gameObject));
                    }
                }
            });
            // Same 3.5 s total as the collect path, so disappear and close happen at 2.5 s and 3.1
            // s here as well.
            float animTime = 3.5f;
            _animationSeq.InsertCallback(animTime + OutTime, () =>
            {
                AudioManager.Play(AudioTag.ChestCardFly);
                CurrentAnimator.enabled = true;
                CurrentAnimator.Play(_disapearAnimationHash, 0, 0f);
            });

            _animationSeq.InsertCallback(animTime + CloseTime, AfterAnimation);
        }

        /// <summary>
        /// Disables the animator so that it stops driving the pig's scale. It then kills running
        /// scale tweens so repeated hits do not stack. Finally it snaps the pig to its 0.65 base
        /// scale before a 0.3 s punch of 0.1 and restarts the hit particles from time zero.
        /// </summary>
        private void PlayHitAnimation()
        {
            CurrentAnimator.enabled = false;
            PiggyContent.transform.DOKill();
            PiggyContent.transform.localScale = Vector3.one * 0.65f;
            PiggyContent.transform.DOPunchScale(Vector3.one * 0.1f, 0.3f, 10, 1);
            CoinHitParticle.time = 0;
            CoinHitParticle.Play();
        }

        private void AfterAnimation()
        {
            // The callback runs before Close, while the dialog is still open.
            if (_onCloseCallback != null)
            {
                _onCloseCallback();
            }
            Close();
        }
    }
}
