/*
 * Provides the base classes for the SLG UI scenes. Generic bases give each concrete scene type one
 * lazily created static instance, and the scene base binds to the SLG game module. The current SLG
 * scene, its type and its view are read through ALSceneCore, falling back to null or NONE when the
 * current scene is not a UI scene. After a scene is initialised, or after enterView's init
 * delegate applies a view, _onNoticeCheckDone runs the scene's check hook and schedules a tutorial
 * check. A combinable back action falls back to the main city when none is registered.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// instance_ is static per closed generic type, so each T gets its own instance, created with
    /// new T() on first access; nothing here resets it.
    /// </summary>
    public abstract class _NORRADORBasicUIScene<T> : _AWCGBasicUIScene where T : _AWCGBasicUIScene, new()
    {
        private static T instance_ = null;
        public static T instance
        {
            get
            {
                if (null == instance_)
                {
                    instance_ = new T();
                }

                return instance_;
            }
        }
    }

    /// <summary>
    /// Same lazy per-type instance as above, for addition scenes.
    /// </summary>
    public abstract class _NORRADORBasicAdditionUIScene<T> : _AWCGBasicAdditionUIScene where T : _AWCGBasicAdditionUIScene, new()
    {
        private static T instance_ = null;
        public static T instance
        {
            get
            {
                if (null == instance_)
                {
                    instance_ = new T();
                }

                return instance_;
            }
        }
    }
    
    public abstract class _AWCGBasicUIScene : _AALBasicScene
    {
        protected abstract void _onSceneCheckDone();

        protected abstract void _onEnterView(SLGUIViewType _viewType);

        /// <summary>
        /// Every UI scene registers under ALGameModule.SLG, which the static accessors below query.
        /// </summary>
        protected _AWCGBasicUIScene() : base(ALGameModule.SLG)
        {
        }
        
        public static void quitCurUIScene()
        {
            ALSceneCore.instance.quitCurScene(ALGameModule.SLG);
        }

        public static _AWCGBasicUIScene curWCGUIScene
        {
            get
            {
                // as yields null when the current SLG scene is not a UI scene.
                return ALSceneCore.instance.getCurScene(ALGameModule.SLG) as _AWCGBasicUIScene;
            }
        }

        public static SLGUISceneType curWCGUISceneType
        {
            get
            {
                if (ALSceneCore.instance.getCurScene(ALGameModule.SLG) is _AWCGBasicUIScene _script)
                    return _script.sceneType;
                return SLGUISceneType.NONE;
            }
        }
        
        public static SLGUIViewType curWCGUIViewType
        {
            get
            {
                if(ALSceneCore.instance.getCurScene(ALGameModule.SLG) is _AWCGBasicUIScene _script)
                    return _script.viewType;
                return SLGUIViewType.NONE;
            }
        }

        public abstract SLGUIViewType viewType
        {
            get;
        }
        
        public abstract SLGUISceneType sceneType
        {
            get;
        }
        
        //  External variable
        private System.Action _m_dOnBackAction;
        
        public System.Action onBackDelegate
        {
            get
            {
                return _m_dOnBackAction;
            }
        }

        public abstract bool needCheckTutorial
        {
            get;
        }
        
        /// <summary>
        /// Calls enterScene and registers an init delegate that applies the view and then runs the
        /// check hooks.
        /// </summary>
        public virtual void enterView(SLGUIViewType _viewType)
        {
            enterScene();
            regInitDelegate(
                delegate ()
                {
                    _onEnterView(_viewType);
                    _onNoticeCheckDone();
                }
            );
        }
        
        public override void setSceneInited()
        {
            // The base call comes first, then the scene check and tutorial check run.
            base.setSceneInited();

            _onNoticeCheckDone();
        }
        
        protected void _onNoticeCheckDone()
        {
            _onSceneCheckDone();
            
            CheckTutorial();
        }

        public void CheckTutorial()
        {
            // Deferred to the next frame. The tutorial request fires only if this scene and the
            // current game stage both need the check, no tutorial is running, and the tutorial
            // toggle is on.
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(delegate()
            {
                if (needCheckTutorial && ALGameStageCore.instance.curGameStage is _NORRADORBasicGameStage _stage && _stage.needCheckTutorial && WCGGame.instance.isInTutorial == false && TutorialMgr.instance.tutorialToggle)
                {
                    TutorialMgr.instance.ReqTriggerTutorial();
                }
            }));
        }
        
        //  可以单独调用，跳转到对应的界面
        public void executeBackAction()
        {
            if (null != _m_dOnBackAction)
            {
                // Runs every action combined into the delegate by regBackAction, in registration
                // order.
                _m_dOnBackAction();
            }
            else
            {
                Debug.LogError("Error, onBackActor == null");
                //  默认情况下返回到主城
                WCGGUISceneMain.instance.enterScene();
                // Fallback: enters the main scene and registers an enter delegate that selects
                // MAINCITY through the view-aware enterScene.
                WCGGUISceneMain.instance.regEnterDelegate
                (
                    delegate()
                    {
                        WCGGUISceneMain.instance.enterScene(SLGUIViewType.MAINCITY);
                    }
                );
            }
        }

        public void regBackAction(System.Action _action)
        {
            if (null == _action)
            {
                return;
            }

            // += combines actions, so registering twice runs both; unRegBackAction is the only
            // removal, and it drops all of them.
            _m_dOnBackAction += _action;
        }
		
        public void unRegBackAction()
        {
            _m_dOnBackAction = null;
        }
    }
    
    
    public abstract class _AWCGBasicAdditionUIScene : _AALBasicAdditionScene
    {
        protected _AWCGBasicAdditionUIScene() : base(ALGameModule.SLG)
        {
        }
    }
}
