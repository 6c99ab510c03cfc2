/*
 * Names the shop prefab and holds its close button and title; shop rows use the same item template
 * type as the recharge shop.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// Window prefab Win_Shop, loaded from ui/ui_game.
	/// </summary>
	public class GUIMonoShop : _AALBasicUIWndMono
	{
		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}

		public static string objName
		{
			get { return "Win_Shop"; }
		}

		public Button btnClose;
		public Text txtTitle;
		public GUIMonoRechargeShopItem itemTemplate;
	}
}
