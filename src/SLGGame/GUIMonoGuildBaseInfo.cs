/*
 * Guild base info window, Win_GuildBaseInfo under ui/ui_game. It holds the flag and the name,
 * level, member, language, apply mode and announcement texts, plus an edit object, an announcement
 * input, and edit and save buttons.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildBaseInfo : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_GuildBaseInfo"; } }

		public GUIMonoSubGuildFlag monoFlag;
		public Text txtGuildName;
		public Text txtLevel;
		public Text txtMember;
		public Text txtLanguage;
		public Text txtApplyMode;
		public Text txtAnnounce;
		public GameObject goEdit;
		public InputField inputAnnounce;
		public Button btnEditAnn;
		public Button btnSaveAnn;
		public Button btnClose;
	}
}
