/*
 * One hero's row in the arena details: the hero icon, a progress slider, a number text and three
 * fill transforms.
 */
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
		public RectTransform goFilldtf;
		public RectTransform goFilladd;
		public RectTransform goFillatk;
		public Text txtNumber;
	}
}
