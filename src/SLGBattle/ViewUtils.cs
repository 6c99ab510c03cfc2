/*
 * Maps a world-space facing direction to one of five animation directions relative to the current
 * control camera, plus a flip flag for mirrored sprites. The camera forward is flattened onto the
 * ground plane, the unsigned angle to the direction picks a 45-degree sector, and the sign of the
 * cross product's y tells which side of the camera the direction lies on. That side, together with
 * the team, decides the flip for the diagonal and side sectors, while UP and DOWN always set flip
 * to true.
 */
using UnityEngine;

namespace SLGBattle
{
    public class ViewUtils
    {
        public static EWCGAnimDirection GetDirection(Vector3 _direction, out bool _flip,Comp _comp)
        {
            var cameraForward = SLGGame.WCGCameraController.instance.controlCamera.transform.forward; // 相机的方向，自底向上 
            // Zeroing y keeps camera pitch out of the angle; _direction itself is not flattened,
            // so its own y still counts.
            cameraForward.y = 0;
            Vector3 crossProduct = Vector3.Cross(cameraForward, _direction);
            var angle = Vector3.Angle(cameraForward, _direction);

            #region 方位的判定

            //>0 顺时针
            if (crossProduct.y > 0)
            {
                // Example: angle 80 with positive cross y falls in 67.5 to 112.5, giving RIGHT,
                // flipped only for the attacker.
                if (angle < 22.5f)
                {
                    _flip = true;
                    return EWCGAnimDirection.UP;
                }
                else if (angle < 67.5f)
                {
                    _flip = _comp == Comp.Attacker;
                    return EWCGAnimDirection.UP_RIGHT;
                }
                else if (angle < 112.5f)
                {
                    _flip = _comp == Comp.Attacker;
                    return EWCGAnimDirection.RIGHT;
                }
                else if (angle < 157.5f)
                {
                    _flip = _comp == Comp.Attacker;
                    return EWCGAnimDirection.DOWN_RIGHT;
                }
                else
                {
                    _flip = true;
                    return EWCGAnimDirection.DOWN;
                }
            }
            else if (crossProduct.y < 0)
            {
                if (angle < 22.5f)
                {
                    _flip = true;
                    return EWCGAnimDirection.UP;
                }
                else if (angle < 67.5f)
                {
                    // On this side the flip rule reverses, so the defender is mirrored instead of
                    // the attacker.
                    _flip = _comp == Comp.Defender;
                    return EWCGAnimDirection.UP_RIGHT;
                }
                else if (angle < 112.5f)
                {
                    _flip = _comp == Comp.Defender;
                    return EWCGAnimDirection.RIGHT;
                }
                else if (angle < 157.5f)
                {
                    _flip = _comp == Comp.Defender;
                    return EWCGAnimDirection.DOWN_RIGHT;
                }
                else
                {
                    _flip = true;
                    return EWCGAnimDirection.DOWN;
                }
            }
            else //这个有点不可思议，但确实有两个为0的时候
            {
                // Zero cross y means the direction is parallel or opposite to the flattened camera
                // forward, so only UP or DOWN can result.
                if (angle < 90f)
                {
                    _flip = true;
                    return EWCGAnimDirection.UP;
                }

                _flip = true;
                return EWCGAnimDirection.DOWN;
            }

            #endregion
        }
    }
}
