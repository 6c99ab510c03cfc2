/*
 * One hero in the battle view: icon and frame, a skill button, SP and HP sliders, and a skill-show
 * object.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoBattleHeroItem : _AALBasicUIWndMono
	{
		public Image imgHeroIcon;
		public Image imgHeroFrame;
		public Button btnHeroSkill;
		public Slider sldSp;
		public Slider sldHp;
		public GameObject goSkillShow;
	}
}
