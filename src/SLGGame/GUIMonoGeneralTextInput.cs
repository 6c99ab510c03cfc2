/*
 * Shared text input dialog, Win_GeneralTextInput under ui/ui_game. It holds a name input, close,
 * sure and random buttons, legal and illegal markers, a cost object and text, and the title, tips
 * and remaining character count texts.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGeneralTextInput : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_GeneralTextInput"; } }

		public InputField inputName;
		public Button btnClose;
		public Button btnSure;
		public Button btnRandom;
		public GameObject goLegal;
		public GameObject goIllegal;
		public GameObject goCost;
		public Text txtCost;
		public Text txtTitle;
		public Text txtTips;
		public Text txtResidualChar;
	}
}
