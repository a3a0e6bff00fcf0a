/*
 * Reads the highest won level, kept as a string in the property store under a fixed key.
 */
using Assets.Scripts.CasualTools.SimpleProperties.DAO;

namespace Assets.Scripts.DataHelpers
{
    public class LevelHelper
    {
        public const string KeyHighestLevelUserWon = "HighestLevelUserWon";

        private static LevelHelper _instance;

        public static LevelHelper Instance
        {
            get { return _instance ?? (_instance = new LevelHelper()); }
        }

        public int GetHighestLevelUserWon()
        {
            int level;
            // A missing, null or non-numeric value fails the parse and leaves level at 0.
            int.TryParse(SimpleDbPropertyDao.Instance.FindValueByKey(KeyHighestLevelUserWon), out level);
            return level;
        }
    }
}
