using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The game's common settings (a data asset): the main city scene, the cameras of the main
    /// city and the world map, and the bundles kept loaded.
    /// </summary>
    public class SLGSOGameCommonInfo : ScriptableObject
    {
        public static string assetPath
        {
            get { return "refdata/game_common_info.unity3d"; }
        }

        public static string objName
        {
            get { return "SLGSOGameCommonInfo"; }
        }

        public ALResIndex mainSceneIndex = new ALResIndex();
        public WCGCameraSettingInfo mainCameraSettingInfo = new WCGCameraSettingInfo();
        public WCGCameraSettingInfo worldMapCameraSettingInfo = new WCGCameraSettingInfo();
        public List<string> commonAssetBundlePathList = new List<string>();
    }
}
