/*
 * Camera add-on contract: an enable flag, current and origin camera and focus positions.
 */
namespace GarvaFen
{
	using UnityEngine;

	public interface _IALCameraExtraController
	{

		bool enable
		{
			get;
		}

		Vector3 getExtraPosition();
		Vector3 getExtraFocusPosition();

		Vector3 getExtraOriginPosition();
		Vector3 getExtraOriginFocusPosition();
	}
}
