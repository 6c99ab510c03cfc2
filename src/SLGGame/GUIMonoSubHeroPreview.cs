/*
 * Hero preview page: style and camp images, a raw image avatar, arm and camp buttons with their
 * labels, power, name and stage labels, and star objects.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubHeroPreview : _AALBasicUIWndMono
	{
		public Image imgStyle;
		public Image imgCamp;
		public RawImage imgHeroAvatar;
		public GameObject btnArm;
		public GameObject btnCamp;
		public Text txtPower;
		public GameObject goArm;
		public Text txtArm;
		public GameObject goTxtCamp;
		public Text txtCamp;
		public Text txtName;
		public Text txtHeroStage;
		public List<GameObject> goStars;
	}
}
