/*
 * Keeps a list of grid item wrappers, each built by the caller's _create delegate around a clone
 * of the grid's item template. setItemCount grows the list to the wanted count, then shows and
 * refreshes the first count items and hides the rest, so items are reused instead of destroyed
 * when the count drops. discard is where the clones are destroyed. _m_iTotalCount can exceed the
 * list length when cloning or creation stops early.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// The items of a grid: one clone of the hidden template per data entry, made as the count grows and
    /// hidden (kept) when it shrinks; each shown item is refreshed with its index.
    /// </summary>
    internal class ALUGUIGridItemList<IM, IW>
        where IM : _TALUGUIMonoGridItem
        where IW : _ATALUGUIBasicGridItemWnd<IM>
    {
        private List<IW> _m_lItems = new List<IW>();
        private int _m_iTotalCount;

        public int totalCount { get { return _m_iTotalCount; } }

        public static IM cloneItem(IM _template, Transform _defParent)
        {
            if (null == _template)
            {
                return null;
            }
            // A clone goes beside the template under the same parent, or under the grid's
            // transform when the template has no parent.
            Transform parent = null != _template.transform.parent ? _template.transform.parent : _defParent;
            IM item = UnityEngine.Object.Instantiate<IM>(_template);
            // Passing false keeps the clone's local position, rotation and scale instead of its
            // world ones.
            item.transform.SetParent(parent, false);
            // Clones start inactive; setItemCount shows the ones it needs through showWnd.
            item.gameObject.SetActive(false);
            return item;
        }

        public void setItemCount(int _count, _TALUGUIMonoGridWnd<IM> _grid, Func<IM, IW> _create, Action<IW, int> _refresh)
        {
            // A negative count becomes 0, which hides every item.
            _m_iTotalCount = Math.Max(0, _count);
            // With 3 items and a count of 5, two clones are added; with a count of 2, none are
            // added and the third item is hidden.
            while (_m_lItems.Count < _m_iTotalCount && null != _grid)
            {
                IM mono = cloneItem(_grid.itemTemplate, _grid.transform);
                if (null == mono)
                {
                    break;
                }
                // The suffix is the list length before the add, so a template named "Item" yields
                // "Item0", "Item1" and so on.
                mono.name = _grid.itemTemplate.name + _m_lItems.Count;
                IW item = _create(mono);
                if (null == item)
                {
                    // When _create returns null, the clone is destroyed and growing stops, leaving
                    // fewer items than totalCount.
                    UnityEngine.Object.Destroy(mono.gameObject);
                    break;
                }
                _m_lItems.Add(item);
            }
            for (int i = 0; i < _m_lItems.Count; i++)
            {
                IW item = _m_lItems[i];
                if (i < _m_iTotalCount)
                {
                    item.itemIdx = i;
                    item.showWnd();
                    _refresh(item, i);
                }
                else
                {
                    item.hideWnd();
                }
            }
        }

        public void refreshAll(Action<IW, int> _refresh)
        {
            // Only items below both the list length and totalCount are refreshed; hidden spares
            // are skipped.
            for (int i = 0; i < _m_lItems.Count && i < _m_iTotalCount; i++)
            {
                _refresh(_m_lItems[i], i);
            }
        }

        public void discard()
        {
            foreach (IW item in _m_lItems)
            {
                // The wrapper's discard runs before its object is destroyed.
                item.discard();
                if (null != item.wnd)
                {
                    UnityEngine.Object.Destroy(item.wnd.gameObject);
                }
            }
            _m_lItems.Clear();
            _m_iTotalCount = 0;
        }

        /// <summary>Vertical scroll position, 1 at the top and 0 at the bottom.</summary>
        public static void setVertical(_TALUGUIMonoGridWnd<IM> _grid, float _pos)
        {
            if (null != _grid && null != _grid.scrollRect)
            {
                // Clamp01 turns 1.3 into 1 and -0.2 into 0.
                _grid.scrollRect.verticalNormalizedPosition = Mathf.Clamp01(_pos);
            }
        }
    }
}
