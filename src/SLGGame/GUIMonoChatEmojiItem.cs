/*
 * One emoji cell in the chat emoji grid: its icon and its selection toggle.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoChatEmojiItem : _TALUGUIMonoGridItem
	{
		public Image imgIcon;
		public Toggle tgSelect;
	}
}
