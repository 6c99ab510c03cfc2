/*
 * Focus controller contract: checkUpdate returns a focus controller, which may be a different
 * instance, and properties expose focus point, speed, target, moving flag and priority.
 */
namespace GarvaFen
{
    using UnityEngine;
    
    public interface _IALCameraFocusController
    {
        _IALCameraFocusController checkUpdate();

        Vector3 focusPoint
        {
            get;
        }

        Vector3 focusPointMoveSpeed
        {
            get;
        }

        Vector3 targetFocusPoint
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
