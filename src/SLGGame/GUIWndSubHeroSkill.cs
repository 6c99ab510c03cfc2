/*
 * Shows one hero skill's name and icon, looked up in SkillLevelTable by id, with a detail button
 * that opens an item tooltip for that skill row. SetHeroSkill stores the row in _m_vSkillLevel for
 * the tooltip, or hides the sub-window when the id has no entry.
 */
using UnityEngine;
using GarvaFen;
using HeroModule;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 英雄技能
    /// </summary>
    public partial class GUIWndSubHeroSkill : _ATALBasicUISubWnd<GUIMonoSubHeroSkill>
    {
        public GUIWndSubHeroSkill(GUIMonoSubHeroSkill _wnd):base(_wnd)
        {
    
        }

        protected override void _onWndInitDone()
        {
            // Without a bound view there is nothing to wrap or bind.
            if (null == wnd) {
                return;
            }
            
            if(null != wnd.imgIcon)
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            
            ALUGUICommon.combineBtnClick(wnd.btnDetail, OnClickBtnDetail);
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

        private void OnClickBtnDetail(GameObject _obj)
        {
            // The button that was clicked is enabled before the tooltip is anchored on btnDetail
            // above it.
            ALUGUICommon.setGameObjEnable(_obj,true);
            Singleton<ItemToolTips>.instance.ShowItemTips(wnd.btnDetail, UGUISide.Top, _m_vSkillLevel);
        }
        
        public void SetHeroSkill(long _skillIdId)
        {
            // The id is truncated to int both for the lookup and for the fetch.
            if (SkillLevelTable.ContainsKey((int)_skillIdId))
            {
                var skill = SkillLevelTable.SkillLevelsByKey((int)_skillIdId);
                _m_vSkillLevel = skill;
                ALUGUICommon.setLabelTxt(wnd.txtName,SLGLanguageSqlite.instance.getLanguage(skill.Name));
                if (_m_wIcon != null)
                {
                    // The icon comes from the row's first Icon entry, given as a main id and a sub
                    // id.
                    _m_wIcon.setTexture(skill.Icon(0).Value.MainId, skill.Icon(0).Value.SubId);
                }
            }
            else
            {
                this.hideWnd();
            }
        }
    }
}
