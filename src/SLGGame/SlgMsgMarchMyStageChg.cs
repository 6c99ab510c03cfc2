namespace SLGGame
{
	/// <summary>
	/// Message payload: The local player's team changed march stage.
	/// </summary>
	public class SlgMsgMarchMyStageChg
	{
		public int teamId;
		public int stageType;
		public int stageTime;

		public SlgMsgMarchMyStageChg(int _teamId, int _stageType, int _stageTime)
		{
			teamId = _teamId;
			stageType = _stageType;
			stageTime = _stageTime;
		}
	}
}
