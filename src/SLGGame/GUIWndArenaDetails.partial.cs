/*
 * Holds two lists of hero detail item wrappers and two lists of hero server data, one of each for
 * the player's side and one for the enemy's.
 */
using System.Collections.Generic;
using SLGBattle;

namespace SLGGame
{
	public partial class GUIWndArenaDetails
	{
		private List<GUIWndArenaHeroDetailsItem> _m_MyHeroDetailsItemList;
		private List<GUIWndArenaHeroDetailsItem> _m_EnemyHeroDetailsItemList;
		private List<HeroServerData> _m_MyListServerData;
		private List<HeroServerData> _m_EnemyListServerData;
	}
}
