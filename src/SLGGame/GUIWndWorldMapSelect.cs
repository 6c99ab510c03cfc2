/*
 * Shows the world-map popup for one selected tile and wires its buttons to other windows.
 * SetWndData records the coordinate and looks up the ground-map object there. It sorts the tile
 * into a player city, a world city or a resource point, stores related data in fields such as
 * cityInfo, worldCityInfo, resInfo, resState and otherPlayerId, and subscribes to the SlgMsgSend
 * messages that tile needs. RefreshWorldMapMenu then picks the panel and fills it from those
 * fields, so SetWndData has to run before it. Several fill steps send a server request and
 * register a handler that unregisters itself once the matching reply arrives; _onHideWnd removes
 * the subscriptions.
 */
using System;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// 世界地图选点窗口
	/// </summary>
	public partial class GUIWndWorldMapSelect : GarvaFen._ATALBasicUISubWnd<GUIMonoWorldMapSelect>
	{
		public GUIWndWorldMapSelect(GUIMonoWorldMapSelect _wnd) : base(_wnd)
		{

		}

		/// <summary>
		/// Runs once after the window is built. When the prefab has the resource-icon and science
		/// images, it wraps each in a WCGGuiWndSprite; otherwise resIcon or worldCityScience stays
		/// null, and RefreshResInfo and RefreshWorldCityMenu test for null before setting textures.
		/// It also hands the grid object to the grid cache and binds every button to its click
		/// handler.
		/// </summary>
		protected override void _onWndInitDone()
		{
			//----- 预先获取资源图片 -----
			if (null != wnd.imgResIcon)
			{
				// The wrapper is kept in a field so RefreshResInfo can later set the texture by
				// item icon id, and so _onReset and _onDiscard can release it.
				resIcon = new WCGGuiWndSprite(wnd.imgResIcon);
			}

			if (null != wnd.imgWorldCityScience)
			{
				worldCityScience = new WCGGuiWndSprite(wnd.imgWorldCityScience);
			}

			if (null != wnd.worldMapGrid)
			{
				Singleton<WorldMapGridCacheMgr>.instance.InitCache(wnd.worldMapGrid);
			}

			//----- 按钮响应 -----
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnMove, _onClickMove);
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnShare, _onClickShare);
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnBookmark, _onClickBookmarks);

			// btnView, btnViewMine, btnViewGuild and btnViewResource all share BtnViewOnClick,
			// which always shows the current resInfo whatever panel the button sits on.
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnView, BtnViewOnClick);//队伍探索
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnGather, BtnGatherOnClick);//采集
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnViewMob, BtnViewMobOnClick);//查看怪物
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnAttackMob, BtnAttackMobOnClick);//征伐怪物
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnViewMine, BtnViewOnClick);//队伍探索
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnCallBack, BtnCallBackOnClick);//召回
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnViewGuild, BtnViewOnClick);//队伍探索
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnViewEnemy, BtnViewEnemyOnClick);//月球之眼查询
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnViewResource, BtnViewOnClick);//队伍探索
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnAttack, BtnAttackOnClick);//征伐
																					//玩家城市
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnHome, BtnHomeOnClick);//回家
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnGarrisionInfo, BtnGarrisionInfoOnClick);//驻扎
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnEnemyView, BtnEnemyViewOnClick);//月球之眼查询
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnInvestigation, BtnInvestigationOnClick);//侦察
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnEnemyAttack, BtnEnemyAttackOnClick);//征伐

			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnViewCityGuildMember, BtnViewCityGuildMemberOnClick);
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnGarrisonCityGuildMember, BtnGarrisonCityGuildMemberOnClick);
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnCallBackCityGuildMember, BtnCallBackCityGuildMemberOnClick);
			//据点
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnWorldCityView, BtnWorldCityViewOnClick);
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnWorldCityAttack, BtnWorldCityAttackClick);
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnWorldCityGarrison, BtnWorldCityGarrisonOnClick);
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnWorldCityCallBack, BtnWorldCityCallBackOnClick);
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnWorldCityHistory, BtnWorldCityHistoryOnClick); //历史

			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnWorldCityAward, BtnWorldCityAwardOnClick); //奖励
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnTitle, BtnTitleOnClick); //登基

			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnWorldCityReward, BtnWorldCityRewardOnClick); //悬赏
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnWorldCityRank, BtnWorldCityRankOnClick); //排行

			GarvaFen.ALUGUICommon.combineBtnClick(wnd.visitBtn, OnClickVisitBtn);//探访王城
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
			// Removes every handler that SetWndData, RefreshResInfo, RecResInfo and
			// RefreshWorldCityMenu may have added, so replies and the per-second timer stop
			// writing into this window's widgets while it is hidden.
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_CITYINFO, UpdateWorldCityInfo);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, UpdateGridInfo);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_WALLDURABLE, UpdateCityDurable);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_STATE, UpdateWorldCityInfo);
			SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshOpenTime);
			SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, UpdateResStore);
			SlgMsgSend.UnregisterMsg(SlgMsgType.GET_PLAYER_PROSPERITY, GetPlayerProsperity);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_COLLECTIONCHG, UpdateResState);
			SlgMsgSend.UnregisterMsg(SlgMsgType.GET_RES_INFO, RecResInfo);
			SlgMsgSend.UnregisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_RANK, RecWorldCityRankList);
		}

		/// <summary>
		/// Releases only the textures and keeps the wrappers, so the next refresh can set new
		/// textures on the same objects. _onDiscard is the step that drops the wrappers.
		/// </summary>
		protected override void _onReset()
		{
			if (null != resIcon)
			{
				resIcon.discardTexture();
			}
			if (null != worldCityScience)
			{
				worldCityScience.discardTexture();
			}
		}

		/// <summary>
		/// Both sprite wrappers end up null after this runs, whether or not they existed. Any later
		/// refresh then skips the icon code.
		/// </summary>
		protected override void _onDiscard()
		{
			if (null != resIcon)
			{
				resIcon.discard();
			}
			resIcon = null;

            if (null != worldCityScience)
            {
                worldCityScience.discard();
                worldCityScience = null;
            }
        }

		//移城
		private void _onClickMove(GameObject _go)
		{
			// The menu type is switched to MoveCertain before the main window sends the move
			// request. The popup is closed afterwards by resetting the menu type to None.
			Singleton<WorldMapMgr>.instance.ChgMapMenuType(WorldMapMenuType.MoveCertain);
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SendMoveCity();
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}

		//分享
		private void _onClickShare(GameObject _go)
		{
			// Uses the coordinate and ground-map record stored by the last SetWndData call.
			SLGBasicUIWnd<GUIWndPosShare, GUIMonoPosShare>.instance.OpenWnd(coordinate, groundMapObjectdata);
		}

		//书签
		private void _onClickBookmarks(GameObject _go)
		{
			GC2GS.GC2GS_BookmarkInfo infoObj = new GC2GS.GC2GS_BookmarkInfo();
			GC2GS.GC2GS_PositionInfo infoPos = new GC2GS.GC2GS_PositionInfo();
			infoPos.setServerId(1111);//暂定
			// The coordinate is a Vector2 of floats and is cut to ints for the position message;
			// for example, (12.0, 34.0) becomes 12 and 34.
			infoPos.setX((int)(coordinate.x));
			infoPos.setY((int)(coordinate.y));
			// Starts from the ground-map name for the tile. If UserDic has a player city at this
			// coordinate, that city's name replaces it.
			string name = Singleton<WorldMapMgr>.instance.GetGroundMapName(coordinate);
			// 有标记优先
			if (Singleton<WorldMapResource>.instance.UserDic.ContainsKey(coordinate))
			{
				name = Singleton<WorldMapResource>.instance.UserDic[coordinate].getName();
			}
			infoObj.setName(name);

			infoObj.setPos(infoPos);
			infoObj.setType(0);

			SLGBasicUIWnd<GUIWndBookmarks, GUIMonoBookmarks>.instance.OpenBookmarksWnd(infoObj, false);
		}

		//回家
		private void BtnHomeOnClick(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity(true, false, false, false);
		}

		/// <summary>
		/// Shared path for attack, gather and garrison buttons. It shows the team expedition
		/// window, sets it up for this coordinate with ViewMarchingType.None, and then closes the
		/// map menu.
		/// </summary>
		private void ViewNoneTeamExpedition()
		{
			SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.showWnd();
			SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.InitGroundMapInfo(ViewMarchingType.None, coordinate);
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}

		//驻军
		private void BtnGarrisonCityGuildMemberOnClick(GameObject _go)
		{
			ViewNoneTeamExpedition();
		}

		//撤回
		private void BtnCallBackCityGuildMemberOnClick(GameObject _go)
		{
			// Same flow as ViewNoneTeamExpedition, but the expedition window is set up with
			// CityCallBack so it lists teams to recall from this city.
			SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.showWnd();
			SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.InitGroundMapInfo(ViewMarchingType.CityCallBack, coordinate);
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}

        //驻军管理
        private void BtnGarrisionInfoOnClick(GameObject _go)
		{
            // The garrison list is requested asynchronously, and GetGarrisonListCallBack runs when
            // it is ready. The map menu is not closed here.
            Singleton<WorldMapMgr>.instance.RequestGetGarrisonList(GetGarrisonListCallBack);
        }

        private void GetGarrisonListCallBack()
		{
            // With no garrisons, only a tip is shown and the management window stays closed.
            if(Singleton<WorldMapMgr>.instance.MyGarrisonList.Count == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("NotAllianceGarrison"));
                return;
            }
            SLGBasicUIWnd<GUIWndTeamGarrisonManage, GUIMonoTeamGarrisonManage>.instance.showWnd();
        }

		//征伐
		private void BtnEnemyAttackOnClick(GameObject _go)
		{
            // Uses cityInfo, which SetWndData sets for City tiles. While the target has its shield
            // open, a tip is shown and no expedition window opens.
            if(cityInfo.getOpenShield())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("AttackFailByProtection"));
                return;
            }
			ViewNoneTeamExpedition();
		}

		//征伐
		private void BtnAttackOnClick(GameObject _go)
		{
			ViewNoneTeamExpedition();
		}

		//召回
		private void BtnCallBackOnClick(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.showWnd();
			// ResCallBack makes the expedition window list the team gathering at this resource
			// tile.
			SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.InitGroundMapInfo(ViewMarchingType.ResCallBack, coordinate);
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}

		//探索
		private void BtnViewOnClick(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndResourceViewInfo, GUIMonoResourceViewInfo>.instance.showWnd();
			// SetWndData assigns resInfo only in its resource branch, so this shows the resource
			// picked there.
			SLGBasicUIWnd<GUIWndResourceViewInfo, GUIMonoResourceViewInfo>.instance.InitInfo(resInfo);
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}

		//侦察
		private void BtnViewEnemyOnClick(GameObject _go)
		{
            // With insight eye level 0, the player only gets a tip; otherwise a spy request is
            // sent for the coordinate. The menu closes in both cases.
            if (Singleton<InsightEyeMgr>.instance.InsightEyeLevel == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ScoutTemindTips1"));
            }
            else
		    {
                Singleton<InsightEyeMgr>.instance.ReqSpyTarget(coordinate);
            }

            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}

		//采集
		private void BtnGatherOnClick(GameObject _go)
		{
			ViewNoneTeamExpedition();
		}

		//查看怪物
		private void BtnViewMobOnClick(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance.showWnd();
			SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance.RefreshMobInfo(coordinate);
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}

		//征伐怪物
		private void BtnAttackMobOnClick(GameObject _go)
		{
			ViewNoneTeamExpedition();
		}

		//查看玩家城市公会成员-通报
		private void BtnViewCityGuildMemberOnClick(GameObject _go)
		{
			// Requests base info for the owner of the selected player city, by its uid, then
			// closes the menu.
			Singleton<WorldMapMgr>.instance.RequestGetOtherBaseInfo(cityInfo.getUid());
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}

		//侦察玩家城市 
		private void BtnEnemyViewOnClick(GameObject _go)
		{
			// Sends the same base-info request as BtnViewCityGuildMemberOnClick for the city
			// owner, from the enemy panel.
			Singleton<WorldMapMgr>.instance.RequestGetOtherBaseInfo(cityInfo.getUid());
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}

		//侦察
		private void BtnInvestigationOnClick(GameObject _go)
		{
            // Same check as BtnViewEnemyOnClick. Level 0 shows a tip; any other level sends a spy
            // request for the coordinate.
            if (Singleton<InsightEyeMgr>.instance.InsightEyeLevel == 0)
			{
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ScoutTemindTips1"));
            }
            else
		    {
                Singleton<InsightEyeMgr>.instance.ReqSpyTarget(coordinate);
            }

            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}

		//查看
		private void BtnWorldCityViewOnClick(GameObject _go)
		{
			if (worldCityInfo != null)
			{
				// Does nothing when no world city was found for the tile. Otherwise it sends a
				// grid-info request built from the city sid and the tile's grid id. This handler
				// leaves the menu open.
				WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_026_GetCityGridInfo(worldCityInfo.sid, groundMapObjectdata.gridID));
			}
        }

		//征伐
		private void BtnWorldCityAttackClick(GameObject _go)
		{
			// When the manager's attack check fails, nothing happens and the menu stays open. When
			// it passes, the expedition window opens; ViewNoneTeamExpedition has already reset the
			// menu type, and the next line resets it again.
			if(Singleton<WorldMapCityMgr>.instance.CheckWorldCityAttack(worldCityInfo))
			{
				ViewNoneTeamExpedition();
				SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
			}
		}

		//驻军
		private void BtnWorldCityGarrisonOnClick(GameObject _go)
		{
			ViewNoneTeamExpedition();
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}

		//召回
		private void BtnWorldCityCallBackOnClick(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.showWnd();
			// WorldCityCallBack makes the expedition window list the teams to recall from this
			// world-city grid.
			SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.InitGroundMapInfo(ViewMarchingType.WorldCityCallBack, coordinate);
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}

		//城战历史
		private void BtnWorldCityHistoryOnClick(GameObject _go)
		{
			// Only closes the menu. RefreshWorldCityMenu keeps this button hidden.
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
		}

		//城战奖励
		private void BtnWorldCityAwardOnClick(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
			// The menu is closed first, then the award window opens for the current world city.
			// The button shows only for cities listed in DmConstant.WorldCityMainList.
			SLGBasicUIWnd<GUIWndBestow, GUIMonoBestow>.instance.OpenWindow(worldCityInfo);
		}

		//城战登基
		private void BtnTitleOnClick(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
			// The button behind this handler is visible only for the world city whose reference id
			// is tested in RefreshWorldCityMenu.
			SLGBasicUIWnd<GUIWndKing, GUIMonoKing>.instance.showWnd();
		}

		//城战悬赏
		private void BtnWorldCityRewardOnClick(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
			// Reward and rank open the same window with worldCityInfo. RefreshWorldCityMenu shows
			// the reward button only while no guild has occupied the city first.
			SLGBasicUIWnd<GUIWndWangchengContentionRanks, GUIMonoWangchengContentionRanks>.instance.OpenWindow(worldCityInfo);
		}

		//城战排行
		private void BtnWorldCityRankOnClick(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
			// Rank button path; it shows only once firstGuildId is set, so at most one of the
			// reward and rank buttons is visible.
			SLGBasicUIWnd<GUIWndWangchengContentionRanks, GUIMonoWangchengContentionRanks>.instance.OpenWindow(worldCityInfo);
		}

		//探访王城
		private void OnClickVisitBtn(GameObject _go)
		{
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
			// The visit button is shown by SetWndData only when the world city has an owning
			// guild.
			SLGBasicUIWnd<GuiWndVisitCity, GuiMonoVisitCity>.instance.OpenWnd(worldCityInfo);
		}


		/// <summary>
		/// 刷新玩家城市菜单
		/// </summary>
		private void RefreshPlayerCityMenu()
		{
			// Does nothing until SetWndData has found a player city at the tile. All three
			// relation panels are hidden first, and prosperity is reset to "0/0" with an empty
			// slider until GetPlayerProsperity receives the reply. The switch then shows one
			// panel; relation None shows none.
			if (cityInfo == null)
			{
				return;
			}

			//刷新
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goPlayerCityGuildMember, false);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goPlayerCitySelf, false);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goPlayerCityEnemy, false);
			//繁荣度
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtProsperity, "0/0");
			wnd.sldProsperity.value = 0;

			switch (cityRelation)
			{
				case PlayerCityRelation.Mine:
					GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goPlayerCitySelf, true);
					break;
				case PlayerCityRelation.Enemy:
					GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goPlayerCityEnemy, true);
					break;
				case PlayerCityRelation.Guild:
					GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goPlayerCityGuildMember, true);

                    // The guild-member recall button is visible only when a garrison march of the
                    // player's is found at the city's position.
                    MarchInfo targetTeam = Singleton<WorldMapResource>.instance.GetGarrisonMyPlayer(cityInfo.getPosX(), cityInfo.getPosY());
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnCallBackCityGuildMember, targetTeam != null);
					break;
			}
		}

		/// <summary>
		/// 刷新资源点菜单
		/// </summary>
		/// <param name="_show">活动菜单</param>
		/// <param name="_state">资源点状态</param>
		private void RefreshResMenu(bool _show, WorldMapResState _state = WorldMapResState.None)
		{
			// Every resource panel is hidden first. RefreshWorldMapMenu calls this with _show
			// false to clear them for other menu types, and with true for resource tiles.
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goResPoint, false);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goGeneralResPointInfo, false);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goResPointEmpty, false);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goResPointMyMine, false);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goResPointGuildMember, false);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goResPointEnemy, false);

			if (_show)
			{
				// Exactly one state panel is shown for the four handled states; any other state
				// value shows none of them, but the shared resource frame below still appears.
				switch (_state)
				{
					case WorldMapResState.None:
						GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goResPointEmpty, true);
						break;
					case WorldMapResState.Mine:
						GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goResPointMyMine, true);
						break;
					case WorldMapResState.Guild:
						GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goResPointGuildMember, true);
						break;
					case WorldMapResState.Enemy:
						GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goResPointEnemy, true);
						break;
					default:
						break;
				}

				GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goResPoint, true);
				GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goGeneralResPointInfo, true);

				// Fills in the panel's contents after the right sub-panels are visible.
				RefreshResInfo();
			}
		}

		/// <summary>
		/// 刷新世界城市菜单
		/// </summary>
		private void RefreshWorldCityMenu()
		{
			// Returns without changes when SetWndData found no world city or no ground data.
			if (worldCityInfo == null || groundMapObjectdata == null)
			{
				return;
			}

			RefreshCityDurable();
			// gridID is 1-based, so grid 1 reads gridInfoList[0].
			WorldCityGridInfo myGridInfo = worldCityInfo.gridInfoList[groundMapObjectdata.gridID - 1];
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtWorldCityName, SLGLanguageSqlite.instance.getLanguage(groundMapObjectdata.name));
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtWorldCityLv, StringUtil.StringBuild("Lv.", worldCityInfo.level));
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtPowerValue, worldCityInfo.refData.PowerValue);

			// bTime holds while the city is Close and its countdown is still positive; the view,
			// attack, garrison and recall buttons are then hidden. For example, Close with 120 s
			// left shows the open countdown, while Safe with 120 s left keeps the buttons and
			// shows the safe countdown.
			bool bTime = worldCityStateTime > 0 && worldCityInfo.state == WorldCityState.Close;
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnWorldCityView, !bTime);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnWorldCityAttack, !bTime);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnWorldCityGarrison, !bTime);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnWorldCityCallBack, !bTime);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnWorldCityHistory, false);
			// The award button appears only for city sids in DmConstant.WorldCityMainList, and the
			// title button only for one reference id.
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnWorldCityAward, DmConstant.WorldCityMainList.Contains(worldCityInfo.sid));
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnTitle, worldCityInfo.refData.Id == 26);

			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goOpenTip, worldCityStateTime > 0 && (worldCityInfo.state == WorldCityState.Close || worldCityInfo.state == WorldCityState.Safe));
			if (bTime)
			{
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtOpenTip, SLGLanguageSqlite.instance.getLanguage("WorldCityOpenCountDown", TimeUtil.ConvertSecondsToStringByActivity(worldCityStateTime, false)));
			}
			else if (worldCityStateTime > 0 && worldCityInfo.state == WorldCityState.Safe)
			{
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtOpenTip, SLGLanguageSqlite.instance.getLanguage("WorldCitySafeCountDown", TimeUtil.ConvertSecondsToStringByActivity(worldCityStateTime, false)));
			}

            // The player counts as a guild member of the grid only when their guild id is non-zero
            // and matches the grid's owning guild, so a player with no guild never counts.
            bool bGuildMember = Singleton<CharacterMgr>.instance.GuildId != 0 && myGridInfo.ownGuildId == Singleton<CharacterMgr>.instance.GuildId;
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtBelongGuild, Singleton<WorldMapCityMgr>.instance.GetBelongGuildString(worldCityInfo));
            if (!bTime)
            {
                // These lines override the !bTime visibility set above. Attack and garrison become
                // mutually exclusive, and recall shows only when the manager returns at least one
                // team for this grid.
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnWorldCityAttack, !bGuildMember);
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnWorldCityGarrison, bGuildMember);
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnWorldCityCallBack, Singleton<WorldMapCityMgr>.instance.GetCallBackTeam(worldCityInfo, groundMapObjectdata.gridID).Count > 0);
            }

            // The science type comes from the city's reference data. The level-specific science
            // record is then found by combining the type id with the city level through
            // TransitionUtil.GetScienceSkillID.
            SLGGame.RefData.CityScienceTypeDoc scienceTypeInfo = SLGGame.RefData.CityScienceTypeDocTable.CityScienceTypeDocsByKey(worldCityInfo.refData.CityScience);
            SLGGame.RefData.CityScienceDoc scienceInfo = SLGGame.RefData.CityScienceDocTable.CityScienceDocsByKey(TransitionUtil.GetScienceSkillID(scienceTypeInfo.Id, worldCityInfo.level));

            // Builds the description as the localized introduction, a "+", and the value formatted
            // according to its plus type.
            string txtScience = StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(scienceTypeInfo.ScienceIntroduce),
                "+", TransitionUtil.GetScienceDescValue(scienceInfo.ScienceValue, scienceInfo.SciencePlusType));

            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtWorldCityScienceName, SLGLanguageSqlite.instance.GetLanguage(scienceTypeInfo.ScienceName));
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtWorldCityScienceDec, txtScience);
            if (worldCityScience != null)
            {
		    	// The icon is set only when the science image wrapper was created at init, using
		    	// the first icon entry of the science type.
		    	worldCityScience.setTexture(scienceTypeInfo.ScienceIcon(0).Value.MainId, scienceTypeInfo.ScienceIcon(0).Value.SubId);
		    }

            // Requests the rank list and subscribes RecWorldCityRankList. The three top labels
            // below are filled from the current worldCityInfo right away and filled again when the
            // reply arrives.
            Singleton<WorldMapCityMgr>.instance.ReqWorldCityRankList(worldCityInfo.sid);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_RANK, RecWorldCityRankList);

			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtGuildTop, worldCityInfo.firstGuildId == 0 ? SLGLanguageSqlite.instance.GetLanguage("NotyetFirstOccupation") : TransitionUtil.GetNameWithGuildCode(worldCityInfo.firstGuildCode, worldCityInfo.firstGuildName));
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtWallTop, worldCityInfo.wallTopList == null || worldCityInfo.wallTopList.Count <= 0 ? SLGLanguageSqlite.instance.GetLanguage("NotyetFirstOccupation") : worldCityInfo.wallTopList[0].name);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtKillTop, worldCityInfo.killTopList == null || worldCityInfo.killTopList.Count <= 0 ? SLGLanguageSqlite.instance.GetLanguage("NotyetFirstOccupation") : worldCityInfo.killTopList[0].name);

            // At most one of the reward and rank buttons is shown: reward before any first
            // occupation (firstGuildId 0), rank after it.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnWorldCityReward, worldCityInfo.firstGuildId == 0);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnWorldCityRank, worldCityInfo.firstGuildId != 0);
        }

        /// <summary>
        /// 刷新城市耐久度
        /// </summary>
        private void RefreshCityDurable()
		{
			// Shows remaining over maximum wall durability; for example, 3000 of 5000 gives
			// "3000/5000" and a slider of 0.6. The multiplication by 1.0 forces floating division.
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSubWallDurable, StringUtil.StringBuild(worldCityInfo.wallRemainDurable, "/", worldCityInfo.refDataLevel.Hp));
			GarvaFen.ALUGUICommon.setSliderScale(wnd.sliderSubWallDurable, worldCityInfo.wallRemainDurable * 1.0 / worldCityInfo.refDataLevel.Hp);
		}

		/// <summary>
		/// 更新世界城市信息
		/// </summary>
		/// <param name="_params"></param>
		private void UpdateWorldCityInfo(object _params)
		{
			RefreshWorldCityMenu();//暂定只要涉及世界城市，就更新
		}

		/// <summary>
		/// 更新城市网格信息
		/// </summary>
		/// <param name="_params"></param>
		private void UpdateGridInfo(object _params)
		{
			// Any grid update closes the map menu, even for another city. The popup is refreshed
			// only when the update is for the city currently shown.
			SlgMsgGrid info = (SlgMsgGrid)_params;
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);

			if (worldCityInfo != null && worldCityInfo.sid == info.cityId)
			{
				RefreshWorldCityMenu();
			}
		}

		/// <summary>
		/// 更新城市耐久度
		/// </summary>
		private void UpdateCityDurable(object _objs)
		{
			// The payload is a boxed int city sid. Only the durability bar of the matching city is
			// redrawn.
			int sid = (int)_objs;
			if (worldCityInfo != null && worldCityInfo.sid == sid)
			{
				RefreshCityDurable();
			}
		}

		/// <summary>
		/// 刷新开启时间
		/// </summary>
		private void RefreshOpenTime(object _objs)
		{
			// Ticks once per second from the value set in SetWndData. Starting from 2, it shows 1
			// and then 0, and on the tick that reaches -1 it hides the tip and unsubscribes. It
			// reads worldCityInfo.state and does not re-evaluate the buttons hidden by bTime.
			worldCityStateTime--;
			if (worldCityStateTime < 0)
			{
				GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goOpenTip, false);
				SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshOpenTime);
			}
			else
			{
				if (worldCityInfo.state == WorldCityState.Close)
				{
					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtOpenTip, SLGLanguageSqlite.instance.getLanguage("WorldCityOpenCountDown", TimeUtil.ConvertSecondsToStringByActivity(worldCityStateTime, false)));
				}
				else if (worldCityInfo.state == WorldCityState.Safe)
				{
					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtOpenTip, SLGLanguageSqlite.instance.getLanguage("WorldCitySafeCountDown", TimeUtil.ConvertSecondsToStringByActivity(worldCityStateTime, false)));
				}
			}
		}

		/// <summary>
		/// 玩家繁荣度
		/// </summary>
		/// <param name="_objs"></param>
		private void GetPlayerProsperity(object _objs)
		{
			SlgMsgUserProsperity info = (SlgMsgUserProsperity)_objs;
			// Both values are cast to int for the label, so fractional parts are dropped from the
			// text. The slider uses the raw ratio.
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtProsperity, StringUtil.StringBuild((int)info.curValue, "/", (int)info.totalValue));
			wnd.sldProsperity.value = info.curValue / info.totalValue;
		}

		/// <summary>
		/// 更新资源推送返回
		/// </summary>
		/// <param name="_objs"></param>
		private void UpdateResState(object _objs)
		{
			// Acts only when the change is for the selected coordinate and the open menu is a
			// resource menu. It recomputes resState with the same owner rules as SetWndData and
			// then redraws through RefreshWorldMapMenu.
			SlgMsgFlag info = (SlgMsgFlag)_objs;
			if (coordinate == new Vector2(info.posX, info.posY))
			{
				if (menuType == WorldMapMenuResType.Resource)
				{
					// A simulated collection in progress marks the tile as the player's own
					// without looking up the march owner.
					if (Singleton<WorldMapResource>.instance.simulateStatus == MarchingStatus.Collection)
					{
						resState = WorldMapResState.Mine;
					}
					else
					{
						if (null != resInfo)
						{
							// Refreshes the march stored on resInfo from the tile's current
							// marcher before classifying ownership.
							resInfo.marchInfo = Singleton<WorldMapResource>.instance.GetResPlayerID(info.posX, info.posY);

							if (resInfo.marchInfo == null)
							{
								resState = WorldMapResState.None;
							}
							else if (Singleton<CharacterMgr>.instance.PlayerId == resInfo.marchInfo.uid)
							{
								resState = WorldMapResState.Mine;
							}
							else if (resInfo.marchInfo.guildID == Singleton<CharacterMgr>.instance.GuildId && resInfo.marchInfo.guildID != 0)
							{
								// 自己的公会
								resState = WorldMapResState.Guild;
								// otherPlayerId is kept so that RefreshResOwner can request this
								// owner's name and OnRecvGetOtherBaseInfo can match the reply.
								otherPlayerId = resInfo.marchInfo.uid;
							}
							else
							{
								// 暂时作为敌人
								resState = WorldMapResState.Enemy;
								otherPlayerId = resInfo.marchInfo.uid;
							}
						}
						else
						{
							resState = WorldMapResState.None;
						}
					}

					RefreshWorldMapMenu(menuType);
				}
			}
		}

		/// <summary>
		/// 收到资源点的城市的信息
		/// </summary>
		/// <param name="_params"></param>
		private void RecGridInfo(object _params)
		{
			// Handles the grid-info reply requested by RefreshResBelong. It records the owning
			// guild of the city the resource belongs to; when that matches the resource owner's
			// guild (resGuildID, set by OnRecvGetOtherBaseInfo), the guild speed marker is shown.
			// OnRecvGetOtherBaseInfo runs the same comparison, so the marker appears on whichever
			// of the two replies comes second.
			SlgMsgGrid info = (SlgMsgGrid)_params;
			if (Singleton<WorldMapCityMgr>.instance.WorldCityDic.ContainsKey(info.cityId))
			{
				WorldCityInfo targetInfo = Singleton<WorldMapCityMgr>.instance.WorldCityDic[info.cityId];
				resGuildBelongGuildID = targetInfo.ownGuildId;
				if (resGuildID != 0 && resGuildBelongGuildID == resGuildID)
				{
					GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goGuildSpeed, true);
					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResDetail, SLGLanguageSqlite.instance.getLanguage("$Win_Main_15", wnd.txtResCity.text));
				}
				else
				{
					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResDetail, SLGLanguageSqlite.instance.getLanguage("$Win_Main_20", wnd.txtResCity.text));
				}

				// Unsubscribes only after a reply for a known city. Replies with an unknown city
				// id leave the handler registered.
				SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, RecGridInfo);
			}
		}

		/// <summary>
		/// 接受资源的详细信息：采集存储
		/// </summary>
		/// <param name="_obj"></param>
		private void RecResInfo(object _obj)
		{
			// Ignores replies for any resource other than the one shown. On a match, it stores
			// remaining amount and speed and stops listening. The per-second updater runs only
			// while speed is positive.
			SlgMsgResInfo info = (SlgMsgResInfo)_obj;

			if (resInfo != null && resInfo.ID == info.rid)
			{
				resRemain = info.remainValue;
				resSpeed = info.collectSpeed;
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResNum, resRemain);

				SlgMsgSend.UnregisterMsg(SlgMsgType.GET_RES_INFO, RecResInfo);
				if (resSpeed > 0)
				{
					SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, UpdateResStore);
				}
				else
				{
					SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, UpdateResStore);
				}

				resOwn = info.collectOwn;
				if (resState == WorldMapResState.Mine)
				{
					MarchInfo marchInfo = Singleton<WorldMapResource>.instance.GetResPlayerID(info.posX, info.posY);

					// The collection target is remaining plus already collected, capped by the
					// team's carry weight when its march is found. For example, remaining 800,
					// owned 200 and weight 600 give a target of 600; at speed 2 the time label
					// shows (600-200)/2 = 200 s and the slider 200/600.
					float maxValue = info.remainValue + resOwn;
					if (marchInfo != null)
					{
						maxValue = Singleton<BattleTeamMgr>.instance.GetTeamTotalWeight(marchInfo.teamId);
					}
					maxValue = (int)Mathf.Min(info.remainValue + resOwn, maxValue);
					resWeight = (int)maxValue;

					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResTime, TimeUtil.ConvertSecondsToFormatStringHMS((int)((resWeight - resOwn) / (resSpeed * 1f))));
					GarvaFen.ALUGUICommon.setSliderScale(wnd.sldResProgress, resOwn * 1.0f / maxValue);
					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResProgress, StringUtil.StringBuild(resOwn, "/", maxValue));
				}
			}
		}

		/// <summary>
		/// 收到抽象玩家信息回包后
		/// </summary>
		/// <param name="_obj"></param>
		private void OnRecvGetOtherBaseInfo(object _obj)
		{
			// Replies for players other than otherPlayerId are ignored and the handler stays
			// registered. A guild code is wrapped in brackets in front of the name, so code X and
			// name Y show as "[X]Y".
			PlayerBaseInfo info = (PlayerBaseInfo)_obj;
			if (otherPlayerId != info.uid)
			{
				return;
			}

			string guildCode = string.Empty;
			if (info.guildId != 0)
			{
				resGuildID = info.guildId;
				if (resGuildBelongGuildID != 0 && resGuildBelongGuildID == resGuildID)
				{
					GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goGuildSpeed, true);
				}

				guildCode = StringUtil.StringBuild("[", info.guildCode, "]");
			}
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResOwner, StringUtil.StringBuild(guildCode, info.name));
			if (null != resInfo)
			{
				// Stores the fetched name on resInfo so later views of this resource can use it.
				resInfo.UserName = info.name;
			}

			SlgMsgSend.UnregisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
		}

		/// <summary>
		/// 每秒更新采集资源
		/// </summary>
		/// <param name="_obj"></param>
		private void UpdateResStore(object _obj)
		{
			// Each second, speed is moved from the remaining amount to the owned amount. Remaining
			// is clamped at 0 and owned at resWeight. With speed 5, remaining 12, owned 590 and
			// weight 600, one tick gives 7, 595 and 1 s left; the next gives 2 and 600.
			resRemain -= resSpeed;
			if (resRemain < 0)
			{
				resRemain = 0;
			}

			resOwn += resSpeed;
			resOwn = Mathf.Min(resOwn, resWeight);

			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResTime, TimeUtil.ConvertSecondsToFormatStringHMS((int)((resWeight - resOwn) / (resSpeed * 1f))));
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResNum, (int)resRemain);
			GarvaFen.ALUGUICommon.setSliderScale(wnd.sldResProgress, resOwn * 1.0f / resWeight);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResProgress, StringUtil.StringBuild(resOwn, "/", resWeight));

			// The updater stops only when the remaining amount reaches 0. Reaching the carry
			// weight alone keeps it ticking with owned held at resWeight.
			if (resRemain == 0)
			{
				SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, UpdateResStore);
			}
		}

		private void RecWorldCityRankList(object _obj)
		{
			// Ignores the payload and redraws the top-guild, wall and kill labels from
			// worldCityInfo, with the same rules as the end of RefreshWorldCityMenu.
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtGuildTop, worldCityInfo.firstGuildId == 0 ? SLGLanguageSqlite.instance.GetLanguage("NotyetFirstOccupation") : TransitionUtil.GetNameWithGuildCode(worldCityInfo.firstGuildCode, worldCityInfo.firstGuildName));
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtWallTop, worldCityInfo.wallTopList == null || worldCityInfo.wallTopList.Count <= 0 ? SLGLanguageSqlite.instance.GetLanguage("NotyetFirstOccupation") : worldCityInfo.wallTopList[0].name);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtKillTop, worldCityInfo.killTopList == null || worldCityInfo.killTopList.Count <= 0 ? SLGLanguageSqlite.instance.GetLanguage("NotyetFirstOccupation") : worldCityInfo.killTopList[0].name);

            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnWorldCityReward, worldCityInfo.firstGuildId == 0);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnWorldCityRank, worldCityInfo.firstGuildId != 0);
        }

        /// <summary>
        /// 刷新资源点信息
        /// </summary>
        private void RefreshResInfo()
		{
			// Returns without changes when SetWndData found no ground data for the tile.
			if (groundMapObjectdata == null)
			{
				return;
			}

			// The resource reference row gives the item type, whose first icon entry is used for
			// the resource image.
			var ref_res = SLGGame.RefData.GrandMapResourceTable.GrandMapResourcesByKey(groundMapObjectdata.relateId);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResourceName, SLGLanguageSqlite.instance.GetLanguage(groundMapObjectdata.name));
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtLevel, SLGLanguageSqlite.instance.getLanguage("Level", groundMapObjectdata.level));

			//资源图标
			if (resIcon != null)
			{
				resIcon.showWnd();

				var itemDoc = SLGGame.RefData.ItemTable.ItemsByKey(ref_res.ResouceType);
				resIcon.setTexture(itemDoc.Icon(0).Value.MainId, itemDoc.Icon(0).Value.SubId);
			}

			//资源点
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goGuildSpeed, false);
			// Both guild ids are reset so that the owner and city replies for this tile are
			// compared starting from 0, not from values left by a previous tile.
			resGuildBelongGuildID = resGuildID = 0;
			if (resInfo != null)
			{
				//所属，星球资源
				if (resInfo.Belong == 0)
				{
					// A Belong of 0 is treated as not yet known. It is fetched asynchronously,
					// cached on resInfo, and then shown. A known value is shown at once.
					Singleton<WorldMapMgr>.instance.GetGroundMapBelong(resInfo.Pos, (_x) => { resInfo.Belong = _x; RefreshResBelong(); });
				}
				else
				{
					RefreshResBelong();
				}
				//撤回按钮是否隐藏
				GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnCallBack, !(Singleton<WorldMapResource>.instance.simulateResource == resInfo));

				//数量
				if (Singleton<WorldMapResource>.instance.simulateResource == resInfo)//如果是在征伐中
				{
					if (resState == WorldMapResState.Mine)
					{
						// For a simulated collection, the owned amount is elapsed seconds times
						// speed. For example, speed 3 after 100 s with store 1000 gives owned 300,
						// remaining 700, a time of (1000-300)/3 = 233 s and a slider of 0.3. The
						// per-second updater then keeps these values moving.
						int assemTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), Singleton<WorldMapResource>.instance.simulateTime);
						resSpeed = resInfo.speed;
						resOwn = (assemTime * resSpeed);
						resRemain = resInfo.Store - resOwn;
						GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResNum, (int)resRemain);

						resWeight = resInfo.Store;
						GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResTime, TimeUtil.ConvertSecondsToFormatStringHMS((int)((resWeight - resOwn) / (resSpeed * 1f))));
						GarvaFen.ALUGUICommon.setSliderScale(wnd.sldResProgress, resOwn * 1.0f / resInfo.Store);
						GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResProgress, StringUtil.StringBuild(resOwn, "/", resInfo.Store));

						SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, UpdateResStore);
					}
					else
					{
						// When the simulated march is not collecting, per-second updates stop and
						// the full store is shown.
						SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, UpdateResStore);
						GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResNum, (int)resInfo.Store);
					}
				}
				else
				{
					//主动拉取详细信息
					Singleton<WorldMapResource>.instance.ReqResourceInfo(resInfo.ID);
					// RecResInfo takes the reply, fills in exact amounts and unregisters itself.
					// The stored amount shown next is a placeholder until then.
					SlgMsgSend.RegisterMsg(SlgMsgType.GET_RES_INFO, RecResInfo);

					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResNum, (int)resInfo.Store);
				}

				//拥有者
				RefreshResOwner(resInfo);
			}
		}

		/// <summary>
		/// 刷新资源点所属
		/// </summary>
		private void RefreshResBelong()
		{
			// Two reference tables are keyed by the same Belong id: the city table gives the
			// display name, and the ascription table gives the county id used in the grid-info
			// request. RecGridInfo is registered before the request is sent.
			var record = SLGGame.RefData.GrandMapCityTable.GrandMapCitysByKey(resInfo.Belong);
			var record_ascrip = SLGGame.RefData.GrandMapAscriptionTable.GrandMapAscriptionsByKey(resInfo.Belong);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, RecGridInfo);
			Singleton<WorldMapResource>.instance.ReqWorldCityGridInfo(record_ascrip.CountyId, 1);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResCity, SLGLanguageSqlite.instance.getLanguage(record.Name));
		}

		/// <summary>
		/// 刷新资源点拥有者
		/// </summary>
		/// <param name="_resInfo">资源点信息</param>
		private void RefreshResOwner(ResourceInfo _resInfo)
		{
			// The detail panel shows for guild and unowned tiles, and the progress panel only for
			// the player's own tile.
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goResDetail, resState == WorldMapResState.Guild || resState == WorldMapResState.None);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goResProgress, resState == WorldMapResState.Mine);

			switch (resState)
			{
				case WorldMapResState.None:
					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResOwner, (SLGLanguageSqlite.instance.GetLanguage("Unbelone")));
					break;
				case WorldMapResState.Mine:
					// For the player's own tile, the name comes from local character data: it is
					// prefixed by the bracketed guild code when the player has a guild.
					string selfGuildCode = string.Empty;
					if (Singleton<CharacterMgr>.instance.GuildId != 0)
					{
						selfGuildCode = StringUtil.StringBuild("[", Singleton<CharacterMgr>.instance.GuildCode, "]");
					}
					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtResOwner, StringUtil.StringBuild(selfGuildCode, Singleton<CharacterMgr>.instance.PlayerName));
					break;
				default:
					// Guild and Enemy tiles land here. The owner's name is requested by
					// otherPlayerId, and OnRecvGetOtherBaseInfo fills the label.
					SlgMsgSend.RegisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
					WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_006_GetOtherBaseInfo(otherPlayerId));
					break;
			}
		}

		/// <summary>
		/// 占领的是否为世界城市
		/// </summary>
		/// <returns></returns>
		private bool IsOccupyResCity()
		{
			// Returns false for every call.
			return false;
		}

		/// <summary>
		/// 设置选点窗口的数据
		/// </summary>
		/// <param name="_pos"></param>
		public void SetWndData(Vector2 _pos)
		{
			// Stores the tile coordinate, shows it as "x,y", and looks up the tile's ground-map
			// record. Every later refresh and button handler reads these fields.
			coordinate = _pos;
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtPos, _pos.x + "," + _pos.y);
			groundMapObjectdata = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(_pos);

			// Removes the previous tile's subscriptions before registering the ones the new tile
			// needs, so updates meant for the old tile do not redraw this one.
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_CITYINFO, UpdateWorldCityInfo);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, UpdateGridInfo);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_WALLDURABLE, UpdateCityDurable);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_STATE, UpdateWorldCityInfo);
			SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshOpenTime);
			SlgMsgSend.UnregisterMsg(SlgMsgType.GET_PLAYER_PROSPERITY, GetPlayerProsperity);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_COLLECTIONCHG, UpdateResState);

			if (groundMapObjectdata == null)
			{
				// Without ground data, only resState is reset and nothing is subscribed.
				// RefreshWorldCityMenu and RefreshResInfo then return early.
				resState = WorldMapResState.None;
				return;
			}

			switch (groundMapObjectdata.mapObjectElement)
			{
				//玩家城市
				case MapObjectElement.City:
					SlgMsgSend.RegisterMsg(SlgMsgType.GET_PLAYER_PROSPERITY, GetPlayerProsperity);
					// A city with no UserDic entry gets relation None, and no prosperity request
					// is sent.
					Singleton<WorldMapResource>.instance.UserDic.TryGetValue(_pos, out cityInfo);

					if (cityInfo == null)
					{
						cityRelation = PlayerCityRelation.None;
					}
					else//如果是其他基地会没有
					{
						//别人
						WCGGSClientListener.instance.sendMesByLog(GCWriter_013_010_UserProsperity.make_013_010_UserProsperity(cityInfo.getUid()));

						// Relation rules: the player's own uid gives Mine. When both guild ids are
						// non-zero, equal guilds give Guild and different ones give Enemy. Every
						// other case is Enemy, including a city whose owner has no guild.
						if (cityInfo.getUid() == Singleton<CharacterMgr>.instance.PlayerId)
						{
							cityRelation = PlayerCityRelation.Mine;
						}
						else if (cityInfo.getGuildId() != 0 && Singleton<CharacterMgr>.instance.GuildId != 0)
						{
							cityRelation = cityInfo.getGuildId() == Singleton<CharacterMgr>.instance.GuildId ? PlayerCityRelation.Guild : PlayerCityRelation.Enemy;
						}
						else
						{
							cityRelation = PlayerCityRelation.Enemy;
						}
					}
					break;
				//城市资源点
				case MapObjectElement.WorldCity:
					//城市关系
					worldCityInfo = null;
					// worldCityInfo is cleared first, so a tile whose city id is missing from
					// WorldCityDic leaves it null and RefreshWorldCityMenu returns early.
					if (Singleton<WorldMapCityMgr>.instance.WorldCityDic.ContainsKey(groundMapObjectdata.relateId))
					{
						worldCityInfo = Singleton<WorldMapCityMgr>.instance.WorldCityDic[groundMapObjectdata.relateId];
						worldCityStateTime = worldCityInfo.GetRemainTime();

						// Stores the selected city and grid on the city manager as the current
						// target.
						Singleton<WorldMapCityMgr>.instance.curCityID = groundMapObjectdata.relateId;
						Singleton<WorldMapCityMgr>.instance.curGridID = groundMapObjectdata.gridID;

						SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_CITYINFO, UpdateWorldCityInfo);
						SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, UpdateGridInfo);
						SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_WALLDURABLE, UpdateCityDurable);
						SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_STATE, UpdateWorldCityInfo);
                        //探访王城显示
                        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.visitBtn, worldCityInfo.ownGuildId == 0 ? false : true);
                        
						// The per-second countdown is subscribed only when time remains.
						// RefreshOpenTime unsubscribes once it drops below zero.
						if (worldCityStateTime > 0)
						{
							SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshOpenTime);
						}
					}
					else
					{
						Debug.LogError("没有城市信息！");
					}
					break;
				//资源点
				default:
					// Any tile that is neither a player city nor a world city is treated as a
					// resource point.
					SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_COLLECTIONCHG, UpdateResState);
					//资源点状态
					if (Singleton<WorldMapResource>.instance.showSimulateResource() && Singleton<WorldMapResource>.instance.simulateResourceVec == _pos)
					{
						//征伐中
						resInfo = Singleton<WorldMapResource>.instance.simulateResource;
						// Only Collection and Fighting count as the player's own. Any other
						// simulated status shows the tile as unowned, even though the simulated
						// march targets it.
						switch (Singleton<WorldMapResource>.instance.simulateStatus)
						{
							case MarchingStatus.Collection:
							case MarchingStatus.Fighting:
								resState = WorldMapResState.Mine;
								break;
							default:
								resState = WorldMapResState.None;
								break;
						}
					}
					else
					{
						//静态属性
						Singleton<WorldMapResource>.instance.ResourceDic.TryGetValue(_pos, out resInfo);

						if (null != resInfo)
						{
							// Ownership follows the march on the tile: none gives None, the
							// player's uid gives Mine, and a matching non-zero guild gives Guild.
							// Anything else is Enemy, with the owner's uid kept for the name
							// lookup.
							MarchInfo temp = Singleton<WorldMapResource>.instance.GetResPlayerID((int)_pos.x, (int)_pos.y);

							if (temp == null)
							{
								resState = WorldMapResState.None;
							}
							else if (Singleton<CharacterMgr>.instance.PlayerId == temp.uid)
							{
								resState = WorldMapResState.Mine;
							}
							else if (temp.guildID == Singleton<CharacterMgr>.instance.GuildId && temp.guildID != 0)
							{
								// 自己的公会
								resState = WorldMapResState.Guild;
								otherPlayerId = temp.uid;
							}
							else
							{
								// 暂时作为敌人
								resState = WorldMapResState.Enemy;
								otherPlayerId = temp.uid;
							}
						}
						else
						{
							resState = WorldMapResState.None;
						}
					}
					break;
			}
		}

		/// <summary>
		/// 刷新世界地图菜单窗口
		/// </summary>
		/// <param name="_type"></param>
		public void RefreshWorldMapMenu(WorldMapMenuResType _type)
		{
			// menuType is stored for UpdateResState, which redraws only while the menu is a
			// resource menu. All top-level panels and resource panels are hidden first, and the
			// switch shows the one for _type. resState has to be set by SetWndData beforehand.
			menuType = _type;

			//刷新
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goBlank, false);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goMob, false);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goPlayerCity, false);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goWorldCity, false);

			//资源点
			RefreshResMenu(false, resState);

			switch (_type)
			{
				case WorldMapMenuResType.Space:
					GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goBlank, true);
					break;
				case WorldMapMenuResType.Monster:
					GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goMob, true);
					break;
				case WorldMapMenuResType.Resource:
					RefreshResMenu(true, resState);
					break;
				case WorldMapMenuResType.PlayerCity:
					GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goPlayerCity, true);
					RefreshPlayerCityMenu();
					break;
				case WorldMapMenuResType.WorldCity:
					GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goWorldCity, true);
					RefreshWorldCityMenu();
					break;
			}
		}
	}
}
