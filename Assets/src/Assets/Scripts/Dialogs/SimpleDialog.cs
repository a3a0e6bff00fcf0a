/*
 * Animates a dialog with DOTween scale tweens on its transform and guards Close so that teardown
 * runs once; subclasses override the virtual steps to change the animations or to react to
 * closing.
 */
using DG.Tweening;
using UnityEngine;

namespace Assets.Scripts.Dialogs
{
    /// <summary>
    /// A dialog that DialogManager shows: created, played in, and on Close played out, closed and
    /// destroyed. Taps reach it only while its colliders are enabled.
    /// </summary>
    public class SimpleDialog : MonoBehaviour
    {
        /// <summary>
        /// Set from Time.frameCount by DialogCreated; it stays 0 until then.
        /// </summary>
        public int FrameCreated;

        public bool IsClosing { get; private set; }

        public bool CollidersEnabled { get; private set; }

        public virtual void DialogCreated()
        {
            FrameCreated = Time.frameCount;
            EnableColliders();
        }

        public virtual void PlayDialogInAnimation()
        {
            transform.localScale = Vector3.zero;
            // Scale starts at zero and overshoots past one before it settles, over 0.3 s.
            transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.OutBack);
        }

        public virtual Sequence PlayDialogOutAnimation()
        {
            return DOTween.Sequence().Append(transform.DOScale(Vector3.zero, 0.2f).SetEase(Ease.InBack));
        }

        public virtual void OnDialogClosed()
        {
        }

        public void Close()
        {
            // A second Close while the dialog is shrinking returns here, so OnDialogClosed and
            // Destroy run only once.
            if (IsClosing)
            {
                return;
            }

            IsClosing = true;
            // CollidersEnabled turns false before the scale-out starts, so it already reads false
            // while the dialog shrinks.
            DisableColliders();
            PlayDialogOutAnimation().OnComplete(() =>
            {
                OnDialogClosed();
                Destroy(gameObject);
            });
        }

        public void DisableColliders()
        {
            CollidersEnabled = false;
        }

        public void EnableColliders()
        {
            CollidersEnabled = true;
        }
    }
}
