/*
 * Camera position controller contract: checkUpdate returns a position controller, possibly another
 * instance, alongside position, move speed, target position, moving flag and priority.
 */
namespace GarvaFen
{
    using UnityEngine;
    
    public interface _IALCameraPosController
    {
        _IALCameraPosController checkUpdate();

        Vector3 cameraPos
        {
            get;
        }


        Vector3 cameraMoveSpeed
        {
            get;
        }

        Vector3 cameraTargetPos
        {
            get;
        }

        bool isMoving
        {
            get;
        }

        // 优先级
        int priority
        {
            get;
        }
    }
}
