// Stand-in for UnityEngine.SystemInfo: plain values of one plain device (the engine is not rebuilt; see README).
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        static string _g_id;

        public static string deviceUniqueIdentifier
        {
            get
            {
                if (_g_id == null)
                {
                    string key = "__deviceUniqueIdentifier";
                    _g_id = PlayerPrefs.GetString(key, "");
                    if (_g_id.Length == 0)
                    {
                        _g_id = Guid.NewGuid().ToString("N");
                        PlayerPrefs.SetString(key, _g_id);
                    }
                }
                return _g_id;
            }
        }

        public static string deviceModel { get { return "Stand-in Device"; } }
        public static string deviceName { get { return "stand-in"; } }
        public static DeviceType deviceType { get { return DeviceType.Handheld; } }
        public static string operatingSystem { get { return "Android OS 10 / API-29"; } }
        public static OperatingSystemFamily operatingSystemFamily { get { return OperatingSystemFamily.Other; } }
        public static int systemMemorySize { get { return 4096; } }
        public static int graphicsMemorySize { get { return 1024; } }
        public static string graphicsDeviceName { get { return "Stand-in GPU"; } }
        public static string graphicsDeviceVendor { get { return "Stand-in"; } }
        public static string graphicsDeviceVersion { get { return "OpenGL ES 3.0"; } }
        public static int graphicsShaderLevel { get { return 35; } }
        public static string processorType { get { return "ARM64"; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static int processorFrequency { get { return 2000; } }
        public static int maxTextureSize { get { return 4096; } }
        public static bool supportsGyroscope { get { return false; } }
        public static bool supportsVibration { get { return true; } }
        public static bool supportsInstancing { get { return true; } }
        public static float batteryLevel { get { return 1f; } }
        public static BatteryStatus batteryStatus { get { return BatteryStatus.Full; } }
        public const string unsupportedIdentifier = "n/a";
    }

    public enum DeviceType
    {
        Unknown = 0, Handheld = 1, Console = 2, Desktop = 3
    }

    public enum OperatingSystemFamily
    {
        Other = 0, MacOSX = 1, Windows = 2, Linux = 3
    }

    public enum BatteryStatus
    {
        Unknown = 0, Charging = 1, Discharging = 2, NotCharging = 3, Full = 4
    }
}
