using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubGuildViewInfo : _AALBasicUIWndMono
	{
		public Button btnClose;
		public Button btnViewInfo;
		public Button btnSendMail;
		public Button btnAssistDefense;
		public Button btnJobChange;
		public Button btnKickoutGuild;
	}
}
