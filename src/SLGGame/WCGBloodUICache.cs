/*
 * Pools blood bar windows through a cache base with minimum and maximum counts. New bars are
 * instantiated from a template and placed under the blood root's transform at zero local position
 * and unit scale. Bars returned to the pool are hidden, and discarded bars release their window.
 * Discard can also be called through SLGResCacheInterface.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public partial class WCGBloodUICache : _AALUICacheController<WCGGGUIWndBloodBar, WCGGGUIMonoBloodBar>, SLGResCacheInterface
    {
        public WCGBloodUICache(WCGGGUIMonoBlood _wnd, int _minCount, int _maxCount) : base(_minCount, _maxCount)
        {
            // A null _wnd leaves the parent unset, so created bars are placed at the scene root.
            if (null != _wnd)
            {
                _m_tParentTrans = _wnd.transform;
            }
        }

        protected override WCGGGUIWndBloodBar _createItem(WCGGGUIMonoBloodBar _template)
        {
            // Null is returned both for a missing template and for a failed instantiate.
            if (_template == null)
            {
                return null;
            }
            WCGGGUIMonoBloodBar mono = Object.Instantiate<WCGGGUIMonoBloodBar>(_template);
            if (null == mono)
            {
                return null;
            }
            mono.transform.SetParent(_m_tParentTrans);
            // Resets position and scale so each bar starts at the parent's origin, whatever the
            // template held.
            mono.transform.localPosition = Vector3.zero;
            mono.transform.localScale = Vector3.one;
            return new WCGGGUIWndBloodBar(mono);
        }

        protected override string _warningTxt
        {
            get { return "WCGBloodUICache"; }
        }

        protected override void _discardItem(WCGGGUIWndBloodBar _item)
        {
            if (_item != null)
            {
                _item.discard();
            }
        }

        protected override void _onInit(WCGGGUIMonoBloodBar _template)
        {
        }

        protected override void _resetItem(WCGGGUIWndBloodBar _item)
        {
            if (_item != null)
            {
                // Resetting only hides the bar, so it can be reused without being created again.
                _item.hideWnd();
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to the base discard.
        /// </summary>
        void SLGResCacheInterface.discard()
        {
            discard();
        }
    }
}
