/*
 * Loads the battle and reports on it. EnterScene stores the scene index and both callbacks, then
 * either finishes at once, when the scene is already inited, or starts entering. _onEnterScene
 * sets a two-step counter: one step for the 3D battle scene and one for the queued windows. Each
 * calls _onStepDone when it is in, and that reports the fraction done. The counter's all-done
 * delegate is setSceneInited. _onSceneInited shows the life bars, reports 1 and calls the loaded
 * notice. Quitting leaves the 3D scene and discards the life bar window.
 */
using System;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The battle's UI scene: it loads the battle's 3D scene and its windows (battle HUD, life bars, results),
	/// reporting progress from 0 to 1, and tells the loader when both are in.
	/// </summary>
	public class SLGBattleScene : _NORRADORBasicUIScene<SLGBattleScene>
	{
		private WCGGSceneIndex _m_sceneIndex;
		private Action _m_dLoadedNotice;
		private Action<float> _m_dProgressNotice;
		private ALStepCounter _m_stepCounter = new ALStepCounter();

		/// <summary>
		/// A scene already in (a replay from the result window) reports done at once.
		/// </summary>
		public void EnterScene(WCGGSceneIndex _sceneIndex, Action _loadedNotice, Action<float> _progressNotice)
		{
			_m_sceneIndex = _sceneIndex;
			_m_dLoadedNotice = _loadedNotice;
			_m_dProgressNotice = _progressNotice;
			if (isInited)
			{
				_onSceneInited();
				return;
			}
			enterScene();
		}

		protected override void _onEnterScene()
		{
			_m_stepCounter.resetStepInfo();
			// The two steps are the 3D scene and the window batch, so progress goes 0.5 and then
			// 1.
			_m_stepCounter.chgTotalStepCount(2);
			_m_stepCounter.regAllDoneDelegate(setSceneInited);
			WCGGTDSceneBattle.instance.enterScene(_m_sceneIndex, _onStepDone);
			SlgUIMgr.instance.AddInitUIObj(SLGBasicUIWnd<GUIWndBattle, GUIMonoBattleNew>.instance);
			SlgUIMgr.instance.AddInitUIObj(SLGBasicUIWnd<DMGGUIWndBattleResult, DMGGUIMonoBattleResult>.instance);
			SlgUIMgr.instance.AddInitUIObj(SLGBasicUIWnd<WCGGGUIWndBlood, WCGGGUIMonoBlood>.instance);
			SlgUIMgr.instance.AddInitUIObj(SLGBasicUIWnd<GUIWndReplaySettlement, GUIMonoReplaySettlement>.instance);
			SlgUIMgr.instance.loadAllObj(_onStepDone);
		}

		private void _onStepDone()
		{
			_m_stepCounter.addDoneStepCount();
			if (null != _m_dProgressNotice)
			{
				// The cast to float makes 1 of 2 give 0.5 instead of integer 0.
				_m_dProgressNotice((float)_m_stepCounter.doneStepCount / _m_stepCounter.totalStepCount);
			}
		}

		protected override void _onSceneInited()
		{
			SLGBasicUIWnd<WCGGGUIWndBlood, WCGGGUIMonoBlood>.instance.showWnd();
			// The notice is cleared before it runs, so it fires once per EnterScene.
			Action loaded = _m_dLoadedNotice;
			_m_dLoadedNotice = null;
			if (null != _m_dProgressNotice)
			{
				// On the replay path no step ran, so this is the only progress reported.
				_m_dProgressNotice(1f);
			}
			if (null != loaded)
			{
				loaded();
			}
		}

		protected override void _onQuitScene()
		{
			WCGGTDSceneBattle.instance.quitScene();
			SLGBasicUIWnd<WCGGGUIWndBlood, WCGGGUIMonoBlood>.instance.discard();
		}

		protected override void _onSceneCheckDone()
		{
		}

		protected override void _onEnterView(SLGUIViewType _viewType)
		{
		}

		public override SLGUISceneType sceneType
		{
			get { return SLGUISceneType.BATTLE; }
		}

		public override SLGUIViewType viewType
		{
			get { return SLGUIViewType.BATTLE; }
		}

		public override bool needCheckTutorial
		{
			get { return true; }
		}
	}
}
