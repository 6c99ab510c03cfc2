/*
 * Shows the player's own name, id, level, VIP level, power and guild, read from CharacterMgr each
 * time the window opens. OpenWnd shows the window and the close button hides it.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The player's own details: name, id, level, VIP, power and guild.
    /// </summary>
    public class GUIWndPlayerInfoDetail : SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>
    {
        public GUIWndPlayerInfoDetail()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoPlayerInfoDetail.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoPlayerInfoDetail.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            // Fetched once so that every label reads from the same manager.
            CharacterMgr player = Singleton<CharacterMgr>.instance;
            ALUGUICommon.setLabelTxt(wnd.txtName, player.PlayerName);
            ALUGUICommon.setLabelTxt(wnd.txtId, player.PlayerId);
            ALUGUICommon.setLabelTxt(wnd.txtLevel, player.PlayerLevel);
            // A VIP level of 5 reads "Vip 5".
            ALUGUICommon.setLabelTxt(wnd.txtVip, StringUtil.StringBuild("Vip ", player.VipLevel));
            ALUGUICommon.setLabelTxt(wnd.txtPower, player.Power);
            // A guild id of 0 means no guild and an empty label; otherwise code ABC and name Lions
            // read "[ABC]Lions".
            ALUGUICommon.setLabelTxt(wnd.txtGuild, player.GuildId == 0 ? string.Empty : StringUtil.StringBuild("[", player.GuildCode, "]", player.GuildName));
        }

        public void OpenWnd()
        {
            showWnd(null);
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
