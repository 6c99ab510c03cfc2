using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
	/// <summary>
	/// A pool of items made from one template: init makes the minimum count, popItem hands out a free item
	/// (making one when none is free, with a warning past the maximum), pushBackItem resets an item and keeps
	/// it up to the maximum (the rest are discarded), and discard drops everything.
	/// </summary>
	public abstract class _AALCacheController<TItem, TTemplate> where TItem : class
	{
		protected int _m_iMinCount;
		protected int _m_iMaxCount;
		protected TTemplate _m_template;
		protected bool _m_bIsInited;
		protected List<TItem> _m_lFreeList = new List<TItem>();
		protected List<TItem> _m_lUsedList = new List<TItem>();

		protected _AALCacheController(int _minCount, int _maxCount)
		{
			_m_iMinCount = _minCount;
			_m_iMaxCount = _maxCount < _minCount ? _minCount : _maxCount;
		}

		protected abstract string _warningTxt { get; }
		protected abstract TItem _createItem(TTemplate _template);
		protected abstract void _discardItem(TItem _item);
		protected abstract void _onInit(TTemplate _template);
		protected abstract void _resetItem(TItem _item);

		/// <summary>
		/// Whether popItem may make items past the maximum.
		/// </summary>
		protected virtual bool _canExpand
		{
			get { return true; }
		}

		public void init(TTemplate _template)
		{
			_m_template = _template;
			_m_bIsInited = true;
			_onInit(_template);
			while (_m_lFreeList.Count + _m_lUsedList.Count < _m_iMinCount)
			{
				TItem item = _createItem(_template);
				if (null == item)
				{
					break;
				}
				_resetItem(item);
				_m_lFreeList.Add(item);
			}
		}

		public TItem popItem()
		{
			if (!_m_bIsInited)
			{
				return null;
			}
			TItem item = null;
			if (_m_lFreeList.Count > 0)
			{
				item = _m_lFreeList[_m_lFreeList.Count - 1];
				_m_lFreeList.RemoveAt(_m_lFreeList.Count - 1);
			}
			else
			{
				if (_m_lUsedList.Count >= _m_iMaxCount)
				{
					Debug.LogWarning("Cache over max count " + _m_iMaxCount + ": " + _warningTxt);
					if (!_canExpand)
					{
						return null;
					}
				}
				item = _createItem(_m_template);
			}
			if (null != item)
			{
				_m_lUsedList.Add(item);
			}
			return item;
		}

		public void pushBackItem(TItem _item)
		{
			if (null == _item)
			{
				return;
			}
			_m_lUsedList.Remove(_item);
			if (_m_lFreeList.Count + _m_lUsedList.Count >= _m_iMaxCount || _m_lFreeList.Contains(_item))
			{
				if (!_m_lFreeList.Contains(_item))
				{
					_discardItem(_item);
				}
				return;
			}
			_resetItem(_item);
			_m_lFreeList.Add(_item);
		}

		public void discard()
		{
			for (int i = 0; i < _m_lFreeList.Count; i++)
			{
				_discardItem(_m_lFreeList[i]);
			}
			for (int i = 0; i < _m_lUsedList.Count; i++)
			{
				_discardItem(_m_lUsedList[i]);
			}
			_m_lFreeList.Clear();
			_m_lUsedList.Clear();
			_m_bIsInited = false;
		}
	}
}
