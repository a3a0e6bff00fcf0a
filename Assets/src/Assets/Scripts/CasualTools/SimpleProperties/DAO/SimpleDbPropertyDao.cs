/*
 * Keeps string properties in one shared in-memory dictionary, used by the level, user id, A/B test
 * and friend-level helpers, so values last only while the process runs.
 */
using System.Collections.Generic;

namespace Assets.Scripts.CasualTools.SimpleProperties.DAO
{
    /// <summary>
    /// Simple key-value properties, kept in memory.
    /// </summary>
    public class SimpleDbPropertyDao
    {
        private static SimpleDbPropertyDao _instance;

        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public static SimpleDbPropertyDao Instance
        {
            get { return _instance ?? (_instance = new SimpleDbPropertyDao()); }
        }

        public string FindValueByKey(string key)
        {
            string value;
            // A null key returns null instead of reaching Dictionary, which would throw; an absent
            // key also gives null.
            return key != null && _values.TryGetValue(key, out value) ? value : null;
        }

        public void UpdateOrCreateValueByKey(string key, string value)
        {
            // Overwrites any earlier value and stores a null value as given; a null key throws
            // here.
            _values[key] = value;
        }

        public void RemoveKey(string key)
        {
            _values.Remove(key);
        }
    }
}
