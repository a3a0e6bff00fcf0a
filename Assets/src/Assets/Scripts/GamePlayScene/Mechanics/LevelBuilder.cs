namespace Assets.Scripts.GamePlayScene.Mechanics
{
    public class LevelBuilder
    {
        /// <summary>
        /// Set when the player goes on from a won level to the next one.
        /// </summary>
        public static bool MovedToNextLevel;
    }
}
