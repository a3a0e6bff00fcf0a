using UnityEngine;

namespace Assets.Scripts.Utils
{
    /// <summary>
    /// The main camera's view in world units.
    /// </summary>
    public static class CameraHelper
    {
        public static float Height
        {
            get { return Camera.main.orthographicSize * 2; }
        }

        public static float Width
        {
            get { return Height * Camera.main.aspect; }
        }

        /// <summary>
        /// A tablet's screen, near 3:4, is much wider than a phone's.
        /// </summary>
        public static bool IsIpad
        {
            get { return Camera.main.aspect > 0.7f; }
        }
    }
}
