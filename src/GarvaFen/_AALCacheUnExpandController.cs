using UnityEngine;

namespace GarvaFen
{
	/// <summary>
	/// A pool that never grows past its maximum: popItem gives null when every item is in use.
	/// </summary>
	public abstract class _AALCacheUnExpandController<TItem, TTemplate> : _AALCacheController<TItem, TTemplate> where TItem : class
	{
		/// <summary>
		/// The scene object the audio pool keeps its items under.
		/// </summary>
		protected GameObject _m_goRootAudioGo;

		protected _AALCacheUnExpandController(int _minCount, int _maxCount)
			: base(_minCount, _maxCount)
		{
		}

		protected override bool _canExpand
		{
			get { return false; }
		}
	}
}
