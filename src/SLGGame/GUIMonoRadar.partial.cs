/*
 * Holds the radar window's widget references: monster, resource and player filter toggles,
 * show-all and per-type filter toggle lists, native and inverted sort toggles, the settings panels
 * with their close buttons, a tip label, and the grid and scroll view that list the radar's
 * entries.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoRadar
    {
        public GameObject MonsterSetting;
        public GameObject ResourceSetting;
        public GameObject btnClose;
        public GameObject btnSettingClose;
        public GameObject btnSortSetting;
        public Text lblTip;
        public GUIMonoRadarGrid radarContainer;
        public GameObject radarSetting;
        public ScrollRect scrollRect;
        public Toggle tgMonster;
        public Toggle tgPlayer;
        public Toggle tgResource;
        public Toggle tgShowAllMonster;
        public Toggle tgShowAllResource;
        public List<Toggle> tgShowOtherMonster;
        public List<Toggle> tgShowOtherResource;
        public Toggle tgSortInverted;
        public Toggle tgSortNative;
    }
}
