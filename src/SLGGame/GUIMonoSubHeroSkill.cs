/*
 * One hero skill: icon, name label and a button to open its detail.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubHeroSkill : _AALBasicUIWndMono
	{
		public Image imgIcon;
		public Button btnDetail;
		public Text txtName;
	}
}
