/*
 * State for the battle result window: the win flag, sound ids, child grids, previous stage type
 * and level id.
 */
namespace SLGGame
{
	public partial class DMGGUIWndBattleResult
	{
		private bool _m_isWin;
		private int _m_SoundID;
		private long _m_SoundUniqueID;
		private GUIWndLevelRewardGrid _m_GUIWndItemReceiveGrid;
		private GUIWndHeroUpgradeGrid _m_MonoHeroUpgradeGrid;
		private SLGStageType _m_OldType;
		private int _m_LevelID;
	}
}
