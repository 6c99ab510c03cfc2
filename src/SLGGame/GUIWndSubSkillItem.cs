/*
 * A skill node that shows a skill's icon, name, description, level and lock mark. It also copies
 * the shown values into name, desc, lv, isUnlock and isActive for whoever receives the click
 * delegate. SetData takes raw values. SetActiveSkill picks the active skill for a star level from
 * ActorLvlTable. SetPassiveSkill builds text from a StratocracySkill and decides its lock from the
 * hero's rune stage. A click passes this node to _m_dClickItemDelegate when one is set, and
 * SetSelectFrame toggles the selection frame.
 */
using UnityEngine;
using GarvaFen;
using HeroModule;
using SLGGame.RefData;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 技能节点
    /// </summary>
    public partial class GUIWndSubSkillItem : _ATALBasicUISubWnd<GUIMonoSubSkillItem>
    {
        public GUIWndSubSkillItem(GUIMonoSubSkillItem _wnd):base(_wnd)
        {
            // Nodes start as active skills; only SetPassiveSkill sets isActive to false.
            isActive = true;
        }

        protected override void _onWndInitDone()
        {
            if(null != wnd.imgSkillIcon)
                _m_wIcon = new WCGGuiWndSprite(wnd.imgSkillIcon);
            
            ALUGUICommon.combineBtnClick(wnd.btnGo, OnClick);
        }

        protected override void _onShowWnd()
        {
        }
        
        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discard();
            }
            _m_wIcon = null;
        }
        
        private void OnClick(GameObject _go)
        {
            if (_m_dClickItemDelegate != null)
            {
                _m_dClickItemDelegate(this);
            }
        }

        public void SetData(int _mainId, int _subId, string _name,string _desc, bool _isUnlock, int _lv)
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.showWnd();
                _m_wIcon.setTexture(_mainId,_subId);
            }

            this.name = _name;
            this.desc = _desc;
            this.lv = _lv;
            isUnlock = _isUnlock;
            
            ALUGUICommon.setLabelTxt(wnd.txtSkillName,_name);
            ALUGUICommon.setLabelTxt(wnd.txtSkillDesc,_desc);
            ALUGUICommon.setLabelTxt(wnd.txtSkillLevel,StringUtil.StringBuild("Lv.",_lv));
            // Here goUnlock is shown when _isUnlock is true.
            ALUGUICommon.setGameObjEnable(wnd.goUnlock,_isUnlock);
        }

        public void SetActiveSkill(int _heroRefId,int _starLevel,bool _showNextDetail = false)
        {
            isActive = true;
            actorLv = SLGGame.RefData.ActorLvlTable.ActorLvlsByKey(_heroRefId);
            // Each star level maps to its own active-skill id in the hero's level row.
            var skillData = SkillLevelTable.SkillLevelsByKey(actorLv.ActiveSkillId(_starLevel));
            var arr = new string[skillData.DescArgsLength];
            for (int i = 0; i < skillData.DescArgsLength; i++)
            {
                arr[i] = skillData.DescArgs(i).ToString();
                // Near the top, showNextDetail compares each argument with the row for the next
                // star. Arguments that differ get "(->next)" between DmConstant's green colour
                // markers, so 120 against 150 becomes "120(->150)". At the maximum star no next
                // row is read.
                if (_showNextDetail && _starLevel != GeneralTable.Instance.CurrentMaxHeroStar)
                {
                    var nextLevelData = SkillLevelTable.SkillLevelsByKey(actorLv.ActiveSkillId(_starLevel+1));
                    if (skillData.DescArgs(i) != nextLevelData.DescArgs(i))
                    {
                        arr[i] = StringUtil.StringBuild(arr[i], "(->", DmConstant.DmColorStringGreen, nextLevelData.DescArgs(i), DmConstant.DmColorEnd, ")");
                    }
                }
            }

            if (_m_wIcon != null)
            {
                _m_wIcon.showWnd();
                _m_wIcon.setTexture(skillData.Icon(0).Value.MainId,skillData.Icon(0).Value.SubId);
            }

            ALUGUICommon.setLabelTxt(wnd.txtSkillName, SLGLanguageSqlite.instance.GetLanguage(skillData.Name));
            ALUGUICommon.setLabelTxt(wnd.txtSkillDesc, SLGLanguageSqlite.instance.getLanguage(skillData.Desc,arr));
            ALUGUICommon.setLabelTxt(wnd.txtSkillLevel, StringUtil.StringBuild("Lv.", skillData.Level));
            // The lock mark is always hidden for active skills, and isUnlock is set to false.
            ALUGUICommon.setGameObjEnable(wnd.goUnlock, false);
            
            isUnlock = false;
            name = SLGLanguageSqlite.instance.GetLanguage(skillData.Name);
            desc = SLGLanguageSqlite.instance.getLanguage(skillData.Desc, arr);
            lv = skillData.Level;
        }

        /// <summary>
        /// 设置被动技能
        /// </summary>
        /// <param name="_heroRefId"></param>
        /// <param name="_stratoSkill"></param>
        /// <param name="_starLevel"></param>
        /// <param name="_showNextDetail"></param>
        public void SetPassiveSkill(int _heroRefId, StratocracySkill _stratoSkill, int _starLevel,int _postionIndex, bool _showNextDetail = false,bool _isMaxRuneLevelShow = false)
        {
            isActive = false;
            stratoSkill = _stratoSkill;
            postionIndex = _postionIndex;
            if (_isMaxRuneLevelShow)
            {
                isUnlock = true;
            }
            else
            {
                var data = BizHero.GetDataHero(_heroRefId);
                // A passive skill is unlocked when the hero's RundStage is at least the rank limit
                // for its position index; the max-rune-level preview unlocks it without reading
                // the hero.
                isUnlock = data.RundStage >= GeneralTable.Instance.StratocracySkillLimitByRank( _postionIndex);
            }
            
            // The shown level is star plus one, and the description key is Id*100+lv: Id 12 at
            // star 2 gives lv 3 and key 1203, and the next-level detail uses 1204.
            int lv = _starLevel + 1;
            var desc = string.Empty;
            desc = TransitionUtil.GetScienceDescValue(_stratoSkill.Id * 100 + lv, _stratoSkill.SciencePlusType);
            
            if (_showNextDetail && _starLevel != GeneralTable.Instance.CurrentMaxHeroStar)
            {
                desc = StringUtil.StringBuild(desc, "(->", DmConstant.DmColorStringGreen, TransitionUtil.GetScienceDescValue(_stratoSkill.Id * 100 + lv + 1, _stratoSkill.SciencePlusType), DmConstant.DmColorEnd, ")");
            }
            
            if (_m_wIcon != null)
            {
                _m_wIcon.showWnd();
                _m_wIcon.setTexture(_stratoSkill.ScienceIcon(0).Value.MainId,_stratoSkill.ScienceIcon(0).Value.SubId);
            }
            
            ALUGUICommon.setLabelTxt(wnd.txtSkillName, SLGLanguageSqlite.instance.GetLanguage(_stratoSkill.ScienceName));
            ALUGUICommon.setLabelTxt(wnd.txtSkillDesc, SLGLanguageSqlite.instance.getLanguage(_stratoSkill.ScienceIntroduce, desc));
            ALUGUICommon.setLabelTxt(wnd.txtSkillLevel, StringUtil.StringBuild("Lv.", lv));
            // The lock mark is shown when the passive skill is still locked.
            ALUGUICommon.setGameObjEnable(wnd.goUnlock, !isUnlock);
            
            name = SLGLanguageSqlite.instance.GetLanguage(_stratoSkill.ScienceName);
            // The stored desc uses string.Format on the introduction text, while the label above
            // passes desc as an argument to getLanguage.
            this.desc = string.Format(SLGLanguageSqlite.instance.GetLanguage(_stratoSkill.ScienceIntroduce), desc);
            this.lv = lv;

            // Locked skills get grey name and description text; unlocked ones keep the name
            // label's current colour.
            if (null != wnd.txtSkillName)
                wnd.txtSkillName.color = !isUnlock ? Color.gray : wnd.txtSkillName.color;
            if(null != wnd.txtSkillDesc)
                wnd.txtSkillDesc.color = !isUnlock ? Color.gray : wnd.txtSkillName.color;
        }

        /// <summary>
        /// 视区选中框
        /// </summary>
        /// <param name="_isSelect"></param>
        public void SetSelectFrame(bool _isSelect)
        {
            // btnSelectGo is toggled as the selection frame.
            ALUGUICommon.setGameObjEnable(wnd.btnSelectGo,_isSelect);
        }
    }
}
