using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The scene over the game that shows the out-of-combat tutorial window: the tutorial's own
    /// steps, or the step that points at the button leading toward it.
    /// </summary>
    public class WCGGGUIAddSceneOutCombatTutorial : _NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>
    {
        /// <summary>A shown tutorial: what it shows and its window.</summary>
        public class TutorialShow
        {
            public WCGBattleTutorialLevelInfo Info;
            public WCGGGUIWndOutCombatTutorial Wnd;
        }

        public TutorialShow currentTutorial { get; private set; }

        /// <summary>
        /// Shows a tutorial's window (the one shown before goes). A step that points at a button
        /// passes its click on to that button.
        /// </summary>
        public void showTutorial(WCGBattleTutorialLevelInfo _info)
        {
            if (null != currentTutorial && null != currentTutorial.Wnd)
            {
                currentTutorial.Wnd.discard();
            }
            TutorialShow show = new TutorialShow();
            show.Info = _info;
            show.Wnd = new WCGGGUIWndOutCombatTutorial(_info.assetPath, _info.assetName, _info.detailPath, _info.clickEvent);
            currentTutorial = show;
            if (!string.IsNullOrEmpty(_info.detailPath))
            {
                WCGTutorialUIPathRectDealer target = new WCGTutorialUIPathRectDealer(_info.detailPath);
                Singleton<TutorialMgr>.instance.clickAction = delegate
                {
                    Transform t = target.findTarget();
                    if (null != t)
                    {
                        ALUGUIEventTriggerListener.Get(t.gameObject).DoClickAction();
                    }
                };
            }
            if (!isEntered)
            {
                enterScene();
            }
            regInitDelegate(delegate
            {
                if (currentTutorial == show)
                {
                    show.Wnd.showWnd();
                }
            });
        }

        protected override void _onEnterScene()
        {
            setSceneInited();
        }

        protected override void _onQuitScene()
        {
            if (null != currentTutorial && null != currentTutorial.Wnd)
            {
                currentTutorial.Wnd.discard();
            }
            currentTutorial = null;
        }

        protected override void _onSceneInited()
        {
        }
    }
}
