/*
 * Adds a tip text, a slider value text and the loading slider.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoLoading
	{
		public Text txtTip;
		public Text txtSldVale;
		public Slider SldLoading;
	}
}
