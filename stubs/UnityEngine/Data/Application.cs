// Stand-in for UnityEngine.Application: paths under Assets/ and the data folder, plain device answers (the engine is not rebuilt; see README).
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public delegate void LogCallback(string _condition, string _stackTrace, LogType _type);

        public static event LogCallback logMessageReceived;

        public static string dataPath { get { return Engine.DataPath.Replace('\\', '/'); } }
        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }
        public static string persistentDataPath { get { return Engine.PersistentPath.Replace('\\', '/').TrimEnd('/'); } }
        public static string temporaryCachePath { get { return persistentDataPath + "/Cache"; } }
        // The build's platform (a device build by default; the host may run the build as another platform's).
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool isFocused { get { return true; } }
        public static string version { get; internal set; } = "1.0.0";
        public static string identifier { get; internal set; } = "com.game.client";
        public static string productName { get; internal set; } = "Game";
        public static string companyName { get; internal set; } = "Game";
        public static string unityVersion { get { return "2019.4.0f1"; } }
        public static SystemLanguage systemLanguage { get; internal set; } = SystemLanguage.English;
        public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;

        public static void Quit()
        {
            Engine.quit();
        }

        public static void Quit(int _exitCode)
        {
            Engine.quit();
        }

        public static void OpenURL(string _url)
        {
            Debug.Log("OpenURL " + _url);
        }

        internal static void raiseLog(string _condition, string _stackTrace, LogType _type)
        {
            logMessageReceived?.Invoke(_condition, _stackTrace, _type);
        }

        internal static void ensureDir(string _path)
        {
            if (!Directory.Exists(_path)) Directory.CreateDirectory(_path);
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public enum ThreadPriority
    {
        Low = 0, BelowNormal = 1, Normal = 2, High = 4
    }

    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7, Danish = 8, Dutch = 9,
        English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15, Greek = 16, Hebrew = 17, Icelandic = 19,
        Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23, Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27,
        Portuguese = 28, Romanian = 29, Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35,
        Thai = 36, Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42, Hungarian = 18
    }
}
