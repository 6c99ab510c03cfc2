/*
 * Runs the tutorial stage. Entering swaps in the tutorial map input and camera, then loads the
 * tutorial map scene at the main scene index, then the tutorial UI scene. Only when that UI is
 * inited does it start TutorialMapMgr and mark the stage inited. Quitting undoes these steps.
 */
using GarvaFen;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// The tutorial stage: the scripted tutorial map with its camera and input, shown through the
    /// tutorial UI scene; the forced tutorial runs on it.
    /// </summary>
    [Hotfix]
    public class GStageTutorial : _NORRADORBasicGameStage
    {
        /// <summary>
        /// Created on the first read of instance and reused after that.
        /// </summary>
        private static GStageTutorial _g_instance;

        public static GStageTutorial instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new GStageTutorial();
                }
                return _g_instance;
            }
        }

        public override SLGStageType stageType
        {
            get { return SLGStageType.TUTORIAL; }
        }

        public override bool needCheckTutorial
        {
            get { return true; }
        }

        protected override void _onEnterStage()
        {
            Singleton<WCGInputListener>.instance.currentInput = new TutorialMapInputListener();
            TutorialMapCameraControl.instance.Init(3.5f, 6f);
            WCGGSceneIndex sceneIndex = new WCGGSceneIndex();
            sceneIndex.mainId = SLGGameCommonInfo.instance.obj.mainSceneIndex.mainId;
            sceneIndex.subId = SLGGameCommonInfo.instance.obj.mainSceneIndex.subId;
            // The callbacks are nested so that the UI scene is entered only after the map scene is
            // ready, and the stage counts as inited only after both are ready.
            WCGGTDSceneTutorial.instance.enterScene(sceneIndex, delegate
            {
                GUISceneTutorial.instance.enterScene(SLGUIViewType.TUTORIAL, false);
                GUISceneTutorial.instance.regInitDelegate(delegate
                {
                    Singleton<TutorialMapMgr>.instance.OnEnter();
                    setStageInited();
                    // A new player's first stage after the login: the login's loading bar ends here.
                    EnterMainStageProgress.EnterMainStageDone();
                });
            });
        }

        protected override void _onQuitStage()
        {
            Singleton<TutorialMapMgr>.instance.OnQuit();
            Singleton<WCGInputListener>.instance.currentInput = null;
            TutorialMapCameraControl.instance.Clear();
            // The stage can be quit before the map scene's callback has entered the UI scene, so
            // the UI is quit only if it was entered.
            if (GUISceneTutorial.instance.isEntered)
            {
                GUISceneTutorial.instance.quitScene();
            }
            WCGGTDSceneTutorial.instance.quitScene();
        }
    }
}
