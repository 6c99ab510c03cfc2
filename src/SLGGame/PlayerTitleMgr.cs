using System.Collections.Generic;

namespace SLGGame
{
	/// <summary>
	/// The titles players hold (an index of the map title table), by player; -1 is no title.
	/// </summary>
	public class PlayerTitleMgr : Singleton<PlayerTitleMgr>
	{
		private Dictionary<long, int> _m_dTitles = new Dictionary<long, int>();

		public void SetPlayerTitle(long _uid, int _titleIndex)
		{
			if (_titleIndex < 0)
			{
				_m_dTitles.Remove(_uid);
				return;
			}
			_m_dTitles[_uid] = _titleIndex;
		}

		public int GetPlayerTitle(long _uid)
		{
			int title;
			return _m_dTitles.TryGetValue(_uid, out title) ? title : -1;
		}
	}
}
