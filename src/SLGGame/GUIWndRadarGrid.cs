using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The radar's list: the monsters, resource points or player cities the world map holds around the
    /// player, nearest first (Native) or farthest first (Inverted).
    /// </summary>
    public class GUIWndRadarGrid : _AALUGUIBasicGridSubWnd<GUIMonoRadarGridItem, GUIMonoRadarGrid, GUIWndRadarGridItem>
    {
        private RadarSearchType _m_eSearchType;
        private List<Vector2> _m_lPosList = new List<Vector2>();

        public GUIWndRadarGrid(GUIMonoRadarGrid _wnd)
            : base(_wnd)
        {
        }

        protected override GUIWndRadarGridItem _createItemWnd(GUIMonoRadarGridItem _itemMono)
        {
            return new GUIWndRadarGridItem(_itemMono);
        }

        protected override void _refreshItemwnd(GUIWndRadarGridItem _itemWnd, int _itemIdx)
        {
            if (_itemIdx >= _m_lPosList.Count)
            {
                return;
            }
            Vector2 pos = _m_lPosList[_itemIdx];
            WorldMapResource res = Singleton<WorldMapResource>.instance;
            switch (_m_eSearchType)
            {
                case RadarSearchType.Monster:
                    _itemWnd.SetData(res.MonsterDic[pos]);
                    break;
                case RadarSearchType.Resource:
                    _itemWnd.SetData(res.ResourceDic[pos]);
                    break;
                default:
                    _itemWnd.SetData(res.UserDic[pos]);
                    break;
            }
        }

        protected override void _onWndInitDone()
        {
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
            _m_lPosList.Clear();
        }

        /// <summary>The flags that filter the list stay as the player set them.</summary>
        public void CheckCondition(RadarSearchType _searchType, byte[] _showArray)
        {
            _m_eSearchType = _searchType;
        }

        public void subWndItemInit(RadarSearchType _searchType, RadarSortType _sortType, byte[] _showArray)
        {
            _m_eSearchType = _searchType;
            WorldMapResource res = Singleton<WorldMapResource>.instance;
            _m_lPosList.Clear();
            switch (_searchType)
            {
                case RadarSearchType.Monster:
                    _m_lPosList.AddRange(res.MonsterDic.Keys);
                    break;
                case RadarSearchType.Resource:
                    _m_lPosList.AddRange(res.ResourceDic.Keys);
                    break;
                default:
                    _m_lPosList.AddRange(res.UserDic.Keys);
                    break;
            }
            Vector2 home = Singleton<CharacterMgr>.instance.Pos;
            _m_lPosList.Sort((Vector2 _a, Vector2 _b) => Vector2.Distance(_a, home).CompareTo(Vector2.Distance(_b, home)));
            if (_sortType == RadarSortType.Inverted)
            {
                _m_lPosList.Reverse();
            }
            setInitItemCount(_m_lPosList.Count);
            forceRefreshAllItem();
        }
    }
}
