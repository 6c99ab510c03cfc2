/*
 * Builds the radar's list of world map entries in three steps. CheckCondition stores the kind and
 * fills _m_lPos with the positions, from the WorldMapResource singleton's dictionaries, that pass
 * the flags. subWndItemInit sorts those positions by distance and sizes the grid. _refreshItemwnd
 * then looks up each item's entry again by its position. The position list and the stored kind are
 * the only state these steps share; reset and discard both empty the list.
 */
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The radar's list: the monsters, resources or player cities around, as the radar's flags
    /// filter them (monster flag i: level i+1; resource flag i: resource kind i+1), nearest
    /// first or last.
    /// </summary>
    public class GUIWndRadarGrid : _AALUGUIBasicGridSubWnd<GUIMonoRadarGridItem, GUIMonoRadarGrid, GUIWndRadarGridItem>
    {
        /// <summary>
        /// Kind used by the last filter; it picks which dictionary _refreshItemwnd reads.
        /// </summary>
        private RadarSearchType _m_eType;
        /// <summary>
        /// Picked map positions; after subWndItemInit, index i is the entry of grid item i.
        /// </summary>
        private List<Vector2> _m_lPos = new List<Vector2>();

        public GUIWndRadarGrid(GUIMonoRadarGrid _wnd) : base(_wnd)
        {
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
            _m_lPos.Clear();
        }

        protected override void _onDiscard()
        {
            _m_lPos.Clear();
        }

        protected override GUIWndRadarGridItem _createItemWnd(GUIMonoRadarGridItem _itemMono)
        {
            return new GUIWndRadarGridItem(_itemMono);
        }

        protected override void _refreshItemwnd(GUIWndRadarGridItem _itemWnd, int _itemIdx)
        {
            // The position is used as a key again, so it must still be in the chosen dictionary
            // when the item refreshes.
            Vector2 pos = _m_lPos[_itemIdx];
            WorldMapResource res = Singleton<WorldMapResource>.instance;
            switch (_m_eType)
            {
                case RadarSearchType.Monster:
                    _itemWnd.SetData(res.MonsterDic[pos]);
                    break;
                case RadarSearchType.Resource:
                    _itemWnd.SetData(res.ResourceDic[pos]);
                    break;
                // Any kind other than Monster and Resource is treated as player cities.
                default:
                    _itemWnd.SetData(res.UserDic[pos]);
                    break;
            }
        }

        /// <summary>Picks the entries of a kind that the flags let through.</summary>
        public void CheckCondition(RadarSearchType _type, byte[] _showArray)
        {
            _m_eType = _type;
            _m_lPos.Clear();
            WorldMapResource res = Singleton<WorldMapResource>.instance;
            // The number of monster flags is the radar window's monster toggle count, or 0 when
            // that window has no mono; the flags after them in _showArray are resource flags.
            int monsterFlags = GUIWndRadar.instance.MonsterFlagCount;
            switch (_type)
            {
                case RadarSearchType.Monster:
                    foreach (KeyValuePair<Vector2, MonsterInfo> pair in res.MonsterDic)
                    {
                        // A monster whose table row has no buffer gets index -1 and so is always
                        // shown; a level 3 monster checks flag 2.
                        if (_shown(_showArray, null == pair.Value.MonsterRef.ByteBuffer ? -1 : pair.Value.MonsterRef.Level - 1, 0, monsterFlags))
                        {
                            _m_lPos.Add(pair.Key);
                        }
                    }
                    break;
                case RadarSearchType.Resource:
                    foreach (KeyValuePair<Vector2, ResourceInfo> pair in res.ResourceDic)
                    {
                        // Resource kind k checks _showArray[monsterFlags + k - 1]; with 5 monster
                        // flags, kind 2 checks _showArray[6].
                        if (_shown(_showArray, pair.Value.SourceRef.ResouceType - 1, monsterFlags, null == _showArray ? 0 : _showArray.Length - monsterFlags))
                        {
                            _m_lPos.Add(pair.Key);
                        }
                    }
                    break;
                default:
                    // Player cities ignore the flags; only the player's own city is left out, by
                    // comparing uids.
                    long me = Singleton<CharacterMgr>.instance.PlayerId;
                    foreach (KeyValuePair<Vector2, GC2GS_WorldCityUserInfo> pair in res.UserDic)
                    {
                        if (pair.Value.getUid() != me)
                        {
                            _m_lPos.Add(pair.Key);
                        }
                    }
                    break;
            }
        }

        private static bool _shown(byte[] _showArray, int _index, int _offset, int _count)
        {
            // A missing array, or an index outside this group's range, counts as shown. For
            // example, a level above the number of monster flags is never filtered out.
            if (null == _showArray || _index < 0 || _index >= _count)
            {
                return true;
            }
            // Only a byte of exactly 1 shows the entry; any other value hides it.
            return _showArray[_offset + _index] == 1;
        }

        /// <summary>Shows the picked entries, nearest to my city first (Native) or last.</summary>
        public void subWndItemInit(RadarSearchType _type, RadarSortType _sort, byte[] _showArray)
        {
            // Filters again only when the kind changes. With the same kind, the earlier picks are
            // reused and _showArray is not read, so after a flag change call CheckCondition first.
            if (_type != _m_eType)
            {
                CheckCondition(_type, _showArray);
            }
            Vector2 city = Singleton<CharacterMgr>.instance.Pos;
            // Sorts ascending by straight-line distance from the player's position. List.Sort is
            // not stable, so entries at equal distance can come in any order.
            _m_lPos.Sort((a, b) => Vector2.Distance(city, a).CompareTo(Vector2.Distance(city, b)));
            if (_sort == RadarSortType.Inverted)
            {
                // Reversing the nearest-first order gives farthest first.
                _m_lPos.Reverse();
            }
            // Sizes the grid to the number of picks; zero picks gives an empty list.
            setInitItemCount(_m_lPos.Count);
        }
    }
}
