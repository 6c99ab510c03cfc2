/*
 * References for the apparatus window Win_BuildingApparatusNew under ui/ui_game. It holds an
 * upgrade grid, property items, a model preview with name, strength and description texts, and two
 * serializable control groups. One group has speed, cancel, free and help buttons with a time text
 * and slider. The other has upgrade and instant-upgrade buttons, two time texts and a gold text.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoBuildingApparatusNew : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_BuildingApparatusNew"; } }

		public GuiMonoApparatusUpgradeGird upgradeGird;
		public List<GUIMonoPropertyItem> apparatusPropertyInfo;
		public Button closeBtn;
		public ApparatusUpgradeInfo apparatusUpgradeInfo;

		/// <summary>
		/// Marked Serializable so that Unity shows and saves these nested fields in the inspector
		/// as one group.
		/// </summary>
		[Serializable]
		public class ApparatusUpgradeInfo
		{
			public Button speedBtn;
			public Button cancelBtn;
			public Button freeBtn;
			public Button helpBtn;
			public Text timeTxt;
			public Slider upgradeSlider;
			public GameObject parentGo;
			public GameObject parentFunGo;
		}

		public ApparatusReadyUpgradeInfo apparatusReadyUpgradeInfo;

		[Serializable]
		public class ApparatusReadyUpgradeInfo
		{
			public Button gradeInstantlyBtn;
			public Button upgradeBtn;
			public Text orginTime;
			public Text realTime;
			public GameObject timeGo;
			public GameObject parentGo;
			public GameObject parentFunGo;
			public Text goldTxt;
		}

		public Button detailsBtn;
		public RawImage rawImageShow;
		/// <summary>
		/// rotationModelY and scaleModel are numbers set in the inspector, not object references.
		/// </summary>
		public float rotationModelY;
		public float scaleModel;
		public Text apparatusNameTxt;
		public Text propertyTitleTxt;
		public Text strengthUpTxt;
		public Text strengthTxt;
		public Text desTxt;
		public GameObject maxGo;
	}
}
