// Engine side of the device SDK stand-in: each frame it hands the device's queued answers to Unity.
using UnityEngine;

namespace Servers
{
    public class DeviceSdkPump : MonoBehaviour
    {
        private void Update()
        {
            DeviceSdk.instance.deliver();
        }
    }
}
