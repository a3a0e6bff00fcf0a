/*
 * Contract for the Adjust SDK calls: start with a config, track events, manage enabled, offline
 * and lifecycle state, and read identifiers.
 */
using UnityEngine;

namespace com.adjust.sdk {
    public interface IAdjust
    {
        bool isEnabled();
        string getAdid();
        AdjustAttribution getAttribution();
        void onPause();
        void onResume();
        void sendFirstPackages();
        void setEnabled(bool enabled);
        void setOfflineMode(bool enabled);
        void setDeviceToken(string deviceToken);
        void start(AdjustConfig adjustConfig);
        void trackEvent(AdjustEvent adjustEvent);
		string getIdfa();
        void setReferrer(string referrer);
        /// <summary>
        /// The ad id is delivered through the callback rather than returned.
        /// </summary>
        void getGoogleAdId(System.Action<string> onDeviceIdsRead);
    }
}
