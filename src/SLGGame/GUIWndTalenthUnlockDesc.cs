/*
 * Fills a sub-panel that lists the talents a lord item requires before it unlocks. For each
 * required id it looks up the skill record and then the skill's type record, and writes one
 * localized line giving the required level and the type name. Text slots beyond the number of
 * requirements are hidden, and SetVisible shows or hides the whole panel.
 */
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;
using SLGGame;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndTalenthUnlockDesc : _ATALBasicUISubWnd<GUIMonoTalentUnlcokDesc>
    {
        public GUIWndTalenthUnlockDesc(GUIMonoTalentUnlcokDesc _wnd) : base(_wnd) { }
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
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

        }

        protected override void _onDiscard()
        {

        }

        public void InitWin(LordItemModel model)
        {
            if (null == wnd)
            {
                return;
            }
            // Text slots are reused in order; when there are more requirements than slots, the
            // extra requirements are not shown.
            for (int i = 0; i < wnd.unlockDescTxt.Count; i++)
            {
                Text dExplainTxt = wnd.unlockDescTxt[i];
                if (i >= model.RefData.RequireId2Length)
                {
                    ALUGUICommon.setGameObjEnable(dExplainTxt, false);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(dExplainTxt);
                    // Two lookups are chained: the required id gives the skill record, and its
                    // ScienceId gives the type record that holds the name key.
                    MasterSkillDoc masterSkill = MasterSkillDocTable.MasterSkillDocsByKey(model.RefData.RequireId2(i));
                    MasterSkillTypeDoc type = MasterSkillTypeDocTable.MasterSkillTypeDocsByKey(masterSkill.ScienceId);
                    string name = SLGLanguageSqlite.instance.GetLanguage(type.ScienceName);

                    ALUGUICommon.setLabelTxt(dExplainTxt, SLGLanguageSqlite.instance.getLanguage("RequireTalent", masterSkill.ScienceLv, name));
                }
            }       
        }

        public void SetVisible(bool isVisible)
        {
            ALUGUICommon.setGameObjEnable(wnd.bootGo, isVisible);    
        }
    }
}
