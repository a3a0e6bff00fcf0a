/*
 * Runs the full-screen piggy bank break-open scene. DialogCreated hides every piece or sets it to
 * zero scale, and it sets up the gradient material. PlayDialogInAnimation loads the Spine
 * skeletons, fades in the background and drops the piggy. When the drop animation ends, Spine's
 * Complete event drives a loop of idle clips with random delays until OpenChest stops it, plays
 * the hammer break and reveals the speech bubble with the coin count from SetOnClose, followed by
 * the claim button. ClaimRewards closes the dialog, and OnDialogClosed unloads the foreground
 * texture before running the stored callback.
 */
namespace Assets.Scripts.Dialogs
{
    using CasualTools.Dialogs;
    using DG.Tweening;
    using GamePlayScene.Mechanics;
    using Spine.Unity;
    using Spine.Unity.Modules.AttachmentTools;
    using UnityEngine;
    using Utils;

    public class PiggyBankClaimDialog : FullscreenDialog
    {
        public SpriteRenderer BackgroundSpriteRenderer;
        public GameObject OpenButton;
        public GameObject ClaimButton;
        public SkeletonAnimation PiggyAnimationBack;
        public SkeletonAnimation PiggyAnimationFront;
        public Transform Circle;
        public Transform ContentTransform;
        public SpriteRenderer GradientSpriteRenderer;
        public ParticleSystem BreakParticle;
        public ParticleSystem GlowParticle;
        public HammerBooster2D HammerBooster;
        public Transform HammerHitPosition;
        public GameObject SpeechBubble;
        public TMPro.TextMeshPro SpeechBubbleText;
        public SpriteRenderer HammerHandle;
        public SpriteRenderer HammerShadow;
        public Medvedya.SpriteDeformerTools.SpriteDeformerAnimation HammerTop;
        /// <summary>
        /// Per-renderer material instance taken from GradientSpriteRenderer.material, so the shader
        /// values set in DialogCreated and the alpha tween on close change only this dialog's
        /// gradient.
        /// </summary>
        private Material _gradientMaterial;
        /// <summary>
        /// Index into IdleAnimationIds of the idle clip played last; PlayNextIdleAnimation advances
        /// it before playing and wraps it to 0 at the array length.
        /// </summary>
        private int _idleAnimationCounter;
        /// <summary>
        /// True from the end of the drop animation until OpenChest; a pending idle coroutine checks
        /// it after its delay and plays nothing once it is false.
        /// </summary>
        private bool _isInIdleStatus;
        private string[] IdleAnimationIds;
        private string OpenLastAnimationId;
        private string OpenIdleAnimationId;
        /// <summary>
        /// Makes OpenChest start the break sequence only once per dialog.
        /// </summary>
        private bool _isOpened;
        private int _totalRewardCount;
        private System.Action _onComplete;
        private int _coinRewardAmount;

        /// <summary>
        /// DialogCreated calls this, and it must run before PlayDialogInAnimation reads
        /// IdleAnimationIds.Length, which would fail on a null array.
        /// </summary>
        private void UpdateAnimationIds()
        {
            IdleAnimationIds = new string[] { "idle01", "idle03", "idle04", "idle05" };
            OpenLastAnimationId = "piggy_open";
            OpenIdleAnimationId = "piggyopen_idle";
        }

        public void Start()
        {
            // Dividing the camera size by the dialog's world x-scale cancels the inherited scale,
            // so the background and gradient match the camera's width and height in world terms;
            // the same ratio is used for both axes.
            var ratio = transform.lossyScale.x;
            Vector3 bgScale = new Vector3(Utils.CameraHelper.Width / ratio,
                Utils.CameraHelper.Height / ratio, 1);
            BackgroundSpriteRenderer.transform.localScale = bgScale;
            GradientSpriteRenderer.transform.localScale = bgScale;
        }

        public override void PlayDialogInAnimation()
        {
            // Both skeletons start with a non-looping first animation, so the back skeleton's
            // Complete event fires once for the drop.
            PiggyAnimationBack.skeletonDataAsset = global::Utils.ImageUtils.LoadSpineAssetFromResources("SpineAnimations/PiggyBreak/PiggyOpen_SkeletonData", "SpineAnimations/PiggyBreak/piggybank");
            PiggyAnimationBack.AnimationName = "piggy_start";
            PiggyAnimationBack.loop = false;
            PiggyAnimationBack.Initialize(true);

            PiggyAnimationFront.skeletonDataAsset = global::Utils.ImageUtils.LoadSpineAssetFromResources("SpineAnimations/PiggyBreak/PiggyOpenForeground_SkeletonData", "SpineAnimations/PiggyBreak/piggybank");
            PiggyAnimationFront.AnimationName = "initial";
            PiggyAnimationFront.loop = false;
            PiggyAnimationFront.Initialize(true);

            // The hammer sprites are cut from the front skeleton's first atlas at 100 pixels per
            // unit.
            var handleRegion = PiggyAnimationFront.skeletonDataAsset.atlasAssets[0].GetAtlas().FindRegion("hammer_handle");
            HammerHandle.sprite = AtlasUtilities.ToSprite(handleRegion, 100);

            var shadowRegion = PiggyAnimationFront.skeletonDataAsset.atlasAssets[0].GetAtlas().FindRegion("hammershadow");
            HammerShadow.sprite = AtlasUtilities.ToSprite(shadowRegion, 100);

            var hammerTopRegion = PiggyAnimationFront.skeletonDataAsset.atlasAssets[0].GetAtlas().FindRegion("hammer_top");
            HammerTop.sprite = AtlasUtilities.ToSprite(hammerTopRegion, 100);

            // Random start index; because PlayNextIdleAnimation increments first, a start of 3
            // with four ids wraps to index 0 and plays "idle01" first.
            _idleAnimationCounter = Random.Range(0, IdleAnimationIds.Length);

            var sequence = DOTween.Sequence();

            // The 0.5 s background fade runs alongside the circle's 0.3 s pop to 1.366; colliders
            // turn on and the sound plays once the fade ends, and the piggy appears at 0.6 s.
            sequence.Append(BackgroundSpriteRenderer.DOFade(1, 0.5f))
                .Join(Circle.transform.DOScale(Vector3.one * 1.366f, 0.3f)
                .SetEase(Ease.OutBack))
                .AppendCallback(EnableColliders)
                .AppendCallback(() =>
                {
                    AudioManager.Play(AudioTag.ChestFly);
                })
                .InsertCallback(0.6f, () =>
                {
                    PiggyAnimationBack.gameObject.SetActive(true);
                    PiggyAnimationFront.gameObject.SetActive(true);
                    PiggyAnimationBack.state.Complete += OnFallAnimationCompleted;
                })
                .AppendInterval(0.2f)
                .SetEase(Ease.Linear);
        }

        /// <summary>
        /// Runs once: it swaps itself for the idle handler, so later completions, including the end
        /// of each idle clip, continue the idle loop instead of repeating this setup.
        /// </summary>
        private void OnFallAnimationCompleted(Spine.TrackEntry trackentry)
        {
            _isInIdleStatus = true;

            OpenButton.transform.DOScale(Vector3.one, 0.35f);
            PiggyAnimationBack.state.Complete -= OnFallAnimationCompleted;
            PiggyAnimationBack.state.Complete += OnIdleAnimationCompleted;

            // Called directly with null to start the first idle clip, because the new handler has
            // not seen a completion yet.
            OnIdleAnimationCompleted(null);
        }

        //Idle animation loop
        private void OnIdleAnimationCompleted(Spine.TrackEntry trackentry)
        {
            StartCoroutine(PlayNextIdleAnimation());
        }

        private System.Collections.IEnumerator PlayNextIdleAnimation()
        {
            // OpenChest may run during this 0.2 to 1 s wait, which is why the idle status is
            // checked afterwards.
            yield return new WaitForSeconds(UnityEngine.Random.Range(0.2f, 1f));

            if (!_isInIdleStatus)
            {
                yield break;
            }

            _idleAnimationCounter++;
            if (_idleAnimationCounter >= IdleAnimationIds.Length)
            {
                _idleAnimationCounter = 0;
            }
            // The clip does not loop, so its Complete event calls OnIdleAnimationCompleted again
            // and queues the next one.
            PiggyAnimationBack.state.SetAnimation(0, IdleAnimationIds[_idleAnimationCounter], false);
        }

        public override Sequence PlayDialogOutAnimation()
        {
            // The timeline lasts 0.7 s. The bubble and claim button shrink at 0 s, and the circle
            // and both skeletons shrink at 0.2 s. From 0.4 s the background fades and the gradient
            // alpha drops from its initial 0.468 to 0.
            var sequence = DOTween.Sequence();

            sequence.Insert(0, SpeechBubble.transform.DOScale(Vector3.zero, 0.2f))
                .Insert(0, ClaimButton.transform.DOScale(Vector3.zero, 0.2f))

                .Insert(0.2f, Circle.transform.DOScale(Vector3.zero, 0.2f).SetEase(Ease.InBack))

                .Insert(0.2f, PiggyAnimationBack.transform.DOScale(Vector3.zero, 0.2f).SetEase(Ease.InBack))
                .Insert(0.2f, PiggyAnimationFront.transform.DOScale(Vector3.zero, 0.2f).SetEase(Ease.InBack))

                .Insert(0.4f, BackgroundSpriteRenderer.DOColor(new Color(0.58823529f, 0.17647059f, 0.21960784f, 0), 0.3f))

                .Insert(0.4f, DOVirtual.Float(0.468f, 0, 0.3f, x =>
                {
                    _gradientMaterial.SetFloat("_alpha", x);
                }).SetEase(Ease.Linear));

            // Deactivated as soon as the sequence is built, not when it ends.
            GlowParticle.gameObject.SetActive(false);

            return sequence;

        }

        public void OpenChest()
        {
            if (_isOpened)
            {
                return;
            }

            _isOpened = true;
            OpenButton.SetActive(false);

            // Idle stops before the open clip plays, so neither a pending coroutine nor the
            // Complete handler can replace it.
            _isInIdleStatus = false;
            PiggyAnimationBack.state.Complete -= OnIdleAnimationCompleted;
            PiggyAnimationBack.state.SetAnimation(0, OpenIdleAnimationId, false);

            StartCoroutine(HammerBooster.BreakPiggy(HammerHitPosition.position));

            var sequence = DOTween.Sequence();

            // Timed from the start of the hammer coroutine: at 1.72 s both skeletons play the open
            // clip and the break particles fire. At 2.5 s the hammer moves to y -20 and the bubble
            // pops to 2.27, and at 3 s the claim button appears.
            sequence.InsertCallback(1.72f, () =>
            {
                PiggyAnimationBack.state.SetAnimation(0, OpenLastAnimationId, false);
                PiggyAnimationFront.state.SetAnimation(0, OpenLastAnimationId, false);
                BreakParticle.Play();
            })

            .InsertCallback(2.5f, () =>
            {
                HammerBooster.transform.DOMove(new Vector3(0, -20, 0), 0.5f).SetEase(Ease.InBack);
                GlowParticle.Play();

                SpeechBubble.SetActive(true);
                SpeechBubble.transform.DOScale(Vector3.one * 2.27f, 0.5f).SetEase(Ease.OutBack);

            })
            .InsertCallback(3f, () =>
            {
                ClaimButton.SetActive(true);
                ClaimButton.transform.DOScale(Vector3.one, 0.35f);
            });
        }

        public void ClaimRewards()
        {
            DisableColliders();
            Close();
        }


        public override void DialogCreated()
        {
            base.DialogCreated();

            transform.position = Vector3.zero;

            BackgroundSpriteRenderer.color = new Color(150f / 255f, 45f / 255f, 56f / 255f);
            // Hidden and zero-scale parts let the in and open animations scale them up from
            // nothing.
            SpeechBubble.SetActive(false);
            SpeechBubble.transform.localScale = Vector3.zero;

            OpenButton.transform.localScale = Vector3.zero;
            ClaimButton.transform.localScale = Vector3.zero;
            ClaimButton.SetActive(false);

            PiggyAnimationBack.gameObject.SetActive(false);
            PiggyAnimationFront.gameObject.SetActive(false);

            Circle.transform.localScale = Vector3.zero;

            _gradientMaterial = GradientSpriteRenderer.material;
            _gradientMaterial.SetColor("_colorA", new Color(129f / 255f, 29f / 255f, 29f / 255f, 0));
            _gradientMaterial.SetColor("_colorB", new Color(0, 0, 0, 25f / 255f));

            _gradientMaterial.SetFloat("_slide", -1);
            _gradientMaterial.SetFloat("_alpha", 0.468f);
            _gradientMaterial.SetFloat("_x", 0.5f);
            _gradientMaterial.SetFloat("_y", 0.46f);
            _gradientMaterial.SetFloat("_scaleX", 10.2156f);
            _gradientMaterial.SetFloat("_scaleY", 20.26675f);
            _gradientMaterial.SetFloat("_ratio", 0.79f);

            UpdateAnimationIds();

            // On iPad all content is shown at 80% size.
            if (CameraHelper.IsIpad)
            {
                ContentTransform.transform.localScale = Vector3.one * 0.8f;
            }
        }

        public void SetOnClose(System.Action onComplete, int coins)
        {
            // The coin count appears in the speech bubble that OpenChest reveals.
            SpeechBubbleText.text = coins.ToString();
            _onComplete = onComplete;
        }

        public override void OnDialogClosed()
        {
            base.OnDialogClosed();
            // Unloads the main texture of the front skeleton's first material, which came from the
            // Resources load in PlayDialogInAnimation.
            var mesh = PiggyAnimationFront.GetComponent<MeshRenderer>();
            if (mesh != null && mesh.materials.Length > 0)
            {
                Resources.UnloadAsset(mesh.materials[0].mainTexture);
            }

            if (_onComplete != null)
            {
                _onComplete();
            }
        }
    }
}
