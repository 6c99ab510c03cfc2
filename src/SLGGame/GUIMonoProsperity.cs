/*
 * Prosperity window references with no logic: close, per, per-close and buy buttons, the
 * prosperity text and progress slider, recovery speed and time, a fire tip, target texts, a list
 * of tip texts, diamond cost, and a per sub-window object beside current, scale and lose texts.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// Window prefab Win_Prosperity, loaded from ui/ui_game.
	/// </summary>
	public class GUIMonoProsperity : _AALBasicUIWndMono
	{
		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}

		public static string objName
		{
			get { return "Win_Prosperity"; }
		}

		public Button closeBtn;
		public Button perBtn;
		public Button perCloseBtn;
		public Button buyBtn;
		public Text prosperityTxt;
		public Slider progressSlider;
		public Text recoverySpeedTxt;
		public GameObject recoveryTimeGo;
		public Text recoveryTimeTxt;
		public GameObject fireTipGo;
		public Text targetTxt;
		public Text targetPerTxt;
		public List<Text> tipsTxt;
		public Text recoveryDiamodTxt;
		public GameObject costDiamondGo;
		public Text currentPerTxt;
		public Text scalePerTxt;
		public Text loseTxt;
		public Text losePerTxt;
		public GameObject perSubWndGo;
	}
}
