using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The cities page of the guild window: the guild's world cities, highest level first; clickCityInfo is the
	/// city whose upgrade/give-up popup is open.
	/// </summary>
	public class GUIWndSubGuildCity : _ATALBasicUISubWnd<GUIMonoSubGuildCity>
	{
		public GuildCityInfo clickCityInfo;
		private GUIWndGuildCityContainer _m_wContainer;

		public GUIWndSubGuildCity(GUIMonoSubGuildCity _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null != wnd && null != wnd.monoCityContainer)
			{
				_m_wContainer = new GUIWndGuildCityContainer(wnd.monoCityContainer);
			}
		}

		protected override void _onShowWnd()
		{
			GuildMgr mgr = Singleton<GuildMgr>.instance;
			mgr.SortedGuildCity(ref mgr.guildWorldCityInfoDic);
			ALUGUICommon.setLabelTxt(wnd.txtCityCount, mgr.guildWorldCityInfoDic.Count);
			if (null != _m_wContainer)
			{
				_m_wContainer.showWnd();
				_m_wContainer.SetItemList(mgr.guildWorldCityInfoDic);
			}
		}

		protected override void _onHideWnd()
		{
			if (null != _m_wContainer)
			{
				_m_wContainer.hideWnd();
			}
			clickCityInfo = null;
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
			if (null != _m_wContainer)
			{
				_m_wContainer.discard();
				_m_wContainer = null;
			}
		}
	}
}
