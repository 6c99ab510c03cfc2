/*
 * Serves battle unit model prefabs by main and sub id through the shared loaded-object core. The
 * instance getter creates the core and registers it with SLGGameResModule, and
 * _createLoadedObjInfo makes the info for an id pair. That info names the bundle and object and
 * points back at this core and resource module, and its resource objects wrap it.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// Loads battle unit models by (main id, sub id) from "actor/actor_&lt;main&gt;", object "actor_&lt;main&gt;_&lt;sub&gt;";
	/// the loaded prefab is handed out and the caller instantiates it.
	/// </summary>
	public class SLGModelResCore : _ATALObjCore<GameObject>, SLGResCoreInterface
	{
		private static SLGModelResCore _g_instance;

		public static SLGModelResCore instance
		{
			get
			{
				if (null == _g_instance)
				{
					_g_instance = new SLGModelResCore();
					// Registration happens once, on the first access that finds no instance.
					SLGGameResModule.instance.AddResCore(_g_instance);
				}
				return _g_instance;
			}
		}

		public void discard()
		{
			// Empties the base core's table of loaded infos.
			_m_dLoadedObjInfoDic.Clear();
		}

		protected override _ATALLoadedObjInfo<GameObject> _createLoadedObjInfo(int _mainId, int _subId)
		{
			return new SLGModelLoadedObjInfo(_mainId, _subId);
		}

		private class SLGModelLoadedObjInfo : _ATALLoadedObjInfo<GameObject>
		{
			public SLGModelLoadedObjInfo(int _mainId, int _subId) : base(_mainId, _subId)
			{
			}

			protected override string _getAssetPath(int _mainId, int _subId)
			{
				// The bundle depends on the main id alone. For main 3 and sub 7, bundle prefix+"3"
				// is read and object "actor_3_7" is taken from it, so every sub id of one main id
				// shares a bundle.
				return DmConstant.ActorMatString + _mainId;
			}

			protected override string _getObjName(int _mainId, int _subId)
			{
				return "actor_" + _mainId + "_" + _subId;
			}

			protected override ALResourceCore _getALResourceCore()
			{
				return SLGGameResModule.instance;
			}

			protected override _ATALObjCore<GameObject> _getObjCore()
			{
				return instance;
			}

			protected override _ATALObjResObj<GameObject> _createResObj()
			{
				return new SLGModelResObj(this);
			}

			public override GameObject _cloneObj()
			{
				// Hands out the shared prefab itself rather than a copy, which is why
				// _releaseCloneObj has nothing to undo.
				return obj;
			}

			public override void _releaseCloneObj(GameObject _obj)
			{
			}

			protected override void _onInitObj(GameObject _obj)
			{
			}

			protected override void _onDiscard()
			{
			}
		}

		public class SLGModelResObj : _ATALObjResObj<GameObject>
		{
			public SLGModelResObj(_ATALLoadedObjInfo<GameObject> _info) : base(_info)
			{
			}

			public override _ATALObjResObj<GameObject> cloneResObj()
			{
				// The copy shares this object's loaded info.
				return new SLGModelResObj(loadedInfo);
			}
		}
	}
}
