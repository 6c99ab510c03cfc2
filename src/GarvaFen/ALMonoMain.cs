namespace GarvaFen
{
	/// <summary>
	/// The main object under its short name: the same object as _AALMonoMain.instance.
	/// </summary>
	public static class ALMonoMain
	{
		public static _AALMonoMain instance
		{
			get { return _AALMonoMain.instance; }
		}
	}
}
