/*
 * One level reward cell: an icon image and a number text.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoLevelRewardGridItem : _TALUGUIMonoGridItem
	{
		public Image imgIcon;
		public Text txtNum;
	}
}
