/*
 * Contract for a camera state that updates a given Unity Camera.
 */
namespace GarvaFen
{
    using UnityEngine;

	public interface _IALBasicCameraTargetState
	{
        void updateCameraState(Camera _camera);
	}
}
