// Stand-in for the AppsFlyer Unity plugin (AppsFlyerSDK.AppsFlyer); its events land in the device SDK stand-in's log.
using System.Collections.Generic;
using System.Linq;

namespace AppsFlyerSDK
{
    public static class AppsFlyer
    {
        public static void sendEvent(string eventName, Dictionary<string, string> eventValues)
        {
            string _values = null == eventValues ? string.Empty : string.Join(",", eventValues.Select(_kv => _kv.Key + "=" + _kv.Value));
            Servers.DeviceSdk.instance.logAppsFlyerEvent(eventName, _values);
        }
    }
}
