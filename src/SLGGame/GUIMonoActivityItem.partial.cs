/*
 * Inspector references for one activity entry: the name text, the time text and the red dot icon.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoActivityItem
	{
		public Text txtName;
		public Text txtTime;
		public GameObject goRedIcon;
	}
}
