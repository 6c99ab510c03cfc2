/*
 * Turns pointer events on the tutorial map into camera control calls and a long-press prompt to
 * leave the tutorial. OnPress keeps a finger count, remembers the touch that began a single-finger
 * press and whether it began outside UGUI buttons, and marks TutorialMapMgr as moving. The begin
 * position reaches TutorialMapCameraControl.RecordBegin at drag start or, for a plain tap, on the
 * last release. OnDragEnd then asks for inertia only for a single finger that pressed the ground.
 * OnPress, OnDragStart, OnDrag, OnDragEnd and OnClick return at once while WCGGame reports the
 * guided tutorial is running, but OnContinuePress has no such check.
 */
using GarvaFen;
using UnityEngine;
using SLGGame;

namespace SLGGame
{
    public class TutorialMapInputListener : _AWCGInput
    {
        /// <summary>
        /// Number of fingers down, kept between 0 and 2 by OnPress; the drag, click and hold
        /// handlers stop early at 2 so two-finger gestures are ignored.
        /// </summary>
        int pressCount = 0;

        bool _m_bIsLongPressTrigger = false;

        /// <summary>
        /// Touch that began the current single-finger press; its position is recorded on release
        /// when no drag or second finger came in between.
        /// </summary>
        MouseOrTouch touchBegin = null;
        /// <summary>
        /// True when the press did not start on a UGUI button; it is passed to RecordBegin, and
        /// OnDragEnd only applies inertia when it is set.
        /// </summary>
        bool _m_isPressGround = false;

        bool _isClick = false;

        /// <summary>
        /// Set once a second finger lands and cleared when all fingers lift, so that release skips
        /// recording a tap.
        /// </summary>
        bool doubleClick = false;

        /// <summary>
        /// Stops the prompt from reopening on every OnContinuePress call while it is open; the
        /// prompt's second callback clears it again.
        /// </summary>
        bool showTip = false; //是否提示退出教学

        public override void Update()
        {
            if (_m_isPressGround == true)
            {

            }
            
        }

        /// <summary>
        /// Lets other code override the ground flag that RecordBegin and OnDragEnd read.
        /// </summary>
        public void RefreshPressGround(bool _isGround)
        {
            _m_isPressGround = _isGround;
        }

        #region 监听鼠标

        public override void OnPress(GameObject _go, bool _press)
        {
            if (Singleton<WCGGame>.instance.isInTutorial) //新手引导中无需该逻辑
            {
                return;
            }

            // Example: first finger gives 1, second 2, lifting one 1, lifting the other 0; the
            // clamp holds a third finger at 2 and a stray release at 0.
            pressCount = (_press ? pressCount + 1 : pressCount - 1);
            pressCount = Mathf.Clamp(pressCount, 0, 2);

            if (_press == true)
            {
                TutorialMapCameraControl.instance.addDragOpSerialize();
            }
            else
            {
                _m_bIsLongPressTrigger = false;
            }

            // 单指操作
            if (pressCount == 1)
            {
                // This branch runs on the first press and also when a second finger lifts, so the
                // starting touch and ground flag are chosen again then.
                _isClick = true;

                MouseOrTouch touch = Singleton<WCGInputListener>.instance.GetTouch(EALGUIOpButtonType.OP_BTN);
                MouseOrTouch touch2 = Singleton<WCGInputListener>.instance.GetTouch(EALGUIOpButtonType.ASSIST_BTN);
                // Uses the OP_BTN touch if its press has started, otherwise the ASSIST_BTN touch.
                touchBegin = (touch.pressStarted ? touch : touch2) ;
                _m_isPressGround = !ALInputControl.instance.isBtnPressUGUI(touchBegin.btnType);

                Singleton<TutorialMapMgr>.instance.isMoving = true;
            }
            else if(pressCount == 0)
            {
                //如果从一次点击到双击的缓冲时间内，有单指拖动审核先进行拖动矫正
                if (_isClick && !doubleClick)
                {
                    // touchBegin is set here, since _isClick can only be true after the
                    // single-finger branch has run.
                    Vector2 beginPos = touchBegin.pos;
                    TutorialMapCameraControl.instance.RecordBegin(beginPos, _m_isPressGround);
                }
                doubleClick = false;

                Singleton<TutorialMapMgr>.instance.isMoving = false;
            }
            else if (pressCount == 2)
            {
                _isClick = false;
                doubleClick = true;
            }
        }

        public override void OnDragStart(GameObject _go, MouseOrTouch _touchInfo)
        {
            if (Singleton<WCGGame>.instance.isInTutorial) //新手引导中无需该逻辑
            {
                return;
            }
            // Clearing the click flag stops the final release from recording the begin position a
            // second time.
            _isClick = false;

            TutorialMapCameraControl.instance.RecordBegin(_touchInfo.pos, _m_isPressGround);
        }

        public override void OnDragOver(GameObject _overGo, GameObject _dragGo)
        {
        }

        public override void OnDragOut(GameObject _outGo, GameObject _dragGo)
        {
        }

        public override void OnDrag(GameObject _go, Vector2 _delta, MouseOrTouch _touchInfo)
        {
            if (Singleton<WCGGame>.instance.isInTutorial) //新手引导中无需该逻辑
            {
                  return;
            }
            if (pressCount >= 2)
            {
                return;
            }

        }

        public override void OnDragEnd(GameObject _go)
        {
            if (Singleton<WCGGame>.instance.isInTutorial) //新手引导中无需该逻辑
            {
                return;
            }
            if (pressCount >= 2)
            {
                return;
            }

            if (_m_isPressGround == false)
            {
                return;;
            }

            //拖动之后惯性
            TutorialMapCameraControl.instance.onDragEnd();
        }

        public override void OnDrop(GameObject _dropGo, GameObject _dragGo)
        {
        }

        public override void OnClick(GameObject _go)
        {
            if (Singleton<WCGGame>.instance.isInTutorial) //新手引导中无需该逻辑
            {
                return;
            }
            if (pressCount >= 2)
            {
                return;
            }
        }

        public override void OnDoubleClick(GameObject _go)
        {
        }

        public override void OnContinuePress(GameObject _go, float _time)
        {
            if (_m_bIsLongPressTrigger == false)
            {
                _m_bIsLongPressTrigger = true;
            }
            // Opens at most one prompt: the hold must last over 5 seconds, no prompt may be open,
            // and the tutorial must not be complete.
            if (!showTip && _time > 5 && !TutorialMgr.instance.IsCompleteTutorial())
            {
                showTip = true;
                // The tutorial window stays hidden while the prompt is open and is shown again by
                // the second callback.
                TutorialMgr.instance.HideTutorialWnd(false);
                GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("GuideOver"), () =>
                {
                    // The first callback leaves the tutorial, marks it complete and switches to
                    // the loading scene.
                    SlgMsgSend.SendMsg(SlgMsgType.QUIT_CURRENT_TUTORIAL, null);
                    TutorialMgr.instance.CompleteTutorial();
                    // The handler that closes the loading scene is attached before enterScene is
                    // called.
                    WCGGStageMain.instance.enterOverDelegate += () =>
                    {
                        _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
                    };
                    _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
                    SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow(true);
                    // Player info is requested on the next frame, after the scene switch and mask
                    // close above.
                    ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(delegate ()
                    {
                        Singleton<CharacterMgr>.instance.reqPlayerInfo();
                    }));
                },
                () =>
                {
                    // Clearing showTip lets a later long press open the prompt again.
                    showTip = false;
                    TutorialMgr.instance.ShowTutorialWnd(false);
                }, true);
            }
        }

        public override void OnHold(GameObject _go)
        {
            if (pressCount >= 2)
            {
                return;
            }
        }

        #endregion
    }
}
