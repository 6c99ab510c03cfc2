/*
 * Keeps the level ID and a previous stage type.
 */
namespace SLGGame
{
	public partial class GUIWndBattlePause
	{
		private int _m_LevelID;
		private SLGStageType _m_OldStageType;
	}
}
