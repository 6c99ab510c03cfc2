/*
 * One row of the arena rank grid: head icon, rank number image and text, background, name, level
 * and power texts, and a button.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoArenaRankGridItem : _TALUGUIMonoGridItem
	{
		public Image headIconImg;
		public Image numImg;
		public Image bgImg;
		public Button btn;
		public Text nameTxt;
		public Text levelTxt;
		public Text powerTxt;
		public Text numTxt;
	}
}
