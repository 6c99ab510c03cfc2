/*
 * Drives the main in-game HUD window. Once its prefab is built through SLGGameResModule,
 * _onWndInitDone wraps the sub-panels and binds the buttons. Each show fills resources, player
 * info, red dots, tasks, buffs and the timed-queue panel, then subscribes to SlgMsgSend messages
 * that keep those parts current. Hiding unsubscribes the same handlers, so show and hide must stay
 * paired. A per-second timer message advances the buff countdowns and rebuilds the queue panel,
 * while shared fields hold the world-map menu state and GoToMainCity switches between the city and
 * world-map views.
 */
namespace SLGGame {
	using UnityEngine;
	using UnityEngine.UI;
	using System.Collections.Generic;
	using GarvaFen;
	using SLGGame.RefData;
	using System.Linq;

	#region UI --- public component define
	public partial class GUIWndMain : SLGBasicUIWnd<GUIWndMain, GUIMonoMain>
	{
		#region resource latest async load, do not erase and create
		/// <summary>
		/// Asset path and object name come from GUIMonoMain's own constants, so the prefab location
		/// is defined in one place on the mono class.
		/// </summary>
		protected override string _monoAssetPath
		{
			get
			{
				return GUIMonoMain.assetPath;
			}
		}
		protected override string _monoObjName
		{
			get
			{
				return GUIMonoMain.objName;
			}
		}
		/// <summary>
		/// Resources for this window are loaded through the game's shared resource module instance.
		/// </summary>
		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}
		/// <summary>
		/// Registers the window on the NORMAL UI layer and gives menuPos, taskList and
		/// seniorMoveRollName starting values so later reads never see null; taskList is reused as
		/// a scratch buffer by GetShowTask.
		/// </summary>
		public GUIWndMain()
			: base(GarvaFen.EALUIWndLayer.NORMAL)
		{
			menuPos = Vector2.zero;
			taskList = new List<Task>();
			seniorMoveRollName = string.Empty;
		}
		#endregion

		/// <summary>
		/// Resource type of the world-map menu as last stored by SetWorldMapMenuType; it becomes
		/// WorldMapMenuResType.None after a hide or a march start resets the menu.
		/// </summary>
		public WorldMapMenuResType MenuType
		{
			get
			{
				return _m_vMenuType;
			}
		}

		# region the message triggered respond function of sub or sub-sub window
		protected override void _onShowWnd()
		{
			// Every HUD section is refreshed from the current managers before any subscription, so
			// the window is correct on show even if no message arrives. The march-list request at
			// the end passes no callback and only updates BattleTeamMgr's data.
			ALUGUICommon.setGameObjEnable(wnd, true);
			InitResource();
			InitPlayInfo();
			SetProsperity();
			RefreshRedIcon();
			RefreshMainChat();
			RefreshTeamManage();
			RefreshActivityIcon();
			OnUpdateMainlineTask(null);
			RefreshBuffShopState(null);
			UpdateQueue();
			UpdateSpiedOn(null);
			// City-only elements and the power-limit tips depend on whether the main scene's
			// MainType is MAINCITY at the moment of showing.
			RefreshStage(_NORRADORBasicUIScene<WCGGUISceneMain>.instance.MainType == SLGUIViewType.MAINCITY);
			BattleTeamMgr.instance.RequestGetMyMarchList(null);

			// Each registration here has a matching UnregisterMsg in _onHideWnd; adding a handler
			// on one side only would leave it firing after hide or missing after a reshow. The
			// plain and _S variant of each currency message route to the same refresh.
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, RefreshGold);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, RefreshGold);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON, RefreshIron);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON_S, RefreshIron);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD, RefreshWood);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD_S, RefreshWood);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE, RefreshStone);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE_S, RefreshStone);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN, RefreshGrain);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN_S, RefreshGrain);
			SlgMsgSend.RegisterMsg(SlgMsgType.CITYBUILD_FIXBUILDING, RefreshUpgradeQueue);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, RefreshUpgradeQueue);
			SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_UPGRADEBUILDING_CALLBACK, RefreshCreateQueue);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_ARMYQUEUE_CALLBACK, RefreshArmyQueue);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_SHOWSTART, RefreshMarchShowStart);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAIL_UNREADNUM, RefreshMailRedDot);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_PROSPERITY_CALLBACK, RefreshProsperity);

			//上线红点问题
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST, RefreshGuildRedIcon);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST, RefreshGuildRedIcon);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, UpdateMarchMyStageChg);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SHOP_REDICON, UpdateShopRedIcon);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_DAILY_REFRESH_VALUE_CHANGED, UpdateGuildRedIcon);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAINLINE_TASK, OnUpdateMainlineTask);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUIDE_TASK, OnUpdateMainlineTask);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_VIPLEVELUP, OnUpdateVipLevel);

			SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, OnUpdateTime);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_INVADE, UpdateMarchInvade);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_BUFF_TIME, RefreshBuffShopState);
			SlgMsgSend.RegisterMsg(SlgMsgType.LOAD_MAP_END, OnCityMapLoadEnd);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SPIEDON, UpdateSpiedOn);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_GUILD_CHANGE, OnGuildChange);
			// UPDATE_GUILD_HELP_LIST is subscribed twice with different handlers:
			// RefreshGuildRedIcon above updates the guild red dot, and OnUpdateGuildHelpRed
			// toggles the one-key help button.
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST, OnUpdateGuildHelpRed);
			// The recharge gift is triggered only when CityMapModel.ShowMapUnLock returns false;
			// when it returns true no gift is triggered on this show.
			if (!Singleton<CityMapModel>.instance.ShowMapUnLock())
			{
				Singleton<RechargeGiftMgr>.instance.TriggerGift();
			}
			// Broadcast last, after subscriptions and initial refreshes, so listeners reacting to
			// the main window opening find it populated.
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIN_OPENED, null);
		}

		protected override void _onHideWnd()
		{
			#region 注册事件也
			// Mirror of _onShowWnd's registration list, in the same order, including both
			// UPDATE_GUILD_HELP_LIST handlers.
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, RefreshGold);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, RefreshGold);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON, RefreshIron);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON_S, RefreshIron);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD, RefreshWood);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD_S, RefreshWood);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE, RefreshStone);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE_S, RefreshStone);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN, RefreshGrain);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN_S, RefreshGrain);
			SlgMsgSend.UnregisterMsg(SlgMsgType.CITYBUILD_FIXBUILDING, RefreshUpgradeQueue);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, RefreshUpgradeQueue);
			SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_UPGRADEBUILDING_CALLBACK, RefreshCreateQueue);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_ARMYQUEUE_CALLBACK, RefreshArmyQueue);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_SHOWSTART, RefreshMarchShowStart);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAIL_UNREADNUM, RefreshMailRedDot);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_PROSPERITY_CALLBACK, RefreshProsperity);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST, RefreshGuildRedIcon);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST, RefreshGuildRedIcon);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, UpdateMarchMyStageChg);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SHOP_REDICON, UpdateShopRedIcon);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_DAILY_REFRESH_VALUE_CHANGED, UpdateGuildRedIcon);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAINLINE_TASK, OnUpdateMainlineTask);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUIDE_TASK, OnUpdateMainlineTask);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_VIPLEVELUP, OnUpdateVipLevel);
			SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnUpdateTime);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_INVADE, UpdateMarchInvade);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_BUFF_TIME, RefreshBuffShopState);
			SlgMsgSend.UnregisterMsg(SlgMsgType.LOAD_MAP_END, OnCityMapLoadEnd);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SPIEDON, UpdateSpiedOn);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_GUILD_CHANGE, OnGuildChange);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST, OnUpdateGuildHelpRed);
			#endregion

			// Besides unsubscribing, hiding closes the player-info sub-window and clears the
			// world-map menu so a reshown window starts with no open menu.
			gUIWndPlayerInfo.hideWnd();
			// Passing None hides worldmapSelectWnd and clears WorldMapMgr.isOp, unless the menu
			// was already None, in which case SetWorldMapMenuType returns at once.
			SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}
		protected override void _onReset()
		{

			// Reset keeps the sub-window wrappers for reuse and only resets them and drops the
			// head texture, whereas _onDiscard below destroys them and clears the references.
			if (worldmapSelectWnd != null)
			{
				worldmapSelectWnd.resetWnd();
			}

			if (gUIWndPlayerInfo != null)
			{
				gUIWndPlayerInfo.resetWnd();
			}

			if (headIcon != null)
			{
				headIcon.discardTexture();
			}
		}
		protected override void _onDiscard()
		{
			// Discards the child wrappers and nulls their fields; after this the window must be
			// built again before methods that use worldmapSelectWnd, gUIWndPlayerInfo or headIcon
			// run.
			if (worldmapSelectWnd != null)
			{
				worldmapSelectWnd.discard();
			}

			if (gUIWndPlayerInfo != null)
			{
				gUIWndPlayerInfo.discard();
			}
			if (headIcon != null)
			{
				headIcon.discard();
				headIcon = null;
			}
			worldmapSelectWnd = null;
			gUIWndPlayerInfo = null;
		}
		/// <summary>
		/// 当窗口构建完成之后的回调通知函数
		///		在此对窗口内的各构建物件绑定触发事件
		/// </summary>
		protected override void _onWndInitDone()
		{
			// Nothing can be bound when the mono part failed to build, so binding is skipped
			// entirely.
			if (null == wnd)
			{
				return;
			}
			// The world-map menu and chat wrappers are created only when their mono parts exist;
			// RefreshWorldMapMenuState and RefreshMainChat call them directly, so these parts are
			// expected in the prefab.
			if (wnd.worldmapSelect != null)
			{
				worldmapSelectWnd = new GUIWndWorldMapSelect(wnd.worldmapSelect);
			}

			if (wnd.monoMainChat != null)
			{
				mainChatWnd = new GUIWndMainChat(wnd.monoMainChat);
			}


			//主城图标
			headIcon = new WCGGuiWndSprite(wnd.headIcon);
			//英雄信息按钮
			ALUGUICommon.combineBtnClick(wnd.btnHeroInfo, HeroInfoBtnOnClick);
			//商店按钮
			ALUGUICommon.combineBtnClick(wnd.btnShopMerchantman, onClickShopMerchantman);
			ALUGUICommon.combineBtnClick(wnd.btnBuidlingShopBtn, onClickBuidlingShopBtn);
			ALUGUICommon.combineBtnClick(wnd.btnShopBtn, onClickShopBtn);
			ALUGUICommon.combineBtnClick(wnd.btnRechargeShop, onClickRechargeShop);
			//Minimap
			ALUGUICommon.combineBtnClick(wnd.btnMiniMap, OnClickMiniMap);
			///切换场景
			ALUGUICommon.combineBtnClick(wnd.btnMap, EnterWorldMapStage);
			ALUGUICommon.combineBtnClick(wnd.btnCity, EnterCityStage);
			//建筑界面
			ALUGUICommon.combineBtnClick(wnd.btnBuidling, OnClickBuidlingBtn);
			//军械界面
			ALUGUICommon.combineBtnClick(wnd.btnArmyBuilding, OnClickArmyBuildingBtn);
			//编队界面
			ALUGUICommon.combineBtnClick(wnd.btnBattleTeam, BattleTeamOnClick);
			//背包界面
			ALUGUICommon.combineBtnClick(wnd.btnBackpack, OnClickBackpack);
			//打开雷达
			ALUGUICommon.combineBtnClick(wnd.btnRadar, OnClickRadar);
			//聚焦到主城
			ALUGUICommon.combineBtnClick(wnd.BtnFocuseOnCastle, OnClickFocuseOnCastle);
			//书签
			ALUGUICommon.combineBtnClick(wnd.btnCollection, OnClickBookmarksView);
			//公会
			ALUGUICommon.combineBtnClick(wnd.btnGuild, OnClickGuild);
			//一键公会求助
			ALUGUICommon.combineBtnClick(wnd.btnGuildHelp, OnClickGuildHelp);
			//资源
			ALUGUICommon.combineBtnClick(wnd.btnGold, OnClickGold);
			ALUGUICommon.combineBtnClick(wnd.btnGrain, OnClickGrain);
			ALUGUICommon.combineBtnClick(wnd.btnWood, OnClickWood);
			ALUGUICommon.combineBtnClick(wnd.btnStone, OnClickStone);
			ALUGUICommon.combineBtnClick(wnd.btnIron, OnClickIron);
			//邮件
			ALUGUICommon.combineBtnClick(wnd.btnMail, OnClickMail);
			//BUFF商店
			ALUGUICommon.combineBtnClick(wnd.btnBuffShop, BtnBuffShopOnClick);
			//繁荣度
			ALUGUICommon.combineBtnClick(wnd.btnProsperity, OnClickProsperity);
			//等级
			ALUGUICommon.combineBtnClick(wnd.btnLevel, OnClickLevel);
			//编队调遣
			ALUGUICommon.combineBtnClick(wnd.btnHome, BtnHomeOnClick);
			//头像
			ALUGUICommon.combineBtnClick(wnd.headBtn, OnClickHeadBtn);
			//任务
			ALUGUICommon.combineBtnClick(wnd.btnTask, OnClickTask);
			//排行榜
			ALUGUICommon.combineBtnClick(wnd.btnRankSystem, OnClickRankSystem);
			//设置
			ALUGUICommon.combineBtnClick(wnd.btnSetting, OnClickSetting);
			//进入新手引导
			ALUGUICommon.combineBtnClick(wnd.btnPlot, OnClickTaskBar);
			// btnTaskBar, btnPlot and btnTutorial all open the novice chapter window; btnTaskBar
			// is enabled or disabled by OnUpdateMainlineTask depending on the recommended task's
			// type.
			ALUGUICommon.combineBtnClick(wnd.btnTaskBar.gameObject, OnClickTaskBar);
			ALUGUICommon.combineBtnClick(wnd.btnGotoTask, OnClickTaskGo);
			ALUGUICommon.combineBtnClick(wnd.btnTaskReceive, OnClickTaskReceive);
			ALUGUICommon.combineBtnClick(wnd.btnActivity, OnClickActivity);
			ALUGUICommon.combineBtnClick(wnd.RechargeGiftBagBtn, OnClickRechargeGiftBagBtn);
			ALUGUICommon.combineBtnClick(wnd.btnInvade, OnClickInvade);
			ALUGUICommon.combineBtnClick(wnd.btnTutorial, OnClickTaskBar);
			// btnMainLine shares OnClickTask with btnTask, so both open the full task list.
			ALUGUICommon.combineBtnClick(wnd.btnMainLine, OnClickTask);
			ALUGUICommon.combineBtnClick(wnd.queueBtn, OnClickQueueBtn);
			ALUGUICommon.combineBtnClick(wnd.btnCapital, OnClickCapital);
			ALUGUICommon.combineBtnClick(wnd.btnAddDiamond, OnClickAddDiamond);
			//显示/隐藏界面，输入坐标
			ALUGUICommon.combineBtnClick(wnd.btnGoto, OnClickGoto);
			// HeartBeatScale components on the resource texts give the pulse played by
			// RefreshIron, RefreshWood, RefreshStone and RefreshGrain; gold has none and does not
			// pulse.
			ironHeart = wnd.txtIron.GetComponent<HeartBeatScale>();
			woodHeart = wnd.txtWood.GetComponent<HeartBeatScale>();
			stoneHeart = wnd.txtStone.GetComponent<HeartBeatScale>();
			grainHeart = wnd.txtGrain.GetComponent<HeartBeatScale>();
			// The queue panel starts expanded, with queueBtnImag2 shown and queueBtnImag1 hidden.
			// UpdateQueue only fills slots while queueRootGo is active in the hierarchy, so it is
			// activated before the call below.
			wnd.queueBtnImag1.SetActive(false);
			wnd.queueBtnImag2.SetActive(true);
			wnd.queueRootGo.SetActive(true);
			UpdateQueue();
		}


		/// 界面逻辑处理 定制

		/// <summary>
		/// 刷新编队占用状态
		/// </summary>
		private void UpdateMarchMyStageChg(object _objs)
		{


			// A change in a march stage can alter which teams are locked or free, so both the team
			// count label and the team red dot are recomputed; the payload is ignored.
			RefreshTeamManage();
			RefreshTeamRedPoint(null);
		}

		/// <summary>
		/// 切换商店红点
		/// </summary>
		private void UpdateShopRedIcon(object _objs)
		{
			// The payload must be a boxed int holding the shop red-icon count, or the cast throws;
			// the dot shows for counts above zero.
			int count = (int)_objs;
			ALUGUICommon.setGameObjEnable(wnd.goShopRedIcon, count > 0);
		}

		/// <summary>
		/// 切换公会红点
		/// </summary>
		private void UpdateGuildRedIcon(object _obj)
		{
			// The payload must be a SlgMsgDailyRefresh; only GuildDonate changes, and only for a
			// guild member, recompute the guild red dot from GUIWndGuild's count.
			SlgMsgDailyRefresh msg = (SlgMsgDailyRefresh)_obj;
			if (msg.type == DailyRefreshValueType.GuildDonate)
			{
				if (Singleton<GuildMgr>.instance.IsGuildMember())
				{
					ALUGUICommon.setGameObjEnable(wnd.goGuildRedIcon, SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.GetGuildRedCount() > 0);
				}
			}
		}

		/// <summary>
		/// 领任务奖励按钮
		/// </summary>
		/// <param name="go"></param>
		private void OnClickTaskReceive(GameObject go)
		{
			// Claims the reward for the recommended task by sending a request with its refId; no
			// UI is changed here, and nothing is sent when there is no recommended task.
			Task task = TaskNewMgr.instance.recommendTask;
			if (task != null)
			{
				WCGGSClientListener.instance.sendMesByLog(GCWriter_024_002_GainTaskReward.make_024_002_GainTaskReward(task.refId));
			}

		}

		/// <summary>
		/// 刷新任务显示
		/// </summary>
		/// <param name="_obj"></param>
		private void OnUpdateMainlineTask(object _obj)
		{
			//主线红点
			ALUGUICommon.setGameObjEnable(wnd.goTaskRedIcon, TaskNewMgr.instance.IsHaveTaskRed());
			//新手任务按钮
			ALUGUICommon.setGameObjEnable(wnd.btnTutorial, TaskNewMgr.instance.IsHaveGuideTask() || TutorialChapterTaskTable.ContainsKey(TaskNewMgr.instance.curGuideTaskChapter + 1));
			//新手红点
			ALUGUICommon.setGameObjEnable(wnd.goTutorialRedIcon, TaskNewMgr.instance.IsHaveGuideTaskRed());
			//任务显示
			ALUGUICommon.setGameObjEnable(wnd.goTask, TaskNewMgr.instance.recommendTask != null);
			// The red dots and tutorial button above are refreshed even with no recommended task;
			// btnTutorial stays visible while a guide task exists or TutorialChapterTaskTable has
			// an entry for the chapter after the current one. With no recommended task the task
			// bar is hidden and the rest, including the guide effect handling, is skipped.
			if (TaskNewMgr.instance.recommendTask == null)
			{
				return;
			}
			Task task = TaskNewMgr.instance.recommendTask;
			// Tutorial-type recommendations show a chapter summary and make the bar clickable;
			// other tasks disable the bar and show their description with the go button for
			// UnReach or the receive button for Reach.
			if (task.taskRef.TaskMainType == EnumTagType.Tutorial)//如果是引导任务
			{
				ALUGUICommon.setButtonEnable(wnd.btnTaskBar);

				ALUGUICommon.setGameObjEnable(wnd.btnMainLine, false);
				ALUGUICommon.setGameObjEnable(wnd.btnGotoTask, false);
				ALUGUICommon.setGameObjEnable(wnd.btnTaskReceive, false);
				ALUGUICommon.setGameObjEnable(wnd.btnPlot, true);
				// Counts guide tasks whose state is anything but UnReach; 5 guide tasks with 3 of
				// them past UnReach give the suffix (3/5). The label reads [chapter number]chapter
				// name(finished/total).
				int finishCount = 0;
				for (int i = 0; i < TaskNewMgr.instance.guideTaskList.Count; i++)
				{
					if (TaskNewMgr.instance.guideTaskList[i].state != TaskStatusType.UnReach)
					{
						finishCount++;
					}
				}
				TutorialChapterTask tutorialTaskRef = TutorialChapterTaskTable.TutorialChapterTasksByKey(TaskNewMgr.instance.curGuideTaskChapter);
				string tutorialTaskIndex = SLGLanguageSqlite.instance.getLanguage("NoviceGuideChapterNum", tutorialTaskRef.Id);
				ALUGUICommon.setLabelTxt(wnd.txtTaskDesc, StringUtil.StringBuild("[", tutorialTaskIndex, "]", SLGLanguageSqlite.instance.GetLanguage(tutorialTaskRef.TutorialChapterName), "(", finishCount, "/", TaskNewMgr.instance.guideTaskList.Count, ")"));
			}
			else
			{
				ALUGUICommon.setButtonDisable(wnd.btnTaskBar);

				ALUGUICommon.setGameObjEnable(wnd.btnMainLine, true);
				ALUGUICommon.setGameObjEnable(wnd.btnGotoTask, true);
				ALUGUICommon.setGameObjEnable(wnd.btnPlot, false);
				// This state-based call sets the final visibility of btnGotoTask after the enable
				// above; a task in a state other than UnReach or Reach shows neither button.
				ALUGUICommon.setGameObjEnable(wnd.btnGotoTask, task.state == TaskStatusType.UnReach);
				ALUGUICommon.setGameObjEnable(wnd.btnTaskReceive, task.state == TaskStatusType.Reach);
				ALUGUICommon.setLabelTxt(wnd.txtTaskDesc, TaskNewMgr.instance.GetTaskDesc(task));
			}

			// The guide effect is kept on the task bar while the current guide chapter is 2
			// through 8, or is 9 with its reward not yet received; chapter 9 with the reward
			// received, or any other chapter, takes the else branch and discards the effect.
			if (TaskNewMgr.instance.curGuideTaskChapter >= 2 && TaskNewMgr.instance.curGuideTaskChapter < 9 || (TaskNewMgr.instance.curGuideTaskChapter == 9 && TaskNewMgr.instance.recGuideTaskReward == TaskReceiveType.NotReceived))
			{
				#region MySfx
				if (_m_vMainTaskSfx != null)
				{
					// If the effect's mono was destroyed elsewhere, the stale wrapper is dropped
					// so a new effect can be loaded below.
					if (_m_vMainTaskSfx.sfxMono == null)
					{
						_m_vMainTaskSfx = null;
					}
				}

				// _m_vIsLoadMainTaskSfx blocks a second async load while one is pending, since
				// this method runs on every task update; the callback clears the flag and stores
				// the effect.
				if (_m_vMainTaskSfx == null && !_m_vIsLoadMainTaskSfx)
				{
					_m_vIsLoadMainTaskSfx = true;
                    ManekiMgr.instance.PlaySfxByMS(wnd.btnTaskBar.transform.position, DmConstant.GuideTaskMainId, DmConstant.GuideTaskSubId, (_sfx) =>
                    {
                        _m_vIsLoadMainTaskSfx = false;
                        _m_vMainTaskSfx = _sfx;
                    }, EALUIWndLayer.NORMAL, wnd.btnTaskBar.gameObject);
				}
				#endregion
			}
			else
			{
				#region MySfx
				if (_m_vMainTaskSfx != null)
				{
					_m_vMainTaskSfx.forceDiscard();
					_m_vMainTaskSfx = null;
				}
				#endregion
			}
		}

		/// <summary>
		/// 返回主界面的下一个任务内容
		/// </summary>
		/// <returns></returns>
		private Task GetShowTask()
		{
			// Picks the task for the main bar in priority order: the first receivable task; else
			// the first recommended id if it is in mainLineTaskDic; else the UnReach main-line
			// task with the lowest RecommendPriority. Returns null when none applies.
			Task taskInfo = null;
			if (TaskNewMgr.instance.canReceiveTaskList.Count == 0)
			{
				if (TaskNewMgr.instance.recommendTaskList.Count > 0)
				{
					int taskId = TaskNewMgr.instance.recommendTaskList[0];
					if (TaskNewMgr.instance.mainLineTaskDic.ContainsKey(taskId))
					{
						taskInfo = TaskNewMgr.instance.mainLineTaskDic[taskId];
					}
				}
				else
				{
					// taskList is a field reused between calls rather than a new list; it is
					// cleared before collecting the UnReach tasks.
					taskList.Clear();
					foreach (var kvp in TaskNewMgr.instance.mainLineTaskDic)
					{
						if (kvp.Value.state == TaskStatusType.UnReach)
						{
							taskList.Add(kvp.Value);
						}
					}
					if (taskList.Count > 0)
					{
						taskList.Sort(SortTask);
						taskInfo = taskList[0];
					}

				}
			}
			else
			{
				// The first receivable id is looked up with the dictionary indexer, so it must be
				// a key of mainLineTaskDic.
				taskInfo = TaskNewMgr.instance.mainLineTaskDic[TaskNewMgr.instance.canReceiveTaskList[0]];
			}
			return taskInfo;
		}
		/// <summary>
		/// 排序
		/// </summary>
		/// <param name="_t1"></param>
		/// <param name="_t2"></param>
		/// <returns></returns>
		public static int SortTask(Task _t1, Task _t2)
		{
			// Ascending order by RecommendPriority: priority 1 sorts before priority 3, so after
			// Sort the smallest value sits at index 0.
			int m1Id = _t1.taskRef.RecommendPriority;
			return m1Id.CompareTo(_t2.taskRef.RecommendPriority);
		}

		/// <summary>
		/// 当VIP等级提升时
		/// </summary>
		/// <param name="_obj"></param>
		private void OnUpdateVipLevel(object _obj)
		{
			// The queue labels show CharacterMgr's hold counts, so a VIP change reuses the full
			// upgrade-queue refresh with no building payload.
			RefreshUpgradeQueue(null);
		}

		/// <summary>
		/// 计时时间
		/// </summary>
		/// <param name="_obj"></param>
		private void OnUpdateTime(object _obj)
		{
			// Runs once per TimerInSecond message. While the Activity function is unlocked, the
			// activity entries keyed 1 and 2 each drive one countdown label, computed from that
			// activity's end time and the client's current time.
			if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Activity))
			{
				if (ActivityMgr.instance.activityDic.ContainsKey(1))
				{
					activityGroup = ActivityMgr.instance.activityDic[1];
					seconds = (int)TimeUtil.GetDeltaTimeInSeconds(activityGroup.endTime, TimeUtil.GetCurrentTimeByClient());
					ALUGUICommon.setLabelTxt(wnd.txtMobilizationTime, TimeUtil.ConvertSecondsToStringByActivity(seconds));
				}
				if (ActivityMgr.instance.activityDic.ContainsKey(2))
				{
					activityGroup = ActivityMgr.instance.activityDic[2];
					seconds = (int)TimeUtil.GetDeltaTimeInSeconds(activityGroup.endTime, TimeUtil.GetCurrentTimeByClient());
					ALUGUICommon.setLabelTxt(wnd.txtStrategiesTime, TimeUtil.ConvertSecondsToStringByActivity(seconds));
				}
			}
			// WarFeverTime and ProtectionTime are local countdowns seeded by RefreshBuffShopState
			// and lowered by one each tick. Both write the same label, so while both run the
			// protection time is the text left showing; the label hides once both reach zero.
			if (WarFeverTime > 0)
			{
				ALUGUICommon.setLabelTxt(wnd.buffShopCountDownTxt, TimeUtil.ConvertSecondsToStringByActivity(WarFeverTime));
				WarFeverTime--;
			}
			if (ProtectionTime > 0)
			{
				ALUGUICommon.setLabelTxt(wnd.buffShopCountDownTxt, TimeUtil.ConvertSecondsToStringByActivity(ProtectionTime));
				ProtectionTime--;
			}
			ALUGUICommon.setGameObjEnable(wnd.buffShopCountDownTxt, ProtectionTime > 0 || WarFeverTime > 0);
			// The queue panel is rebuilt every second so its remaining times and progress bars
			// advance.
			UpdateQueue();
		}

		private void UpdateQueue()
		{
			// Slot filling only happens while the panel is expanded. queueItemIndex restarts at
			// zero and the sources below claim slots in a fixed order (scouting, marches,
			// hospital, barracks, magic barracks, science, buildings, apparatus, astrology, wall),
			// so later sources are dropped when queueItemList runs out.
			if (wnd.queueRootGo.activeInHierarchy)
			{
				queueItemIndex = 0;
				//侦查
				foreach (var x in Singleton<InsightEyeMgr>.instance.SpyInfoList)
				{
					SetQueueItem((int)x.Key, QueueType.Investigation, x.Value.GetRemainTime(), x.Value.GetProgress());
				}
				//行军
				var myMarch = Singleton<BattleTeamMgr>.instance.GetGetMyMarchList();
				for (int i = 0; i < myMarch.Count; i++)
				{
					if (myMarch[i].SeverMarchInfo != null)
					{
						MarchingStatus type = (MarchingStatus)myMarch[i].SeverMarchInfo.getStageType();
						if (type == MarchingStatus.Marching || type == MarchingStatus.BackCity)
						{
							// Elapsed march time is clamped at zero and the remainder drives the
							// slot; a 120 s march started 30 s ago shows 90 s with progress 0.25.
							// Only Marching and BackCity stages appear, and the list index serves
							// as the slot id.
							float passTime = (float)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(myMarch[i].SeverMarchInfo.getStageStartTm()));
							passTime = Mathf.Max(0, passTime);
							float remainTime = myMarch[i].TotalTime - passTime;
							SetQueueItem((int)i, QueueType.Marching, (int)remainTime, passTime / myMarch[i].TotalTime);
						}
					}
				}
				//医院
				queueArmyBuildingModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Hospital) as ArmyBuildingModel;
				if (queueArmyBuildingModel != null && queueArmyBuildingModel.BuildingState == ArmyBuildingState.Cure)
				{
					SetQueueItem((int)queueArmyBuildingModel.BuildingUid, QueueType.Curing, (int)queueArmyBuildingModel.ManageTime, queueArmyBuildingModel.GetManageProgress());
				}
				//兵营
				queueArmyBuildingModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks) as ArmyBuildingModel;
				if (queueArmyBuildingModel != null && queueArmyBuildingModel.recruiting != null)
				{
					SetQueueItem((int)queueArmyBuildingModel.BuildingUid, QueueType.Recruiting, (int)queueArmyBuildingModel.ManageTime, queueArmyBuildingModel.GetManageProgress());
				}
				//异能兵营
				queueArmyBuildingModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.MagicBarracks) as ArmyBuildingModel;
				if (queueArmyBuildingModel != null && queueArmyBuildingModel.recruiting != null)
				{
					SetQueueItem((int)queueArmyBuildingModel.BuildingUid, QueueType.MagicRecruiting, (int)queueArmyBuildingModel.ManageTime, queueArmyBuildingModel.GetManageProgress());
				}
				//科技
				for (int i = 0; i < Singleton<ScienceModel>.instance.upgradeQueue.Count; i++)
				{
					queueScienceItemModel = Singleton<ScienceModel>.instance.upgradeQueue[i];
					var data = queueScienceItemModel.RefData;
					SetQueueItem(data.Id, QueueType.Science, (int)queueScienceItemModel.UpgradeTime, queueScienceItemModel.GetUpgradeProgress());
				}
				//建筑
				for (int i = 0; i < Singleton<CityBuildModel>.instance.upgradeQueue.Count; i++)
				{
					queueBuildingModel = Singleton<CityBuildModel>.instance.upgradeQueue[i];
					SetQueueItem((int)queueBuildingModel.BuildingUid, QueueType.Building, (int)queueBuildingModel.UpgradeTime, queueBuildingModel.GetUpgradeProgress());
				}
				//军械
				for (int i = 0; i < Singleton<ApparatusModel>.instance.upgradeQueue.Count; i++)
				{
					queueApparatusItemModel = Singleton<ApparatusModel>.instance.upgradeQueue[i];
					var data = queueApparatusItemModel.RefData;
					SetQueueItem(data.Id, QueueType.Apparatus, (int)queueApparatusItemModel.UpgradeTime, queueApparatusItemModel.GetUpgradeProgress());
				}
				//占星
				for (int i = 0; i < Singleton<AstrologyModel>.instance.upgradeQueue.Count; i++)
				{
					queueAstrologyItemModel = Singleton<AstrologyModel>.instance.upgradeQueue[i];
					var data = queueAstrologyItemModel.RefData;
					SetQueueItem(data.Id, QueueType.Astrology, (int)queueAstrologyItemModel.UpgradeTime, queueAstrologyItemModel.GetUpgradeProgress());
				}
				//城墙
				wallBuildingModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.CityWall) as WallBuidlingModel;
				if (wallBuildingModel != null && wallBuildingModel.IsRecover)
				{
					SetQueueItem((int)wallBuildingModel.BuildingUid, QueueType.WallHp, (int)wallBuildingModel.RecoverTime, wallBuildingModel.GetRecoverProgress());
				}

				//处理界面展示
				for (int i = 0; i < wnd.queueItemList.Length; i++)
				{
					// Slots beyond the number filled this pass are hidden, so entries from a
					// previous tick never stay visible.
					wnd.queueItemList[i].gameObject.SetActive(i < queueItemIndex);
				}
			}
			//队列描述
			queueItemCount = Singleton<InsightEyeMgr>.instance.SpyInfoList.Count;
			//建筑队列不为零生长
			for (int i = 0; i < Singleton<CityBuildModel>.instance.upgradeQueue.Count; i++)
			{
				// The badge count is computed whether or not the panel is open: each scouting
				// entry counts, plus each building, science, apparatus and astrology upgrade with
				// time above zero, a recruiting barracks or magic barracks and a curing hospital
				// with time above zero, and a recovering wall. Marches fill slots but are not part
				// of this count.
				if ((int)Singleton<CityBuildModel>.instance.upgradeQueue[i].UpgradeTime > 0)
				{
					queueItemCount++;
				}
			}

			queueArmyBuildingModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks) as ArmyBuildingModel;

			if (queueArmyBuildingModel != null && queueArmyBuildingModel.recruiting != null)
			{
				if (queueArmyBuildingModel.ManageTime > 0)
				{
					queueItemCount++;
				}
			}

			queueArmyBuildingModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.MagicBarracks) as ArmyBuildingModel;

			if (queueArmyBuildingModel != null && queueArmyBuildingModel.recruiting != null)
			{
				if (queueArmyBuildingModel.ManageTime > 0)
				{
					queueItemCount++;
				}
			}

			queueArmyBuildingModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Hospital) as ArmyBuildingModel;

			if (queueArmyBuildingModel != null && queueArmyBuildingModel.BuildingState == ArmyBuildingState.Cure)
			{
				if (queueArmyBuildingModel.ManageTime > 0)
				{
					queueItemCount++;
				}
			}
			for (int i = 0; i < Singleton<ScienceModel>.instance.upgradeQueue.Count; i++)
			{
				if ((int)Singleton<ScienceModel>.instance.upgradeQueue[i].UpgradeTime > 0)
				{
					queueItemCount++;
				}
			}
			for (int i = 0; i < Singleton<ApparatusModel>.instance.upgradeQueue.Count; i++)
			{
				if ((int)Singleton<ApparatusModel>.instance.upgradeQueue[i].UpgradeTime > 0)
				{
					queueItemCount++;
				}
			}
			for (int i = 0; i < Singleton<AstrologyModel>.instance.upgradeQueue.Count; i++)
			{
				if ((int)Singleton<AstrologyModel>.instance.upgradeQueue[i].UpgradeTime > 0)
				{
					queueItemCount++;
				}
			}
			wallBuildingModel = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.CityWall) as WallBuidlingModel;
			if (wallBuildingModel != null && wallBuildingModel.IsRecover)
			{
				queueItemCount++;
			}
			ALUGUICommon.setLabelTxt(wnd.queueCountTxt, queueItemCount);
			// With no counted work the panel is forced back to its expanded state, and
			// OnClickQueueBtn ignores clicks, so it cannot be left collapsed with an empty badge.
			if (queueItemCount == 0)
			{
				wnd.queueBtnImag1.SetActive(false);
				wnd.queueBtnImag2.SetActive(true);
				wnd.queueRootGo.SetActive(true);
			}
		}

		private void SetQueueItem(int _id, QueueType _type, int _time, float _progress)
		{
			// Items with no remaining time are skipped and writes stop once all slots are used, so
			// queueItemIndex ends as the number of visible slots. With 4 slots and 6 eligible
			// items, only the first 4 in UpdateQueue's order appear.
			if (queueItemIndex < wnd.queueItemList.Length && _time > 0)
			{
				wnd.queueItemList[queueItemIndex].SetInfo(_id, _type, _time, _progress);
				queueItemIndex++;
			}
		}

		/// <summary>
		/// 入侵相关
		/// </summary>
		/// <param name="_obj"></param>
		private void UpdateMarchInvade(object _obj)
		{
			// The invade button shows only for a positive InvadeCount, and its label carries that
			// count.
			ALUGUICommon.setGameObjEnable(wnd.btnInvade, PlayerInvadeMgr.instance.InvadeCount > 0);
			ALUGUICommon.setLabelTxt(wnd.txtInvadeNum, PlayerInvadeMgr.instance.InvadeCount);
		}

		/// <summary>
		/// 刷新最大气泡提示
		/// </summary>
		private void RefreshPowerMaxTip()
		{
			// Each tip compares the current currency total with a cap: the VIP row's base limit
			// passed through MainCityModel's passive-effect formula for that limit type. Reaching
			// or exceeding the cap shows the tip.
			Vip vipData = VipTable.VipsByKey(CharacterMgr.instance.VipLevel);
			bool energyMaxTip = CurrencyMgr.instance.GetItemAllValue(EnumItemType.Energy) >= MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.EnergyLimit, vipData.VipEnergyLimit);
			ALUGUICommon.setGameObjEnable(wnd.goStrengthMaxTip, energyMaxTip);
			bool pkMaxTip = CurrencyMgr.instance.GetItemAllValue(EnumItemType.WarToken) >= MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WarTokenLimit, vipData.VipWarTokenLimit);
			ALUGUICommon.setGameObjEnable(wnd.goForceMaxTip, pkMaxTip);
			bool executionMaxTip = CurrencyMgr.instance.GetItemAllValue(EnumItemType.HuntToken) >= MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.HuntTokenLimit, vipData.VipHuntTokenLimit);
			ALUGUICommon.setGameObjEnable(wnd.goExecutionMaxTip, executionMaxTip);
			// The bubble animation follows only the war-token and hunt-token tips: both full plays
			// the Bubble_02 clip, one full plays Bubble, and the energy tip has no effect on it.
			ALUGUICommon.setGameObjEnable(wnd.animaMaxTip.gameObject, executionMaxTip || pkMaxTip  );
			if (executionMaxTip && pkMaxTip)
			{
				wnd.animaMaxTip.clip = wnd.animaMaxTip["Bubble_02"].clip;
				wnd.animaMaxTip.Play();
			}
			else if (executionMaxTip || pkMaxTip)
			{
				wnd.animaMaxTip.clip = wnd.animaMaxTip["Bubble"].clip;
				wnd.animaMaxTip.Play();
			}
		}

		/// <summary>
		/// 刷新调遣
		/// </summary>
		private void RefreshTeamManage()
		{
			// Walks team indexes 0 to DmConstant.MaxTeamNum - 1. A march-locked team adds to the
			// denominator, and a locked team that is not IsMarchingFreeExceptGarrison also adds to
			// the numerator; three locked teams of which one is free show 2/3.
			int count = 0;

			//队伍正在调遣数量
			int reinforceAllQuota = 0;

			for (int i = 0; i < DmConstant.MaxTeamNum; i++)
			{
				BattleTeamInfo info = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(i);

				//当前队伍是否能够移动（圈圈号）
				if (info.IsMarchLock())
				{
					reinforceAllQuota++;

					if (!info.IsMarchingFreeExceptGarrison())
					{

						count++;
					}
				}
			}
			ALUGUICommon.setLabelTxt(wnd.txtTeamManage, StringUtil.StringBuild(count, "/", reinforceAllQuota));
		}

		/// <summary>
		/// 显示/隐藏活动界面
		/// </summary>
		private void RefreshActivityIcon()
		{
			// The activity entry is shown exactly when UnlockFunctionMgr reports the Activity
			// function unlocked.
			ALUGUICommon.setGameObjEnable(wnd.btnActivity, Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Activity));
		}

		/// <summary>
		/// 刷新所有状态
		/// </summary>
		/// <param name="_isCity">Is city.</param>
		public void RefreshStage(bool _isCity)    //切换城内、世界圈的时候隐藏按钮状态
		{
			// Called on show and from GoToMainCity. Power-limit tips are recomputed only for the
			// city view, and goCity and goWorldMap are always toggled as opposites.
			if (null == wnd)
			{
				return;
			}

			if (_isCity)
			{
				RefreshPowerMaxTip();
			}
			ALUGUICommon.setGameObjEnable(wnd.goCity, _isCity);
			ALUGUICommon.setGameObjEnable(wnd.goWorldMap, !_isCity);
		}

		/// <summary>
		/// 前往主城的通用方法。
		/// </summary>
		/// <param name="_city">是否是城内</param>
		/// <param name="_cloud">是否是云</param>
		/// <param name="_music">是否改变音乐</param>
		/// <param name="_willOpen">是否会被直接打开</param>
		public void GoToMainCity(bool _city, bool _cloud = false, bool _music = false, bool _willOpen = false)
		{
			// For the world map, the scene is switched when the current view is not the world map,
			// or when this window is hidden and _willOpen is false; otherwise only RefreshStage
			// runs.
			if (!_city)
			{
				//如果不是世界地图 || (不显示此界面)
				if (_NORRADORBasicUIScene<WCGGUISceneMain>.instance.viewType != SLGUIViewType.WORLDMAP ||
					(!_willOpen && !instance.isShow))
				{
					// A player with ReNameTimes of zero is stopped here: a blank mask blocks input
					// while a tip asks for a name, and on confirm the mask closes and the
					// role-name input opens. The method returns without switching scenes or
					// calling RefreshStage.
					if (CharacterMgr.instance.ReNameTimes == 0)  //首次登录编辑玩家信息
					{
						SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow(false);
						SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("PlayerNameFirst"), () =>
						{
							SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow(false);
							SLGBasicUIWnd<GUIWndGeneralTextInput, GUIMonoGeneralTextInput>.instance.OpenGeneralInput(CreateNameType.RoleName);
						}, true);
						return;
					}
					else
					{
						// showCloud is set before enterScene so the world-map transition can read
						// it; music changes only when _music is true.
						WorldMapMgr.instance.showCloud = _cloud;
						_NORRADORBasicUIScene<WCGGUISceneMain>.instance.enterScene(SLGUIViewType.WORLDMAP);
						if (_music)
						{
							PlayAudioMgr.instance.playBackgroundMusic(GeneralTable.Instance.BGMWorld);
						}
					}
				}
			}
			// The city branch applies the same switch rule against MAINCITY and calls
			// WorldMapMgr.OnQuit before entering the city scene; no rename check is made on this
			// path.
			if (_city)
			{
				//如果不是主城 || (不显示此界面)
				if (_NORRADORBasicUIScene<WCGGUISceneMain>.instance.viewType != SLGUIViewType.MAINCITY ||
					(!_willOpen && !instance.isShow))
				{
					WorldMapMgr.instance.showCloud = _cloud;
					WorldMapMgr.instance.OnQuit();
					_NORRADORBasicUIScene<WCGGUISceneMain>.instance.enterScene(SLGUIViewType.MAINCITY);

					if (_music)
					{
						PlayAudioMgr.instance.playBackgroundMusic(GeneralTable.Instance.BGMCity);
					}
				}
			}
			// Runs on every path except the rename prompt, so the HUD layout follows the requested
			// view even when no scene change was needed.
			RefreshStage(_city);
		}
		/// <summary>
		/// 小地图
		/// </summary>
		/// <param name="go"></param>
		private void OnClickMiniMap(GameObject go)
		{
			// Sends the city-list request and sets WorldMapCityMgr.reqCityListAction to open the
			// minimap window; the click itself does not open the minimap.
			WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_039_GetCityInfoList());
			WorldMapCityMgr.instance.reqCityListAction = () =>
			{
				SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.showWnd(null);
			};
		}

		/// <summary>
		/// 进入野外
		/// </summary>
		/// <param name="go"></param>
		private void EnterWorldMapStage(GameObject go)
		{
			// Any pending building action in the city is cancelled before leaving; both scene
			// buttons request the cloud transition and a music change.
			CityBuildMgr.instance.CancleBuilding(false);
			GoToMainCity(false, true, true);
		}

		/// <summary>
		/// 进入城内
		/// </summary>
		/// <param name="go"></param>
		private void EnterCityStage(GameObject go)
		{
			GoToMainCity(true, true, true);
		}

		/// <summary>
		/// BUFF商店按钮点击事件
		/// </summary>
		/// <param name="go"></param>
		private void BtnBuffShopOnClick(GameObject go)
		{
			SLGBasicUIWnd<GUIWndPlayerBuff, GUIMonoPlayerBuff>.instance.showWnd(null);
		}

		/// <summary>
		/// 英雄信息点击事件
		/// </summary>
		/// <param name="go"></param>
		private void HeroInfoBtnOnClick(GameObject go)
		{
			SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance.OpenWnd();
		}

		/// <summary>
		/// 建筑商店
		/// </summary>
		/// <param name="go"></param>
		private void onClickBuidlingShopBtn(GameObject go)
		{
			QuickSkipUi.OpenBuildingShop();
		}

		/// <summary>
		/// 商人按钮点击
		/// </summary>
		/// <param name="go"></param>
		private void onClickShopMerchantman(GameObject go)
		{
            // The merchant and recharge buttons open the shared shop window on a given
            // EnumShopType, while btnShopBtn shows it with no shop type.
            SLGBasicUIWnd<GUIWndShop, GUIMonoShop>.instance.OpenWindow(EnumShopType.MerchantMan);
		}

		/// <summary>
		/// 商店按钮点击
		/// </summary>
		/// <param name="go"></param>
		private void onClickShopBtn(GameObject go)
		{
			SLGBasicUIWnd<GUIWndShop, GUIMonoShop>.instance.showWnd(null);
		}

		private void onClickRechargeShop(GameObject go)
		{
            SLGBasicUIWnd<GUIWndShop, GUIMonoShop>.instance.OpenWindow(EnumShopType.Diamond);
		}

		/// <summary>
		/// 确定移动主城
		/// </summary>
		private void MakeSureMoveCity()
		{
			// Closes the world-map menu both locally and in WorldMapMgr before the move request is
			// sent.
			worldMapMenuType = WorldMapMenuType.None;
			RefreshWorldMapMenuState();
			WorldMapMgr.instance.ChgMapMenuType(worldMapMenuType);
			//发送移动
			WorldMapMgr.instance.SendMoveCity();
		}
		public void SendMoveCity()
		{
			
			// The confirmation flow depends on WorldMapMgr.canMove and the senior move rolls held:
			// canMove 0 only shows a tip, no rolls asks to pay the roll's diamond price, otherwise
			// it asks to use a roll. Whenever canMove is not 1, the ConfirmCityMove_4 text is
			// appended or shown as a second confirmation.
			string tip = string.Empty;
			int itemId = ItemMgr.instance.GetItemID(EnumItemType.SeniorMoveRoll);
			int itemCount = ItemMgr.instance.GetItemCount(itemId);
			var rollItem = ItemTable.ItemsByKey(itemId);
			if (WorldMapMgr.instance.canMove == 0)
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CityCantMoveTo"));
			}
			else if (itemCount == 0)
			{
				// The roll's localized name is looked up once and cached in seniorMoveRollName.
				if (string.IsNullOrEmpty(seniorMoveRollName))
				{
					seniorMoveRollName = SLGLanguageSqlite.instance.getLanguage(rollItem.NameKey);
				}
				tip = SLGLanguageSqlite.instance.getLanguage("ConfirmCityMove_3", rollItem.DiamondPrice);
				if (WorldMapMgr.instance.canMove != 1)
				{
					tip += "\n\n" + SLGLanguageSqlite.instance.getLanguage("ConfirmCityMove_4");
				}
				SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(tip, SLGLanguageSqlite.instance.getLanguage("$Go_ResBundleListItem_01"), SLGLanguageSqlite.instance.getLanguage("$Cancel"), () =>
				{
					// On confirm the diamond balance is checked against the roll price; if it
					// falls short, a second dialog offers the recharge gift window instead of
					// moving.
					if (ItemMgr.instance.IsEnough(1, rollItem.DiamondPrice))
					{
						SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.hideWnd(null);
						MakeSureMoveCity();
					}
					else
					{
						tip = SLGLanguageSqlite.instance.getLanguage("ConfirmLackOfDiamond");
						SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(tip, () =>
						{
							SLGBasicUIWnd<GuiWndRechargeGift, GuiMonoRechargeGift>.instance.showWnd(null);
						}, null, true);
					}
				});
			}
			else
			{
				// With rolls in stock the first dialog shows the count; when canMove is not 1 a
				// second dialog must also be confirmed before MakeSureMoveCity runs.
				SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("ConfirmCityMove_1", itemCount), () =>
				{
					tip = string.Empty;
					if (WorldMapMgr.instance.canMove != 1)
					{
						tip = StringUtil.StringBuild(SLGLanguageSqlite.instance.getLanguage("ConfirmCityMove_4"));
						SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(tip, () =>
						{
							MakeSureMoveCity();
						}, null, true);
					}
					else
					{
						SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.hideWnd(null);
						MakeSureMoveCity();
					}
				}, null, false);

			}
		}

		/// <summary>
		/// 进入建筑界面
		/// </summary>
		/// <param name="go"></param>
		private void OnClickBuidlingBtn(GameObject go)
		{
				QuickSkipUi.OpenBulidingList(-1L);
		}

		/// <summary>
		/// 进入军械界面界面
		/// </summary>
		/// <param name="go"></param>
		private void OnClickArmyBuildingBtn(GameObject go)
		{
				QuickSkipUi.OpenSoliderListWnd(-1L);
		}

		/// <summary>
		/// 进入背包界面
		/// </summary>
		/// <param name="go"></param>
		private void OnClickBackpack(GameObject go)
		{
			SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance.OpenWnd();
		}

		/// <summary>
		/// 进入雷达界面
		/// </summary>
		/// <param name="go"></param>
		private void OnClickRadar(GameObject go)
		{
			SLGBasicUIWnd<GUIWndRadar, GUIMonoRadar>.instance.OpenWindow();
		}

		/// <summary>
		/// 聚焦主城
		/// </summary>
		/// <param name="go"></param>
		private void OnClickFocuseOnCastle(GameObject go)
		{
			// Moves the world-map view to the player's city position taken from CharacterMgr.Pos.
			WorldMapMgr.instance.GoToCoordinate(CharacterMgr.instance.Pos);
		}

		/// <summary>
		/// 进入收藏界面
		/// </summary>
		/// <param name="go"></param>
		private void OnClickBookmarksView(GameObject go)
		{
			// The bookmark list request is sent in the same click that opens the bookmarks window.
			WCGGSClientListener.instance.sendMesByLog(GCWriter_009_001_BookmarkList.make_009_001_BookmarkList());
			SLGBasicUIWnd<GUIWndBookmarksView, GUIMonoBookmarksView>.instance.OpenBookmarksViewWnd();
		}

		/// <summary>
		/// 繁荣度点击
		/// </summary>
		/// <param name="go"></param>
		private void OnClickProsperity(GameObject go)
		{
			SLGBasicUIWnd<GUIWndProsperity, GUIMonoProsperity>.instance.InitWnd();
		}

		/// <summary>
		/// 等级点击
		/// </summary>
		/// <param name="go"></param>
		private void OnClickLevel(GameObject go)
		{
			SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.OpenWndByReward();
		}

		/// <summary>
		/// 编队调遣点击
		/// </summary>
		/// <param name="go"></param>
		private void BtnHomeOnClick(GameObject go)
		{
			// The team arrange window opens only from the march-list callback, after the march
			// list has been requested again.
			BattleTeamMgr.instance.RequestGetMyMarchList(GetMyMarchListCallBack);
		}

		/// <summary>
		/// 头像点击
		/// </summary>
		/// <param name="go"></param>
		private void OnClickHeadBtn(GameObject go)
		{
			SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance.OpenWnd();
		}

		/// <summary>
		/// 玩家所有任务
		/// </summary>
		/// <param name="go"></param>
		private void OnClickTask(GameObject go)
		{
			SLGBasicUIWnd<GUIWndTaskListNew, GUIMonoTaskListNew>.instance.OpenWnd();
		}

		/// <summary>
		/// 排行榜
		/// </summary>
		/// <param name="go"></param>
		private void OnClickRankSystem(GameObject go)
		{
			SLGBasicUIWnd<GUIWndLeaderBoard, GUIMonoLeaderBoard>.instance.showWnd(null);
		}

		/// <summary>
		/// 设置
		/// </summary>
		/// <param name="go"></param>
		private void OnClickSetting(GameObject go)
		{
			SLGBasicUIWnd<GUIWndSetUp, GUIMonoSetUp>.instance.showWnd(null);
		}

		private void GetMyMarchListCallBack()
		{
			SLGBasicUIWnd<GUIWndTeamArrange, GUIMonoTeamArrange>.instance.showWnd(null);
		}


		/// <summary>
		/// 点击公会
		/// </summary>
		/// <param name="go"></param>
		private void OnClickGuild(GameObject go)
		{
			// Returns early while the Guild function is locked. Members get this window hidden
			// before the guild window opens on its info tab; non-members get the no-guild window
			// and this window stays shown.
			if (!Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Guild, true))
			{
				return;
			}
			if (Singleton<GuildMgr>.instance.IsGuildMember())
			{
				hideWnd();
				SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.OpenGuildWnd(GuildTogType.GuildInfo);
			}
			else
			{
				SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>.instance.OpenWnd();
			}
		}

		/// <summary>
		/// 点击一键公会求助
		/// </summary>
		/// <param name="go"></param>
		private void OnClickGuildHelp(GameObject go)
		{
			if (!Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Guild, true))
			{
				return;
			}
			// The one-key help request is gated on the same Guild unlock check as the guild
			// button.
			Singleton<GuildMgr>.instance.Send_GCWriter_010_035_GuildOneKeyHelp();
		}

		/// <summary>
		/// 点击金币
		/// </summary>
		/// <param name="go"></param>
		private void OnClickGold(GameObject go)
		{
			// Each resource button opens the resource bundle window for its own EnumItemType.
			SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(EnumItemType.Gold);
		}

		/// <summary>
		/// 点击粮食
		/// </summary>
		/// <param name="go"></param>
		private void OnClickGrain(GameObject go)
		{
			SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(EnumItemType.Grain);
		}

		/// <summary>
		/// 点击木材
		/// </summary>
		/// <param name="go"></param>
		private void OnClickWood(GameObject go)
		{
			SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(EnumItemType.Wood);
		}

		/// <summary>
		/// 点击石料
		/// </summary>
		/// <param name="go"></param>
		private void OnClickStone(GameObject go)
		{
			SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(EnumItemType.Stone);
		}

		/// <summary>
		/// 点击铁矿
		/// </summary>
		/// <param name="go"></param>
		private void OnClickIron(GameObject go)
		{
			SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(EnumItemType.Iron);
		}

		/// <summary>
		/// 点击邮件
		/// </summary>
		/// <param name="go"></param>
		private void OnClickMail(GameObject go)
		{
			SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.OpenWindow(true);
		}

		/// <summary>
		/// 编队按钮点击事件
		/// </summary>
		/// <param name="go"></param>
		private void BattleTeamOnClick(GameObject go)
		{
			SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.showWnd(null);
		}

		/// <summary>
		/// 点击新手章节界面
		/// </summary>
		/// <param name="go"></param>
		private void OnClickTaskBar(GameObject go)
		{
			SLGBasicUIWnd<GUIWndNoviceGuideChapter, GUIMonoNoviceGuideChapter>.instance.showWnd(null);
		}

		/// <summary>
		/// 任务前往
		/// </summary>
		/// <param name="go"></param>
		private void OnClickTaskGo(GameObject go)
		{
			// Jumps to the recommended task's target through TaskNewMgr; with no recommended task
			// the click does nothing.
			Task task = TaskNewMgr.instance.recommendTask;
			if (task == null)
			{
				return;
			}
			TaskNewMgr.instance.TaskJumpGo(task);
		}

		/// <summary>
		/// 点击活动入口时
		/// </summary>
		/// <param name="go"></param>
		private void OnClickActivity(GameObject go)
		{
			SLGBasicUIWnd<GUIWndActivity, GUIMonoActivity>.instance.showWnd(null);
		}
		/// <summary>
		/// 开关充值礼包显示
		/// </summary>
		/// <param name="go"></param>
		private void OnClickRechargeGiftBagBtn(GameObject go)
		{
			SLGBasicUIWnd<GuiWndRechargeGift, GuiMonoRechargeGift>.instance.showWnd(null);
		}

		private void OnClickInvade(GameObject go)
		{
			SLGBasicUIWnd<GUIWndInvade, GUIMonoInvade>.instance.OpenWindow();
		}

		/// <summary>
		/// 队列按钮
		/// </summary>
		/// <param name="go"></param>
		private void OnClickQueueBtn(GameObject go)
		{
			// Clicks do nothing while no timed work is counted. Otherwise the panel toggles, and
			// on reopening UpdateQueue runs at once because slots were not refreshed while it was
			// collapsed.
			if (queueItemCount == 0)
				return;
			if (wnd.queueRootGo.activeInHierarchy)
			{
				wnd.queueBtnImag1.SetActive(true);
				wnd.queueBtnImag2.SetActive(false);
				wnd.queueRootGo.SetActive(false);
			}
			else
			{
				wnd.queueBtnImag1.SetActive(false);
				wnd.queueBtnImag2.SetActive(true);
				wnd.queueRootGo.SetActive(true);
				UpdateQueue();
			}
		}

		/// <summary>
		/// 按钮点击
		/// </summary>
		/// <param name="_go"></param>
		private void OnClickCapital(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndWangchengContentionWar, GUIMonoWangchengContentionWar>.instance.OpenWindow();
		}

		private void OnClickAddDiamond(GameObject _go)
		{
			SLGBasicUIWnd<GuiWndRechargeGift, GuiMonoRechargeGift>.instance.showWnd(null);
		}


		//将坐标信息添加到输入筐中
		private void OnClickGoto(GameObject _go)
		{
			// The coordinate window is prefilled with the X and Y label texts last written by
			// RefreshCenterPos.
			if (null == wnd ||
				null == wnd.lbl_PosX ||
				null == wnd.lbl_PosY)
			{
				return;
			}

			SLGBasicUIWnd<GUIWndInputCoordinates, GUIMonoInputCoordinates>.instance.showWnd(null);
			SLGBasicUIWnd<GUIWndInputCoordinates, GUIMonoInputCoordinates>.instance.SetCoordinate(wnd.lbl_PosX.text, wnd.lbl_PosY.text);
		}

		/// <summary>
		/// 设定世界地图菜单状态
		/// </summary>
		/// <param name="_type">_type.</param>
		/// <param name="_coordinate">_coordinate.</param>
		/// <param name="_resType">Resource type.</param>
		public void SetWorldMapMenuType(WorldMapMenuType _type, Vector2 _coordinate, WorldMapMenuResType _resType = WorldMapMenuResType.None)
		{
			// A request to close an already closed menu returns early, so hide, march start and
			// move confirmation can all ask for None without extra refreshes. Otherwise type,
			// resource type and position are stored before the refresh, and WorldMapMgr is told
			// the new type.
			if (worldMapMenuType == _type && _type == WorldMapMenuType.None)
			{
				return;
			}
			worldMapMenuType = _type;
			_m_vMenuType = _resType;
			menuPos = _coordinate;
			RefreshWorldMapMenuState(menuPos, _resType);
			WorldMapMgr.instance.ChgMapMenuType(_type);
		}

		/// <summary>
		/// 刷新地图菜单状态
		/// </summary>
		private void RefreshWorldMapMenuState()
		{
			// Reuses the stored menuPos, with the resource type falling back to None.
			RefreshWorldMapMenuState(menuPos);
		}

		/// <summary>
		/// Refreshs the world map menu state.
		/// </summary>
		/// <param name="_coordinate">_coordinate.</param>
		/// <param name="_type">资源类型</param>
		private void RefreshWorldMapMenuState(Vector2 _coordinate, WorldMapMenuResType _type = WorldMapMenuResType.None)
		{
			if (null == wnd)
			{
				return;
			}

			// The select window is hidden first so each state starts clean: Menu fills it with the
			// coordinate and resource type and shows it again, None clears WorldMapMgr.isOp, and
			// MoveCertain leaves it hidden.
			worldmapSelectWnd.hideWnd();
			switch (worldMapMenuType)
			{
					case WorldMapMenuType.None:
						WorldMapMgr.instance.isOp = false;
						break;
					case WorldMapMenuType.Menu:
						//刷新
						worldmapSelectWnd.SetWndData(_coordinate);
						worldmapSelectWnd.RefreshWorldMapMenu(_type);
						worldmapSelectWnd.showWnd();
						break;
					case WorldMapMenuType.MoveCertain:
						break;
			}
		}

		public void RefreshFocusOn(float _angle, float _distance, bool _isHide = false)
		{
			if (null == wnd)
			{
				return;
			}

			// Shows the focus-on-castle button with the distance to two decimals and places its
			// pointer on a circle of radius 84 around the button, or hides the button when _isHide
			// is set.
			if (_isHide)
			{
				wnd.BtnFocuseOnCastle.SetActive(false);
			}
			else
			{
				wnd.BtnFocuseOnCastle.SetActive(true);
				wnd.lblDistance.text = _distance.ToString("F2");

				// Adding 180 degrees and using a negative radius keeps the offset along _angle
				// while the sprite is turned to _angle + 180: for _angle 0, angle is 180, the
				// offset is (84, 0) and the z rotation is 180.
				var angle = _angle + 180;
				float distance = -84f;
				var offsetX = distance * Mathf.Cos(angle * Mathf.Deg2Rad);
				var offsetY = distance * Mathf.Sin(angle * Mathf.Deg2Rad);
				// Only the z angle is replaced; the existing x and y euler angles are kept.
				var euler = (Vector2)wnd.point.transform.localEulerAngles;
				wnd.point.transform.localEulerAngles = new Vector3(euler.x, euler.y, angle);
				wnd.point.transform.localPosition = new Vector3(offsetX, offsetY);
			}
		}

		/// <summary>
		/// 重置世界地图的菜单在视野范围内的位置
		/// </summary>
		/// <param name="_pos">_pos.</param>
		public void RefreshWorldMapMenuPosition(Vector3 _pos)
		{
			if (null == wnd)
			{
				return;
			}

			// Only an open Menu follows the given position; in other states the call has no
			// effect.
			switch (worldMapMenuType)
			{
					case WorldMapMenuType.Menu:
						ALUGUICommon.setUIPos(worldmapSelectWnd.getGameObj(), _pos);
						break;
					case WorldMapMenuType.MoveCertain:
						break;
			}
		}

		/// <summary>
		/// 刷新菜单坐标
		/// </summary>
		/// <param name="_center">中心坐标</param>
		public void RefreshCenterPos(Vector2 _center)
		{
			if (null == wnd)
			{
				return;
			}

			// These labels are what OnClickGoto reads when prefilling the coordinate window.
			ALUGUICommon.setLabelTxt(wnd.lbl_PosX, _center.x);
			ALUGUICommon.setLabelTxt(wnd.lbl_PosY, _center.y);
		}

		/// <summary>
		/// 初始化左侧界面玩家信息
		/// </summary>
		private void InitPlayInfo()
		{
			// The player-info wrapper is created on the first show and reused afterwards; it is
			// shown on each call.
			if (wnd.gUIMonoPlayerInfo != null && gUIWndPlayerInfo == null)
			{
				gUIWndPlayerInfo = new GUIWndPlayerInfo(wnd.gUIMonoPlayerInfo);

			}
			{
				gUIWndPlayerInfo.showWnd();
			}


			// The head texture comes from the MasterIconDoc row for the player's HeadId, and the
			// head red point shows when IteriorNum or MilitaryNum is above zero.
			MasterIconDoc iconDoc = MasterIconDocTable.MasterIconDocsByKey(CharacterMgr.instance.HeadId);
			headIcon.setTexture(iconDoc.MasterIcon.Value.MainId, iconDoc.MasterIcon.Value.SubId);


			ALUGUICommon.setGameObjEnable(wnd.headRedPoint, LordModel.instance.IteriorNum > 0 || LordModel.instance.MilitaryNum > 0);
		}

		/// <summary>
		/// 初始化资源显示
		/// </summary>
		private void InitResource()
		{

			// Fills all resource labels at once on show; the RefreshX handlers later update one
			// resource each from messages.
			ALUGUICommon.setLabelTxt(wnd.txtGold, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Gold)));
			ALUGUICommon.setLabelTxt(wnd.txtGrain, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Grain)));
			ALUGUICommon.setLabelTxt(wnd.txtIron, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Iron)));
			ALUGUICommon.setLabelTxt(wnd.txtStone, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Stone)));
			ALUGUICommon.setLabelTxt(wnd.txtWood, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Wood)));
			//升级队列
			ALUGUICommon.setLabelTxt(wnd.txtUpgradeQueue, CityBuildModel.instance.upgradeQueue.Count + "/" + CharacterMgr.instance.HoldUpgradeNum);
			ALUGUICommon.setLabelTxt(wnd.txtArmyUpgradeQueue, CityBuildModel.instance.ArmsBuildingRuningCount + "/" + CharacterMgr.instance.HoldArmsBuildingNum);
			ALUGUICommon.setGameObjEnable(wnd.btnArmyBuilding, CharacterMgr.instance.HoldArmsBuildingNum > 0);
			//仓库
			BaseBuildingModel baseBuilding 	= CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Warehouse);
			// Fill bars are stock over the capacity of the warehouse's current level: 8000 wood
			// with capacity 10000 gives 0.8 and white text, and at 1 or above the text turns red.
			// Without a warehouse the bars and colors are left unchanged.
			if (baseBuilding != null)
			{
				BuildingWarehouse warehouse 	= BuildingWarehouseTable.BuildingWarehousesByKey(
											 CityBuildModel.instance.GetBuildingUpgradeId(baseBuilding.RefData.Id,baseBuilding.Level));
				wnd.sliderWood.value 			= (float)CurrencyMgr.instance.GetItemAllValue(EnumItemType.Wood) / (float)warehouse.Capacity;
				wnd.sliderStone.value 			= (float)CurrencyMgr.instance.GetItemAllValue(EnumItemType.Stone) / (float)warehouse.Capacity;
				wnd.sliderIron.value 			= (float)CurrencyMgr.instance.GetItemAllValue(EnumItemType.Iron) / (float)warehouse.Capacity;
				wnd.sliderGrain.value 			= (float)CurrencyMgr.instance.GetItemAllValue(EnumItemType.Grain) / (float)warehouse.Capacity;
				wnd.txtWood.color 				= wnd.sliderWood.value >= 1f ? new Color(0.98f, 0.06f, 0.06f) : Color.white;
				wnd.txtStone.color 				= wnd.sliderStone.value >= 1f ? new Color(0.98f, 0.06f, 0.06f) : Color.white;
				wnd.txtIron.color 				= wnd.sliderIron.value >= 1f ? new Color(0.98f, 0.06f, 0.06f) : Color.white;
				wnd.txtGrain.color 				= wnd.sliderGrain.value >= 1f ? new Color(0.98f, 0.06f, 0.06f) : Color.white;
			}

		}

		/// <summary>
		/// 显示红点
		/// </summary>
		private void RefreshRedIcon()
		{
			// Recomputes the red dots from their managers on show; the backpack dot shows when
			// either equipment chips or hero card shards have something mergeable.
			ALUGUICommon.setGameObjEnable(wnd.goHeroRedIcon, GUIWndHeroInfoNEW.instance.GetShowRed());
			ALUGUICommon.setGameObjEnable(wnd.goBackpackRedIcon, GUIWndBackpackView.instance.GetExistCanMerge(ItemMgr.instance.GetBackpackItemList(EnumItemType.EquipChip)) || GUIWndBackpackView.instance.GetExistCanMerge(ItemMgr.instance.GetBackpackItemList(EnumItemType.HeroCardShard)));
			ALUGUICommon.setGameObjEnable(wnd.goGuildRedIcon, SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.GetGuildRedCount() > 0);
			ALUGUICommon.setGameObjEnable(wnd.goShopRedIcon, ShopMgr.instance.RedIconNum.Count > 0);
			ALUGUICommon.setGameObjEnable(wnd.goActivityRedIcon, ActivityMgr.instance.IsHaveNewActivity());
			ALUGUICommon.setGameObjEnable(wnd.goTaskRedIcon, TaskNewMgr.instance.IsHaveTaskRed());
			ALUGUICommon.setGameObjEnable(wnd.goDungeonRedIcon, LevelMgr.instance.IsHaveLevelStarReward());
			//邮件
			ALUGUICommon.setGameObjEnable(wnd.goMailRedDot, MailMgr.instance.unReadNum > 0);
			// The mail dot and number follow MailMgr.unReadNum; RefreshMailRedDot later parses
			// this number back from the label.
			ALUGUICommon.setLabelTxt(wnd.txtMailRedDotNum, MailMgr.instance.unReadNum);

			ALUGUICommon.setGameObjEnable(wnd.btnInvade, PlayerInvadeMgr.instance.InvadeCount > 0);
			ALUGUICommon.setLabelTxt(wnd.txtInvadeNum, PlayerInvadeMgr.instance.InvadeCount);
			RefreshTeamRedPoint(null);
			//更新建筑商店红点
			RefreshBuildingShopRedPoint();
			OnUpdateGuildHelpRed(null);

		}

		/// <summary>
		/// 刷新编队红点
		/// </summary>
		/// <param name="_objs">_objs.</param>
		public void RefreshTeamRedPoint(object _objs)
		{
			// The team red dot is taken directly from BattleTeamMgr's check over the normal teams.
			ALUGUICommon.setGameObjEnable(wnd.goTeamRedIcon, BattleTeamMgr.instance.GetAllNormalTeamRedpoint());
		}

		/// <summary>
		/// 刷新聊天框
		/// </summary>
		public void RefreshMainChat()
		{
			// Passes ChatMgr's recent chat list to the chat sub-window created in _onWndInitDone.
			mainChatWnd.RefreshInfo(Singleton<ChatMgr>.instance.GetRecentChatInfoList());
		}

		/// <summary>
		/// 刷新金币
		/// </summary>
		/// <param name="_objs">_objs.</param>
		private void RefreshGold(object _objs)
		{
			ALUGUICommon.setLabelTxt(wnd.txtGold, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Gold)));
		}

		/// <summary>
		/// 刷新铁矿
		/// </summary>
		/// <param name="_objs">_objs.</param>
		private void RefreshIron(object _objs)
		{
			// Updates the label, pulses it through HeartBeatScale, then recomputes the fill bar
			// against warehouse capacity; wood, stone and grain follow the same pattern.
			ALUGUICommon.setLabelTxt(wnd.txtIron, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Iron)));
			ironHeart.Trigger(1.3f, 0.2f);
			BaseBuildingModel baseBuilding = CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Warehouse);
			if (baseBuilding != null)
			{
				BuildingWarehouse warehouse = BuildingWarehouseTable.BuildingWarehousesByKey(
											 CityBuildModel.instance.GetBuildingUpgradeId(baseBuilding.RefData.Id, baseBuilding.Level));
				wnd.sliderIron.value = (float)CurrencyMgr.instance.GetItemAllValue(EnumItemType.Iron) / (float)warehouse.Capacity;
				wnd.txtIron.color = wnd.sliderIron.value >= 1f ? Color.red : Color.white;
			}

		}

		/// <summary>
		/// 刷新粮食
		/// </summary>
		/// <param name="_objs">_objs.</param>
		private void RefreshGrain(object _objs)
		{
			ALUGUICommon.setLabelTxt(wnd.txtGrain, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Grain)));
			grainHeart.Trigger(1.3f, 0.2f);
			BaseBuildingModel baseBuilding = CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Warehouse);
			if (baseBuilding != null)
			{
				BuildingWarehouse warehouse = BuildingWarehouseTable.BuildingWarehousesByKey(
											 CityBuildModel.instance.GetBuildingUpgradeId(baseBuilding.RefData.Id, baseBuilding.Level));
				wnd.sliderGrain.value = (float)CurrencyMgr.instance.GetItemAllValue(EnumItemType.Grain) / (float)warehouse.Capacity;
				wnd.txtGrain.color = wnd.sliderGrain.value >= 1f ? Color.red : Color.white;
			}
		}

		/// <summary>
		/// 刷新石料
		/// </summary>
		/// <param name="_objs">_objs.</param>
		private void RefreshStone(object _objs)
		{
			ALUGUICommon.setLabelTxt(wnd.txtStone, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Stone)));
			stoneHeart.Trigger(1.3f, 0.2f);
			BaseBuildingModel baseBuilding = CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Warehouse);
			if (baseBuilding != null)
			{
				BuildingWarehouse warehouse = BuildingWarehouseTable.BuildingWarehousesByKey(
											 CityBuildModel.instance.GetBuildingUpgradeId(baseBuilding.RefData.Id, baseBuilding.Level));
				wnd.sliderStone.value = (float)CurrencyMgr.instance.GetItemAllValue(EnumItemType.Stone) / (float)warehouse.Capacity;
				wnd.txtStone.color = wnd.sliderStone.value >= 1f ? Color.red : Color.white;
			}
		}

		/// <summary>
		/// 刷新木
		/// </summary>
		/// <param name="_objs">_objs.</param>
		private void RefreshWood(object _objs)
		{
			ALUGUICommon.setLabelTxt(wnd.txtWood, StringUtil.UintConversion(CurrencyMgr.instance.GetItemAllValue(EnumItemType.Wood)));
			woodHeart.Trigger(1.3f, 0.2f);
			BaseBuildingModel baseBuilding = CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Warehouse);
			if (baseBuilding != null)
			{
				BuildingWarehouse warehouse = BuildingWarehouseTable.BuildingWarehousesByKey(
											 CityBuildModel.instance.GetBuildingUpgradeId(baseBuilding.RefData.Id, baseBuilding.Level));
				wnd.sliderWood.value = (float)CurrencyMgr.instance.GetItemAllValue(EnumItemType.Wood) / (float)warehouse.Capacity;
				wnd.txtWood.color = wnd.sliderWood.value >= 1f ? Color.red : Color.white;
			}
		}        

		/// <summary>
		/// 刷新升级队列
		/// </summary>
		/// <param name="_objs">_objs.</param>
		private void RefreshUpgradeQueue(object _objs)
		{
			// Whatever the payload, both queue labels, the army-building button, the building shop
			// red dot and the queue panel are refreshed.
			ALUGUICommon.setLabelTxt(wnd.txtUpgradeQueue, CityBuildModel.instance.upgradeQueue.Count + "/" + CharacterMgr.instance.HoldUpgradeNum);
			ALUGUICommon.setLabelTxt(wnd.txtArmyUpgradeQueue, CityBuildModel.instance.ArmsBuildingRuningCount + "/" + CharacterMgr.instance.HoldArmsBuildingNum);
			ALUGUICommon.setGameObjEnable(wnd.btnArmyBuilding, CharacterMgr.instance.HoldArmsBuildingNum > 0);
			RefreshBuildingShopRedPoint();
			UpdateQueue();
			// The payload is optional. When it is a BaseBuildingModel its type picks extra work: a
			// warehouse changes capacity, so all four bars are redone; a castle refreshes the
			// activity entry; ordnance or pet school refreshes the team red point.
			BaseBuildingModel building = _objs as BaseBuildingModel;
			if (building == null)
			{
				return;
			}
			if (building.RefData.BuildingType == EnumBuildingType.Warehouse)
			{
				RefreshWood(null);
				RefreshStone(null);
				RefreshGrain(null);
				RefreshIron(null);
			}
			else if (building.RefData.BuildingType == EnumBuildingType.Castle)
			{
				RefreshActivityIcon();
			}
			else if(building.RefData.BuildingType == EnumBuildingType.Ordnance || building.RefData.BuildingType == EnumBuildingType.PetSchool)
			{
				RefreshTeamRedPoint(null);
			}
        }

		/// <summary>
		/// 刷新建筑商店红点
		/// </summary>
		public void RefreshBuildingShopRedPoint()
		{
			//首先不显示
			ALUGUICommon.setGameObjEnable(wnd.BuildingShopRedIcon, false);

			// Starts hidden and turns on at the first buildable Economy or Military building whose
			// allowed count from getBuildingMaxCount exceeds the number already built, then stops
			// scanning; an allowed count of 2 with 1 built lights the dot.
			for (int i = 0; i < BuildingInfoTable.Count; i++)
			{
				BuildingInfo data = BuildingInfoTable.BuildingInfos(i);
				//如果这个建筑可以建造
				if (data.BuildAble)
				{
					//如果为军事类型或者内政类型
					if (data.BuildAttributeType == EnumBuildAttributeType.Economy || data.BuildAttributeType == EnumBuildAttributeType.Military)
					{
						//如果建筑类型已经建造的数量比可以建造的数量小，那么可以显示建筑商店的红点
						if (getBuildingMaxCount(data) - CityBuildModel.instance.GetSameTypeBuilding(data.Id).Count > 0)
						{
							ALUGUICommon.setGameObjEnable(wnd.BuildingShopRedIcon, true);
							//一但发生，终止循环
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// 刷新BUFF按钮状态
		/// </summary>
		/// <param name="_obj"></param>
		private void RefreshBuffShopState(object _obj)
		{
			// Seeds the countdowns that OnUpdateTime decrements and picks the icon state: shadow
			// for war fever, safe for protection, normal when neither runs.
			WarFeverTime = CharacterMgr.instance.GetBuffTime((int)EnumBuffType.BuffHuntGrow);
			ProtectionTime = CharacterMgr.instance.GetBuffTime((int)EnumBuffType.BuffShield);
			ALUGUICommon.setGameObjEnable(wnd.buffShopShadowGo, WarFeverTime > 0);
			ALUGUICommon.setGameObjEnable(wnd.buffShopSafeGo, ProtectionTime > 0);
			ALUGUICommon.setGameObjEnable(wnd.buffShopCountDownTxt, ProtectionTime > 0 || WarFeverTime > 0);
			ALUGUICommon.setGameObjEnable(wnd.buffShopNormalGo, ProtectionTime <= 0 && WarFeverTime <= 0);

			// The badge counts active buffs minus one while war fever runs: 3 buffs including war
			// fever show 2 with a red point, while a single war fever buff gives 0 and hides it.
			int num = CharacterMgr.instance.GetBuffCount();
			if (WarFeverTime > 0)
			{
				num--;
			}
			ALUGUICommon.setGameObjEnable(wnd.buffShopRedPoint, num > 0);
			ALUGUICommon.setLabelTxt(wnd.buffShopNumTxt, num);
		}

		/// <summary>
		/// 返回建筑的数量上限
		/// </summary>
		/// <param name="refData"></param>
		/// <returns></returns>
		private int getBuildingMaxCount(BuildingInfo refData)
		{
			// UnlockGround rules count how many required map ids exist and are unlocked, so three
			// required grounds with two unlocked allow 2 buildings. MainCityLevel rules allow one
			// building once the level of building id 1 reaches the first required value. Other
			// rule types allow none.
			int ret = 0;
			//如果类型为要求地块信息
			if (refData.RequireType == EnumRequireType.UnlockGround)
			{
				//对比地块信息。判断是否解锁
				ret = 0;
				for (int i = 0; i < refData.RequireValueLength; i++)
				{
					//如果地图信息中有解锁。
					if (CityMapModel.instance.GetMapInfoByMapId(refData.RequireValue(i)) != null &&
						CityMapModel.instance.GetMapInfoByMapId(refData.RequireValue(i)).UnLockState == CityMapUnlockState.Unlock)
					{
						ret++;  //ret 继续累加
					}

				}
			}
			//主城等级解锁
			else if (refData.RequireType == EnumRequireType.MainCityLevel)
			{
				int rev;
				//获取主城建筑的等级
				rev = CityBuildModel.instance.GetBuildingLevelById(1);
				//如果主城等级达到要求
				if (rev >= refData.RequireValue(0))
				{
					ret = 1;
				}
			}
			return ret;
		}

		/// <summary>
		/// 刷新建筑队列显示
		/// </summary>
		/// <param name="_objs">_objs.</param>
		private void RefreshCreateQueue(object _objs)
		{
			// Only the city upgrade queue label is rewritten; the queue panel updates on the next
			// timer tick.
			ALUGUICommon.setLabelTxt(wnd.txtUpgradeQueue, CityBuildModel.instance.upgradeQueue.Count + "/" + CharacterMgr.instance.HoldUpgradeNum);
		}

		/// <summary>
		/// 刷新军事建筑队列显示
		/// </summary>
		/// <param name="_objs"></param>
		private void RefreshArmyQueue(object _objs)
		{
			// Army queue changes refresh their label and rebuild the queue panel immediately.
			ALUGUICommon.setLabelTxt(wnd.txtArmyUpgradeQueue, CityBuildModel.instance.ArmsBuildingRuningCount + "/" + CharacterMgr.instance.HoldArmsBuildingNum);
			UpdateQueue();
		}

		/// <summary>
		/// 加载地图完成
		/// </summary>
		/// <param name="_objs"></param>
		private void OnCityMapLoadEnd(object _objs)
		{
			// The return value is ignored here, unlike in _onShowWnd where it gates the recharge
			// gift.
			CityMapModel.instance.ShowMapUnLock();
		}

		/// <summary>
		/// 更新被侦查的信息
		/// </summary>
		/// <param name="_objs"></param>
		private void UpdateSpiedOn(object _objs)
		{
			// The scout alert window hides when the spied list is empty and is shown otherwise
			// while spiedOnObj is null; the invade button and count are refreshed on the same
			// message.
			if (Singleton<InsightEyeMgr>.instance.SpiedInfoList.Count == 0)
			{
				SLGBasicUIWnd<GUIWndMagicEyeScoutShow, GUIMonoMagicEyeScoutShow>.instance.hideWnd();
			}
			else
			{
				if (spiedOnObj == null)
				{
					SLGBasicUIWnd<GUIWndMagicEyeScoutShow, GUIMonoMagicEyeScoutShow>.instance.showWnd(null);
				}
			}

			ALUGUICommon.setGameObjEnable(wnd.btnInvade, PlayerInvadeMgr.instance.InvadeCount > 0);
			ALUGUICommon.setLabelTxt(wnd.txtInvadeNum, PlayerInvadeMgr.instance.InvadeCount);
		}

		private void OnGuildChange(object _objs)
		{
			// Each queue slot is told whether help can be requested, which depends only on a
			// non-zero GuildId.
			for (int i = 0; i < wnd.queueItemList.Length; i++)
			{
				wnd.queueItemList[i].SetCanAskForHelp(CharacterMgr.instance.GuildId != 0);
			}
		}

		private void OnUpdateGuildHelpRed(object _obj)
		{
			// The one-key help button shows only while GuildMgr's guildHelpOtherAcce list has
			// entries.
			ALUGUICommon.setGameObjEnable(wnd.btnGuildHelp, GuildMgr.instance.guildHelpOtherAcce.Count > 0);
		}

		/// <summary>
		/// 行军开始时，重置地图菜单
		/// </summary>
		/// <param name="_objs">_objs.</param>
		private void RefreshMarchShowStart(object _objs)
		{
			// Starting a march closes any open world-map menu, with the resource type defaulting
			// to None.
			SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero);
		}

		/// <summary>
		///  刷新金币图片位置。
		/// </summary>
		/// <returns>金币图片的位置信息.</returns>
		public Transform getGoldTransform()
		{
			// Returns null before the window is built or when the image is missing, so callers
			// must check the result; the wood, stone, iron and grain getters follow the same rule.
			if (null != wnd && wnd.imgGold != null)
			{
				return wnd.imgGold.transform;
			}
			return null;
		}

		public Transform getWoodTransform()
		{
			if (null != wnd && wnd.imgWood != null)
			{
				return wnd.imgWood.transform;
			}
			return null;
		}

		public Transform getStoneTransform()
		{
			if (null != wnd && wnd.imgStone != null)
			{
				return wnd.imgStone.transform;
			}

			return null;
		}

		public Transform getIronTransform()
		{
			if (null != wnd && wnd.imgIron != null)
			{
				return wnd.imgIron.transform;
			}

			return null;
		}

		public Transform getGrainTransform()
		{
			if (null != wnd && wnd.imgGrain != null)
			{
				return wnd.imgGrain.transform;
			}

			return null;
		}

		private void RefreshMailRedDot(object _objs)
		{
			// The payload must be a boxed int unread count, and the previous count is parsed from
			// the label, so the label must hold an integer. The mail effect restarts, replacing
			// any existing one, only when the count is positive and differs from what was shown.
			int num = (int)_objs;
			int curMailNum = int.Parse(wnd.txtMailRedDotNum.text);
			ALUGUICommon.setGameObjEnable(wnd.goMailRedDot, num > 0);
			ALUGUICommon.setLabelTxt(wnd.txtMailRedDotNum, num);
			if (num > 0 && num != curMailNum)
			{
				if (sfxObj != null)
				{
					sfxObj.forceDiscard();
				}
				ManekiMgr.instance.PlaySfx(wnd.btnMail.transform.position, SfxTable.SfxsByKey(1000), (_obj) =>
				{
					sfxObj = _obj;
				}, wnd.btnMail);
			}
		}

		/// <summary>
		/// 刷新繁荣度
		/// </summary>
		/// <param name="_objs"></param>
		private void RefreshProsperity(object _objs)
		{
			SetProsperity();
		}

		/// <summary>
		/// 显示繁荣度
		/// </summary>
		private void SetProsperity()
		{
			// Current prosperity is cast to int, dropping any fraction, and shown as current/max;
			// 1234.7 of 5000 shows 1234/5000.
			int curP = (int)ProsperityModel.instance.CurrentProsperity;
			int maxP = ProsperityModel.instance.MaxProsperity;
			ALUGUICommon.setLabelTxt(wnd.txtProsperity, StringUtil.StringBuild(curP, "/", maxP));
		}

		/// <summary>
		/// 更新公会红点
		/// </summary>
		/// <param name="_objs"></param>
		private void RefreshGuildRedIcon(object _objs)
		{
			// Both guild help and apply-member updates land here and recompute the dot from
			// GUIWndGuild's red count.
			ALUGUICommon.setGameObjEnable(wnd.goGuildRedIcon, SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.GetGuildRedCount() > 0);
		}
		#endregion
	}
	#endregion
}
