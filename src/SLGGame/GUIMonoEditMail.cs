/*
 * Mail editing window, Win_EditMail under ui/ui_game: a content input, a friend input, a title
 * text, and send and close buttons.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoEditMail : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_EditMail"; } }

		public InputField inputContent;
		public Button btnClose;
		public Button btnSend;
		public InputField inputFriend;
		public Text txtTitle;
	}
}
