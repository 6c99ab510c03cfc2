using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The game's common settings (a data asset of the game resources): the bundles loaded at start, the
    /// main city's 3D scene, the cameras of the city and the world map, and the gray UI material.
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

        public List<string> commonAssetBundlePathList = new List<string>();
        public ALResIndex mainSceneIndex = new ALResIndex();
        public WCGCameraSettingInfo mainCameraSettingInfo = new WCGCameraSettingInfo();
        public WCGCameraSettingInfo worldMapCameraSettingInfo = new WCGCameraSettingInfo();
        public Material grayMaterial;
    }
}
