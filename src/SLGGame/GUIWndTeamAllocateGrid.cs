/*
 * Grid sub-window that creates a GUIWndHeroGoForTeamAllocate for each item mono. Each cell is
 * filled from a list of TeamAllocateGroup and the team info passed in through setItemsList. Cells
 * past the end of the list get an empty group. The list is created at init, cleared on reset and
 * dropped on discard.
 */
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// 兵种控件组
    /// </summary>
    public partial class GUIWndTeamAllocateGrid : GarvaFen._AALUGUIBasicGridSubWnd<GUIMonoHeroGoForTeamAllocate, GUIMonoTeamAllocateGrid, GUIWndHeroGoForTeamAllocate>
    {
        public GUIWndTeamAllocateGrid(GUIMonoTeamAllocateGrid _containerMono) : base(_containerMono)
        {

        }
        protected override GUIWndHeroGoForTeamAllocate _createItemWnd(GUIMonoHeroGoForTeamAllocate _itemMono)
        {
            return new GUIWndHeroGoForTeamAllocate(_itemMono);
        }

        protected override void _refreshItemwnd(GUIWndHeroGoForTeamAllocate _itemWnd, int _itemIdx)
        {
            if (_itemIdx >= _m_lHeroInfoList.Count)
            {
                // Cells beyond the data are filled with a group built from two nulls, so extra
                // cells show empty rather than stale data.
                _itemWnd.SetItemInfo(_m_TeamInfo, new TeamAllocateGroup(null, null));
            }
            else
            {
                _itemWnd.SetItemInfo(_m_TeamInfo, _m_lHeroInfoList[_itemIdx]);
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
            _m_lHeroInfoList.Clear();
        }

        protected override void _onDiscard()
        {
            _m_lHeroInfoList = null;
        }

        protected override void _onWndInitDone()
        {
            _m_lHeroInfoList = new List<TeamAllocateGroup>();
        }
        /// <summary>
        /// 设置单个类型兵的数量
        /// </summary>
        public void SetItemSoliderNum()
        {

        }
        /// <summary>
        /// 设置list数据
        /// </summary>
        /// <param name="_recordInfoList"></param>
        public void setItemsList(BattleTeamInfo _teamInfo,List<TeamAllocateGroup> _recordInfoList)
        {
            // A null list returns early and leaves the previous team info and list in place.
            if (_recordInfoList == null)
            {
                return;
            }

            _m_TeamInfo = _teamInfo;
            // The caller's list is kept by reference, not copied, so later changes to it show on
            // the next refresh.
            _m_lHeroInfoList = _recordInfoList;
            if (_m_lHeroInfoList == null)
            {
                setItemCount(0);
            }
            else
            {
                // One grid cell is shown per group in the list.
                setItemCount(_m_lHeroInfoList.Count);

            }
        }
    }
}
