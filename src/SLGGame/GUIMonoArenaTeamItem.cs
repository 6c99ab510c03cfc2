/*
 * One arena team entry, showing its team number text and its power number text.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoArenaTeamItem : _AALBasicUIWndMono
	{
		public Text txtTeamNum;
		public Text txtPowerNum;
	}
}
