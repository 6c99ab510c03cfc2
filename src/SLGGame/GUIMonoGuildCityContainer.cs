/*
 * Container of guild city items; it adds nothing to its generic base.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildCityContainer : _TALUGUIMonoContainerWnd<GUIMonoGuildCityItem>
	{
	}
}
