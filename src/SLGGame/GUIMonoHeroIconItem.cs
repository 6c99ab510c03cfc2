/*
 * A hero icon: portrait and frame images, a level text and a list of star objects; the selection
 * list item derives from it.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoHeroIconItem : _AALBasicUIWndMono
	{
		public Image imgIcon;
		public Image imgFrame;
		public Text txtLevel;
		public List<GameObject> goStars;
	}
}
