/*
 * One source entry: icon, name label, click button and a lock object.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubSourceItem : _AALBasicUIWndMono
	{
		public Image imgIcon;
		public Button btnClick;
		public Text txtName;
		public GameObject goLock;
	}
}
