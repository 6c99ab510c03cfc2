/*
 * Actions on a guild member: close, view info, send mail, change job, kick out, and assist defense
 * held as a plain object.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubGuildViewInfo : _AALBasicUIWndMono
	{
		public Button btnClose;
		public Button btnViewInfo;
		public Button btnSendMail;
		public Button btnJobChange;
		public Button btnKickoutGuild;
		public GameObject btnAssistDefense;
	}
}
