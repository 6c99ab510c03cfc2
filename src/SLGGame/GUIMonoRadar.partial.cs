using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoRadar
	{
		public Toggle tgSortNative;
		public Toggle tgSortInverted;
		public List<Toggle> tgShowOtherMonster;
		public List<Toggle> tgShowOtherResource;
		public GUIMonoRadarGrid radarContainer;
		public Button btnClose;
		public Button btnSortSetting;
		public Button btnSettingClose;
		public Toggle tgShowAllMonster;
		public Toggle tgShowAllResource;
		public Toggle tgPlayer;
		public Toggle tgMonster;
		public Toggle tgResource;
		public ScrollRect scrollRect;
		public GameObject radarSetting;
		public GameObject MonsterSetting;
		public GameObject ResourceSetting;
		public Text lblTip;
	}
}
