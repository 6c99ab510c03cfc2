namespace SLGGame
{
	/// <summary>
	/// Message payload: A world city's grid whose information changed.
	/// </summary>
	public class SlgMsgGrid
	{
		public int cityId;
		public int gridId;

		public SlgMsgGrid(int _cityId, int _gridId)
		{
			cityId = _cityId;
			gridId = _gridId;
		}
	}
}
