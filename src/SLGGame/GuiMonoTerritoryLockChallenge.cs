/*
 * Prefab bindings for window Win_TerritoryLockChallenge in ui/ui_game: close and attack buttons, a
 * hero raw image, and texts for talk, name, power and description.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoTerritoryLockChallenge : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_TerritoryLockChallenge"; } }

		public Button closeBtn;
		public Button atkBtn;
		public RawImage heroRawImg;
		public Text talkTxt;
		public Text nameTxt;
		public Text powerTxt;
		public Text describeTxt;
	}
}
