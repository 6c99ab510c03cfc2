/*
 * One flag option: a selection toggle and its icon image.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildFlagContainerItem : _AALBasicUIWndMono
	{
		public Toggle tgSelect;
		public Image imgIcon;
	}
}
