namespace SLGGame
{
	/// <summary>
	/// The index (main id, sub id) of a model.
	/// </summary>
	public class WCGModelIndex : GarvaFen.ALResIndex
	{
		public override string ToString()
		{
			return mainId + "_" + subId;
		}
	}
}
