/*
 * Window class whose static accessors return the asset path "ui/ui_game" and the object name
 * "Win_VisitTeamEidt".
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
	public class GuiMonoVisitTeamEditor : _AALBasicUIWndMono
	{
		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}
		
		public static string objName
		{
			get { return "Win_VisitTeamEidt"; }
		}
		public GuiMonoVisitTeamEditor()
		{
		}
	}
}
