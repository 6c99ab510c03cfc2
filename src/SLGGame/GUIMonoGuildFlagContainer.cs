/*
 * A container of flag option items; its only added field is a toggle group.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildFlagContainer : _TALUGUIMonoContainerWnd<GUIMonoGuildFlagContainerItem>
	{
		public ToggleGroup tgGroup;
	}
}
