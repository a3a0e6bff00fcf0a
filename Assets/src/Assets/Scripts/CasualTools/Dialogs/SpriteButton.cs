using UnityEngine;

namespace Assets.Scripts.CasualTools.Dialogs
{
    /// <summary>
    /// A button drawn as a sprite. SpriteButtonListener sends it ButtonDown when a tap starts on it
    /// and ButtonUp when the tap ends, saying whether it ended on it too.
    /// </summary>
    public class SpriteButton : MonoBehaviour
    {
        public bool CanBeClicked
        {
            get { return SpriteButtonListener.Instance.EnableClicks; }
        }

        public virtual void PerformAction()
        {
        }

        public virtual void ButtonDown()
        {
        }

        public virtual void ButtonUp(bool isValidClick)
        {
            if (CanBeClicked && isValidClick)
            {
                PerformAction();
            }
        }
    }
}
