using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// Moves the battle camera along z: the position given is where it looks, the camera stands
	/// C_Z_OFFSET further on.
	/// </summary>
	public class SLGBattleCameraController
	{
		private const float C_Z_OFFSET = 5f;

		public void SetRealPosDelta(float _z)
		{
			Transform tr = WCGCameraController.instance.controlCamera.transform;
			Vector3 pos = tr.position;
			pos.z = _z + C_Z_OFFSET;
			tr.position = pos;
		}
	}
}
