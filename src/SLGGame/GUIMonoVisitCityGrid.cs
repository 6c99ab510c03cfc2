/*
 * A grid window typed on the visit city item; all its behaviour comes from the generic base.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoVisitCityGrid : _TALUGUIMonoGridWnd<GUIMonoVisitCityItem>
	{
	}
}
