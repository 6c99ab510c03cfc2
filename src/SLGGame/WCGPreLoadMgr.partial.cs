/*
 * Keeps the preloader's lookup tables, keyed by a long id, for loaded models, effect pools and
 * effect instances.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
	public partial class WCGPreLoadMgr
	{
		private Dictionary<long, GameObject> _m_dModelMap;
		private Dictionary<long, WCGSfxGoCache> _m_dicSfxCache;
		private Dictionary<long, WCGSfxMono> _m_lSfxMap;
	}
}
