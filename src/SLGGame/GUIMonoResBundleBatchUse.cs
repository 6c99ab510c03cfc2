/*
 * Widgets of the batch use window for resource bundles: the item shown, resource and total icons,
 * a use slider with add and reduce buttons, use and cancel buttons, and labels for held, maximum,
 * chosen, total and cost amounts, with an over-total marker and a resource display object.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// Window prefab Win_ResBundleBatchUse, loaded from ui/ui_game.
	/// </summary>
	public class GUIMonoResBundleBatchUse : _AALBasicUIWndMono
	{
		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}

		public static string objName
		{
			get { return "Win_ResBundleBatchUse"; }
		}

		public GUIMonoBackpackItem guiMonoBackpackItem;
		public Image imgResIcon;
		public Image imgTotalIcon;
		public Slider sliderUse;
		public Button btnCacel;
		public Button btnUse;
		public Button btnAdd;
		public Button btnReduce;
		public Text txtResHave;
		public Text txtItemMax;
		public Text txtItemUse;
		public Text txtTotalNum;
		public GameObject goTotalOver;
		public GameObject goShowRes;
		public Text txtResCost;
	}
}
