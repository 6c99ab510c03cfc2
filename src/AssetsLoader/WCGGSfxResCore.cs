/*
 * Caches effect prefabs keyed by a main id and a sub id, and hands out inactive copies of them.
 * The lazily created singleton registers itself with SLGGameResModule on first access, and that
 * module loads the assets. Each SfxLoadedObjInfo builds the asset path and the object name from
 * the two ids. Each SfxResObj shares one loaded info with its clones.
 */
using GarvaFen;
using SLGGame;
using UnityEngine;

namespace AssetsLoader
{
	/// <summary>
	/// Loads effect prefabs by (main id, sub id) from "sfx/sfx_&lt;main&gt;", object "sfx_&lt;main&gt;_&lt;sub&gt;".
	/// </summary>
	public class WCGGSfxResCore : _ATALObjCore<GameObject>, SLGResCoreInterface
	{
		private static WCGGSfxResCore _g_instance;

		public static WCGGSfxResCore instance
		{
			get
			{
				if (null == _g_instance)
				{
					_g_instance = new WCGGSfxResCore();
					// Registration happens only once, on the first access, so every path that
					// reaches the module goes through this getter.
					SLGGameResModule.instance.AddResCore(_g_instance);
				}
				return _g_instance;
			}
		}

		public void discard()
		{
			// Empties the cache of loaded infos. Copies that were already handed out are not
			// destroyed here.
			_m_dLoadedObjInfoDic.Clear();
		}

		protected override _ATALLoadedObjInfo<GameObject> _createLoadedObjInfo(int _mainId, int _subId)
		{
			return new SfxLoadedObjInfo(_mainId, _subId);
		}

		private class SfxLoadedObjInfo : _ATALLoadedObjInfo<GameObject>
		{
			public SfxLoadedObjInfo(int _mainId, int _subId) : base(_mainId, _subId)
			{
			}

			protected override string _getAssetPath(int _mainId, int _subId)
			{
				return "sfx/sfx_" + _mainId;
			}

			protected override string _getObjName(int _mainId, int _subId)
			{
				return "sfx_" + _mainId + "_" + _subId;
			}

			protected override ALResourceCore _getALResourceCore()
			{
				return SLGGameResModule.instance;
			}

			protected override _ATALObjCore<GameObject> _getObjCore()
			{
				// Returns the singleton, so every info reports the same core even if it was built
				// before discard.
				return instance;
			}

			protected override _ATALObjResObj<GameObject> _createResObj()
			{
				return new SfxResObj(this);
			}

			/// <summary>
			/// Each resource object gets its own inactive copy of the prefab.
			/// </summary>
			public override GameObject _cloneObj()
			{
				GameObject go = Object.Instantiate(obj);
				go.SetActive(false);
				return go;
			}

			public override void _releaseCloneObj(GameObject _obj)
			{
				Object.Destroy(_obj);
			}

			protected override void _onInitObj(GameObject _obj)
			{
			}

			protected override void _onDiscard()
			{
			}
		}

		private class SfxResObj : _ATALObjResObj<GameObject>
		{
			public SfxResObj(_ATALLoadedObjInfo<GameObject> _info) : base(_info)
			{
			}

			public override _ATALObjResObj<GameObject> cloneResObj()
			{
				// A clone reuses the same loaded info, so main id 12 and sub id 3 still resolve to
				// "sfx/sfx_12" and "sfx_12_3".
				return new SfxResObj(loadedInfo);
			}
		}
	}
}
