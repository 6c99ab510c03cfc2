/*
 * Drives an out-of-combat tutorial. Each step change releases the movement mask and the triggers,
 * then exits the current step. If the tutorial is finished, it discards the tutorial, quits the
 * tutorial scene and closes the blank mask. Otherwise it enters the next step.
 */
using UnityEngine;


namespace SLGGame
{
    public class WCGGGUIWndOutCombatTutorial : _ATWCGGGUIWndTutoriallBase<WCGGGUIMonoTutorialWnd>
    {

        public WCGGGUIWndOutCombatTutorial(
	        string _assetPath,
	        string _assetName,
	        string _detailPath,
	        string _clickEvent) : base(_assetPath, _assetName, _detailPath, _clickEvent)
        {

        }


        protected override void _onHideWnd()
        {
	        base._onHideWnd();
	        _discardMovementMask(); //隐藏窗口时释放移动mask
        }


        protected override void _stepCrossFade()
        {
	        // Step changes are ignored until the window's view exists.
	        if (null == wnd)
		        return;

	        //教程步骤的切换
	        _discardMovementMask(); //切换步骤时也释放使用中的mask
	        _clearTutorialTrigger();

	        if (_m_oCurStepObj != null)
	        {
		        _ExitCurStep();

		        //结束教程
		        if (_checkEndofTutorial())
		        {
			        // The tutorial ends here without entering another step.
			        discard();
			        _NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.quitScene();
					GUIWndBlankMask.instance.CloseWindow(false);
					return;
		        }
	        }

	        _enterNewStep(true, true);
        }

        protected override bool beforeEnterNewStep()
        {
	        return true;
        }

        protected override void afterEnterNewStep()
        {

        }
    }
}
