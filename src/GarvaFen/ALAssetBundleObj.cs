using System;
using UnityEngine;

namespace GarvaFen
{
	/// <summary>
	/// One loaded bundle of a resource core, shared by every load of the same path. Each load holds a
	/// reference that discard gives back; the bundle unloads when none is left, unless it was made static.
	/// </summary>
	public class ALAssetBundleObj
	{
		private ALResourceCore _m_rcResourceCore;
		private string _m_sAssetPath;
		private AssetBundle _m_abAssetBundle;
		private int _m_iRefCount;
		private bool _m_bIsStatic;

		public ALAssetBundleObj(ALResourceCore _resourceCore, string _assetPath, AssetBundle _assetBundle)
		{
			_m_rcResourceCore = _resourceCore;
			_m_sAssetPath = _assetPath;
			_m_abAssetBundle = _assetBundle;
			_m_iRefCount = 0;
			_m_bIsStatic = false;
		}

		public string assetPath
		{
			get { return _m_sAssetPath; }
		}

		public AssetBundle assetBundle
		{
			get { return _m_abAssetBundle; }
		}

		public UnityEngine.Object load(string _objName)
		{
			if (null == _m_abAssetBundle)
			{
				return null;
			}
			return _m_abAssetBundle.LoadAsset(_objName);
		}

		public T load<T>(string _objName) where T : UnityEngine.Object
		{
			if (null == _m_abAssetBundle)
			{
				return null;
			}
			return _m_abAssetBundle.LoadAsset<T>(_objName);
		}

		public UnityEngine.Object load(string _objName, Type _type)
		{
			if (null == _m_abAssetBundle)
			{
				return null;
			}
			return _m_abAssetBundle.LoadAsset(_objName, _type);
		}

		/// <summary>
		/// Loads the object and hands it to the delegate on the task manager's next pass.
		/// </summary>
		public void loadAsyn(string _objName, Action<UnityEngine.Object> _delegate)
		{
			ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
			{
				UnityEngine.Object obj = load(_objName);
				if (null != _delegate)
				{
					_delegate(obj);
				}
			}));
		}

		/// <summary>
		/// Keeps the bundle loaded for the rest of the run, whatever discard is called.
		/// </summary>
		public void staticAssetBundle()
		{
			_m_bIsStatic = true;
		}

		internal void _retain()
		{
			++_m_iRefCount;
		}

		/// <summary>
		/// Gives back one reference; the last one unloads the bundle (the objects already loaded stay).
		/// </summary>
		public void discard()
		{
			if (_m_iRefCount > 0)
			{
				--_m_iRefCount;
			}
			if (_m_iRefCount > 0 || _m_bIsStatic)
			{
				return;
			}
			_m_rcResourceCore._removeAssetBundleObj(this);
			if (null != _m_abAssetBundle)
			{
				_m_abAssetBundle.Unload(false);
				_m_abAssetBundle = null;
			}
		}
	}
}
