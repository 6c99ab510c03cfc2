/*
 * Drives one row of an activity ranking grid. Once the window is initialised, it wraps the row's
 * rank image and rank background in sprite helpers. SetData fills those helpers and the labels
 * from a LeaderBoardPlayerInfo, and reset or discard releases the textures. SetData also stores
 * the row's rank, so SetMyRankBg, called afterwards, can swap in a separate background for the row
 * that matches the given rank. Each method first checks an XLua DelegateBridge and, when one is
 * set, runs it in place of the C# body and returns.
 */
using GarvaFen;
using XLua;

namespace SLGGame
{
    public partial class GUIWndActivityRankingItem : GarvaFen._ATALUGUIBasicGridItemWnd<GUIMonoActivityRankingItem>
    {
        public GUIWndActivityRankingItem(GUIMonoActivityRankingItem _wnd) : base(_wnd)
        {
            DelegateBridge dlgt200 = _c__Hotfix0_ctor;
            if (dlgt200 != null) {
                dlgt200.__Gen_Delegate_Imp275(this, _wnd);
                return;
            }
        }

        protected override void _onWndInitDone()
        {
            DelegateBridge dlgt201 = __Hotfix0__onWndInitDone;
            if (dlgt201 != null) {
                dlgt201.__Gen_Delegate_Imp6(this);
                return;
            }
            // Each sprite helper is created only if its image component exists, so later methods
            // null-check both fields instead of assuming they are set.
            if (null != wnd.imgRank) // 排名
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgRank);
            }
            if (null != wnd.imgRankBg) // 排名背景
            {
                _m_wIconBg = new WCGGuiWndSprite(wnd.imgRankBg);
            }
        }

        protected override void _onShowWnd()
        {
            DelegateBridge dlgt202 = __Hotfix0__onShowWnd;
            if (dlgt202 != null) {
                dlgt202.__Gen_Delegate_Imp6(this);
                return;
            }
        }

        protected override void _onHideWnd()
        {
            DelegateBridge dlgt203 = __Hotfix0__onHideWnd;
            if (dlgt203 != null) {
                dlgt203.__Gen_Delegate_Imp6(this);
                return;
            }
        }

        protected override void _onReset()
        {
            DelegateBridge dlgt204 = __Hotfix0__onReset;
            if (dlgt204 != null) {
                dlgt204.__Gen_Delegate_Imp6(this);
                return;
            }
            // Reset drops the loaded textures but keeps the helpers, so SetData can refill the
            // row. Discard below also destroys the helpers and clears the fields.
            if (null != _m_wIcon)
            {
                _m_wIcon.discardTexture();
            }
            if (null != _m_wIconBg)
            {
                _m_wIconBg.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            DelegateBridge dlgt205 = __Hotfix0__onDiscard;
            if (dlgt205 != null) {
                dlgt205.__Gen_Delegate_Imp6(this);
                return;
            }
            if (null != _m_wIcon)
            {
                _m_wIcon.discardTexture();
                _m_wIcon.discard();
            }
            _m_wIcon = null;
            if (null != _m_wIconBg)
            {
                _m_wIconBg.discardTexture();
                _m_wIconBg.discard();
            }
            _m_wIconBg = null;
        }

        public void SetData(LeaderBoardPlayerInfo _pointRank)  
        {
            DelegateBridge dlgt206 = __Hotfix0_SetData;
            if (dlgt206 != null) {
                dlgt206.__Gen_Delegate_Imp275(this, _pointRank);
                return;
            }
            // A null entry returns early, and the row keeps whatever the previous SetData call
            // wrote.
            if (null == _pointRank) return;
            
            // Kept in the field so that SetMyRankBg can compare against it later.
            rank = _pointRank.rank;
			// Ranks up to 3 take this branch, and the medal textures load only when both helpers
			// exist. Ranks 1, 2 and 3 each load their own icon and background from GeneralTable;
			// for example, rank 2 loads RankIcon2 and RankBg2.
			if (_pointRank.rank <= 3)
			{
				if (null != _m_wIcon && null != _m_wIconBg)
				{
					_m_wIcon.showWnd();
		
					// 前三名图标不一样
					if (_pointRank.rank == 1)
					{
						_m_wIcon.setTexture(RefData.GeneralTable.Instance.RankIcon1.Value.MainId, RefData.GeneralTable.Instance.RankIcon1.Value.SubId);
						_m_wIconBg.setTexture(RefData.GeneralTable.Instance.RankBg1.Value.MainId, RefData.GeneralTable.Instance.RankBg1.Value.SubId);
					}
					if (_pointRank.rank == 2)
					{
						_m_wIcon.setTexture(RefData.GeneralTable.Instance.RankIcon2.Value.MainId, RefData.GeneralTable.Instance.RankIcon2.Value.SubId);
						_m_wIconBg.setTexture(RefData.GeneralTable.Instance.RankBg2.Value.MainId, RefData.GeneralTable.Instance.RankBg2.Value.SubId);
					}
					if (_pointRank.rank == 3)
					{
						_m_wIcon.setTexture(RefData.GeneralTable.Instance.RankIcon3.Value.MainId, RefData.GeneralTable.Instance.RankIcon3.Value.SubId);
						_m_wIconBg.setTexture(RefData.GeneralTable.Instance.RankBg3.Value.MainId, RefData.GeneralTable.Instance.RankBg3.Value.SubId);
					}
				}
			}
			else if (null != _m_wIconBg)
			{
				_m_wIconBg.setTexture(RefData.GeneralTable.Instance.RankBg4.Value.MainId, RefData.GeneralTable.Instance.RankBg4.Value.SubId);
			}
		
			// The medal group and the numeric rank label are shown in turn, never together: rank 3
			// shows the medal and hides the text, and rank 4 hides the medal and shows the label
			// "4".
			ALUGUICommon.setGameObjEnable(wnd.goImage, _pointRank.rank <= 3);
			ALUGUICommon.setGameObjEnable(wnd.txtRank, _pointRank.rank > 3);
			ALUGUICommon.setLabelTxt(wnd.txtRank, _pointRank.rank);
			ALUGUICommon.setLabelTxt(wnd.txtName, _pointRank.name);
			ALUGUICommon.setLabelTxt(wnd.txtGuildName, _pointRank.guildName);
			ALUGUICommon.setLabelTxt(wnd.txtScore, _pointRank.value);
        }

        public void SetMyRankBg(int _rank)
        {
            DelegateBridge dlgt207 = __Hotfix0_SetMyRankBg;
            if (dlgt207 != null) {
                dlgt207.__Gen_Delegate_Imp283(this, _rank);
                return;
            }
            // 自己
			if (rank == _rank && null != _m_wIconBg)
			{
				_m_wIconBg.setTexture(RefData.GeneralTable.Instance.RankBg0.Value.MainId, RefData.GeneralTable.Instance.RankBg0.Value.SubId);
			}
        }
    }
}
