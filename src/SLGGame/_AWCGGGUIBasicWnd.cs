using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// A top window whose loaded copy carries the mono T, reached as wnd (null until loaded).
    /// </summary>
    public abstract class _AWCGGGUIBasicWnd<T> : _AALBasicUIWnd where T : _AALBasicUIWndMono
    {
        private T _m_wWnd;

        protected _AWCGGGUIBasicWnd(EALUIWndLayer _layer) : base(_layer)
        {
        }

        public T wnd { get { return _m_wWnd; } }

        protected override bool _bindMono(GameObject _go)
        {
            _m_wWnd = _go.GetComponent<T>();
            return null != _m_wWnd;
        }

        protected override void _unbindMono()
        {
            _m_wWnd = null;
        }
    }
}
