using System;
using System.Collections.Generic;

namespace SLGBattle
{
	/// <summary>
	/// One side's team in a battle report: its heroes, halos, siege weapon, player skills and power.
	/// </summary>
	[Serializable]
	public class TeamServerData
	{
		public List<HeroServerData> HeroList = new List<HeroServerData>();
		public List<int> TeamHaloList = new List<int>();
		public string DefTip;
		public int OrdnanceID;
		public int OrdnanceLevel;
		public int WarSkillArrangeOne;
		public int WarSkillArrangeOneLevel;
		public int WarSkillArrangeTwo;
		public int WarSkillArrangeTwoLevel;
		public long Power;
	}
}
