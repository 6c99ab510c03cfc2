using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The game's resource core (folder "wcg_game"). The object cores and caches built on it register here,
	/// and the server's resource version is kept for the version labels.
	/// </summary>
	public class SLGGameResModule : ALResourceCore
	{
		private static SLGGameResModule _g_instance = new SLGGameResModule();

		private List<SLGResCoreInterface> _m_lResCoreList = new List<SLGResCoreInterface>();
		private List<SLGResCacheInterface> _m_lResCacheList = new List<SLGResCacheInterface>();
		private string _m_sServerResVersion;

		protected SLGGameResModule()
			: base("wcg_game")
		{
		}

		public static SLGGameResModule instance
		{
			get
			{
				if (null == _g_instance)
				{
					_g_instance = new SLGGameResModule();
				}
				return _g_instance;
			}
		}

		public string serverResVersion
		{
			get { return _m_sServerResVersion; }
		}

		public void setServerResVersion(string _version)
		{
			_m_sServerResVersion = _version;
		}

		public void AddResCore(SLGResCoreInterface _core)
		{
			if (null != _core && !_m_lResCoreList.Contains(_core))
			{
				_m_lResCoreList.Add(_core);
			}
		}

		public void AddResCache(SLGResCacheInterface _cache)
		{
			if (null != _cache && !_m_lResCacheList.Contains(_cache))
			{
				_m_lResCacheList.Add(_cache);
			}
		}
	}
}
