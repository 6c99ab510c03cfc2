/*
 * Holds the bar's prefab references: friend and enemy markers, hp, shield, overflow and sp
 * sliders, and buff icons.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class WCGGGUIMonoBloodBar : _AALBasicUIWndMono
	{
		public GameObject goFriend;
		public GameObject goEnemy;
		public Slider sldHp;
		public Slider sldShield;
		public Slider sldOverflow;
		public Slider sldSp;
		public Image imgHp;
		public List<Image> imgBuffIconList;
	}
}
