using System;

namespace NewMapScene.MapAnimations
{
    /// <summary>
    /// One step the map plays when it opens; it reports through OnComplete whether it showed
    /// anything.
    /// </summary>
    public abstract class MapAnimation
    {
        protected readonly Action<bool> OnComplete;

        protected MapAnimation(Action<bool> onComplete)
        {
            OnComplete = onComplete;
        }

        public abstract void Process(bool status);
    }
}
