/*
 * Holds the battle record mail window's references and has no logic: lists of soldier death,
 * resource, reward and spy resource items, info panels for both sides, nine buttons, a scroll
 * rect, and objects grouping the battle, spy, resources, reward and soldier death sections.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// Window prefab Win_MailBattleRecord, loaded from ui/ui_game.
	/// </summary>
	public class GUIMonoMailBattleRecord : _AALBasicUIWndMono
	{
		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}

		public static string objName
		{
			get { return "Win_MailBattleRecord"; }
		}

		public Image imgBgContent;
		public List<GUIMonoSoliderDieItem> soliderDieItemList;
		/// <summary>
		/// Same item type as resourcesSpyItems below; one list serves the resources section, the
		/// other the spy resources section.
		/// </summary>
		public List<GUIMonoSubSpiedOnItem> resourcesItems;
		public List<GUIMonoBackpackItem> rewardItems;
		public List<GUIMonoSubSpiedOnItem> resourcesSpyItems;
		/// <summary>
		/// Two panels of one type, one for the player's side and one for the enemy's.
		/// </summary>
		public GUIMonoBattleDetailPlayInfo myBattleDetailPlayInfo;
		public GUIMonoBattleDetailPlayInfo enemyBattleDetailPlayInfo;
		public Button btnClose;
		public Button btnDel;
		public Button btnCollect;
		public Button btnPre;
		public Button btnNext;
		public Button btnGoto;
		public Button btnRePlay;
		public Button btnStatistics;
		public Button btnRevenge;
		public GameObject goBattleDetail;
		public GameObject goSpyDetail;
		public GameObject goSpy;
		public ScrollRect scrollRect;
		public Text txtSuccess;
		public Text txtFailures;
		public GameObject goBattle;
		public GameObject goBtnList;
		public Text txtResultContent;
		public Text txtPage;
		public Text txtSendTime;
		public Text txtContent;
		public Text txtPos;
		/// <summary>
		/// Spy resources, resources and reward each come as a section object, a list object and a
		/// null object, in that order.
		/// </summary>
		public GameObject goSpyResources;
		public GameObject goSpyResList;
		public GameObject goSpyResNull;
		public GameObject goResources;
		public GameObject goResList;
		public GameObject goResNull;
		public Text txtSnatch;
		public GameObject goReward;
		public GameObject goRewardList;
		public GameObject goRewardNull;
		public GameObject goSoliderDie;
	}
}
