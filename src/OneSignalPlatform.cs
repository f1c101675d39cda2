/*
 * Declares the push notification calls each platform backend must supply, covering logging,
 * registration, tags, pause handling, ids and the notification-received event.
 */
using System.Collections.Generic;

public interface OneSignalPlatform {
    // Must implement these OneSignalPlatforms
    void SetLogLevel(OneSignal.LOG_LEVEL logLevel, OneSignal.LOG_LEVEL visualLevel);
    void RegisterForPushNotifications();
    void SendTag(string tagName, string tagValue);
    /// <summary>
    /// Takes several tag names and values together in one dictionary.
    /// </summary>
    void SendTags(IDictionary<string, string> tags);
    void GetTags();
    void DeleteTag(string key);
    void DeleteTags(IList<string> keys);
    void OnApplicationPause(bool paused);
    void IdsAvailable();
    void FireNotificationReceivedEvent(string jsonString, OneSignal.NotificationReceived notificationReceived);
}
