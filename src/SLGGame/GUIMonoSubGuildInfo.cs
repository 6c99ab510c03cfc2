/*
 * Guild info page: the flag, labels for name, level, members, prosperity, language, apply mode and
 * internal announcement, an input with edit and save buttons for that announcement, and manage,
 * donate and daily goals buttons.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubGuildInfo : _AALBasicUIWndMono
	{
		public GUIMonoSubGuildFlag monoFlag;
		public Text txtGuildName;
		public Text txtLevel;
		public Text txtMember;
		public Text txtProsperity;
		public Text txtLanguage;
		public Text txtApplyMode;
		public Text txtInternalAnnounce;
		public GameObject goEdit;
		public InputField inputAnnounce;
		public Button btnEditAnn;
		public Button btnSaveAnn;
		public Button btnManage;
		public Button btnDonate;
		public Button btnDailyGoals;
	}
}
