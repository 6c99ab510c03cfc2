/*
 * Pools reusable copies of one effect. The overrides tell the pooling base how to copy the
 * template, how to reset a copy that comes back and how to destroy one. Every copy is placed under
 * the same root transform.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// Pool of one effect's instances (copies of its loaded template) kept under the battle's effect root.
	/// </summary>
	public class WCGSfxGoCache : _AALCacheController<WCGSfxMono, WCGSfxMono>
	{
		private long _m_lIndex;
		private Transform _m_tRoot;

		/// <summary>
		/// This takes max before min, but the base receives them with min first.
		/// </summary>
		public WCGSfxGoCache(long _index, Transform _root, int _maxCount, int _minCount)
			: base(_minCount, _maxCount)
		{
			_m_lIndex = _index;
			_m_tRoot = _root;
		}

		protected override string _warningTxt
		{
			get { return "sfx_" + _m_lIndex; }
		}

		public void pushBackCacheItem(WCGSfxMono _item)
		{
			pushBackItem(_item);
		}

		protected override WCGSfxMono _createItem(WCGSfxMono _template)
		{
			if (null == _template)
			{
				return null;
			}
			WCGSfxMono mono = Object.Instantiate(_template);
			mono.transform.SetParent(_m_tRoot, false);
			return mono;
		}

		protected override void _discardItem(WCGSfxMono _item)
		{
			if (null != _item)
			{
				Object.Destroy(_item.gameObject);
			}
		}

		protected override void _onInit(WCGSfxMono _template)
		{
		}

		protected override void _resetItem(WCGSfxMono _item)
		{
			_item.transform.SetParent(_m_tRoot, false);
			// A returned copy goes back under the root and is hidden. setEnable shows a copy again
			// and restarts its particles.
			_item.gameObject.SetActive(false);
		}
	}
}
