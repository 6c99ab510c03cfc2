/*
 * Guild window references, Win_Guild under ui/ui_game. It holds the info, member and city toggles
 * with their sub-panels, a view info panel, and the objects and buttons for upgrade, give up and
 * cancel give up.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuild : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_Guild"; } }

		public Button btnClose;
		public Toggle tgInfo;
		public Toggle tgMember;
		public Toggle tgCity;
		public GUIMonoSubGuildInfo monoSubGuildInfo;
		public GUIMonoSubGuildMember monoSubGuildMember;
		public GUIMonoSubGuildCity monoSubGuildCity;
		public GUIMonoSubGuildViewInfo monoSubViewInfo;
		public GameObject goUpgradeOrGiveUp;
		public GameObject goGiveUp;
		public GameObject goCancelGiveUp;
		public Button btnUpgrade;
		public Button btnGiveUp;
		public Button btnCancelGiveUp;
	}
}
