/*
 * One strength point row: bonus and title objects, and title, name and value texts.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoPlayerStrengthPointItem : _AALBasicUIWndMono
	{
		public GameObject goBonus;
		public GameObject goTitle;
		public Text txtTitle;
		public Text txtName;
		public Text txtValue;
	}
}
