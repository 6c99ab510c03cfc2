/*
 * One VIP benefit row: a content label and a sign image.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoVipItem
	{
		public Text txtContent;
		public Image imgSign;
	}
}
