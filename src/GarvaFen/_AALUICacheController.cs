using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// A pool of UI items made from one template mono: init makes the minimum count, popItem hands out a
    /// pooled or new item, pushBackCacheItem resets an item and keeps it (up to the maximum; beyond it the
    /// item is discarded), discard drops them all.
    /// </summary>
    public abstract class _AALUICacheController<W, M> where W : class where M : _AALBasicUIWndMono
    {
        protected Transform _m_tParentTrans;

        private int _m_iMinCount;
        private int _m_iMaxCount;
        private M _m_mTemplate;
        private Stack<W> _m_sCache = new Stack<W>();

        protected _AALUICacheController(int _minCount, int _maxCount)
        {
            _m_iMinCount = _minCount;
            _m_iMaxCount = _maxCount;
        }

        protected abstract string _warningTxt { get; }
        protected abstract W _createItem(M _template);
        protected abstract void _discardItem(W _item);
        protected abstract void _resetItem(W _item);
        protected abstract void _onInit(M _template);

        public void init(M _template)
        {
            _m_mTemplate = _template;
            _onInit(_template);
            while (_m_sCache.Count < _m_iMinCount)
            {
                W item = _createItem(_m_mTemplate);
                if (null == item)
                {
                    break;
                }
                _resetItem(item);
                _m_sCache.Push(item);
            }
        }

        public W popItem()
        {
            if (_m_sCache.Count > 0)
            {
                return _m_sCache.Pop();
            }
            if (null == _m_mTemplate)
            {
                Debug.LogError(_warningTxt + ": cache used before init");
                return null;
            }
            return _createItem(_m_mTemplate);
        }

        public void pushBackCacheItem(W _item)
        {
            if (null == _item)
            {
                return;
            }
            if (_m_iMaxCount > 0 && _m_sCache.Count >= _m_iMaxCount)
            {
                _discardItem(_item);
                return;
            }
            _resetItem(_item);
            _m_sCache.Push(_item);
        }

        public void discard()
        {
            while (_m_sCache.Count > 0)
            {
                _discardItem(_m_sCache.Pop());
            }
            _m_mTemplate = null;
        }
    }
}
