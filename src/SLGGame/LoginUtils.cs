/*
 * Static helpers used during login: error codes for onFail, and device details read from Android's
 * Java classes through Unity's JNI bridge. The device identifier and the android.os.Build class
 * handle are cached in static fields after first use. The other lookups query Java on each call.
 */
using UnityEngine;

namespace SLGGame
{
    public static class LoginUtils
    {
        /// <summary>
        /// Client-side onFail codes 1 to 3; GuestLogin passes server states through separately.
        /// </summary>
        public static int LoginErrorCode_NoConfinger = 1;
        public static int LoginErrorCode_LoginFail = 2;
        public static int LoginErrorCode_ResultData_Unknown = 3;

        static string _m_deviceUniqueIdentifier = string.Empty;

        /// <summary>
        /// Created lazily on first access and reused for later reads.
        /// </summary>
        public static AndroidJavaClass AndroidBuildAgent
        {
            get
            {
                if (_android_build == null)
                {
                    _android_build = new AndroidJavaClass("android.os.Build");
                }
                return _android_build;
            }
        }
        static AndroidJavaClass _android_build = null;

        /// <summary>
        /// The result is cached in a static field and read again only while that field is null or
        /// empty.
        /// </summary>
        public static string GetDeviceUniqueIdentifier()
        {
            if (string.IsNullOrEmpty(_m_deviceUniqueIdentifier))
            {
                _m_deviceUniqueIdentifier = SystemInfo.deviceUniqueIdentifier;
                _m_deviceUniqueIdentifier = AndroidBuildAgent.GetStatic<string>("SERIAL");
            }

            return _m_deviceUniqueIdentifier;
        }

        public static string GetAndroidVersion()
        {
            string _androidVersion = "unknown";
            AndroidJavaClass _agent = new AndroidJavaClass("android.os.Build$VERSION");
            // Example: a RELEASE of 11 yields android11.
            _androidVersion = "android" + _agent.GetStatic<string>("RELEASE");

            return _androidVersion;
        }

        public static string GetDeviceModel()
        {
            string _deviceModel;

            // Any failure of the Java lookup yields an empty model instead of an exception.
            try
            {
                AndroidJavaClass _buildAgent = new AndroidJavaClass("android.os.Build");
                _deviceModel = _buildAgent.GetStatic<string>("MODEL");
            }
            catch
            {
                _deviceModel = string.Empty;
            }

            return _deviceModel;
        }

        public static string GetMacAddress()
        {
            string _macAdress = string.Empty;

            return _macAdress;
        }

        public static string GetIP()
        {
            return string.Empty;
        }

        public static string GetLanguage()
        {
            // Returns the language code of the JVM's default locale, for example en.
            AndroidJavaClass _localeObject = new AndroidJavaClass("java.util.Locale");
            AndroidJavaObject _localeDefaultObject = _localeObject.CallStatic<AndroidJavaObject>("getDefault");
            return _localeDefaultObject.Call<string>("getLanguage");
        }

        /// <summary>
        /// Maps a login type to its sdkadfrom tag; any type other than the four listed gives an
        /// empty string.
        /// </summary>
        public static string getSDKAdfrom(EWCGAppLoginPlatformType _loginType)
        {
            string _sdkAdfrom = string.Empty;
            switch (_loginType)
            {
                case EWCGAppLoginPlatformType.GUEST:
                    _sdkAdfrom = "android-guest";
                    break;
                case EWCGAppLoginPlatformType.FACEBOOK:
                    _sdkAdfrom = "android-facebook";
                    break;
                case EWCGAppLoginPlatformType.VK:
                    _sdkAdfrom = "android-vk";
                    break;
                case EWCGAppLoginPlatformType.GOOGLE:
                    _sdkAdfrom = "android-google";
                    break;
                default:
                    _sdkAdfrom = string.Empty;
                    break;
            }

            return _sdkAdfrom;
        }
    }
}
