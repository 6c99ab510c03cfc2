/*
 * Bindings for one speed-up grid row: an item display, done, diamond, free and continuity buttons,
 * and name, description and cost texts.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoSpeedUpItem : _TALUGUIMonoGridItem
	{
		public GUIMonoBackpackItem item;
		public Button doneBtn;
		public Button diamondSpeedBtn;
		public Button freeBtn;
		public Button continuityBtn;
		public Text itemDes;
		public GameObject itemIconGo;
		public GameObject numGo;
		public GameObject diamondIconGo;
		public GameObject freeIconGo;
		public Text itemName;
		public Text goldCost;
		/// <summary>
		/// Objects for the free option's text and its lock.
		/// </summary>
		public GameObject freeetxtGo;
		public GameObject freeLockGo;
	}
}
