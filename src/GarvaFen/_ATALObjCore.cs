using System;
using System.Collections.Generic;

namespace GarvaFen
{
	/// <summary>
	/// A set of objects loaded by main and sub id, one loaded info each.
	/// </summary>
	public abstract class _ATALObjCore<T> where T : class
	{
		protected Dictionary<long, _ATALLoadedObjInfo<T>> _m_dLoadedObjInfoDic = new Dictionary<long, _ATALLoadedObjInfo<T>>();

		protected abstract _ATALLoadedObjInfo<T> _createLoadedObjInfo(int _mainId, int _subId);

		/// <summary>
		/// The delegate gets a new resource object of the ids, or null when it cannot be loaded.
		/// </summary>
		public void loadObj(int _mainId, int _subId, Action<_ATALObjResObj<T>> _delegate)
		{
			long key = ((long)_mainId << 32) | (uint)_subId;
			_ATALLoadedObjInfo<T> info;
			if (!_m_dLoadedObjInfoDic.TryGetValue(key, out info))
			{
				info = _createLoadedObjInfo(_mainId, _subId);
				if (null == info)
				{
					if (null != _delegate)
					{
						_delegate(null);
					}
					return;
				}
				_m_dLoadedObjInfoDic.Add(key, info);
			}
			info._load(_delegate);
		}
	}
}
