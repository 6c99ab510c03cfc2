/*
 * Team slot state: resource sprite, team index, level limit and lock, and countdown, gathering
 * time, speed and weight values.
 */
namespace SLGGame
{
	public partial class GUIWndArrangeTeamItem
	{
		private WCGGuiWndSprite _m_ImgResource;
		private int _teamIndex;
		private int _m_LimitLevel;
		private bool _m_IsLock;
		private int _countDown;
		private int _needTime;
		private float _gatherSpeed;
		private float _m_GatherWeight;
		private int _needGatherTime;
		private int _spendGatherTime;
	}
}
