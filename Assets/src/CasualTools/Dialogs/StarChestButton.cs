using UnityEngine;
using Assets.Scripts.Utils;

namespace CasualTools.Dialogs
{
    public class StarChestButton : Assets.Scripts.CasualTools.Dialogs.SpriteButton
    {
        public bool CanBeAnimated;
        public UnityEngine.Events.UnityEvent m_OnClick;

        public override void PerformAction()
        {
            // With no event object, the click plays no sound either.
            if (m_OnClick == null)
            {
                return;
            }
            // The sound plays before the listeners run, so it is heard even if a listener closes
            // the dialog.
            AudioManager.Play(AudioTag.UiClick, Assets.Scripts.Utils.PlayMode.Multiple);
            m_OnClick.Invoke();
        }

        /// <summary>
        /// On Button Pressed
        /// </summary>
        public override void ButtonDown()
        {
            if(!CanBeClicked)
            {
                return;
            }

            if (!CanBeAnimated)
            {
                return;
            }

            //play the animation
            gameObject.transform.localScale = new Vector3(0.94f, 0.94f, 0.94f);
        }

        /// <summary>
        /// On Mouse Up
        /// isValidClick - if the mouse down and the mouse up are on this item
        /// </summary>
        /// <param name="isValidClick">if the mouse down and the mouse up are on this item</param>
        public override void ButtonUp(bool isValidClick)
        {
            // Scale is restored without checking CanBeClicked, so the button still returns to full
            // size if clicking was disabled mid-press.
            if (CanBeAnimated)
            {
                gameObject.transform.localScale = Vector3.one;
            }
            if (CanBeClicked && isValidClick)
            {
                PerformAction();
            }
        }
    }
}
