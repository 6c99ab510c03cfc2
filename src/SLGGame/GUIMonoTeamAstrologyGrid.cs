/*
 * Container window whose element type is GUIMonoAstrologyTeamItem; no members are added here.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	public class GUIMonoTeamAstrologyGrid : _TALUGUIMonoContainerWnd<GUIMonoAstrologyTeamItem>
	{
		public GUIMonoTeamAstrologyGrid()
		{
		}
	}
}
