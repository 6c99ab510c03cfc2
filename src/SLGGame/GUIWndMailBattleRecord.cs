/*
 * Shows one battle or scouting report mail and handles the actions offered on it. Init wraps the
 * prefab's child widgets in controller objects once and binds the buttons. OpenWnd or
 * BattleBackOpenWnd stores the mail in _m_vMailInfo before showing the window, and _onShowWnd then
 * calls RefreshRecord, which reads that field. RefreshRecord fills fixed pools of resource, reward
 * and soldier slots and hides unused ones, while spy panels are cloned on demand. The report-start
 * message is subscribed only while the window is visible.
 */
using UnityEngine;
using System.Collections.Generic;
using SLGGame.RefData;
using GarvaFen;
using SLGBattle;

namespace SLGGame
{
	public partial class GUIWndMailBattleRecord : SLGBasicUIWnd<GUIWndMailBattleRecord, GUIMonoMailBattleRecord>
	{
		/// <summary>
		/// Places the window on the NORMAL UI layer of the base window system.
		/// </summary>
		public GUIWndMailBattleRecord() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
        }

        /// <summary>
        /// These three overrides supply the prefab path, object name and resource module that the
        /// base class uses to load the window's mono object.
        /// </summary>
        protected override string _monoAssetPath
        {
            get { return GUIMonoMailBattleRecord.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoMailBattleRecord.objName; }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

		/// <summary>
		/// Runs once the mono object exists; if wnd is null every list stays null, and the later
		/// null checks in reset and discard cover that case.
		/// </summary>
		protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;

            if (null != wnd.imgBgContent)
            {
                // The icon wrapper is created only when the background image exists, so
                // RefreshRecord checks it for null before setting a texture.
                _m_wSpecIcon = new WCGGuiWndSprite(wnd.imgBgContent);
            }

            _m_SoliderDieItemList = new List<GUIWndSoliderDieItem>();
            for (int i = 0; i < wnd.soliderDieItemList.Count; i++)
            {
                 var sub = new GUIWndSoliderDieItem(wnd.soliderDieItemList[i]);
                _m_SoliderDieItemList.Add(sub);
            }

            // Each slot list is a fixed pool sized by the prefab, and RefreshRecord shows at most
            // that many entries.
            _m_wResList = new List<GUIWndSubSpiedOnItem>();
            for( int i = 0; i < wnd.resourcesItems.Count; i++ ){
                var sub = new GUIWndSubSpiedOnItem( wnd.resourcesItems[i]);
                _m_wResList.Add( sub );
            }

            // rewardItems may be absent from the prefab, so it is null-checked, unlike the other
            // item lists.
            _m_wRewardList = new List<GUIWndBackpackItem>();
            if (wnd.rewardItems != null)
            {
                for (int i = 0; i < wnd.rewardItems.Count; i++)
                {
                    _m_wRewardList.Add(new GUIWndBackpackItem(wnd.rewardItems[i]));
                }
            }
            _m_wSpyResList = new List<GUIWndSubSpiedOnItem>();
            for (int i = 0; i < wnd.resourcesSpyItems.Count; i++)
            {
                var sub = new GUIWndSubSpiedOnItem(wnd.resourcesSpyItems[i]);
                _m_wSpyResList.Add(sub);
            }
            if (wnd.myBattleDetailPlayInfo != null)
            {
                _m_MyPlayInfo = new GUIWndBattleDetailPlayInfo(wnd.myBattleDetailPlayInfo);
            }
            if (wnd.enemyBattleDetailPlayInfo != null)
            {
                _m_EnemyPlayInfo = new GUIWndBattleDetailPlayInfo(wnd.enemyBattleDetailPlayInfo);
            }
            // Starts empty and is grown by RefreshSpyBattleResult, which clones goSpyDetail once
            // per extra scouted team.
            _m_vSpyPlayInfoList = new List<GUIWndBattleDetailPlayInfo>();

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickBtnClose);
			ALUGUICommon.combineBtnClick(wnd.btnDel, OnClickBtnDel);
			ALUGUICommon.combineBtnClick(wnd.btnCollect, OnClickBtnCollect);
			ALUGUICommon.combineBtnClick(wnd.btnPre, OnClickBtnPre);
			ALUGUICommon.combineBtnClick(wnd.btnNext, OnClickBtnNext);
			ALUGUICommon.combineBtnClick(wnd.btnGoto, OnClickBtnGoto);
            ALUGUICommon.combineBtnClick(wnd.btnRePlay, OnClickBtnRePlay);
            ALUGUICommon.combineBtnClick(wnd.btnStatistics, OnClickBtnStatistics);
        }

        /// <summary>
        /// Registering here and unregistering in _onHideWnd keeps ReportStart from firing while the
        /// window is hidden; _m_vMailInfo must already be set by OpenWnd or BattleBackOpenWnd.
        /// </summary>
        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_REPORT_START, ReportStart);
			RefreshRecord (_m_vMailInfo);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_REPORT_START, ReportStart);
        }

        /// <summary>
        /// Releases the icon texture, empties the slot lists without discarding their entries, and
        /// resets each spy panel.
        /// </summary>
        protected override void _onReset()
        {
            if (_m_wSpecIcon != null)
            {
                _m_wSpecIcon.discardTexture();
            }
            if (_m_wResList != null)
            {
                _m_wResList.Clear();
            }
            if (_m_wRewardList != null)
            {
                _m_wRewardList.Clear();
            }
            if (_m_wSpyResList != null)
            {
                _m_wSpyResList.Clear();
            }
            if (_m_vSpyPlayInfoList != null)
            {
                for (int i = 0; i < _m_vSpyPlayInfoList.Count; i++)
                {
                    _m_vSpyPlayInfoList[i].resetWnd();
                }
            }
        }

        /// <summary>
        /// Discards every wrapped child before clearing and nulling its list, so nothing is used
        /// after teardown.
        /// </summary>
        protected override void _onDiscard()
        {
            if (_m_wSpecIcon != null)
            {
                _m_wSpecIcon.discard();
            }
            _m_wSpecIcon = null;
            if (_m_wResList != null)
            {
                for (int i = 0; i < _m_wResList.Count; i++)
                {
                    _m_wResList[i].discard();
                }
                _m_wResList.Clear();
            }
            _m_wResList = null;
            if (_m_wRewardList != null)
            {
                for (int i = 0; i < _m_wRewardList.Count; i++)
                {
                    _m_wRewardList[i].discard();
                }
                _m_wRewardList.Clear();
            }
            _m_wRewardList = null;
            if (_m_wSpyResList != null)
            {
                for (int i = 0; i < _m_wSpyResList.Count; i++)
                {
                    _m_wSpyResList[i].discard();
                }
                _m_wSpyResList.Clear();
            }
            _m_wSpyResList = null;
            if (_m_vSpyPlayInfoList != null)
            {
                for (int i = 0; i < _m_vSpyPlayInfoList.Count; i++)
                {
                    _m_vSpyPlayInfoList[i].discard();
                }
                _m_vSpyPlayInfoList.Clear();
                _m_vSpyPlayInfoList = null;
            }

            if( _m_SoliderDieItemList != null )
            {
                for (int i = 0; i < _m_SoliderDieItemList.Count; i++)
                {
                    _m_SoliderDieItemList[i].discard();
                }
                _m_SoliderDieItemList.Clear();
                _m_SoliderDieItemList = null;
            }
        }
		//-------UI事件
		//-------------------------------------
		private void OnClickBtnClose(GameObject _go)
		{
            // IsBattleBack selects which mail list view reopens: the war-report tab after
            // returning from a battle, otherwise the default list.
            if (Singleton<MailMgr>.instance.IsBattleBack)
            {
                GUIWndMailList.instance.OpenWindow(MailMainType.WarReport);
            }
            else
            {
                GUIWndMailList.instance.OpenWindow(false);
            }
			hideWnd ();
		}
		private void OnClickBtnDel(GameObject _go)
		{
			// The delete request is sent by mail id and the window closes right away, without
			// waiting for a server reply.
			WCGGSClientListener.instance.sendMesByLog(GCWriter_011_004_DelMail.make_011_004_DelMail(_m_vMailInfo.sId));
			hideWnd ();
		}
        private void OnClickBtnCollect(GameObject _go)
		{
			// An already collected mail only shows a tip and leaves the window open; otherwise the
			// collect request is sent and the window closes.
			if (_m_vMailInfo.isCollect)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("AlreadyCollect"));
                return;
			}

            WCGGSClientListener.instance.sendMesByLog(GCWriter_011_005_CollectMail.make_011_005_CollectMail(_m_vMailInfo.sId));
			hideWnd ();
		}

		private void OnClickBtnPre(GameObject _go)
		{
            // The mail list resolves the neighbouring mail from the current one; true requests the
            // previous one and false the next.
            GUIWndMailList.instance.ReadMail(true, _m_vMailInfo);
		}

		private void OnClickBtnNext(GameObject _go)
		{
            GUIWndMailList.instance.ReadMail(false, _m_vMailInfo);
		}

		private void OnClickBtnGoto(GameObject _go)
		{
			// Both mail windows close before the world map moves to the report's coordinate.
			hideWnd ();
            GUIWndMailList.instance.hideWnd(null);
            Singleton<WorldMapMgr>.instance.GoToCoordinate(_m_vMailInfo.coordinate, true, false, true, 1);
		}
        private void OnClickBtnRePlay(GameObject _go)
        {
            // Blocks clicks on the replay button with a 1.0f duration so the request is not sent
            // again while it is pending.
            UGUITool.IgnoreRaycast(wnd.btnRePlay, 1.0f);
            Singleton<MailMgr>.instance.GetBattleRePlay(_m_vMailInfo.detailsID, RePlayCallBack);
            
        }
        private void OnClickBtnStatistics(GameObject _go)
        {
            // _m_EnemyName comes from the last RefreshBattleResultes call, and the enemy hero list
            // is passed before the player's own.
            GUIWndArenaDetails.instance.ShowWin(_m_BattleResult == MailBattleResult.Win, _m_EnemyName, _m_vMailInfo.mailDataRecord.EnemyTeamData.HeroList, _m_vMailInfo.mailDataRecord.MyTeamData.HeroList, true);
        }

        //战报战斗回放
        private void RePlayCallBack(BattleRecord _battleRecord)
        {
            // Builds a replay stage from the fetched record and enters it at once.
            ReplayBattleStage replayBattleStage = new ReplayBattleStage(_battleRecord);
            replayBattleStage.enterStage();
        }

        //刷新战斗详情
        private void RefreshBattleResultes(MailInfo _info, MailBattleResult _battleResult)
        {
            // The detail panel is hidden and nothing else is filled when the mail carries no
            // battle record.
            ALUGUICommon.setGameObjEnable(wnd.goBattleDetail, _info.mailDataRecord != null);
            if (_info.mailDataRecord == null)
            {
                return;
            }
            else
            {
                // The player's own side always uses the mail's playerInfo.
                _m_MyPlayInfo.InitializeTeam(_info.mailDataRecord.MyTeamData, _info.playerInfo);

                // A monsterID of -1 marks a player opponent; if that opponent's base info is
                // missing, the enemy name and panel keep their previous contents.
                if (_info.monsterID == -1)     //战报里的有 则使用
                {
                    // NPC返回的内容没有玩家信息 使用邮件里的数据
                    if (_info.enemyPlayerBaseInfo != null)
                    {
                        _m_EnemyName = _info.enemyPlayerBaseInfo.Name;
                        _m_EnemyPlayInfo.InitializeTeam(_info.mailDataRecord.EnemyTeamData, _info.enemyPlayerBaseInfo);
                    }
                }
                else
                {
					GrandMapMonster _structMonsterInfo = default; 
					// City defending troops get a fixed language key. Other monsters are looked up
					// in the table, so a monster whose name translates to "Wolf" at level 5 shows
					// as "WolfLv5".
					if (_info.monsterID != DmConstant.CityDefendingTroopsId) {
						_structMonsterInfo = GrandMapMonsterTable.GrandMapMonstersByKey (_info.monsterID);
                        _m_EnemyName = SLGLanguageSqlite.instance.GetLanguage(_structMonsterInfo.NameKey)+ "Lv" + _structMonsterInfo.Level ;
					} else {
						_m_EnemyName = SLGLanguageSqlite.instance.GetLanguage ("WorldCityArmy");
					}
                    _m_EnemyPlayInfo.InitializeMonster(_info.mailDataRecord.EnemyTeamData, _m_EnemyName);
                }

            }
        }

        /// <summary>
        /// Pairs each scouted team with its player info by index and stops at the shorter of the
        /// two lists.
        /// </summary>
        private void RefreshSpyBattleResult(MailInfo _info)
        {
            if( _m_vSpyPlayInfoList == null )
            {
                return;
            }
            int i = 0;
            for( i = 0; i < _info.spyTeamServerData.Count ; i++ )
            {
                if (_info.spyPlayerBaseInfoList.Count <= i)
                    break;
                // Reuses an existing panel for index i, or clones goSpyDetail under goSpy with
                // zero local position and scale 1.
                if (_m_vSpyPlayInfoList.Count <= i)
                {

                    GameObject sub = GameObject.Instantiate(wnd.goSpyDetail);
					sub.transform.parent = wnd.goSpy.transform;
					sub.transform.localPosition = Vector3.zero;
					ALUGUICommon.setUIObjScale(sub, 1f);
                    GUIMonoBattleDetailPlayInfo subMono = sub.GetComponentInChildren<GUIMonoBattleDetailPlayInfo>();
					// If the clone has no panel component, the loop stops and later teams are not
					// shown.
					if (subMono != null)
					{
                        _m_vSpyPlayInfoList.Add(new GUIWndBattleDetailPlayInfo(subMono));
					}
					
					else
						break;
                    
                }
                // Index i is valid here because the panel either already existed or was just
                // added.
                _m_vSpyPlayInfoList[i].InitializeTeam(_info.spyTeamServerData[i], _info.spyPlayerBaseInfoList[i]);
                ALUGUICommon.setGameObjEnable(_m_vSpyPlayInfoList[i].wnd.transform.parent.gameObject, true);
			}
            // Hides panels from the team count upward; for example, 3 panels and 2 teams leave
            // panel 2 hidden.
            for (int t = _info.spyTeamServerData.Count; t < _m_vSpyPlayInfoList.Count; t++)
            {
				ALUGUICommon.setGameObjEnable( _m_vSpyPlayInfoList[t].wnd.transform.parent.gameObject, false);
            }
        }
        
        //战报还没战斗开始 战报显示在主界面 需显示部队移动
        private void ReportStart(object _objs)
        {
            hideWnd();
        }

        //设置战报内容
        public void RefreshRecord(MailInfo _info)
		{
			// A normalized position of 1 scrolls the content back to the top for each mail.
			if (wnd.scrollRect != null) {
				wnd.scrollRect.verticalNormalizedPosition = 1;
			}
            // Unread mail sends a read request to the server; the local isRead flag is not changed
            // here.
            if( !_info.isRead )
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_011_003_ReadMail.make_011_003_ReadMail(_info.sId));
            }

            _m_BattleResult = Singleton<MailMgr>.instance.GetBattleResult(_info.battleReport.Type);
            // Only Win and Fail count as battle mail; every other result is treated as scouting.
            bool bBattleMail = (_m_BattleResult == MailBattleResult.Win || _m_BattleResult == MailBattleResult.Fail) ? true : false;      // true  战斗邮件   false 侦查邮件
            bool bIsSpySuccess = Singleton<MailMgr>.instance.GetIsSpySuccess(_info.battleReport.Type);

            ALUGUICommon.setGameObjEnable(wnd.txtSuccess, _m_BattleResult == MailBattleResult.Win);
            ALUGUICommon.setGameObjEnable(wnd.txtFailures, _m_BattleResult == MailBattleResult.Fail);
            ALUGUICommon.setGameObjEnable(wnd.btnRevenge, _info.battleReport.Type == EnumBattleReport.GatherAtkedBattle_Lose);
            // A successful scout shows goSpy and hides goBattle, and battle details appear only
            // for battle mail without a successful scout.
            ALUGUICommon.setGameObjEnable(wnd.goBattleDetail, bBattleMail && !bIsSpySuccess);
            ALUGUICommon.setGameObjEnable(wnd.goBattle, !bIsSpySuccess);
            ALUGUICommon.setGameObjEnable(wnd.goSpy, bIsSpySuccess);
			// The action buttons are also hidden for the two wall report types.
			ALUGUICommon.setGameObjEnable(wnd.goBtnList, bBattleMail && !bIsSpySuccess && _info.battleReport.Type != EnumBattleReport.WCBattleLose_Wall && _info.battleReport.Type != EnumBattleReport.WCBattleWin_Wall);
			ALUGUICommon.setLabelTxt(wnd.txtResultContent, _info.subTitle);
			// GetMailIndex is zero-based and the integer addition happens before the string join,
			// so index 2 of 10 mails shows "3/10".
			ALUGUICommon.setLabelTxt(wnd.txtPage, GUIWndMailList.instance.GetMailIndex(_info) + 1 + "/" + GUIWndMailList.instance.GetMailCount());
			ALUGUICommon.setLabelTxt(wnd.txtSendTime, _info.sTime.ToString("yyyy/MM/dd HH:mm:ss"));
			ALUGUICommon.setLabelTxt(wnd.txtContent, _info.content);
			// The server prefix appears only when the setting is on, giving text such as
			// "K:12,X:100,Y:200".
			string sServer = Singleton<SettingMgr>.instance.showServer ? "K:" + Singleton<CharacterMgr>.instance.CurServerId + "," : string.Empty;
			ALUGUICommon.setLabelTxt(wnd.txtPos, sServer + "X:" + _info.coordinate.x + ",Y:" + _info.coordinate.y);
			ALUGUICommon.setGameObjEnable(wnd.btnPre, GUIWndMailList.instance.GetMailIndexExist(true, _info));
			ALUGUICommon.setGameObjEnable(wnd.btnNext,  GUIWndMailList.instance.GetMailIndexExist(false, _info));

            if (_m_wSpecIcon != null)
            {
                _m_wSpecIcon.setTexture(_info.battleReport.BgImage(0).Value.MainId, _info.battleReport.BgImage(0).Value.SubId);
            }

            // Successful scouts fill the spy resource pool and other reports fill the normal one;
            // with no resources the parent is hidden and the empty label shown.
            if (bIsSpySuccess)
            {
                bool exist = _info.resList.Count > 0;
                ALUGUICommon.setGameObjEnable(wnd.goSpyResources, exist);
                ALUGUICommon.setGameObjEnable(wnd.goSpyResList, exist);
                ALUGUICommon.setGameObjEnable(wnd.goSpyResNull, !exist);
                if (exist)
                {
                    // Fills slots from the front and hides the rest; 2 items in 4 slots shows
                    // slots 0 and 1 and hides 2 and 3.
                    List<ItemInfo> itemInfos = new List<ItemInfo>(_info.resList);
                    for (int i = 0; i < itemInfos.Count && i < _m_wSpyResList.Count; i++)
                    {
                        _m_wSpyResList[i].RefreshItem(itemInfos[i], true);
                        _m_wSpyResList[i].showWnd();
                    }
                    for (int i = itemInfos.Count; i < _m_wSpyResList.Count; i++)
                    {
                        _m_wSpyResList[i].hideWnd();
                    }
                }
            }
            else
            {
                bool exist = _info.resList.Count > 0;
                ALUGUICommon.setGameObjEnable(wnd.goResources, exist);
                ALUGUICommon.setGameObjEnable(wnd.goResList, exist);
                ALUGUICommon.setGameObjEnable(wnd.goResNull, !exist);
                if (exist)
                {
					// The caption key depends on the result: Fail uses the 02 text and any other
					// result the 01 text.
					string stableString = (_m_BattleResult == MailBattleResult.Fail)?"$Win_MailBattleRecord_02":"$Win_MailBattleRecord_01";
					ALUGUICommon.setLabelTxt(wnd.txtSnatch, SLGLanguageSqlite.instance.GetLanguage(stableString));
                    List<ItemInfo> itemInfos = new List<ItemInfo>(_info.resList);
                    for (int i = 0; i < itemInfos.Count && i < _m_wResList.Count; i++)
                    {
                        _m_wResList[i].RefreshItem(itemInfos[i], false);
                        _m_wResList[i].showWnd();
                    }
                    for (int i = itemInfos.Count; i < _m_wResList.Count; i++)
                    {
                        _m_wResList[i].hideWnd();
                    }
                }
            }

			// Rewards follow the same pool pattern, with SetItemData called with both flags set to
			// true.
			bool hasItem = _info.itemList.Count>0;
			ALUGUICommon.setGameObjEnable(wnd.goReward, hasItem);//奖励显示
			ALUGUICommon.setGameObjEnable(wnd.goRewardList, hasItem);
			ALUGUICommon.setGameObjEnable(wnd.goRewardNull, !hasItem);
			if(hasItem){
				for( int i = 0; i < _info.itemList.Count && i < _m_wRewardList.Count; i++ ){
					_m_wRewardList[i].SetItemData(_info.itemList[i], true, true);
					_m_wRewardList[i].showWnd();
				}
				for( int i = _info.itemList.Count; i < _m_wRewardList.Count; i++ ){
					_m_wRewardList[i].hideWnd();
				}
			}

            if (bIsSpySuccess)
            {
                RefreshSpyBattleResult(_info);
            }
            else
            {
                RefreshBattleResultes(_info, _m_BattleResult);
            }
            // The casualty section is shown only for a non-empty list; soldiersIds is read at the
            // same index as deadWoundedSoldierNums.
            ALUGUICommon.setGameObjEnable(wnd.goSoliderDie, _info.deadWoundedSoldierNums != null && _info.deadWoundedSoldierNums.Count > 0);
            if(_info.deadWoundedSoldierNums != null)
            {
				for (int i = 0; i < _m_SoliderDieItemList.Count; i++)
                {
                    if (i < _info.deadWoundedSoldierNums.Count)
                    {
                        ALUGUICommon.setGameObjEnable(wnd.soliderDieItemList[i], true);
						_m_SoliderDieItemList[i].SetSoilderInfo(_info.soldiersIds[i], _info.deadWoundedSoldierNums[i]);
                    }
                    else
                    {
						ALUGUICommon.setGameObjEnable(wnd.soliderDieItemList[i], false);
                    }
                }
            }
        }

		/// <summary>
		/// Fetches the mail's details first and opens the window from the callback.
		/// </summary>
		public void GetRecordInfoOpenWnd(MailInfo _info)
		{
			_info.GetMailDetails (GetRecordCallBack);
		}

		private void GetRecordCallBack(MailInfo _info)
		{
			OpenWnd (_info);
		}

        /// <summary>
        /// Remembers the mail and its id for BattleBackOpenWnd, and closes the spied-on report
        /// window so only one report is visible.
        /// </summary>
        public void OpenWnd(MailInfo _info)
        {
            _m_vMailInfo = _info;
            _m_MailInfoID = _m_vMailInfo.sId;
            if( GUIWndSpiedOnRecord.instance.isShow )
            {
                GUIWndSpiedOnRecord.instance.hideWnd(null);
            }

            // When the window is already visible, showWnd would not run _onShowWnd again, so the
            // record is refreshed directly.
            if (isShow)
            {
                RefreshRecord(_m_vMailInfo);
            }
            else
            {
                showWnd();
            }
        }

        /// <summary>
        /// Reopens the last mail after a battle, looked up again by id; IsBattleBack makes close
        /// return to the war-report tab, and a mail no longer in the dictionary leaves the window
        /// closed.
        /// </summary>
        public void BattleBackOpenWnd()
        {
            MailInfo info;
            if (Singleton<MailMgr>.instance.mailInfoDic.ContainsKey(_m_MailInfoID))
            {
                Singleton<MailMgr>.instance.IsBattleBack = true;
                Singleton<MailMgr>.instance.mailInfoDic.TryGetValue(_m_MailInfoID, out info);

                _m_vMailInfo = info;
                showWnd();
            }
        }
    }
}
