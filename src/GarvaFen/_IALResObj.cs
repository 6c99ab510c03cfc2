namespace GarvaFen
{
	/// <summary>
	/// A created resource object that a container can release.
	/// </summary>
	public interface _IALResObj
	{
		void discard();
	}
}
