// Stand-in for the JPush push SDK binding (no push service runs here, so it has no debug log to switch): answers Init
// with the device's registration id on the callback object it names, as the SDK's callback does.
using UnityEngine;

namespace JPush
{
    public static class JPushBinding
    {
        public static void Init(string _gameObject)
        {
            GameObject go = GameObject.Find(_gameObject);
            if (go != null) go.SendMessage("OnGetRegistrationId", "jp" + SystemInfo.deviceUniqueIdentifier, SendMessageOptions.DontRequireReceiver);
        }

        public static void SetDebug(bool _enable)
        {
        }
    }
}
