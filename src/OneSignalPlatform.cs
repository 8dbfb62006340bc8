/*
 * ShareType lists four share targets, and OneSignalPlatform is the contract each platform
 * implements for log levels, push registration, tags, ids, subscription, posting notifications,
 * hashed email and location prompts. GetTags and IdsAvailable return void.
 */
using System.Collections.Generic;

public enum ShareType
{
	FB,
	Twitter,
	whatsapp,
	fbmessenger

};

public interface OneSignalPlatform
{
    void SetLogLevel(OneSignal.LOG_LEVEL logLevel, OneSignal.LOG_LEVEL visualLevel);
    void RegisterForPushNotifications();
    void SendTag(string tagName, string tagValue);
    void SendTags(IDictionary<string, string> tags);
    void GetTags();
    void DeleteTag(string key);
    void DeleteTags(IList<string> keys);
    void IdsAvailable();
    void SetSubscription(bool enable);
    void PostNotification(Dictionary<string, object> data);
    void SyncHashedEmail(string email);
    void PromptLocation();
}
