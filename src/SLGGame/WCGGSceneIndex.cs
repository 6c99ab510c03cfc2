namespace SLGGame
{
	/// <summary>
	/// The index (main id, sub id) of a 3D scene.
	/// </summary>
	public class WCGGSceneIndex : GarvaFen.ALResIndex
	{
	}
}
