/*
 * Factory contract handing out ActionMovementInfo values through popMovementInfo.
 */
namespace GarvaFen
{
	using UnityEngine;
	
	public interface _IActionMovementFactory
	{
		ActionMovementInfo popMovementInfo();
	}
}
