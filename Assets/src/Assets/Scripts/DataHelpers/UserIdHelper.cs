/*
 * Reads the user id from the property store under a fixed key; it is null until something writes
 * that key.
 */
using Assets.Scripts.CasualTools.SimpleProperties.DAO;

namespace Assets.Scripts.DataHelpers
{
    public class UserIdHelper
    {
        public const string KeyUserId = "UserId";

        private static UserIdHelper _instance;

        public static UserIdHelper Instance
        {
            get { return _instance ?? (_instance = new UserIdHelper()); }
        }

        public string UserId
        {
            get { return SimpleDbPropertyDao.Instance.FindValueByKey(KeyUserId); }
        }
    }
}
