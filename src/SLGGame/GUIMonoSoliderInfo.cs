using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// Window prefab Win_SoliderInfo, loaded from ui/ui_game.
	/// </summary>
	public class GUIMonoSoliderInfo : _AALBasicUIWndMono
	{
		/// <summary>One star row: the attribute's icon and its stars.</summary>
		[Serializable]
		public class StarInfo
		{
			public Image icon;
			public List<Image> stars;
		}

		/// <summary>The recruit panel: count slider and input, costs and times.</summary>
		[Serializable]
		public class ReadyManageInfo
		{
			public GameObject parentGo;
			public GameObject timeGo;
			public Slider manageSilder;
			public InputField inputField;
			public Text totalTxt;
			public Text desTxt;
			public Text orginTime;
			public Text realTime;
			public List<GUIMonoSoliderResourceItem> resouceItemList;
		}

		/// <summary>The recruit buttons: at once for diamonds, or in time.</summary>
		[Serializable]
		public class ReadyManageFunction
		{
			public GameObject parentGo;
			public Button completeImmediatelyBtn;
			public Button doneBtn;
			public Text immediatelyGold;
		}

		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}

		public static string objName
		{
			get { return "Win_SoliderInfo"; }
		}

		public List<GUIMonoSoliderCostRes> costResList;
		public List<Image> restrainList;
		public List<Image> beRestrainedList;
		public List<StarInfo> starsList;
		public Image soliderTypeIcon;
		public Image icon;
		public Image quality;
		public Button closeBtn;
		public Button goToBtn;
		public ReadyManageInfo readyManageInfo;
		public ReadyManageFunction readyManageFunction;
		public Text soliderNameTxt_0;
		public Text soliderNameTxt_1;
		public Text num;
		public Text powerTxt;
		public Text loadTxt;
		public Text capacityTxt;
		public Text nullTxt;
		public GameObject nullGo;
	}
}
