/*
 * Drives the guild window for a member: three tab pages, a view-info sub-window and a popup for a
 * city's upgrade or give-up. Init builds a sub-window for each mono that exists and wires the
 * buttons and tab toggles. Each show registers for GUILD_EXIT, hides the popup and view-info, and
 * shows the remembered tab; hide unregisters and hides every page. The city buttons close the
 * popup, then act on the city picked in the city page.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// The guild window of a guild member: the guild page, the members and the cities, a tab each; a city's
	/// upgrade/give-up popup belongs to the window.
	/// </summary>
	public class GUIWndGuild : SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>
	{
		/// <summary>
		/// The tab to show; kept across hides, and set by OpenGuildWnd before opening so _onShowWnd
		/// lands on it.
		/// </summary>
		private GuildTogType _m_eTog = GuildTogType.GuildInfo;

		public GUIWndSubGuildInfo WndSubGuildInfo { get; private set; }
		public GUIWndSubGuildMember WndSubGuildMember { get; private set; }
		public GUIWndSubGuildCity WndSubGuildCity { get; private set; }
		public GUIWndSubGuildViewInfo WndSubViewInfo { get; private set; }

		/// <summary>
		/// These return null while the window has no mono.
		/// </summary>
		public GameObject goUpgradeOrGiveUp { get { return null == wnd ? null : wnd.goUpgradeOrGiveUp; } }
		public GameObject goGiveUp { get { return null == wnd ? null : wnd.goGiveUp; } }
		public GameObject goCancelGiveUp { get { return null == wnd ? null : wnd.goCancelGiveUp; } }

		public GUIWndGuild() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoGuild.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoGuild.objName; }
		}

		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}
			// A page whose mono is missing stays null; _toggle and _onDiscard skip null pages.
			WndSubGuildInfo = null == wnd.monoSubGuildInfo ? null : new GUIWndSubGuildInfo(wnd.monoSubGuildInfo);
			WndSubGuildMember = null == wnd.monoSubGuildMember ? null : new GUIWndSubGuildMember(wnd.monoSubGuildMember);
			WndSubGuildCity = null == wnd.monoSubGuildCity ? null : new GUIWndSubGuildCity(wnd.monoSubGuildCity);
			WndSubViewInfo = null == wnd.monoSubViewInfo ? null : new GUIWndSubGuildViewInfo(wnd.monoSubViewInfo);
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
			ALUGUICommon.combineBtnClick(wnd.btnUpgrade, OnClickUpgrade);
			ALUGUICommon.combineBtnClick(wnd.btnGiveUp, OnClickGiveUp);
			ALUGUICommon.combineBtnClick(wnd.btnCancelGiveUp, OnClickCancelGiveUp);
			_listen(wnd.tgInfo, GuildTogType.GuildInfo);
			_listen(wnd.tgMember, GuildTogType.GuildMember);
			_listen(wnd.tgCity, GuildTogType.GuildCity);
		}

		private void _listen(Toggle _tg, GuildTogType _type)
		{
			if (null != _tg)
			{
				// A toggle also fires with false when it turns off; only the one turned on
				// switches the page.
				_tg.onValueChanged.AddListener(x => { if (x) _showTog(_type); });
			}
		}

		protected override void _onShowWnd()
		{
			SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_EXIT, OnGuildExit);
			ALUGUICommon.setGameObjEnable(wnd.goUpgradeOrGiveUp, false);
			if (null != WndSubViewInfo)
			{
				WndSubViewInfo.hideWnd();
			}
			_showTog(_m_eTog);
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_EXIT, OnGuildExit);
			// Null hides all three pages but leaves _m_eTog unchanged, so the next show restores
			// the last tab.
			_showTog(null);
		}

		protected override void _onDiscard()
		{
			if (null != WndSubGuildInfo) WndSubGuildInfo.discard();
			if (null != WndSubGuildMember) WndSubGuildMember.discard();
			if (null != WndSubGuildCity) WndSubGuildCity.discard();
			if (null != WndSubViewInfo) WndSubViewInfo.discard();
			WndSubGuildInfo = null;
			WndSubGuildMember = null;
			WndSubGuildCity = null;
			WndSubViewInfo = null;
		}

		/// <summary>Shows one page and hides the others (none when _tog is null).</summary>
		private void _showTog(GuildTogType? _tog)
		{
			if (null != _tog)
			{
				_m_eTog = _tog.Value;
			}
			// A null _tog is unequal to every value, so each page gets false and is hidden.
			_toggle(WndSubGuildInfo, _tog == GuildTogType.GuildInfo);
			_toggle(WndSubGuildMember, _tog == GuildTogType.GuildMember);
			_toggle(WndSubGuildCity, _tog == GuildTogType.GuildCity);
		}

		private static void _toggle<T>(_ATALBasicUISubWnd<T> _sub, bool _show) where T : _AALBasicUIWndMono
		{
			if (null == _sub)
			{
				return;
			}
			if (_show)
			{
				_sub.showWnd();
			}
			else
			{
				_sub.hideWnd();
			}
		}

		/// <summary>Opens the window on one page, over the current window.</summary>
		public void OpenGuildWnd(GuildTogType _tog)
		{
			_m_eTog = _tog;
			// When already shown, only the page switches; otherwise opening reaches _onShowWnd,
			// which shows _m_eTog.
			if (isShow)
			{
				_showTog(_tog);
				return;
			}
			OpenWnd();
		}

		/// <summary>How many things wait for the player in the guild: others' help requests, applicants (for leaders), goal rewards.</summary>
		public int GetGuildRedCount()
		{
			GuildMgr mgr = Singleton<GuildMgr>.instance;
			if (!mgr.IsGuildMember())
			{
				return 0;
			}
			// Counts others' help requests; for example, 2 requests, 3 applicants for a leader and
			// 2 goals with rewards waiting give 7, while a plain member in the same guild gets 4.
			int count = mgr.guildHelpOtherAcce.Count;
			if (mgr.IsPresidentAndVice())
			{
				count += mgr.guildApplyMemberList.Count;
			}
			foreach (GuildTask task in mgr.guildTaskDic.Values)
			{
				// A task counts once, however many of its reward states equal 1.
				if (task.rewardState.Contains(1))
				{
					count++;
				}
			}
			return count;
		}

		private GuildCityInfo _clickCity
		{
			// Null when the city page is missing; otherwise whatever city that page holds as
			// clicked.
			get { return null == WndSubGuildCity ? null : WndSubGuildCity.clickCityInfo; }
		}

		private void OnClickUpgrade(GameObject _go)
		{
			// The popup closes on each of the three buttons, even when no city is picked.
			ALUGUICommon.setGameObjEnable(wnd.goUpgradeOrGiveUp, false);
			if (null != _clickCity)
			{
				SLGBasicUIWnd<GUIWndGuildCityUpgrade, GUIMonoGuildCityUpgrade>.instance.OpenWnd(_clickCity);
			}
		}

		private void OnClickGiveUp(GameObject _go)
		{
			ALUGUICommon.setGameObjEnable(wnd.goUpgradeOrGiveUp, false);
			GuildCityInfo city = _clickCity;
			if (null == city)
			{
				return;
			}
			// The city is kept in a local, so the confirm's action sends the city named in the
			// question even if another is clicked first; sure sends the abandon message with true,
			// and OnClickCancelGiveUp sends it with false.
			SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("GuildCityGiveUpConfirm", SLGLanguageSqlite.instance.GetLanguage(city.refData.Name)), () =>
			{
				WCGGSClientListener.instance.sendMesByLog(GCWriter_010_042_GuildAbandonOwnCity.make_010_042_GuildAbandonOwnCity(city.sid, true));
			});
		}

		private void OnClickCancelGiveUp(GameObject _go)
		{
			ALUGUICommon.setGameObjEnable(wnd.goUpgradeOrGiveUp, false);
			if (null != _clickCity)
			{
				WCGGSClientListener.instance.sendMesByLog(GCWriter_010_042_GuildAbandonOwnCity.make_010_042_GuildAbandonOwnCity(_clickCity.sid, false));
			}
		}

		private void OnGuildExit(object _obj)
		{
			// Leaving the guild closes the window; the handler is registered only while the window
			// is shown.
			hideWnd();
		}

		private void OnClickClose(GameObject _go)
		{
			OnReturn();
		}
	}
}
