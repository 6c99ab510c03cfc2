/*
 * Turns touch input on the world map into camera pans, taps and pinches. OnPress counts fingers
 * from 0 to 2 and decides whether the gesture began on the ground or on the mini map; Update
 * pinches the camera or mini map while two fingers are down, and the drag callbacks pan and finish
 * the pan. A tap is reported only when the last finger lifts without a drag or a second finger in
 * between. The press and drag handlers ignore input during a tutorial, while a long hold in an
 * unfinished tutorial offers to leave it.
 */
using GarvaFen;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class WorldMapInputListener : _AWCGInput
    {
        /// <summary>
        /// 同时按键次数
        /// </summary>
        private int pressCount = 0;

        /// <summary>
        /// Set by the first continue-press callback of a hold and cleared on release.
        /// </summary>
        private bool _m_bIsLongPressTrigger = false;

        /// <summary>
        /// 开始按下
        /// </summary>
        private GarvaFen.MouseOrTouch touchBegin;
        /// <summary>
        /// 是否在地面按下 false 在缩略地图上
        /// </summary>
        private bool _m_isPressGround = false;
        /// <summary>
        /// True from a single-finger press until a drag starts or a second finger lands; read on
        /// the final release to decide whether it was a tap.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// Marks a gesture that reached two fingers and stays set until all fingers are up, so that
        /// final release is not taken as a tap.
        /// </summary>
        private bool doubleClick = false;
        /// <summary>
        /// Keeps the leave-tutorial dialog from opening again while it is showing.
        /// </summary>
        private bool showTip = false;
        public override void Update()
        {
            if (pressCount == 2)
            {
                //新手引导中暂时禁止双指点击地图
                if (Singleton<WCGGame>.instance.isInTutorial)
                    return;

                //缩放地图
                var touch1 = Singleton<WCGInputListener>.instance.GetTouch(EALGUIOpButtonType.OP_BTN);
                var touch2 = Singleton<WCGInputListener>.instance.GetTouch(EALGUIOpButtonType.ASSIST_BTN);
                // Ground pinches scale the world camera, close the world menu and refresh the
                // focus tip; otherwise the mini map is scaled.
                if (_m_isPressGround)
                {
                    Singleton<WorldMapCameraControl>.instance.ScaleCamera(touch1, touch2);
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
                    Singleton<WorldMapMgr>.instance.RefreshPointAndFouceTip(true);
                }
                else
                {
                    Singleton<WorldMapCameraControl>.instance.ScaleMiniMap(touch1, touch2);
                }
            }
        }

        public void RefreshPressGround(bool _isGround)
        {
            _m_isPressGround = _isGround;
        }

        public override void OnPress(GameObject _go, bool _press)
        {
            //新手引导中暂时禁止双指点击地图
            if (Singleton<WCGGame>.instance.isInTutorial)
                return;

            pressCount = _press ? pressCount + 1 : pressCount - 1;
            // Clamping keeps the count in 0 to 2 even if a third finger lands or releases
            // outnumber presses.
            pressCount = Mathf.Clamp(pressCount, 0, 2);

            if (_press)
            {
                Singleton<WorldMapCameraControl>.instance.addDragOpSerialize();
            }
            else
            {
                _m_bIsLongPressTrigger = false;
            }

            //单点操作
            if (pressCount == 1)
            {
                _isClick = true;
                var touch1 = Singleton<WCGInputListener>.instance.GetTouch(EALGUIOpButtonType.OP_BTN);
                var touch2 = Singleton<WCGInputListener>.instance.GetTouch(EALGUIOpButtonType.ASSIST_BTN);
                // The touch whose press just started becomes the gesture origin; if the main
                // button's did not, the assist button's is used.
                touchBegin = touch1.pressStarted ? touch1 : touch2;

                // Ground means the press is over no UGUI element and the mini map window is
                // closed.
                _m_isPressGround = !ALInputControl.instance.isBtnPressUGUI(touchBegin.btnType) && !SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.isShow;
                Singleton<WorldMapMgr>.instance.isMoving = true;
            }
            else if (pressCount == 0)
            {
                // Example: two fingers down then lifted gives counts 1, 2, 1, 0; reaching 2 clears
                // _isClick and sets doubleClick, dropping back to 1 sets _isClick again, but
                // doubleClick still blocks the tap here and is cleared just below.
                if (_isClick && !doubleClick)
                {
                    var pos = touchBegin.pos;
                    if (_m_isPressGround)
                    {
                        Singleton<WorldMapCameraControl>.instance.RecordBegin(pos, _m_isPressGround);
                        Singleton<WorldMapMgr>.instance.OnClick();
                    }
                    else if(MiniWorldMapMgr.instance.IsEnter)
                    {
                        // Off the ground, a tap only counts while the mini map is entered.
                        Singleton<WorldMapCameraControl>.instance.RecordBegin(pos, _m_isPressGround);
                        MiniWorldMapMgr.instance.OnClick();
                    }
                    
                }
                doubleClick = false;
                Singleton<WorldMapMgr>.instance.isMoving = false;
            }
            else if (pressCount == 2)
            {
                _isClick = false;
                doubleClick = true;
            }
        }

        public override void OnDragStart(GameObject _go, MouseOrTouch _touchInfo)
        {
            //新手引导中暂时禁止双指点击地图
            if (Singleton<WCGGame>.instance.isInTutorial)
                return;

            // Dragging during a two-finger gesture is left to the pinch handling in Update.
            if (doubleClick)
                return;

            // Starting a drag cancels the pending tap and records the pan origin.
            _isClick = false;
            Singleton<WorldMapCameraControl>.instance.RecordBegin(_touchInfo.pos, _m_isPressGround);

            //拓野停止行军表现
            Singleton<WorldMapMgr>.instance.StopShowMarching();
  
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
        }
        public override void OnDragOver(GameObject _overGo, GameObject _dragGo)
        {
        }

        public override void OnDragOut(GameObject _outGo, GameObject _dragGo)
        {
        }

        public override void OnDrag(GameObject _go, Vector2 _delta, MouseOrTouch _touchInfo)
        {
            //新手引导中暂时禁止双指点击地图
            if (Singleton<WCGGame>.instance.isInTutorial)
                return;

            if (doubleClick)
                return;

            if (pressCount >= 2)
                return;

            Singleton<WorldMapCameraControl>.instance.ChangeMousePos(_touchInfo.pos);
        }

        public override void OnDragEnd(GameObject _go)
        {
            //新手引导中暂时禁止双指点击地图
            if (Singleton<WCGGame>.instance.isInTutorial)
                return;

            if (pressCount >= 2)
                return;

            if (doubleClick)
                return;

            // Only ground drags get the camera's drag-end handling; mini map drags simply stop.
            if (!_m_isPressGround)
                return;

            Singleton<WorldMapCameraControl>.instance.onDragEnd();
        }

        public override void OnDrop(GameObject _dropGo, GameObject _dragGo)
        {
        }

        public override void OnClick(GameObject _go)
        {
            if (pressCount >= 2)
                return;
        }

        public override void OnDoubleClick(GameObject _go)
        {
        }


        public override void OnContinuePress(GameObject _go, float _time)
        {

            if (!_m_bIsLongPressTrigger)
            {
                _m_bIsLongPressTrigger = true;
            }


            // After more than 5 seconds of holding in an unfinished tutorial, the tutorial window
            // is hidden and a confirm dialog offers to leave; confirming sends the quit message,
            // completes the tutorial and closes the blank mask, while cancelling shows the
            // tutorial again and lets the dialog reopen later.
            if (!showTip && _time > 5f && !Singleton<TutorialMgr>.instance.IsCompleteTutorial())
            {
                showTip = true;
                Singleton<TutorialMgr>.instance.HideTutorialWnd(false);
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("GuideOver"), ()=>
                {
                    //退出前特殊处理
                    SlgMsgSend.SendMsg(SlgMsgType.QUIT_CURRENT_TUTORIAL, null);

                    Singleton<TutorialMgr>.instance.CompleteTutorial();
                    SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow(true);
                } 
                ,()=> { showTip = false;Singleton<TutorialMgr>.instance.ShowTutorialWnd(false); }
                , true);
            }
        }

        public override void OnHold(GameObject _go)
        {
            if (pressCount >= 2)
                return;
        }
    }
}
