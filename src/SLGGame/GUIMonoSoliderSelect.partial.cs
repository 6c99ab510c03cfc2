/*
 * Widget references for the troop select window: close button, troop label and count label.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoSoliderSelect
	{
		public Button btnClose;
		public Text txtSolider;
		public Text txtNum;
	}
}
