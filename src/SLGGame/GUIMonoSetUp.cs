/*
 * Names the settings prefab and holds its close button and the account page, a sub view that
 * carries its own widget set.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// Window prefab Win_SetUp, loaded from ui/ui_game.
	/// </summary>
	public class GUIMonoSetUp : _AALBasicUIWndMono
	{
		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}

		public static string objName
		{
			get { return "Win_SetUp"; }
		}

		public Button btnClose;
		public GUIMonoSubSetUpAccount accountPage;
	}
}
