/*
 * One hero upgrade grid cell: a hero icon and an experience text.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoHeroUpgradeGridItem : _TALUGUIMonoGridItem
	{
		public Image imgHeroIcon;
		public Text txtExp;
	}
}
