namespace SLGGame
{
	/// <summary>
	/// Message payload: The local player's march sped up, with its remaining time.
	/// </summary>
	public class SlgMsgMarchMySpeedChg
	{
		public MarchInfo marchInfo;
		public int overTime;

		public SlgMsgMarchMySpeedChg(MarchInfo _marchInfo, int _overTime)
		{
			marchInfo = _marchInfo;
			overTime = _overTime;
		}
	}
}
