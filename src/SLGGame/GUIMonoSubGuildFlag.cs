/*
 * A guild flag drawn from three images: frame, color and icon.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubGuildFlag : _AALBasicUIWndMono
	{
		public Image imgFrame;
		public Image imgColor;
		public Image imgIcon;
	}
}
