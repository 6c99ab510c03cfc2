/*
 * Shows one row for a city's science entry. SetData looks up the city's map record from the
 * entry's city id. It then fills in the level with the name, the owning guild or a neutral label,
 * and the map coordinates. The row's button asks for confirmation, then closes the guild window
 * and moves the world map to that city.
 */
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;

namespace SLGGame
{
	public class GUIWndGuildCityBuffInfoItem : _ATALBasicUISubWnd<GUIMonoGuildCityBuffInfoItem>
	{
		GC2GS.GC2GS_CityScience info;
		/// <summary>
		/// Set only by SetData and read by the click handler, so the button depends on SetData
		/// having run first.
		/// </summary>
		GrandMapCity cityRef;

        public GUIWndGuildCityBuffInfoItem( GUIMonoGuildCityBuffInfoItem _wnd ) : base( _wnd )
        {

        }

		#region _ATALBasicUISubWnd override

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnCityPos, OnClickCityPos);
		}

		protected override void _onShowWnd()
		{

        }

        protected override void _onHideWnd()
		{

		}

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {

		}

		#endregion

		#region event

		// 前往城池
		void OnClickCityPos( GameObject _go )
		{
			// The localized city name is passed into the confirmation text, and the callback runs
			// only when the player confirms.
			SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd( SLGLanguageSqlite.instance.getLanguage("ConfirmGotoWorldCity", SLGLanguageSqlite.instance.GetLanguage(cityRef.Name)), () =>
			{
				SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.hideWnd();
				Singleton<WorldMapMgr>.instance.GoToCoordinate( new Vector2(cityRef.PosX, cityRef.PosY) );
            } );
		}

        #endregion

        #region function

        public void SetData( GC2GS.GC2GS_CityScience _info)
        {
            info = _info;
			cityRef = GrandMapCityTable.GrandMapCitysByKey(_info.getCityId());
			ALUGUICommon.setLabelTxt(wnd.txtCityName, StringUtil.StringBuild("Lv.", _info.getLevel(), SLGLanguageSqlite.instance.GetLanguage(cityRef.Name)));
			// A null guild name is shown with the localized "Neutral" text instead of the
			// "[code]name" form.
			if (_info.getGuildName() != null)
			{
				ALUGUICommon.setLabelTxt(wnd.txtGuildName, StringUtil.StringBuild("[", _info.getGuildCode(), "]", _info.getGuildName()));
			}
			else
			{
				ALUGUICommon.setLabelTxt(wnd.txtGuildName, SLGLanguageSqlite.instance.GetLanguage("Neutral"));
			}
			ALUGUICommon.setLabelTxt( wnd.txtCityPos, StringUtil.StringBuild("X:", cityRef.PosX, ",Y:", cityRef.PosY) );
        }
		#endregion
	}
}
