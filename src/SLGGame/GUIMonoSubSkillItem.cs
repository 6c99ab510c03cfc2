/*
 * One skill row: icon, name, description and level labels, a go button, an unlock object and a
 * select button object.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubSkillItem : _AALBasicUIWndMono
	{
		public Image imgSkillIcon;
		public Button btnGo;
		public Text txtSkillName;
		public Text txtSkillDesc;
		public Text txtSkillLevel;
		public GameObject goUnlock;
		public GameObject btnSelectGo;
	}
}
