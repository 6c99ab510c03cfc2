using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoArenaHeroDetailsItem : _AALBasicUIWndMono
	{
		public GUIMonoHeroIconItem heroIconItem;
		public Slider sldProgressBar;
		public GameObject goFilldtf;
		public GameObject goFilladd;
		public GameObject goFillatk;
		public Text txtNumber;
	}
}
