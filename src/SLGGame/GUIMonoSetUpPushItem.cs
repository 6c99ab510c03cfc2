/*
 * One push setting row: an on toggle, an off toggle and an info label.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSetUpPushItem : _AALBasicUIWndMono
	{
		public Toggle tgOn;
		public Toggle tgOff;
		public Text txtInfo;
	}
}
