/*
 * Area unlock states; UnLock is an alias of Unlock, both 3.
 */
namespace SLGGame
{

	/// <summary>
	/// 城内区域解锁状态
	/// </summary>
	public enum CityMapUnlockState
	{
		None	= 0,
		Fog		= 1,
		Boss	= 2,
		Unlock	= 3,
		UnLock	= Unlock,
	};
}
