// The game names the classes of WCGP.Unity without a using line (WCGPLoginCommonInfo in the login stage).
global using WCGP.Unity;
using GarvaFen;
using SLGGame;
using UnityEngine;

namespace WCGP.Unity
{
    /// <summary>
    /// The login stage's common settings (a data asset of the platform resources): the login 3D scene and
    /// its camera.
    /// </summary>
    public class WCGPSOLoginCommonInfo : ScriptableObject
    {
        public static string assetPath
        {
            get { return "refdata/login_common_info.unity3d"; }
        }

        public static string objName
        {
            get { return "WCGPSOLoginCommonInfo"; }
        }

        public ALResIndex loginSceneIndex;
        public WCGCameraSettingInfo cameraSettingInfo;
    }
}
