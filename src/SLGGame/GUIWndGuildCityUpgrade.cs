using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>
	/// Upgrade window for a single guild city. It compares the current level with the next level,
	/// using the level table for the city type.
	/// </summary>
	public class GUIWndGuildCityUpgrade : SLGBasicUIWnd<GUIWndGuildCityUpgrade, GUIMonoGuildCityUpgrade>
	{
		public GUIWndGuildCityUpgrade() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoGuildCityUpgrade.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoGuildCityUpgrade.objName; }
		}

		protected override ALResourceCore _resourceCore
		{
			get { return SLGGameResModule.instance; }
		}

		#region override
		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnUpgrade, OnClickUpgrade);
        }

		protected override void _onShowWnd()
		{
			SetCityMaxLevel(IsMaxCityLevel());

            SetCurrentCity();
			SetNextCity();

            SlgMsgSend.RegisterMsg( SlgMsgType.GUILD_UPDATE_CITY_UPGRADE, UpdateWnd );
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg( SlgMsgType.GUILD_UPDATE_CITY_UPGRADE, UpdateWnd );
		}

		protected override void _onReset()
		{
			
		}

		protected override void _onDiscard()
		{

		}

		#endregion override

		void OnClickClose(GameObject _go)
		{
			hideWnd();
		}

		void OnClickUpgrade( GameObject _go )
		{
			// Checks prosperity on the client to avoid a pointless request. The actual level-up
			// comes back through GUILD_UPDATE_CITY_UPGRADE.
			if(Singleton<GuildMgr>.instance.guildInfo.guildProsperity < info.refDataLevel.Exp)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildProsperityNotEnough"));
                return;
            }

            WCGGSClientListener.instance.sendMesByLog(GCWriter_010_049_GuildCityLevelUp.make_010_049_GuildCityLevelUp(info.sid));
		}

        public bool IsMaxCityLevel()
        {
			// A city is at max level when the level table has no row for level + 1 of its type.
			return !GrandMapCityLevelInfoTable.ContainsKey( TransitionUtil.GetGrandMapCityLevelInfoID(info.refData.CityType, info.level + 1));
		}

		GuildCityInfo info;

		#region function
		/// <summary>
		/// OpenWnd must be used instead of showWnd directly. _onShowWnd reads info, which is set
		/// only here, and a null argument leaves the window closed.
		/// </summary>
		public void OpenWnd(GuildCityInfo _info)
		{
            if(null == _info)
            {
                return;
            }
            info = _info;
            showWnd();
        }

        void UpdateWnd( object _obj )
        {
            SetCityMaxLevel( IsMaxCityLevel() );

            SetCurrentCity();
            SetNextCity();
        }

		public void SetCityMaxLevel(bool _isMaxLevel)
		{
			for (int i = 0; i < wnd.goHideList.Count; i++)
			{
				ALUGUICommon.setGameObjEnable(wnd.goHideList[i], !_isMaxLevel);
			}
			// At max level, the upgrade button and next-level fields are hidden and the max-level
			// marker is shown.
			ALUGUICommon.setGameObjEnable(wnd.btnUpgrade, !_isMaxLevel);
			ALUGUICommon.setGameObjEnable(wnd.goMaxLevel, _isMaxLevel);
		}

		public void SetCurrentCity()
		{
			ALUGUICommon.setLabelTxt(wnd.txtCityLevel, info.level);
			ALUGUICommon.setLabelTxt(wnd.txtCityArmyNum, info.refDataLevel.Army);
			ALUGUICommon.setLabelTxt(wnd.txtCityArmyPower, info.refDataLevel.ArmyPower);
			ALUGUICommon.setLabelTxt(wnd.txtGuildProsperity, Singleton<GuildMgr>.instance.guildInfo.guildProsperity);
			ALUGUICommon.setLabelTxt(wnd.txtCostProsperity, info.refDataLevel.Exp);
            CityScienceTypeDoc scienceRef = CityScienceTypeDocTable.CityScienceTypeDocsByKey(info.refData.CityScience);
            CityScienceDoc scienceInfo = CityScienceDocTable.CityScienceDocsByKey(TransitionUtil.GetScienceSkillID(scienceRef.Id, info.level)) ;
            ALUGUICommon.setLabelTxt(wnd.txtCitySkillDesc, SLGLanguageSqlite.instance.GetLanguage(scienceRef.ScienceIntroduce));
            ALUGUICommon.setLabelTxt(wnd.txtCitySkillValue, TransitionUtil.GetScienceDescValue(scienceInfo.ScienceValue, scienceInfo.SciencePlusType));
		}

		public void SetNextCity()
		{
            // Without this guard, the level + 1 lookups below would miss at max level.
            if (IsMaxCityLevel())
            {
                return;
            }
			var cityLevelInfo = GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey( TransitionUtil.GetGrandMapCityLevelInfoID(info.refData.CityType, info.level + 1));
			ALUGUICommon.setLabelTxt(wnd.txtCityNextLevel, info.level + 1);
			ALUGUICommon.setLabelTxt(wnd.txtCityArmyNextNum, cityLevelInfo.Army);
			ALUGUICommon.setLabelTxt(wnd.txtCityArmyNextPower, cityLevelInfo.ArmyPower);
            CityScienceTypeDoc scienceRef = CityScienceTypeDocTable.CityScienceTypeDocsByKey(info.refData.CityScience);
            CityScienceDoc scienceInfo = CityScienceDocTable.CityScienceDocsByKey(TransitionUtil.GetScienceSkillID(scienceRef.Id, info.level + 1));
            ALUGUICommon.setLabelTxt(wnd.txtCityNextSkillValue, TransitionUtil.GetScienceDescValue(scienceInfo.ScienceValue, scienceInfo.SciencePlusType));
        }
		#endregion
	}
}
