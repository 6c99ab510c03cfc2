/*
 * Widget references for one hero slot of a record: icon, level text and hero object.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoRecordHeroItem : _AALBasicUIWndMono
	{
		public Image imgIcon;
		public Text txtLevel;
		public GameObject goHero;
	}
}
