using UnityEngine;

namespace GarvaFen
{
	/// <summary>
	/// A pool of UI windows made from a mono template, created under a parent transform.
	/// </summary>
	public abstract class _AALUICacheController<TWnd, TMono> : _AALCacheController<TWnd, TMono> where TWnd : class
	{
		protected Transform _m_tParentTrans;

		protected _AALUICacheController(int _minCount, int _maxCount)
			: base(_minCount, _maxCount)
		{
		}
	}
}
