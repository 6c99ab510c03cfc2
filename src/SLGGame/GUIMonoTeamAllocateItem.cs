/*
 * Partial window component on _AALBasicUIWndMono; this part declares only an empty constructor.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	public partial class GUIMonoTeamAllocateItem : _AALBasicUIWndMono
	{
		public GUIMonoTeamAllocateItem()
		{
		}
	}
}
