/*
 * Shows a march's ship sprite facing the way its path runs. InitInfo stores the owning path,
 * caches the sprite animator, chooses the self, guild or enemy model by path type, and then calls
 * initAnim with the path's normalized direction. GetDirection splits the direction into 45°
 * sectors around the +x axis and returns one of five sprite directions plus a flip flag. initAnim
 * plays the looping move clip and applies the flip as a 0° or 180° turn about y.
 */
using UnityEngine;
using SLGGame;
using GarvaFen;
using SLGGame.RefData;
namespace SLGGame
{
    public partial class MarchingShowMono : MonoBehaviour
    {
        /// <summary>
        /// 获取当前行军图腾的事实MONO
        /// </summary>
        /// <returns></returns>
        public MarchingPathMono GetMarchingPathMono()
        {
            return _m_MarchingMono;
        }
        public void InitInfo(Vector3 _starPos, MarchingPathType _marchingPathType, MarchingPathMono _marchingMono)
        {
            _m_MarchingMono = _marchingMono;
            // The animator is looked up once and reused on later calls.
            if (actorAnim == null)
            {
                actorAnim = gameObject.GetComponent<WCGSpriteAnim>();
            }

            // An unknown path type leaves the previously chosen model in place.
            switch (_marchingPathType)
            {
                case MarchingPathType.Self:
                    _m_CurModel = SelfModel;
                    break;
                case MarchingPathType.Guild:
                    _m_CurModel = GuildModel;
                    break;
                case MarchingPathType.Enemy:
                    _m_CurModel = EnemyModel;
                    break;
                default:
                    break;
            }
            // Reads DirectionNor from the given path, so the path must set its direction before
            // calling this.
            initAnim(_starPos, _m_MarchingMono.DirectionNor);
        }

        public void initAnim(Vector3 _starPos, Vector3 _directionNor)
        {
            bool flip = false;
            var _dir = GetDirection(_starPos, _directionNor, out flip);
            var _anim = _m_CurModel.GetAnim(EWCGActorState.MOVE, _dir);
            if (actorAnim != null && _anim != null)
            {
                long tAnimType = ALCommon.mergeInt(2, (int)_dir);
                // When no flip is requested, the object is turned 180° about y, which mirrors the
                // right-facing sprites to point left.
                transform.localEulerAngles = (flip) ? Vector3.zero : new Vector3(0f, 180f, 0f);
                actorAnim.AddAnimation(tAnimType, _anim.frameTime, _anim.spriteList, true);
                actorAnim.Play(tAnimType);
            }
        }

        //获取其朝向
        private EWCGAnimDirection GetDirection(Vector3 _starPos, Vector3 _direction, out bool _flip)
        {
            // The z of +x crossed with the direction equals the direction's y, so its sign tells
            // the upper half from the lower half. The angle, from 0 to 180, picks the sector. For
            // example, (-0.7,0.7) has positive z and an angle of 135, which gives UP_RIGHT with no
            // flip, mirrored.
            var ABWithCD = Vector3.Cross(new Vector3(1f, 0, 0), _direction);

            var tAngle = Vector2.Angle(Vector2.right, _direction);

            var tMarchingCross = ABWithCD.z;
            if (tMarchingCross > 0)
            {
                if (tAngle < 22.5f)
                {
                    _flip = true;
                    return EWCGAnimDirection.RIGHT;
                }
                else if (tAngle < 67.5f)
                {
                    _flip = true;
                    return EWCGAnimDirection.UP_RIGHT;
                }
                else if (tAngle < 112.5f)
                {
                    _flip = true;
                    return EWCGAnimDirection.UP;
                }
                else if (tAngle < 157.5f)
                {
                    _flip = false;
                    return EWCGAnimDirection.UP_RIGHT;
                }
                else
                {
                    _flip = false;
                    return EWCGAnimDirection.RIGHT;
                }
            }
            else if (tMarchingCross < 0)
            {
                if (tAngle < 22.5f)
                {
                    _flip = true;
                    return EWCGAnimDirection.RIGHT;
                }
                else if (tAngle < 67.5f)
                {
                    _flip = true;
                    return EWCGAnimDirection.DOWN_RIGHT;
                }
                else if (tAngle < 112.5f)
                {
                    _flip = false;
                    return EWCGAnimDirection.DOWN;
                }
                else if (tAngle < 157.5f)
                {
                    _flip = false;
                    return EWCGAnimDirection.DOWN_RIGHT;
                }
                else
                {
                    _flip = false;
                    return EWCGAnimDirection.RIGHT;
                }
            }
            else
            {
                // A zero cross means a horizontal or zero direction. Only an x of exactly ±1 is
                // matched here.
                if (_direction.x == -1)
                {
                    _flip = false;
                    return EWCGAnimDirection.RIGHT;
                }
                else if (_direction.x == 1)
                {
                    _flip = true;
                    return EWCGAnimDirection.RIGHT;
                }
            }

            // Reached for a zero vector, or for a horizontal direction whose x is not exactly ±1.
            _flip = true;
            return EWCGAnimDirection.DOWN;
        }
    }
}
