/*
 * Window component deriving from _AALBasicUIWndMono that declares only an empty constructor.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
	public class GuiMonoVisitTeamGridItem : _AALBasicUIWndMono
	{
		public GuiMonoVisitTeamGridItem()
		{
		}
	}
}
