/*
 * Inspector references for one team slot when teams are arranged. It holds the selection, lock and
 * idle states, status and target texts, position, level, a gatherer slider with count and time,
 * and a time slider.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoArrangeTeamItem
	{
		public Image imgResource;
		public Button btnSelected;
		public GameObject goSelected;
		public GameObject goLock;
		public GameObject goIdle;
		public GameObject goStatus;
		public GameObject goTeamNum;
		public Text txtIdle;
		public GameObject goTargetName;
		public GameObject goTime;
		public GameObject goSetAuto;
		public GameObject goPosition;
		public Slider sldGatherer;
		public Text txtStatus;
		public Text txtTargetName;
		public Text txtLevel;
		public Text txtPosition;
		public Text txtGathererProgressCount;
		public Text txtGathererProgressTime;
		public Text txtTime;
		public Slider sliderTime;
	}
}
