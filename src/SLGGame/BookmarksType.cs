/*
 * Bookmark categories; All is 3, listed after Common, Friend and Enemy.
 */
namespace SLGGame
{
	using UnityEngine;
	
	public enum BookmarksType
	{
		Common = 0,
		Friend = 1,
		Enemy = 2,
		All = 3,
	};
}
