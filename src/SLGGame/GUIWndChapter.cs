using SLGGame.RefData;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The chapter (campaign) map.
	/// </summary>
	public class GUIWndChapter : SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>
	{
		public GUIWndChapter() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoChapter.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoChapter.objName; }
		}

		private EnumDungeonsType _m_eType;
		private int _m_iLevelId;

		public EnumDungeonsType DungeonsType { get { return _m_eType; } }
		public int LevelId { get { return _m_iLevelId; } }

		/// <summary>Opens on the latest chapter of this dungeon kind.</summary>
		public void OpenLatestWnd(EnumDungeonsType _type)
		{
			_m_eType = _type;
			_m_iLevelId = 0;
			OpenWnd();
		}

		/// <summary>Opens on the chapter that holds this level.</summary>
		public void OpenWndByLevelID(int _levelId)
		{
			_m_iLevelId = _levelId;
			_m_eType = LevelDocTable.LevelDocsByKey(_levelId).DungeonsType;
			OpenWnd();
		}

		/// <summary>Opens on the chapter whose reward waits.</summary>
		public void OpenWndByReward()
		{
			_m_iLevelId = 0;
			OpenWnd();
		}
	}
}
