/*
 * One chat row holding two message items, one on the left and one on the right.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	public class GUIMonoChatItem : _TALUGUIMonoGridItem
	{
		public GUIMonoChatInfoItem monoChatLeft;
		public GUIMonoChatInfoItem monoChatRight;
	}
}
