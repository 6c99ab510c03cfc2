/*
 * Shows one opponent row in the arena ranking: name, level, power, head icon, a rank badge or
 * number, and a background that marks the player's own row. _onWndInitDone builds the three sprite
 * wrappers that SetInfo and the reset and discard hooks use, so SetInfo needs init to have run
 * first. Clicking the row sends a request for the stored uid.
 */
using GarvaFen;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
    public partial class GUIWndArenaRankGridItem : _ATALUGUIBasicGridItemWnd<GUIMonoArenaRankGridItem>
    {
        public GUIWndArenaRankGridItem(GUIMonoArenaRankGridItem _wnd) : base(_wnd)
        {
        }

        protected override void _onDiscard()
        {
            if (headIcon != null)
            {
                headIcon.discard();
                headIcon = null;
            }
            if (rankImg != null)
            {
                rankImg.discard();
                rankImg = null;
            }
            if (bgImg != null)
            {
                bgImg.discard();
                bgImg = null;
            }
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // Reset only releases the loaded textures and keeps the wrappers for reuse; discard
            // destroys the wrappers and sets them to null.
            if (headIcon != null)
            {
                headIcon.discardTexture();
            }
            if (rankImg != null)
            {
                rankImg.discardTexture();
            }
            if (bgImg != null)
            {
                bgImg.discardTexture();
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;

            headIcon = new WCGGuiWndSprite(wnd.headIconImg);
            rankImg = new WCGGuiWndSprite(wnd.numImg);
            bgImg = new WCGGuiWndSprite(wnd.bgImg);
            ALUGUICommon.combineBtnClick(wnd.btn, onClickBtn);
        }

        public void SetInfo(GC2GS_Arena1OpponestInfo _info)
        {
            if (null == _info)
                return;
            ALUGUICommon.setLabelTxt(wnd.nameTxt, _info.getName());
            ALUGUICommon.setLabelTxt(wnd.levelTxt, _info.getLevel());
            ALUGUICommon.setLabelTxt(wnd.powerTxt, _info.getPower());
            var _docICon = MasterIconDocTable.MasterIconDocsByKey(_info.getIcon());
            headIcon.setTexture(_docICon.MasterIcon.Value.MainId, _docICon.MasterIcon.Value.SubId);
            int _rank = _info.getRank();
            // Kept for onClickBtn, which builds its request from the uid of the last entry shown.
            uid = _info.getUid();
            // Ranks up to 3 use a badge image chosen by rank. For example, rank 2 gives sub id 402
            // and, on another player's row, background 422. The player's own row always uses
            // background 420.
            if (_rank <= 3)
            {
                rankImg.setTexture(40000, 400 + _rank);
                if (_info.getUid() == CharacterMgr.instance.PlayerId)
                {
                    bgImg.setTexture(40000, 420);
                }else
                {
                    bgImg.setTexture(40000, 420 + _rank);
                }
                 
                ALUGUICommon.setGameObjEnable(wnd.numImg);
                ALUGUICommon.setGameObjDisable(wnd.numTxt);
            }
            else
            {
                // Lower ranks show the number as text on background 424, or on 420 for the
                // player's own row.
                if (_info.getUid() == CharacterMgr.instance.PlayerId)
                {
                    bgImg.setTexture(40000, 420);
                }
                else
                {
                    bgImg.setTexture(40000, 424);
                }
                ALUGUICommon.setLabelTxt(wnd.numTxt, _rank);
                ALUGUICommon.setGameObjEnable(wnd.numTxt);
                ALUGUICommon.setGameObjDisable(wnd.numImg);
            }

        }
        #region 界面事件
        private void onClickBtn(GameObject _go)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_002_QueryDefineTeam(uid));
        }
        #endregion
    }
}
