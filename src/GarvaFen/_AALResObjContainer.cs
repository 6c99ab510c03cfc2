namespace GarvaFen
{
	/// <summary>
	/// Holds the resource objects created into it, so they can be released together.
	/// </summary>
	public abstract class _AALResObjContainer
	{
		public abstract void addResObj(_IALResObj _resObj);

		public abstract void discard();
	}
}
