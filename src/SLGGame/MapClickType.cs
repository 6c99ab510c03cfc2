/*
 * Map click targets: None (0) or a marching line object (1).
 */
namespace SLGGame
{
	using UnityEngine;
	
	public enum MapClickType
	{
		None = 0,

		// 行军中的LineObj
		Marching,
	};
    
}
