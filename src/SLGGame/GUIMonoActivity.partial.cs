/*
 * Inspector references for the activity window: its activity container and its close button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoActivity
	{
		public GUIMonoActivityContainer monoActivityContainer;
		public Button btnClose;
	}
}
