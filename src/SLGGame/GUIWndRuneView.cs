/*
 * Creates one slot wrapper for each mono in runeItemList at init, in the same order, and hands
 * them out by index. The wrappers are made only once, when the view is initialized.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>The rune slots of a hero.</summary>
    public class GUIWndRuneView : _ATALBasicUISubWnd<GUIMonoRuneView>
    {
        private List<GUIWndRuneItem> _m_lRuneItems = new List<GUIWndRuneItem>();

        public GUIWndRuneView(GUIMonoRuneView _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            for (int i = 0; i < wnd.runeItemList.Count; i++)
            {
                _m_lRuneItems.Add(new GUIWndRuneItem(wnd.runeItemList[i]));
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

        /// <summary>The rune slot at _index, counted from 0.</summary>
        public GUIWndRuneItem GetRuneItem(int _index)
        {
            // An index outside 0 to count-1, or a call before init, makes the list indexer throw
            // ArgumentOutOfRangeException.
            return _m_lRuneItems[_index];
        }
    }
}
