/*
 * Keeps one lazily made instance per subclass, holding at most one loaded scene. enterScene
 * records the wanted index and starts an asynchronous bundle load; its callback instantiates the
 * prefab and keeps the bundle. quitScene clears the flags and index, destroys the object and
 * discards the bundle, so a load still pending then finds itself stale.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// A 3D scene loaded from a bundle of a resource core ("scene/scene_&lt;main id&gt;.unity3d", object
	/// "scene_&lt;main id&gt;_&lt;sub id&gt;"). Entering another scene index drops the scene object before.
	/// </summary>
	public abstract class _NORRADORBasicTDScene<T> where T : _NORRADORBasicTDScene<T>, new()
	{
		private static T _g_instance;

		private bool _m_bIsEntered;
		private bool _m_bIsInited;
		private ALResIndex _m_sceneIndex;
		private GameObject _m_goSceneObj;
		private ALAssetBundleObj _m_abAssetBundleObj;

		public static T instance
		{
			get
			{
				if (null == _g_instance)
				{
					_g_instance = new T();
				}
				return _g_instance;
			}
		}

		protected abstract ALResourceCore _resourceCore { get; }
		protected abstract void _onSceneInited();

		/// <summary>
		/// Loads the scene of the index, then runs _onSceneInited and the delegate (also when the load fails).
		/// </summary>
		public void enterScene(ALResIndex _sceneIndex, Action _delegate)
		{
			// Same main and sub id and already inited: the delegate runs at once with no reload.
			// While that index is still loading, _m_bIsInited is false, so the scene is quit and
			// loaded again.
			if (_m_bIsEntered && null != _m_sceneIndex && null != _sceneIndex
				&& _m_sceneIndex.mainId == _sceneIndex.mainId && _m_sceneIndex.subId == _sceneIndex.subId && _m_bIsInited)
			{
				if (null != _delegate)
				{
					_delegate();
				}
				return;
			}
			quitScene();
			_m_bIsEntered = true;
			_m_sceneIndex = _sceneIndex;
			// A null index loads the bundle scene/scene_0.unity3d and the object scene_0_0.
			int mainId = null == _sceneIndex ? 0 : _sceneIndex.mainId;
			int subId = null == _sceneIndex ? 0 : _sceneIndex.subId;
			_resourceCore.loadAsset("scene/scene_" + mainId + ".unity3d", (bool _isSuc, ALAssetBundleObj _assetObj) =>
			{
				// The index is compared by reference. A quit, or an enterScene with another index
				// object since this load began, makes the result stale: its bundle is discarded
				// and neither _onSceneInited nor the delegate runs.
				if (!_m_bIsEntered || !ReferenceEquals(_m_sceneIndex, _sceneIndex))
				{
					if (null != _assetObj)
					{
						_assetObj.discard();
					}
					return;
				}
				if (_isSuc && null != _assetObj)
				{
					_m_abAssetBundleObj = _assetObj;
					GameObject prefab = _assetObj.load<GameObject>("scene_" + mainId + "_" + subId);
					if (null != prefab)
					{
						_m_goSceneObj = UnityEngine.Object.Instantiate(prefab);
					}
				}
				else
				{
					Debug.LogError("Enter 3D scene fail: " + mainId + "_" + subId);
				}
				_m_bIsInited = true;
				_onSceneInited();
				if (null != _delegate)
				{
					_delegate();
				}
			});
		}

		public void quitScene()
		{
			if (!_m_bIsEntered)
			{
				return;
			}
			_m_bIsEntered = false;
			_m_bIsInited = false;
			_m_sceneIndex = null;
			if (null != _m_goSceneObj)
			{
				UnityEngine.Object.Destroy(_m_goSceneObj);
				_m_goSceneObj = null;
			}
			if (null != _m_abAssetBundleObj)
			{
				_m_abAssetBundleObj.discard();
				_m_abAssetBundleObj = null;
			}
		}
	}
}
