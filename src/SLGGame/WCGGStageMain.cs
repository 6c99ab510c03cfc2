/*
 * Drives entry into and exit from the main-city stage. Entry sets up the camera and input, loads
 * the main 3D scene, then runs a coroutine that requests shared assets over several frames. After
 * that, three independent loads (UI scene init, world-map city data, city map with buildings) each
 * report to a step counter armed for 3. When all three have reported, the stage is marked inited:
 * at once, or after the loading screen finishes when arriving from login.
 */
using GarvaFen;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;


namespace SLGGame
{
	[Hotfix]
	public class WCGGStageMain : _NORRADORBasicGameStage
	{
		/// <summary>
		/// Counts the three parallel loads started in EnterMainSceneEnd; reset and re-armed on each
		/// entry.
		/// </summary>
		private ALStepCounter _m_scStepCounter;
		/// <summary>
		/// Optional callback run last in _onStageInitStepDone; cleared on quit, so it must be set
		/// again before each entry.
		/// </summary>
		private Action _m_dEnterOverDelegate;
		/// <summary>
		/// While true, progress is pushed to the login loading UI and completion waits for that UI;
		/// cleared in _onStageInitStepDone.
		/// </summary>
		private bool _m_fromLoginStage;

		private static WCGGStageMain _g_instance = new WCGGStageMain();


		protected WCGGStageMain()
		{
			_m_scStepCounter = new ALStepCounter();
		}


		public static WCGGStageMain instance 
		{
			get
			{
				if(_g_instance == null)
				{
					_g_instance = new WCGGStageMain();
				}
		
				return _g_instance;
			}
		}


		public void FromLoginStage()
		{
			this._m_fromLoginStage = true;
		}

		
		public override SLGStageType stageType
		{
			get{return SLGStageType.MAIN;}
		}


		public override bool needCheckTutorial
		{
			get{return true;}
		}


		public Action enterOverDelegate
		{
			get{ return this._m_dEnterOverDelegate; }
			set{ this._m_dEnterOverDelegate = value; }
		}


		protected override void _onEnterStage()
		{
			this._onEnterMainScene();
		}


		/// <summary>
		/// The confirmed text goes straight to CharacterMgr.RequestRename.
		/// </summary>
		public void showRename(string _initName)
		{
			SLGBasicUIWnd<WCGPGUIWndInputBox, WCGPGUIMonoInputBox>.instance
			.loadAndShowWnd("Enter your name：", "Confirm", _initName, 
			                delegate(string newName) { Singleton<CharacterMgr>.instance.RequestRename(newName);});
		}


		private void _onEnterMainScene()
		{
			// Reset first so counts left from a previous entry cannot fire MainCityContentDone
			// early.
			this._m_scStepCounter.resetStepInfo();
			this._m_scStepCounter.chgTotalStepCount(3);
			this._m_scStepCounter.regAllDoneDelegate(this.MainCityContentDone);

			Singleton<CityBuildCameraControl>.instance.Init(6, 10);
			Singleton<CityBuildCameraControl>.instance.setCameraMapInfo(SLGGameCommonInfo.instance.obj.mainCameraSettingInfo.cameraFocusPosition);
			WCGCameraController.instance.setCamera(SLGGameCommonInfo.instance.obj.mainCameraSettingInfo);

			Singleton<WCGInputListener>.instance.currentInput = new CityBuildInputListener();

			WCGGSceneIndex sceneIndex = new WCGGSceneIndex();
			sceneIndex.mainId = SLGGameCommonInfo.instance.obj.mainSceneIndex.mainId;
			sceneIndex.subId = SLGGameCommonInfo.instance.obj.mainSceneIndex.subId;

			// Progress goes to 70% here, 80% once the scene has loaded, and 90% once the shared
			// assets have been requested.
			if (this._m_fromLoginStage)
			{
				EnterMainStageProgress.SetProgress(0.7f, "70%", "#logining");
			}

			WCGGTDSceneMain.instance.enterScene(sceneIndex, delegate()
			{ 
				if (this._m_fromLoginStage)
				{
					EnterMainStageProgress.SetProgress(0.8f, "80%", "#logining");
				}
				// Coroutines need a MonoBehaviour host, so _AALMonoMain runs this one.
				_AALMonoMain.instance.StartCoroutine(this.LoadMainStageContent());
			});
		}


		private IEnumerator LoadMainStageContent()
		{
			SLGGameResModule.instance
						.loadAsset(DmConstant.WorldMapGroundAssetBundlePath);

			// Each yield resumes on the next frame, so the asset and sound-effect requests go out
			// one per frame.
			yield return null;

			Singleton<ManekiMgr>.instance.preLoadSfx(DmConstant.CloudSfxMainId, DmConstant.CloudSfxSubId, null);

			yield return null;

			Singleton<ManekiMgr>.instance.preLoadSfx(DmConstant.OptionTutorialMainId , DmConstant.OptionTutorialSubId, null);

			yield return null;

			SLGGameResModule.instance
						.loadAsset(DmConstant.CommonPrefabPath, delegate(bool _isSuc, ALAssetBundleObj _assetObj)
			{
				// Runs whenever the bundle load finishes, possibly after this coroutine has
				// already moved on to EnterMainSceneEnd.
				_assetObj.staticAssetBundle();
				Singleton<PointInfoCacheMgr>.instance.Init();
			});

			if (this._m_fromLoginStage)
			{
				EnterMainStageProgress.SetProgress(0.9f, "90%", "#logining");
			}

			yield return null;

			this.EnterMainSceneEnd();
		}


		private void EnterMainSceneEnd()
		{
			// Step one of three: the UI scene's init delegate adds a done step.
			WCGGUISceneMain.instance.enterScene(SLGUIViewType.MAINCITY, false);
			WCGGUISceneMain.instance
							.regInitDelegate(this._m_scStepCounter.addDoneStepCount);

			// Step two: if the world map is not entered, the city request is sent and the step is
			// counted at once; otherwise WorldMapMgr's enterCallback counts it later.
			if(!Singleton<WorldMapMgr>.instance.isEnter)
			{
				Singleton<WorldMapMgr>.instance.SendLoadWorldCity();
				this._m_scStepCounter.addDoneStepCount();
			}
			else
			{
				Singleton<WorldMapMgr>.instance.enterCallback = this._m_scStepCounter.addDoneStepCount;
			}

			Singleton<CityMapModel>.instance.LoadMap(delegate()
			{
				// Step three is counted even when InitBuilding throws, so the error shows a
				// message but stage entry still completes.
				try
				{
					CityBuildMgr.instance.InitBuilding();
				}
				catch(System.Exception ex)
				{
					UnityEngine.Debug.LogError("初始化建筑物发生错误:" + ex.Message);
					WCGPMesMgr.instance.showOneBtnMes("Fatal error InitBuilding！", "Confirm", null);
				}

				this._m_scStepCounter.addDoneStepCount();
			});
		}


		/// <summary>
		/// Runs once all three steps are done.
		/// </summary>
		private void MainCityContentDone()
		{
			if (this._m_fromLoginStage)
			{
				_AALMonoMain.instance.StartCoroutine(this.WaitforLoadingDone());
			}
			else
			{
				this._onStageInitStepDone();
			}
		}


		private IEnumerator WaitforLoadingDone()
		{
			Singleton<TutorialMgr>.instance.HideTutorialWnd(false);

			EnterMainStageProgress.EnterMainStageDone();

			// Polls once per frame; a novice-guide dialogue that becomes active meanwhile is
			// disabled while loading continues.
			while (!WCGPUIAddSceneLoading.instance.ProgressComplete)
			{
				if(SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.wnd != null
				   && SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.wnd.gameObject.activeSelf)
				{
					ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.wnd.gameObject, false);
				}

				yield return null;
			}

			if (WCGPUIAddSceneVersion.instance.isEntered)
			{
				WCGPUIAddSceneVersion.instance.quitScene();
			}

			this._onStageInitStepDone();

			// The login background is hidden one frame after the stage is marked inited, and the
			// tutorial window reappears after that.
			yield return null;

			GameObject loginBG = (_AALMonoMain.instance as WCGMainCameraMono).loginBG;

			if (loginBG != null)
			{
				loginBG.SetActive(false);
			}
			
			Singleton<TutorialMgr>.instance.ShowTutorialWnd(false);
		}


		protected override void _onQuitStage()
		{
			Singleton<WCGInputListener>.instance.currentInput = null;
			this._m_dEnterOverDelegate = null;
			Singleton<CityBuildCameraControl>.instance.Clear();
			CityBuildMgr.instance.Release();
			Singleton<WorldMapMgr>.instance.OnDiscard();

			//必须先关闭默认场景里的界面，否则会出问题
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();

			Singleton<TutorialMgr>.instance.Discard();

			PrefabCacheMgr.instance.discard();
		}


		protected void _onStageInitStepDone()
		{
			this._m_fromLoginStage = false;
            base.setStageInited();

			// A player name whose first character is '@' opens the rename box with an empty
			// initial name.
			if (Singleton<CharacterMgr>.instance.PlayerName.IndexOf('@') == 0)
				this.showRename(string.Empty);

			Singleton<OtherPlayerCityBuildingMgr>.instance.needRefreshTop = true;

			TransitionUtil.PlayerCloudSfx(false);

			if(this._m_dEnterOverDelegate != null)
			{
				this._m_dEnterOverDelegate();
			}

		}
	}
}
