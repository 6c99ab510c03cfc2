using SLGGame.RefData;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The details of one campaign level before the fight.
	/// </summary>
	public class GUIWndDungeonInfo : SLGBasicUIWnd<GUIWndDungeonInfo, GUIMonoDungeonInfo>
	{
		public GUIWndDungeonInfo() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoDungeonInfo.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoDungeonInfo.objName; }
		}

		private LevelDoc _m_vLevel;

		public LevelDoc Level { get { return _m_vLevel; } }

		public void OpenLevelWnd(LevelDoc _level)
		{
			_m_vLevel = _level;
			showWnd();
		}
	}
}
