/*
 * Drives the battle camera. It keeps the orthographic size clamped between 15 and 25 and, while
 * following, moves the camera's z toward the average z of attacker heroes, shifted by a
 * finger-drag offset. ActorInstance group events keep the hero set current. Initialize grabs the
 * camera and resets the drag state. Each Execute computes a target z and passes it to the battle
 * camera controller. CalcCameraOffset keeps its drag state in static fields, so every caller
 * shares that state and it lasts until Init runs.
 */
using DG.Tweening;
using Entitas;
using SLGGame;
using SLGGame.RefData;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SLGBattle.View
{
    public class CameraFollowViewStstem : IExecuteSystem, IInitializeSystem
    {
        private LogicContext _m_logic;
        private IGroup<LogicEntity> _m_actorALLEntities;
        HashSet<LogicEntity> _m_attackerHeroEntitys = new HashSet<LogicEntity>();
        Camera _m_Camer;
       
        public bool _m_isFollow;
        float _m_CurrentScale = 17; 
        float _m_ScaleSpeed = 5f;
        float _m_MinScale = 15f;
        float _m_MaxScale = 25f;
        float _m_CamerOffer = 5;
        
        /// <summary>
        /// True until the first followed frame, which snaps to the target instead of smoothing from
        /// the current camera position.
        /// </summary>
        private bool _m_InitPos;
        private float _m_SetCameraPostionZ;
         Vector3 _begPos = Vector3.zero;
        public CameraFollowViewStstem(Contexts _contexts)
        {
            _m_logic = _contexts.logic;
             _m_actorALLEntities = _m_logic.GetGroup(LogicMatcher.ActorInstance); 
            _m_actorALLEntities.OnEntityAdded += GetGroupChange;
            _m_actorALLEntities.OnEntityRemoved += RemovedGroupChange;
            
            _m_isFollow = true;
            _m_InitPos = true;
        } 
        void GetGroupChange(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            // Only attacker-side actors whose reference type is HERO are tracked, so soldiers and
            // defenders do not steer the camera.
            if (entity.actorInstance.Comp == Comp.Attacker&& entity.actorInstance.ActorRef.ActorType == EnumActorType.HERO)
            {
                _m_attackerHeroEntitys.Add(entity);
            }
        }
        void RemovedGroupChange(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            if (_m_attackerHeroEntitys.Contains(entity))
            {
                _m_attackerHeroEntitys.Remove(entity);
            }
        }
        
         
        public void Execute()
        {
            // The camera is left untouched until battle state exists and is Doing, and while
            // timeScale is 0.
            if (!_m_logic.hasBattleState || _m_logic.battleState.BattleState != BattleState.Doing ||Time.timeScale == 0f)
            {
                return;
            }
            _m_CurrentScale =  Mathf.Clamp(_m_CurrentScale, _m_MinScale, _m_MaxScale);
            _m_Camer.orthographicSize = _m_CurrentScale; 
            if (_m_isFollow)
            { 
                 if (_m_attackerHeroEntitys.Count == 0)
                {
                    return;
                }
                var setCameraPostionZ = 0.0f;
                foreach (var item in _m_attackerHeroEntitys)
                {
                    setCameraPostionZ += item.position.PosV3.z.AsFloat();
                }  
                // Average z less a fixed 25; for example, heroes at z 10 and 30 give 20 - 25 = -5.
                setCameraPostionZ = setCameraPostionZ / _m_attackerHeroEntitys.Count - 25f;
                // Adds the accumulated drag offset, kept within -15..15, along z; for example, an
                // offset of 3 turns -5 into -2.
                var temp = CalcCameraOffset.UpdateOffsetZ(_m_CurrentScale ,-15,15);
                setCameraPostionZ += temp;
                if (!_m_InitPos)
                {
                    // Smooths from the camera's current z minus _m_CamerOffer toward the target
                    // over about 0.1 s; velocity is a field, so SmoothDamp keeps its state between
                    // frames.
                    _m_SetCameraPostionZ = Mathf.SmoothDamp(WCGCameraController.instance.cameraPostion.z - _m_CamerOffer, setCameraPostionZ, ref velocity, 0.1f);
                }
                else
                {
                    _m_SetCameraPostionZ = setCameraPostionZ;
                    _m_InitPos = false;
                }
                SLGGame.Singleton<SLGBattleCameraController>.instance.SetRealPosDelta(_m_SetCameraPostionZ); 
            } 
        }
 
        /// <summary>
        /// Must run before Execute, which writes to the camera assigned here.
        /// </summary>
        public void Initialize()
        {
            _m_Camer = WCGCameraController.instance.controlCamera;
            CalcCameraOffset.Init();
        }
 
        /// <summary>
        /// True when the current point pair lies farther apart than the old pair.
        /// </summary>
        bool IsEnlarge(Vector2 old0, Vector2 old1, Vector2 cur0, Vector2 cur1)
        {
            var old = Mathf.Sqrt((old0.x - old1.x) * (old0.x - old1.x) + (old0.y - old1.y) * (old0.y - old1.y));
            var cur = Mathf.Sqrt((cur0.x - cur1.x) * (cur0.x - cur1.x) + (cur0.y - cur1.y) * (cur0.y - cur1.y));
            if (old < cur)
            {
                return true;
            }
            return false;
        }
        float velocity; 
        /// <summary>
        /// Both bound checks come before the step, so the scale can pass a bound by up to scale;
        /// Execute's clamp brings it back before the camera sees it.
        /// </summary>
        void FullRenderScale( bool isBig,float scale)
        {
            if (isBig)
            {
                if (_m_CurrentScale <= _m_MaxScale)
                {
                    _m_CurrentScale += scale;
                }
            }
            else
            {
                if (_m_CurrentScale > _m_MinScale)
                {
                    _m_CurrentScale -= scale;
                }
            }
        }

    }

    class CalcCameraOffset
    {
        static int kMouseLeftId = -1;
        static float offsetZ = 0.0f;
        static Vector2 _m_LastFingerPos = Vector2.zero;
        static int _m_LastfingerId = 0;
        static bool IsTouch(out Touch capturedTouch)
        {
            var touches = UnityEngine.Input.touchCount;
            if (touches > 0)
            {
                var touch = UnityEngine.Input.GetTouch(0);
                bool captured = false; 
                captured = touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary;
                if (captured)
                {
                    capturedTouch = touch;
                    return true;
                }
            }
            capturedTouch = new Touch();
            return false;
        }
        /// <summary>
        /// Accumulates drag distance into offsetZ and returns it. The offset persists between calls
        /// and after the finger lifts; only the drag anchor is reset.
        /// </summary>
        public static float UpdateOffsetZ(float _CamOrthoSize,float _min,float _max)
        {
            Touch touch;
            if (!IsTouch(out touch))
            {
                _m_LastFingerPos = Vector2.zero;
                _m_LastfingerId = 0;
                return offsetZ;
            }
            if (touch.phase == TouchPhase.Began)
            {
                _m_LastFingerPos = touch.position;
                _m_LastfingerId = touch.fingerId;
                return offsetZ;
            }
            else if (touch.phase == TouchPhase.Moved)
            {
                // A different finger id re-anchors without moving, so switching fingers does not
                // cause a jump.
                if (_m_LastfingerId != touch.fingerId)
                {
                    _m_LastFingerPos = touch.position;
                    _m_LastfingerId = touch.fingerId; 
                    return offsetZ;
                }
                var delta = touch.position - _m_LastFingerPos;
                var cout = delta.magnitude;
                var screenRatio = _CamOrthoSize * 16 / 9 ;
                // Converts pixel distance to world units scaled by view width: at size 17 the
                // ratio is about 30.2, so a 100-pixel drag on a 1080-pixel-wide screen gives 100 ×
                // 30.2 / 1080 × 1.5 ≈ 4.2.
                var amount = ((float)cout) * screenRatio / Screen.width * 1.5f;
                if (amount > 0.001f) 
                { 
                    // The full drag length is applied, not just its x part. Dragging right makes
                    // it negative; dragging left or straight up or down keeps it positive.
                    if (_m_LastFingerPos.x < touch.position.x)
                    {
                        amount *= -1;
                    }
                    offsetZ += amount;
                    offsetZ = Mathf.Clamp(offsetZ, _min, _max);
                }
                _m_LastFingerPos = touch.position;
            }
            return offsetZ;
        }

        public static void  Init()
        {
            _m_LastfingerId  = 0;
            offsetZ = 0.0f;
            _m_LastFingerPos = Vector2.zero;
        }
    }
}
