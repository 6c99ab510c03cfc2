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
        // The build's platform (a device build by default; the host may run the build as another platform's).
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;

        public static void Quit()
        {
            Engine.quit();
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
}
