using System.Collections.Generic;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle.View
{
	public sealed partial class UnityGameView
	{
		/// <summary>
		/// An effect shown on a unit: the pooled instance, its table row and, for a timed one, the logic
		/// time it ends at.
		/// </summary>
		public struct ActorSfxViewObj
		{
			public LANRARIASfxMono SfxGo;
			public Sfx SfxData;
			public FP Durationtime;
		}

		private Dictionary<uint, List<ActorSfxViewObj>> _m_ActorSfxViewDic;
		private Dictionary<uint, List<ActorSfxViewObj>> _m_UniqueSfxViewDic;
		private List<LANRARIAActorModel> actorModel2DList;
		private LANRARIASfxMono _m_SfxMono;
		private LANRARIASfxMono _m_SkillGo;
		// The hero whose skill is shown, and the end tasks of shown skills not run yet.
		private uint _m_SkillHeroId;
		private int _m_SkillEndsDue;
	}
}
