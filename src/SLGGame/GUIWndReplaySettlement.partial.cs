/*
 * Holds the replay settlement window's result, sound and previous stage fields.
 */
namespace SLGGame
{
	public partial class GUIWndReplaySettlement
	{
		private bool _m_IsVictory;
		private int _m_SoundID;
		private long _m_SoundUniqueID;
		private SLGStageType _m_OldStageType;
	}
}
