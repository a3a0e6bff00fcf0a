/*
 * On map entry, asks for push-notification registration once: only if the next level is above 5
 * and the "NotificationsAsked" flag exists and is 0. It then sets the flag to 1. It reports
 * completion with true whatever status it received.
 */
using System;
using Assets.Scripts.CasualTools.Common.Logging;
using Assets.Scripts.DataHelpers;
using UnityEngine;

namespace NewMapScene.MapAnimations
{
    public class AskNotificationPermissionAnimation : MapAnimation
    {
        public AskNotificationPermissionAnimation(Action<bool> onComplete) : base(onComplete)
        {
        }

        public override void Process(bool status)
        {
            var currentLevel = LevelHelper.Instance.GetHighestLevelUserWon() + 1;
            // A missing key blocks the prompt just as a value of 1 does.
            if (currentLevel > 5 && PlayerPrefs.HasKey("NotificationsAsked") && PlayerPrefs.GetInt("NotificationsAsked") == 0)
            {
                OneSignal.RegisterForPushNotifications();
                PlayerPrefs.SetInt("NotificationsAsked", 1);
                LogManager.Debug(Assets.Scripts.Logging.LogTags.Notification, "Notifications Registered");
            }

            if (OnComplete != null)
                OnComplete.Invoke(true);
        }
    }
}
