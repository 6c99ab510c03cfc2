namespace GarvaFen
{
	/// <summary>
	/// One use of a loaded object: createObj makes its instance (once) and puts it in a container, and
	/// discard releases the instance.
	/// </summary>
	public abstract class _ATALObjResObj<T> : _IALResObj where T : class
	{
		private _ATALLoadedObjInfo<T> _m_loadedInfo;
		private T _m_obj;
		private bool _m_bInited;

		protected internal _ATALObjResObj(_ATALLoadedObjInfo<T> _loadedInfo)
		{
			_m_loadedInfo = _loadedInfo;
		}

		public _ATALLoadedObjInfo<T> loadedInfo
		{
			get { return _m_loadedInfo; }
		}

		public int mainId
		{
			get { return _m_loadedInfo.mainId; }
		}

		public int subId
		{
			get { return _m_loadedInfo.subId; }
		}

		/// <summary>
		/// The instance made by createObj (null before).
		/// </summary>
		public T obj
		{
			get { return _m_obj; }
		}

		public bool Inited
		{
			get { return _m_bInited; }
		}

		public abstract _ATALObjResObj<T> cloneResObj();

		public T createObj(_AALResObjContainer _container)
		{
			if (!_m_bInited)
			{
				_m_obj = _m_loadedInfo._cloneObj();
				_m_bInited = true;
				if (null != _container)
				{
					_container.addResObj(this);
				}
			}
			return _m_obj;
		}

		public void discard()
		{
			if (!_m_bInited)
			{
				return;
			}
			T obj = _m_obj;
			_m_obj = null;
			_m_bInited = false;
			if (null != obj)
			{
				_m_loadedInfo._releaseCloneObj(obj);
			}
		}
	}
}
