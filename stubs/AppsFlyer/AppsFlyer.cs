// Stand-in for the AppsFlyer attribution SDK (nothing leaves the device): keeps the settings and the events it is sent.
using System.Collections.Generic;

namespace AppsFlyerSDK
{
    public static class AppsFlyer
    {
        public static string devKey { get; private set; }
        public static string appId { get; private set; }
        public static string customerUserId { get; private set; }
        public static bool isStarted { get; private set; }
        public static readonly List<KeyValuePair<string, Dictionary<string, string>>> sentEvents = new List<KeyValuePair<string, Dictionary<string, string>>>();

        public static void initSDK(string _devKey, string _appId)
        {
            devKey = _devKey;
            appId = _appId;
        }

        public static void startSDK()
        {
            isStarted = true;
        }

        public static void setCustomerUserId(string _id)
        {
            customerUserId = _id;
        }

        public static void sendEvent(string _eventName, Dictionary<string, string> _eventValues)
        {
            sentEvents.Add(new KeyValuePair<string, Dictionary<string, string>>(_eventName, _eventValues));
        }
    }
}
