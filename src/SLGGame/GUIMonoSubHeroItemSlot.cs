/*
 * One hero item slot: the item view, a sign button and a click button.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubHeroItemSlot : _AALBasicUIWndMono
	{
		public Button btnItemSign;
		public GUIMonoHeroSelectNewItem monoItem;
		public Button btnClick;
	}
}
