using System;
using System.Collections.Generic;

namespace GarvaFen
{
	/// <summary>
	/// One object of a resource core, named by main and sub id: it loads the object's bundle once, keeps
	/// the loaded object, and hands each request a new resource object built on it. Subclasses give the
	/// bundle path, the object name, and how instances are made and released.
	/// </summary>
	public abstract class _ATALLoadedObjInfo<T> where T : class
	{
		private int _m_iMainId;
		private int _m_iSubId;
		private T _m_obj;
		private bool _m_bIsLoading;
		private bool _m_bIsLoaded;
		private List<Action<_ATALObjResObj<T>>> _m_lDelegateList = new List<Action<_ATALObjResObj<T>>>();

		protected _ATALLoadedObjInfo(ALResIndex _indexInfo)
			: this(_indexInfo.mainId, _indexInfo.subId)
		{
		}

		protected _ATALLoadedObjInfo(int _mainId, int _subId)
		{
			_m_iMainId = _mainId;
			_m_iSubId = _subId;
		}

		public int mainId
		{
			get { return _m_iMainId; }
		}

		public int subId
		{
			get { return _m_iSubId; }
		}

		/// <summary>
		/// The object loaded from the bundle (null until loaded).
		/// </summary>
		public T obj
		{
			get { return _m_obj; }
		}

		protected abstract string _getAssetPath(int _mainId, int _subId);
		protected abstract string _getObjName(int _mainId, int _subId);
		protected abstract ALResourceCore _getALResourceCore();
		protected abstract _ATALObjCore<T> _getObjCore();
		protected abstract _ATALObjResObj<T> _createResObj();

		/// <summary>
		/// Makes the instance a resource object hands out.
		/// </summary>
		public abstract T _cloneObj();
		/// <summary>
		/// Releases an instance made by _cloneObj.
		/// </summary>
		public abstract void _releaseCloneObj(T _obj);
		protected abstract void _onInitObj(T _obj);
		protected abstract void _onDiscard();

		/// <summary>
		/// The delegate gets a new resource object, or null when the object cannot be loaded.
		/// </summary>
		internal void _load(Action<_ATALObjResObj<T>> _delegate)
		{
			if (_m_bIsLoaded)
			{
				if (null != _delegate)
				{
					_delegate(_createResObj());
				}
				return;
			}
			if (null != _delegate)
			{
				_m_lDelegateList.Add(_delegate);
			}
			if (_m_bIsLoading)
			{
				return;
			}
			_m_bIsLoading = true;
			ALResourceCore core = _getALResourceCore();
			if (null == core)
			{
				_onAssetLoaded(false, null);
				return;
			}
			core.loadAsset(_getAssetPath(_m_iMainId, _m_iSubId), _onAssetLoaded);
		}

		private void _onAssetLoaded(bool _isSuc, ALAssetBundleObj _assetObj)
		{
			_m_bIsLoading = false;
			if (_isSuc && null != _assetObj)
			{
				_m_obj = _assetObj.load(_getObjName(_m_iMainId, _m_iSubId), typeof(T)) as T;
				if (null != _m_obj)
				{
					_m_bIsLoaded = true;
					_onInitObj(_m_obj);
				}
				else
				{
					UnityEngine.Debug.LogError("Load obj fail: " + _getObjName(_m_iMainId, _m_iSubId) + " in " + _getAssetPath(_m_iMainId, _m_iSubId));
				}
			}
			List<Action<_ATALObjResObj<T>>> list = _m_lDelegateList;
			_m_lDelegateList = new List<Action<_ATALObjResObj<T>>>();
			for (int i = 0; i < list.Count; i++)
			{
				list[i](_m_bIsLoaded ? _createResObj() : null);
			}
		}
	}
}
