/*
 * Holds the talent unlock description labels as a list, plus a bootGo object.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoTalentUnlcokDesc
	{
		public List<Text> unlockDescTxt;
		public GameObject bootGo;
	}
}
