/*
 * One row of the gift bag detail grid, holding a single backpack item display.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoRechargeGiftBagDetailsGridItem : _TALUGUIMonoGridItem
	{
		public GUIMonoBackpackItem item;
	}
}
