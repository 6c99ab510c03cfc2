/*
 * Shows a list of tasks by reusing a pool of row windows. SetItemList fills rows in order, cloning
 * the template when the pool is short, then hides pooled rows past the task count. _m_iShowCount
 * records how many rows are live, and GetFirstItem depends on it. Discard only forgets the pool.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>A scrolled list of task rows; rows are reused and extra ones hidden.</summary>
    public class GUIWndTaskListNewContainer : _ATALBasicUISubWnd<GUIMonoTaskListNewContainer>
    {
        private List<GUIWndTaskListNewItem> _m_lItems = new List<GUIWndTaskListNewItem>();
        private int _m_iShowCount;

        public GUIWndTaskListNewContainer(GUIMonoTaskListNewContainer _wnd) : base(_wnd)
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
        }

        protected override void _onDiscard()
        {
            _m_lItems.Clear();
        }

        public void SetItemList(List<Task> _tasks, Action<GUIWndTaskListNewItem> _onClick)
        {
            // Recounted on every call, so a later call with fewer tasks leaves the extra rows
            // pooled but hidden.
            _m_iShowCount = 0;
            for (int i = 0; i < _tasks.Count; i++)
            {
                if (i >= _m_lItems.Count)
                {
                    if (null == wnd.itemTemplate)
                    {
                        // Without a template the fill stops early: 5 tasks with 3 pooled rows
                        // shows only 3.
                        break;
                    }
                    GUIMonoTaskListNewItem mono = UnityEngine.Object.Instantiate(wnd.itemTemplate);
                    // Uses the container's own transform when no content node is set. Passing
                    // false keeps the template's local position and scale.
                    mono.transform.SetParent(null != wnd.content ? wnd.content : wnd.transform, false);
                    _m_lItems.Add(new GUIWndTaskListNewItem(mono));
                }
                GUIWndTaskListNewItem item = _m_lItems[i];
                item.clickSelectDelegate = _onClick;
                item.SetData(_tasks[i]);
                // Every fill clears selection; the caller chooses a row afterwards, e.g. through
                // GetFirstItem.
                item.SetSelect(false);
                item.showWnd();
                _m_iShowCount++;
            }
            for (int i = _m_iShowCount; i < _m_lItems.Count; i++)
            {
                _m_lItems[i].hideWnd();
            }
        }

        /// <summary>The first shown row, or null when the list is empty.</summary>
        public GUIWndTaskListNewItem GetFirstItem()
        {
            // Returns null when the last fill had no tasks, even if pooled rows remain.
            return _m_iShowCount > 0 ? _m_lItems[0] : null;
        }

        public void moveToTop()
        {
            if (null != wnd.scrollRect)
            {
                wnd.scrollRect.verticalNormalizedPosition = 1f;
            }
        }
    }
}
