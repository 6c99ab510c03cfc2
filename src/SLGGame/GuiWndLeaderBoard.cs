/*
 * Drives the leaderboard window. On init it builds the list grid and the detail sub-window, then
 * wires the player and guild tabs and their sub-tabs. Selecting a tab sets CurToggle, whose setter
 * sends a player-rank or guild-rank request for the new type. Server replies arrive through the
 * two RecRankList overloads: each drops replies for any other type, rebuilds and sorts its cached
 * list, then refreshes the grid and the detail panel. Reset empties the lists, and discard
 * releases the sub-windows and drops the lists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// <see cref="GUIWndLeaderBoard"/>
	/// </summary>
	public partial class GUIWndLeaderBoard : SLGBasicUIWnd<GUIWndLeaderBoard, GUIMonoLeaderBoard>
	{
		public GUIWndLeaderBoard() : base(EALUIWndLayer.NORMAL) { }

		/// <summary>
		/// The setter requests new data only when the type actually changes. A main tab and its
		/// default sub-tab that both select fight power therefore send a single request.
		/// </summary>
		public RankSystemType CurToggle
		{
			set
			{
				if (value == _m_vCurToggle)
				{
					return;
				}

				_m_vCurToggle = value;
				RequestLeaderBoard();
			}

			get
			{
				return _m_vCurToggle;
			}
		}

		/// <summary>
		/// A changed own rank goes to the detail panel at once, but an unchanged one is not
		/// re-sent, so the RecRankList methods also call the detail refresh themselves.
		/// </summary>
		public int CurRank
		{
			set
			{
				if (value == _m_vCurRank)
				{
					return;
				}

				_m_vCurRank = value;

				if (_m_wLeaderBoardDetail != null)
				{
					_m_wLeaderBoardDetail.RefreshRank(_m_vCurRank);
				}
			}

			get
			{
				return _m_vCurRank;
			}
		}

		protected override string _monoAssetPath { get { return GUIMonoLeaderBoard.assetPath; } }

		protected override string _monoObjName { get { return GUIMonoLeaderBoard.objName; } }

		protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

		/// <summary>
		/// The grid and detail wrappers are created only when their monos exist, which is why every
		/// later use null-checks them. The grid is shown here once, not on each show.
		/// </summary>
		protected override void _onWndInitDone()
		{
			if ( null == wnd )
			{
				return;
			}

			if (null != wnd.LeaderBoardGridMono)
			{
				_m_wGUIWndLeaderBoardGrid = new GUIWndLeaderBoardGrid(wnd.LeaderBoardGridMono);
				_m_wGUIWndLeaderBoardGrid.showWnd();
			}

			if (null != wnd.LeaderBoardDetail)
			{
				_m_wLeaderBoardDetail = new GUIWndLeaderBoardDetail(wnd.LeaderBoardDetail);
			}

			_m_lPlayList = new List<LeaderBoardPlayerInfo>();
			_m_lGuildList = new List<LeaderBoardGuildInfo>();

			InitToggle();
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
		}

		/// <summary>
		/// Each show re-requests the current tab, so reopening the window refreshes the board.
		/// </summary>
		protected override void _onShowWnd()
		{
			RequestLeaderBoard();
		}
		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			if (_m_wGUIWndLeaderBoardGrid != null)
			{
				_m_wGUIWndLeaderBoardGrid.resetWnd();
			}

			if (_m_wLeaderBoardDetail != null)
			{
				_m_wLeaderBoardDetail.resetWnd();
			}

			if (_m_lPlayList != null)
			{
				_m_lPlayList.Clear();
			}

			if (_m_lGuildList != null)
			{
				_m_lGuildList.Clear();
			}
		}

		protected override void _onDiscard()
		{
			if (_m_wGUIWndLeaderBoardGrid != null)
			{
				_m_wGUIWndLeaderBoardGrid.discard();
				_m_wGUIWndLeaderBoardGrid = null;
			}

			if (_m_wLeaderBoardDetail != null)
			{
				_m_wLeaderBoardDetail.discard();
				_m_wLeaderBoardDetail = null;
			}

			if (_m_lPlayList != null)
			{
				_m_lPlayList.Clear();
				_m_lPlayList = null;
			}

			if (_m_lGuildList != null)
			{
				_m_lGuildList.Clear();
				_m_lGuildList = null;
			}
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}

		private void InitToggle()
		{
			wnd.tgPerson.onValueChanged.AddListener(TgPersonClick);
			wnd.tgGuild.onValueChanged.AddListener(TgGuildClick);
			wnd.tgTopPower.onValueChanged.AddListener(TgTopPowerOnClick);
			wnd.tgRank.onValueChanged.AddListener(TgRankOnClick);
			wnd.tgDonate.onValueChanged.AddListener(TgDonateOnClick);
			wnd.tgGuildPower.onValueChanged.AddListener(TgGuildPowerOnClick);
			wnd.tgGuildForce.onValueChanged.AddListener(TgGuildForceOnClick);

			// 初始化刷新
			wnd.tgPerson.isOn = true;
			// Setting isOn here and on tgPerson above fires the listeners added earlier whenever
			// the state really changes, so these lines can already run the click handlers.
			wnd.tgTopPower.isOn = true;
			wnd.tgRank.isOn = false;
			wnd.tgDonate.isOn = false;

			wnd.tgGuild.isOn = false;
			wnd.tgGuildPower.isOn = false;
			wnd.tgGuildForce.isOn = false;
			wnd.tgTopPower.isOn = true;

			// The field is set directly so the call below finds no change in CurToggle and sends
			// no request. The call still shows the player sub-tabs and sets the label when
			// tgPerson was already on and raised no event. The first request comes from
			// _onShowWnd.
			_m_vCurToggle = RankSystemType.PlayerFightPowerRank;
			TgPersonClick(true);
		}

		/// <summary>
		/// Shows the player sub-tabs and hides the guild ones for either value. Only on selection
		/// does it reset to the fight-power sub-tab.
		/// </summary>
		private void TgPersonClick(bool _value)
		{
			ALUGUICommon.setGameObjEnable(wnd.goPlayerToggle, _value);
			ALUGUICommon.setGameObjEnable(wnd.goGuildToggle, !_value);

			if (_value)
			{
				wnd.tgTopPower.isOn = true;
				CurToggle = RankSystemType.PlayerFightPowerRank;
				ALUGUICommon.setLabelTxt(wnd.txtValueTip, SLGLanguageSqlite.instance.GetLanguage("$Win_LeaderBoard_01"));
			}
		}

		private void TgGuildClick(bool _value)
		{
			ALUGUICommon.setGameObjEnable(wnd.goPlayerToggle, !_value);
			ALUGUICommon.setGameObjEnable(wnd.goGuildToggle, _value);

			// On selection the detail panel switches to guild mode with the rank still held from
			// the previous board, until the guild reply updates it.
			if (_value)
			{
				wnd.tgGuildPower.isOn = true;
				CurToggle = RankSystemType.GuildStrengthRank;
				ALUGUICommon.setLabelTxt(wnd.txtValueTip, SLGLanguageSqlite.instance.GetLanguage("$Win_LeaderBoard_01"));

				if (_m_wLeaderBoardDetail != null)
				{
					_m_wLeaderBoardDetail.RefreshGuildDetail(_m_vCurRank);
				}
			}
		}

		/// <summary>
		/// Each sub-tab handler acts only when its toggle turns on, so the off event from the tab
		/// it replaces is ignored.
		/// </summary>
		private void TgTopPowerOnClick(bool _value)
		{
			if (_value)
			{
				CurToggle = RankSystemType.PlayerFightPowerRank;
				ALUGUICommon.setLabelTxt(wnd.txtValueTip, SLGLanguageSqlite.instance.GetLanguage("$Win_LeaderBoard_01"));
			}
		}

		private void TgRankOnClick(bool _value)
		{
			if (_value)
			{
				CurToggle = RankSystemType.PlayerStrengthRank;
				ALUGUICommon.setLabelTxt(wnd.txtValueTip, SLGLanguageSqlite.instance.GetLanguage("$Win_LeaderBoard_02"));
			}
		}

		private void TgDonateOnClick(bool _value)
		{
			if (_value)
			{
				CurToggle = RankSystemType.PlayerMilitaryPowerRank;
				ALUGUICommon.setLabelTxt(wnd.txtValueTip, SLGLanguageSqlite.instance.GetLanguage("$Win_LeaderBoard_03"));
			}
		}

		private void TgGuildPowerOnClick(bool _value)
		{
			if (_value)
			{
				CurToggle = RankSystemType.GuildStrengthRank;
				ALUGUICommon.setLabelTxt(wnd.txtValueTip, SLGLanguageSqlite.instance.GetLanguage("$Win_LeaderBoard_02"));
			}
		}

		private void TgGuildForceOnClick(bool _value)
		{
			if (_value)
			{
				CurToggle = RankSystemType.GuildForceRank;
				ALUGUICommon.setLabelTxt(wnd.txtValueTip, SLGLanguageSqlite.instance.GetLanguage("$Win_Guild_35"));
			}
		}

		/// <summary>
		/// Maps the three player types to the 007_004 request and the two guild types to 007_005,
		/// sending the type as its int value. Any other type sends nothing.
		/// </summary>
		private void RequestLeaderBoard()
		{
			var type = CurToggle;
			switch (type)
			{
				case RankSystemType.PlayerFightPowerRank:
				case RankSystemType.PlayerStrengthRank:
				case RankSystemType.PlayerMilitaryPowerRank:
					WCGGSClientListener.instance.sendMesByLog(GCWriter_007_004_PlayerRank.make_007_004_PlayerRank((int)CurToggle));
					break;
				case RankSystemType.GuildStrengthRank:
				case RankSystemType.GuildForceRank:
					WCGGSClientListener.instance.sendMesByLog(GCWriter_007_005_GuildRank.make_007_005_GuildRank((int)CurToggle));
					break;
				default:
					break;
			}
		}

		private void RefreshGrid(List<LeaderBoardPlayerInfo> _list)
		{
			if (_m_wGUIWndLeaderBoardGrid != null)
			{
				_m_wGUIWndLeaderBoardGrid.RefreshList(_list);
			}
		}

		private void RefreshGrid(List<LeaderBoardGuildInfo> _list)
		{
			if (_m_wGUIWndLeaderBoardGrid != null)
			{
				_m_wGUIWndLeaderBoardGrid.RefreshList(_list);
			}
		}

		public void GoToIndex(int _index)
		{
			if (_m_wGUIWndLeaderBoardGrid != null)
			{
				// Worked example with itemSum 5: totalCount 50 and index 20 give (20 - 2.5) / (50
				// - 1 - 5) = 17.5 / 44, about 0.40. Index 0 gives a negative value, which Clamp01
				// raises to 0, and large indices are capped at 1.
				var itemSum = 5;
				var normalizedValue = (_index - itemSum / 2.0f) / (_m_wGUIWndLeaderBoardGrid.totalCount - 1 - itemSum);
				normalizedValue = Mathf.Clamp01(normalizedValue);
				_m_wGUIWndLeaderBoardGrid.moveToVerticalRate(normalizedValue);
			}
		}

		public void RecRankList(GC2GS.p007_OtherOp.GC2GS_007_004_PlayerRankRes _msg)
		{
			// Replies for a type other than the current tab, such as a late answer after a switch,
			// are dropped.
			if ((int)CurToggle == _msg.getRankType())
			{
				CurRank = _msg.getOwnerRank();

				_m_lPlayList.Clear();
				for (int i = 0; i < _msg.getRecordList().Count; i++)
				{
					var recordInfo = _msg.getRecordList()[i];
					var info = new LeaderBoardPlayerInfo();
					info.uid = recordInfo.getUid();
					info.name = recordInfo.getName();
					info.guildName = recordInfo.getGuildName();
					info.level = recordInfo.getLevel();
					info.icon = recordInfo.getIcon();
					info.value = recordInfo.getValue();
					info.rank = recordInfo.getRank();
					_m_lPlayList.Add(info);
				}

				// Orders by rank ascending, rank 1 first. List.Sort is not stable, so records with
				// equal rank may swap places.
				_m_lPlayList.Sort(delegate(LeaderBoardPlayerInfo x, LeaderBoardPlayerInfo y)
				{
					return x.rank - y.rank;
				});

				RefreshGrid(_m_lPlayList);

				if (_m_wLeaderBoardDetail != null)
				{
					_m_wLeaderBoardDetail.RefreshPlayerDetail(CurRank);
				}
			}
		}

		public void RecRankList(GC2GS.p007_OtherOp.GC2GS_007_005_GuildRankRes _msg)
		{
			// Same flow as the player overload, but it fills guild records and refreshes the
			// detail panel in guild mode.
			if ((int)CurToggle == _msg.getRankType())
			{
				CurRank = _msg.getOwnerRank();

				_m_lGuildList.Clear();
				for (int i = 0; i < _msg.getRecordList().Count; i++)
				{
					var recordInfo = _msg.getRecordList()[i];
					var info = new LeaderBoardGuildInfo();
					info.guildSid = recordInfo.getGuildId();
					info.guildCode = recordInfo.getGuildCode();
					info.guildName = recordInfo.getGuildName();
					info.flagInfo = recordInfo.getFlagInfo();
					info.guildLevel = recordInfo.getLevel();
					info.value = recordInfo.getValue();
					info.rank = recordInfo.getRank();
					_m_lGuildList.Add(info);
				}

				_m_lGuildList.Sort(delegate(LeaderBoardGuildInfo x, LeaderBoardGuildInfo y)
				{
					return x.rank - y.rank;
				});

				RefreshGrid(_m_lGuildList);

				if (_m_wLeaderBoardDetail != null)
				{
					_m_wLeaderBoardDetail.RefreshGuildDetail(CurRank);
				}
			}
		}
	}
}
