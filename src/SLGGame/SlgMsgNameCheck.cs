namespace SLGGame
{
	/// <summary>
	/// Message payload: The result of checking a typed name.
	/// </summary>
	public class SlgMsgNameCheck
	{
		public int nameType;
		public CheckNameResEnum checkRes;

		public SlgMsgNameCheck(int _nameType, CheckNameResEnum _checkRes)
		{
			nameType = _nameType;
			checkRes = _checkRes;
		}
	}
}
