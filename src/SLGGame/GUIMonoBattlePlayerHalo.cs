/*
 * One side's halo display in battle: the halo view items, their panel and a halo count text.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoBattlePlayerHalo : _AALBasicUIWndMono
	{
		public List<GUIMonoHaloViewItem> haloViewItemList;
		public GameObject goHaloPanel;
		public Text txtHaloNum;
	}
}
