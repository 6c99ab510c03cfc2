namespace SLGGame
{
	/// <summary>
	/// Message payload: The local player's team sped up, with its remaining time.
	/// </summary>
	public class SlgMsgMarchMySpeedManageChg
	{
		public int teamID;
		public int overTime;

		public SlgMsgMarchMySpeedManageChg(int _teamID, int _overTime)
		{
			teamID = _teamID;
			overTime = _overTime;
		}
	}
}
