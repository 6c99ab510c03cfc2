/*
 * Names the resource bundle prefab and holds its close button, its title and held-amount labels,
 * and the row template that bundle lines are made from.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// Window prefab Win_ResBundleUse, loaded from ui/ui_game.
	/// </summary>
	public class GUIMonoResBundleUse : _AALBasicUIWndMono
	{
		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}

		public static string objName
		{
			get { return "Win_ResBundleUse"; }
		}

		public Button btnClose;
		public Text txtTitle;
		public Text txtHave;
		public GUIMonoResBundleUseItem itemTemplate;
	}
}
