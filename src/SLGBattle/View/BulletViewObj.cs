using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace SLGBattle.View
{
	/// <summary>
	/// A bullet's view: its first effect taken from the preload pool, placed where the bullet starts.
	/// </summary>
	public class BulletViewObj
	{
		private int _m_BulletInstanceId;
		private Sfx _m_SfxRef;
		private WCGSfxMono _m_SfxMono;

		public BulletViewObj(Contexts _contexts)
		{
		}

		public int BulletInstanceId
		{
			get { return _m_BulletInstanceId; }
		}

		public GameObject BulletGo
		{
			get { return null == _m_SfxMono ? null : _m_SfxMono.gameObject; }
		}

		public Transform BulletTr
		{
			get { return _m_SfxMono.transform; }
		}

		/// <summary>
		/// A bullet with no effect (or none loaded) still gets its view, with no object.
		/// </summary>
		public void CreateBulletView(BulletInstanceComponent _com, CreateBulletViewCallback _callback)
		{
			_m_BulletInstanceId = _com.InstanceId;
			if (_com.BulletRef.SfxIdLength > 0 && SfxTable.ContainsKey(_com.BulletRef.SfxId(0)))
			{
				_m_SfxRef = SfxTable.SfxsByKey(_com.BulletRef.SfxId(0));
				_m_SfxMono = SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.popCacheGo(_m_SfxRef);
				if (null != _m_SfxMono)
				{
					_m_SfxMono.setEnable();
					_m_SfxMono.transform.position = new Vector3((float)_com.BeginPos.x, (float)_com.BeginPos.y, (float)_com.BeginPos.z);
				}
			}
			_callback(this);
		}

		public void DestroyBulletView()
		{
			if (null != _m_SfxMono)
			{
				SingletonMonoBehaviour<BattleControllerMono>.Instance.PreLoadMgr.PushBackCacheSfxItem(_m_SfxRef, _m_SfxMono);
				_m_SfxMono = null;
			}
		}
	}
}
