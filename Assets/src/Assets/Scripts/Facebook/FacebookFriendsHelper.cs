using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.CasualTools.SimpleProperties.DAO;

namespace Assets.Scripts.Facebook
{
    /// <summary>
    /// The highest level of each Facebook friend, as the backend last told it.
    /// </summary>
    public class FacebookFriendsHelper
    {
        public const string KeyLatestLevels = "FacebookFriendsLatestLevels";

        private static FacebookFriendsHelper _instance;

        private readonly Dictionary<string, int> _latestLevels = new Dictionary<string, int>();

        public static FacebookFriendsHelper Instance
        {
            get { return _instance ?? (_instance = new FacebookFriendsHelper()); }
        }

        public bool RefreshFromBackendNeeded { get; set; }

        public void ClearLatestLevels()
        {
            _latestLevels.Clear();
        }

        public void AddLatestLevels(string facebookId, int level)
        {
            _latestLevels[facebookId] = level;
        }

        /// <summary>
        /// Stores the levels in the simple property store as "id:level" pairs joined by commas.
        /// </summary>
        public void WriteLatestLevels()
        {
            var value = string.Join(",", _latestLevels.Select(pair => pair.Key + ":" + pair.Value));
            SimpleDbPropertyDao.Instance.UpdateOrCreateValueByKey(KeyLatestLevels, value);
        }
    }
}
