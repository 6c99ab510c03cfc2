/*
 * Fills a battle-detail panel for one team with its name header, each hero's losses, the ordnance,
 * two war skills, team halos, power and troop totals. _onWndInitDone wraps the mono's hero items
 * and images once, and it must run before either public method because both depend on those
 * wrappers. InitializeTeam fills the player header: name, guild, VIP and defence tip.
 * InitializeMonster fills only the name, and it builds the halo list locally. Both then call
 * InitHero, which writes the shared body. _onReset frees only the four single icons' textures,
 * while _onDiscard also releases the halo sprites.
 */
namespace SLGGame
{
	public partial class GUIWndBattleDetailPlayInfo : GarvaFen._ATALBasicUISubWnd<GUIMonoBattleDetailPlayInfo>
	{
		public GUIWndBattleDetailPlayInfo(GUIMonoBattleDetailPlayInfo _wnd)
			: base(_wnd)
		{
			_m_recordHeroItemList = new System.Collections.Generic.List<GUIWndRecordHeroItem>();
			_m_HaloList = new System.Collections.Generic.List<WCGGuiWndSprite>();
		}

		#region phase function

		protected override void _onWndInitDone()
		{
			// One wrapper per mono hero item, in the same order, so index i here matches
			// wnd.recordHeroItemList[i] and wnd.txtHeroData[i] when InitHero addresses them by
			// TeamSlot.
			for (int i = 0; i < wnd.recordHeroItemList.Count; i++)
			{
				GUIWndRecordHeroItem item = new GUIWndRecordHeroItem(wnd.recordHeroItemList[i]);
				_m_recordHeroItemList.Add(item);
			}

			_m_wSpecIcon = new WCGGuiWndSprite(wnd.imgOrdnance);
			_m_skillIcon1 = new WCGGuiWndSprite(wnd.imgSkill1);
			_m_skillIcon2 = new WCGGuiWndSprite(wnd.imgSkill2);
			_m_vipIcon = new WCGGuiWndSprite(wnd.imgVip);

			// Halo wrappers stay parallel to wnd.imgHaloList, because InitHero toggles
			// wnd.imgHaloList[i] and textures _m_HaloList[i] with the same index.
			for (int i = 0; i < wnd.imgHaloList.Count; i++)
			{
				WCGGuiWndSprite bs = new WCGGuiWndSprite(wnd.imgHaloList[i]);
				_m_HaloList.Add(bs);
			}
		}

		protected override void _onShowWnd()
		{

		}

		protected override void _onHideWnd()
		{

		}

		protected override void _onReset()
		{
			// Only the four single icons lose their textures here; the halo sprites are left as
			// they are.
			if (_m_vipIcon != null) _m_vipIcon.discardTexture();

			if (_m_wSpecIcon != null) _m_wSpecIcon.discardTexture();

			if (_m_skillIcon1 != null) _m_skillIcon1.discardTexture();

			if (_m_skillIcon2 != null) _m_skillIcon2.discardTexture();
		}

		protected override void _onDiscard()
		{
			if (_m_vipIcon != null)
			{
				_m_vipIcon.discard();
				_m_vipIcon = null;
			}

			if (_m_wSpecIcon != null)
			{
				_m_wSpecIcon.discard();
				_m_wSpecIcon = null;
			}

			if (_m_skillIcon1 != null)
			{
				_m_skillIcon1.discard();
				_m_skillIcon1 = null;
			}

			if (_m_skillIcon2 != null)
			{
				_m_skillIcon2.discard();
				_m_skillIcon2 = null;
			}

			// After this the halo list is empty, so a later InitHero loop over _m_HaloList runs
			// zero times.
			if (_m_HaloList != null)
			{
				for (int i = 0; i < _m_HaloList.Count; i++)
				{
					_m_HaloList[i].discard();
					_m_HaloList[i] = null;
				}

				_m_HaloList.Clear();
			}
		}
		#endregion

		#region public function

		public void InitializeTeam(SLGBattle.TeamServerData _data, MailPlayerBaseInfo _info)
		{
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtPlayName, _info.Name);

			// The guild label is shown only for a non-empty code and is wrapped in brackets, e.g.
			// code ABC gives "[ABC]".
			bool vHasGuild = !string.IsNullOrEmpty(_info.GuildCode);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.txtGuild, vHasGuild);
			if (vHasGuild)
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtGuild, StringUtil.StringBuild("[", _info.GuildCode, "]"));

			// VIP is shown only for level above 0; the icon comes from the first Icon entry of
			// that level's row, and level 3 gives the label "Vip3".
			bool vHasVip = _info.VipLvl > 0;
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goVip, vHasVip);
			if (vHasVip)
			{
				var vVip = RefData.VipTable.VipsByKey(_info.VipLvl);
				_m_vipIcon.setTexture(vVip.Icon(0).Value.MainId, vVip.Icon(0).Value.SubId);
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtVip, StringUtil.StringBuild("Vip", _info.VipLvl));
			}

			// Defaults to empty so a tip left from an earlier team is cleared when this team has
			// none.
			string vDef = string.Empty;
			if(!string.IsNullOrEmpty( _data.DefTip ))
				vDef = SLGLanguageSqlite.instance.GetLanguage(_data.DefTip);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtDefTip, vDef);

			InitHero(_data);
		}

		public void InitializeMonster(SLGBattle.TeamServerData _data, string _name)
		{
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtPlayName, _name);

			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.txtGuild, false);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goVip, false);

			// Monsters get their halos from BattleTeamMgr based on their hero list, written back
			// into _data.TeamHaloList by ref before InitHero reads it.
			Singleton<BattleTeamMgr>.instance.GetTeamHaloList(ref _data.TeamHaloList, _data.HeroList);

			InitHero(_data);
		}

		#endregion

		#region priviate function

		/// <summary>
		/// Hides every hero row and recovers every hero item first, so slots with no hero this time
		/// stay blank. Each hero's TeamSlot must be a valid index into both slot lists.
		/// </summary>
		void InitHero(SLGBattle.TeamServerData _data)
		{
			int vDiehorse = 0;
			int vInjured = 0;
			int vTotal = 0;
			int vRemanion = 0;

			for (int i = 0; i < wnd.txtHeroData.Count; i++)
			{
				GarvaFen.ALUGUICommon.setGameObjEnable(wnd.txtHeroData[i], false);
			}

			for (int i = 0; i < wnd.recordHeroItemList.Count; i++)
			{
				_m_recordHeroItemList[i].Recover();
			}

			for (int i = 0; i < _data.HeroList.Count; i++)
			{
				var vHero = RefData.ActorTable.ActorsByKey(_data.HeroList[i].HeroId);
				_m_recordHeroItemList[_data.HeroList[i].TeamSlot].Initialize(vHero, _data.HeroList[i]);

				GarvaFen.ALUGUICommon.setGameObjEnable(wnd.txtHeroData[_data.HeroList[i].TeamSlot], true);
				
				// Stage suffix, e.g. RundStage 2 gives "+2" and 0 gives nothing.
				string vStage = _data.HeroList[i].RundStage != 0 ? StringUtil.StringBuild("+", _data.HeroList[i].RundStage) : string.Empty;

				// The localized HeroWarDamage pattern receives three arguments in order: the name
				// with its stage, the killed count, then the wounded count.
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtHeroData[_data.HeroList[i].TeamSlot], string.Format(SLGLanguageSqlite.instance.GetLanguage("HeroWarDamage"), StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(vHero.Name), vStage), _data.HeroList[i].BekilledSoldier, _data.HeroList[i].WoundedSoldier));

				// Running totals over all listed heroes feed the dead, wounded and troop labels
				// and the slider below.
				vDiehorse += _data.HeroList[i].BekilledSoldier;
				vInjured += _data.HeroList[i].WoundedSoldier;
				vTotal += _data.HeroList[i].MaxTroop;
				vRemanion += _data.HeroList[i].RemainingSoldier;
			}

			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.imgOrdnance, _data.OrdnanceID != 0);

			if (_data.OrdnanceID != 0)
			{
				// The row key packs id and level, e.g. OrdnanceID 12 at level 3 gives 1203; that
				// row's ActorId supplies the icon and name shown.
				var vOrdnace = RefData.ArmyApparatusTable.ArmyApparatussByKey(_data.OrdnanceID * 100 + _data.OrdnanceLevel);
				var vHero = RefData.ActorTable.ActorsByKey(vOrdnace.ActorId);
				RefIcon.SetIcon(_m_wSpecIcon, vHero.Icon.Value.MainId, vHero.Icon.Value.SubId);

				// The level suffix appears only above 0, e.g. level 3 gives "+3".
				string vLevel = _data.OrdnanceLevel <= 0 ? string.Empty : StringUtil.StringBuild("+", _data.OrdnanceLevel);
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtOrdnanceLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(vHero.Name), vLevel));
			}
			else
			{
				//no hero
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtOrdnanceLevel, SLGLanguageSqlite.instance.GetLanguage("NoHero"));
			}

			// An id of 0 hides the skill image and shows the NoSkill text instead, leaving its
			// texture unset.
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.imgSkill1, _data.WarSkillArrangeOne != 0);

			if (_data.WarSkillArrangeOne != 0)
			{
				var vSkill = RefData.AstrologyTypeDocTable.AstrologyTypeDocsByKey(_data.WarSkillArrangeOne);

				// Level and name are joined without a separator, e.g. level 5 gives "Lv 5"
				// followed directly by the localized name.
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSkillLevel1, StringUtil.StringBuild("Lv ", _data.WarSkillArrangeOneLevel, SLGLanguageSqlite.instance.GetLanguage(vSkill.AstrologyName)));
				_m_skillIcon1.setTexture(vSkill.AstrologyIcon(0).Value.MainId, vSkill.AstrologyIcon(0).Value.SubId);
			}
			else
			{
				//no skill
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSkillLevel1, SLGLanguageSqlite.instance.GetLanguage("NoSkill"));
			}

			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.imgSkill2, _data.WarSkillArrangeTwo != 0);

			if (_data.WarSkillArrangeTwo != 0)
			{
				var vSkill = RefData.AstrologyTypeDocTable.AstrologyTypeDocsByKey(_data.WarSkillArrangeTwo);

				GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSkillLevel2, StringUtil.StringBuild("Lv ", _data.WarSkillArrangeTwoLevel, SLGLanguageSqlite.instance.GetLanguage(vSkill.AstrologyName)));
				_m_skillIcon2.setTexture(vSkill.AstrologyIcon(0).Value.MainId, vSkill.AstrologyIcon(0).Value.SubId);
			}
			else
			{
				//no skill
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSkillLevel2, SLGLanguageSqlite.instance.GetLanguage("NoSkill"));
			}

			//团队光环
			for (int i = 0; i < _m_HaloList.Count; i++)
			{
				// Image i shows the i-th halo when the team has one and is hidden otherwise; halos
				// beyond the number of images are not shown.
				if (_data.TeamHaloList.Count > i)
				{
					GarvaFen.ALUGUICommon.setGameObjEnable(wnd.imgHaloList[i], true);
					var vHalo = RefData.HaloDocTable.HaloDocsByKey(_data.TeamHaloList[i]);
					_m_HaloList[i].setTexture(vHalo.HaloIcon.Value.MainId, vHalo.HaloIcon.Value.SubId);
				}
				else
				{
					GarvaFen.ALUGUICommon.setGameObjEnable(wnd.imgHaloList[i], false);
				}
			}

			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtPower, _data.Power);

			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtDieArmy, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("DeadSoldierNum"), vDiehorse));

			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtInjuredArmy, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("WoundedSoldierNum"), vInjured));

			// Remaining over maximum troops, with a zero total giving 0; e.g. 600 of 1000 sets 0.6
			// and the label "600/1000".
			wnd.sldTotal.value = vTotal == 0 ? 0 : ((float)vRemanion) / vTotal;
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTotalArmy, StringUtil.StringBuild(vRemanion, "/", vTotal));
		}

		#endregion
	}
}
