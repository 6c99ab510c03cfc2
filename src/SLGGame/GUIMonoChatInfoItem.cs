/*
 * One chat message bubble. It holds the icon, board and player images, the name, VIP level, time
 * and content texts, buttons for icon and message clicks, the translate controls, and the emoji
 * and system objects.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoChatInfoItem : _AALBasicUIWndMono
	{
		public Image imgIcon;
		public Image imgBoard;
		public Image imgPlayer;
		public Button btnTranslate;
		public Button btnIconClick;
		public Button btnMsgClick;
		public Text txtContent;
		public Text txtTranslateTip;
		public Text txtName;
		public Text txtVipLevel;
		public Text txtSendTime;
		public GameObject goEmoji;
		public GameObject goTranslate;
		public GameObject goIcon;
		public GameObject goSystem;
	}
}
