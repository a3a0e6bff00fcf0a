using Assets.Scripts.CasualTools.SimpleProperties.DAO;

namespace DataHelpers
{
    /// <summary>
    /// A/B test values, kept in the simple property store; null when a key has no value.
    /// </summary>
    public class AbDataHelper
    {
        private static AbDataHelper _instance;

        public static AbDataHelper Instance
        {
            get { return _instance ?? (_instance = new AbDataHelper()); }
        }

        public string ReadValue(string key)
        {
            return SimpleDbPropertyDao.Instance.FindValueByKey(key);
        }
    }
}
