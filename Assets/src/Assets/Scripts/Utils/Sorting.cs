namespace Assets.Scripts.Utils
{
    /// <summary>
    /// Where a sprite is drawn: its sorting layer, and its order within it.
    /// </summary>
    public class Sorting
    {
        public int LayerId;
        public int Order;
    }
}
