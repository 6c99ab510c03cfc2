/*
 * One halo entry: its icon, name and description texts, and a list of soldier attribute views.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoHaloViewItem : _AALBasicUIWndMono
	{
		public Image imgHaloIcon;
		public List<GUIMonoSoliderAttribute> gUIMonoSoliderAttributeList;
		public Text txtHaloName;
		public Text txtHaloDes;
	}
}
