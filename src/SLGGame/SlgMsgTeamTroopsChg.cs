namespace SLGGame
{
	/// <summary>
	/// Message payload: A change of soldiers in a team and of the weight they carry.
	/// </summary>
	public class SlgMsgTeamTroopsChg
	{
		public int selectValue;
		public float weightValue;

		public SlgMsgTeamTroopsChg(int _selectValue, float _weightValue)
		{
			selectValue = _selectValue;
			weightValue = _weightValue;
		}
	}
}
