// Stand-in for the JPush push SDK binding (no push service runs here): keeps the debug flag,
// and answers Init with the device's registration id on the callback object it names, as the SDK's callback does.
using UnityEngine;

namespace JPush
{
    public static class JPushBinding
    {
        public static bool isDebug { get; private set; }

        public static void Init(string _gameObject)
        {
            GameObject go = GameObject.Find(_gameObject);
            if (go != null) go.SendMessage("OnGetRegistrationId", "jp" + SystemInfo.deviceUniqueIdentifier, SendMessageOptions.DontRequireReceiver);
        }

        public static void SetDebug(bool _enable)
        {
            isDebug = _enable;
        }
    }
}
