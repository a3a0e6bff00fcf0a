/*
 * Returns true when Unity reports carrier data or local network reachability. The backend itself
 * is not contacted.
 */
using UnityEngine;

namespace Assets.Scripts.Backend
{
    public static class NetworkHelper
    {
        public static bool IsThereConnection()
        {
            return Application.internetReachability != NetworkReachability.NotReachable;
        }
    }
}
