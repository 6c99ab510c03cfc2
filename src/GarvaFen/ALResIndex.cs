namespace GarvaFen
{
	/// <summary>
	/// The ids that name one resource: a main id (its group or file) and a sub id (the object in it).
	/// Resource index classes derive from this, and loaded infos and 3D scenes are built from it.
	/// </summary>
	public class ALResIndex
	{
		public int mainId;
		public int subId;
	}
}
