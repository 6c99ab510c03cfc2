/*
 * Hero list window: static asset names, the hero grid holding the entries, and a close button.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoHeroListNew : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_HeroListNew"; } }
		public GUIMonoHeroGrid monoHeroGrid;
		public Button btnClose;
	}
}
