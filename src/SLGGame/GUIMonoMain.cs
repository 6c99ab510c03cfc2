/*
 * Holds the main screen's references and has no logic: sub-views for world map selection, chat and
 * player info, buttons for most features, five resource icons and texts with four sliders, a queue
 * panel with an array of queue lines, red-dot markers, task, buff shop and max-tip objects, and
 * city, world map and position labels.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// Window prefab Win_Main, loaded from ui/ui_game.
	/// </summary>
	public class GUIMonoMain : _AALBasicUIWndMono
	{
		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}

		public static string objName
		{
			get { return "Win_Main"; }
		}

		public GUIMonoWorldMapSelect worldmapSelect;
		/// <summary>
		/// The chat strip: one chat button and a list of chat line texts.
		/// </summary>
		public GUIMonoMainChat monoMainChat;
		/// <summary>
		/// Its own class holds the VIP, energy, AP, hunt token and diamond buttons, currency and
		/// stat texts, and the experience slider.
		/// </summary>
		public GUIMonoPlayerInfo gUIMonoPlayerInfo;
		public Image headIcon;
		public Button headBtn;
		public GameObject headRedPoint;
		public Button btnHeroInfo;
		public Button btnShopMerchantman;
		public Button btnBuidlingShopBtn;
		public Button btnShopBtn;
		public Button btnRechargeShop;
		public Button btnMiniMap;
		public Button btnMap;
		public Button btnCity;
		public Button btnBuidling;
		public Button btnArmyBuilding;
		public Button btnBattleTeam;
		public Button btnBackpack;
		public Button btnRadar;
		public GameObject BtnFocuseOnCastle;
		public Button btnCollection;
		public Button btnGuild;
		public Button btnGuildHelp;
		public Button btnGold;
		public Button btnGrain;
		public Button btnWood;
		public Button btnStone;
		public Button btnIron;
		public Button btnMail;
		public Button btnBuffShop;
		public Button btnProsperity;
		public Button btnLevel;
		public Button btnHome;
		public Button btnTask;
		public Button btnRankSystem;
		public Button btnSetting;
		public Button btnPlot;
		public Button btnTaskBar;
		public Button btnGotoTask;
		public Button btnTaskReceive;
		public Button btnActivity;
		public Button RechargeGiftBagBtn;
		public Button btnInvade;
		public Button btnTutorial;
		public Button btnMainLine;
		public Button queueBtn;
		public Button btnCapital;
		public Button btnAddDiamond;
		public Button btnGoto;
		public Image imgGold;
		public Image imgWood;
		public Image imgStone;
		public Image imgIron;
		public Image imgGrain;
		public Text txtGold;
		public Text txtIron;
		public Text txtWood;
		public Text txtStone;
		public Text txtGrain;
		/// <summary>
		/// Gold has an icon and a text but no slider; only wood, stone, iron and grain get one.
		/// </summary>
		public Slider sliderWood;
		public Slider sliderStone;
		public Slider sliderIron;
		public Slider sliderGrain;
		public Text txtUpgradeQueue;
		public Text txtArmyUpgradeQueue;
		public Text txtProsperity;
		public Text txtTeamManage;
		public GameObject queueBtnImag1;
		public GameObject queueBtnImag2;
		public GameObject queueRootGo;
		/// <summary>
		/// Each entry's SetInfo stores the id and queue type, looks up the name under the
		/// QueueType_ language key, formats the seconds as hours, minutes and seconds, and clamps
		/// progress into 0 to 1, so 1.4 shows as a full bar.
		/// </summary>
		public GUIMonoQueueItem[] queueItemList;
		public Text queueCountTxt;
		public GameObject goShopRedIcon;
		public GameObject goGuildRedIcon;
		public GameObject goTaskRedIcon;
		public GameObject goTutorialRedIcon;
		public GameObject goHeroRedIcon;
		public GameObject goBackpackRedIcon;
		public GameObject goActivityRedIcon;
		public GameObject goDungeonRedIcon;
		public GameObject goTeamRedIcon;
		public GameObject BuildingShopRedIcon;
		/// <summary>
		/// The mail marker pairs with a text for the unread number.
		/// </summary>
		public GameObject goMailRedDot;
		public Text txtMailRedDotNum;
		public GameObject goTask;
		public Text txtTaskDesc;
		public Text txtMobilizationTime;
		public Text txtStrategiesTime;
		public GameObject buffShopShadowGo;
		public GameObject buffShopSafeGo;
		public GameObject buffShopNormalGo;
		public GameObject buffShopRedPoint;
		public Text buffShopNumTxt;
		public Text buffShopCountDownTxt;
		public Text txtInvadeNum;
		public GameObject goStrengthMaxTip;
		public GameObject goForceMaxTip;
		public GameObject goExecutionMaxTip;
		public Animation animaMaxTip;
		/// <summary>
		/// City and world map objects, then X, Y and distance labels and a point object.
		/// </summary>
		public GameObject goCity;
		public GameObject goWorldMap;
		public Text lbl_PosX;
		public Text lbl_PosY;
		public Text lblDistance;
		public GameObject point;
	}
}
