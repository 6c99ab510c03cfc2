/*
 * Defines the game's UI scenes: a version overlay, a loading overlay, and tutorial, main and
 * test-battle scenes, each reached through a lazily created static instance. Every scene but the
 * loading overlay queues or loads its windows in _onEnterScene and passes setSceneInited on as the
 * completion callback, so the scene's initialised work runs only after loading. The public
 * enterScene(view, hasEnter) overloads resolve a NONE view, then call enterView on a scene already
 * entered or store the view and enter the scene. _onEnterView ignores a repeat of the current
 * view. _refreshView pushes the window that TutorialMgr maps to the current view, with hasEnter
 * holding that push back.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// Addition scene that fills the version window with client, server and resource version
    /// strings once the window has loaded.
    /// </summary>
    public class WCGPUIAddSceneVersion : _NORRADORBasicAdditionUIScene<WCGPUIAddSceneVersion>
    {
        protected override void _onEnterScene()
        {
            // Passing setSceneInited as the load callback means the scene is only marked
            // initialised after the window has finished loading.
            SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.load(setSceneInited);
        }

        protected override void _onQuitScene()
        {
            SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.discard();
        }

        protected override void _onSceneInited()
        {
            SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.showWnd();
            setClientVersion(ALSOGlobalSetting.Instance.ClientVersionInfo);

            // With no server resource version, both labels get empty strings written straight to
            // the window, bypassing setServerVersion, so "Server V0" is not shown on this path.
            if (string.IsNullOrEmpty(SLGGameResModule.instance.serverResVersion))
            {
                SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.setServerVersion(string.Empty);
                SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.setAssetsVersion(string.Empty);
            }
            else
            {
                setServerVersion(SLGGameResModule.instance.serverResVersion);
                setAssetsVersion(SLGGameResModule.instance.remoteVersionNum);
            }
        }

        public void setClientVersion(WCGClientInfo _clientVersionInfo)
        {
            // A null info leaves this empty, so the client label is cleared rather than left
            // unchanged.
            string version = string.Empty;
            if (null != _clientVersionInfo)
            {
                // Produces "<platType> V<major>.<minor>.<revision>.<last>", where the last field
                // is buildVersion + PlatAddBuildVersion.
                version = string.Format("{0} V{1}.{2}.{3}.{4}",
                    ALSOGlobalSetting.Instance.platType,
                    _clientVersionInfo.majorVersion,
                    _clientVersionInfo.minorVersion,
                    _clientVersionInfo.revisionVersion,
                    _clientVersionInfo.buildVersion + ALSOGlobalSetting.Instance.PlatAddBuildVersion);
            }

            SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.setClientVersion(version);
        }

        public void setServerVersion(string _serverVersion)
        {
            // An empty or null value shows "Server V0"; otherwise the value is appended, so "12"
            // gives "Server V12".
            string version = string.IsNullOrEmpty(_serverVersion) ? "Server V0" : "Server V" + _serverVersion;
            SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.setServerVersion(version);
        }

        public void setAssetsVersion(long _assetsVersion)
        {
            // The long is appended in decimal, so 305 gives "Res V305".
            string version = "Res V" + _assetsVersion;
            SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.setAssetsVersion(version);
        }
    }

    /// <summary>
    /// Full UI scene for the tutorial; its view type starts unset and is filled by enterScene or
    /// _onEnterView.
    /// </summary>
    public class GUISceneTutorial : _NORRADORBasicUIScene<GUISceneTutorial>
    {
        private SLGUIViewType _m_eViewType;
        /// <summary>
        /// When true, _refreshView skips the tutorial window push; every enterScene call overwrites
        /// it from its _hasEnter argument.
        /// </summary>
        private bool hasEnter = false;
        
        protected override void _onEnterScene()
        {
            Global.Runmark = true;

            // Registers LoadTextureCallBack, which points the hero show camera's target texture at
            // ActorExhibitionMgr's LoadTex.
            Singleton<ActorExhibitionMgr>.instance.InitLoadTexture(LoadTextureCallBack);
            SlgUIMgr.instance.AddInitUIObj(SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance);

            // The main window is queued with AddInitUIObj before loadAllObj is called with
            // setSceneInited as its completion callback.
            SlgUIMgr.instance.loadAllObj(setSceneInited);
        }

        private void LoadTextureCallBack()
        {
            Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.heroShowCamera.targetTexture = Singleton<ActorExhibitionMgr>.instance.LoadTex;
        }
        
        protected override void _onSceneInited()
        {
            // The common prefab's asset is passed to staticAssetBundle without checking isSuc, and
            // _refreshView runs right away rather than waiting for this load.
            SLGGameResModule.instance.loadAsset(DmConstant.CommonPrefabPath, (isSuc, _assetObj) => { _assetObj.staticAssetBundle(); });
            _refreshView();
        }

        protected override void _onQuitScene()
        {
        }

        protected void _refreshView()
        {
            // Pushes the window that TutorialMgr maps to the view's integer value, but only when a
            // mapping exists and hasEnter is false.
            if(Singleton<TutorialMgr>.instance.ViewTypeToUIName.ContainsKey((int) _m_eViewType) && hasEnter == false)
            {
                string baseName = Singleton<TutorialMgr>.instance.ViewTypeToUIName[(int)_m_eViewType];
                SlgUIMgr.instance.PushWindow(baseName);
            }
        }

        public override SLGUISceneType sceneType
        {
            get { return SLGUISceneType.TUTORIAL; }
        }

        public override SLGUIViewType viewType
        {
            get { return _m_eViewType; }
        }

        public override bool needCheckTutorial
        {
            get { return true; }
        }
        
        /// <summary>
        /// A NONE view falls back to the stored view and then to TUTORIAL. An entered scene
        /// switches view through enterView; otherwise the view is stored first, so the _refreshView
        /// in _onSceneInited sees it.
        /// </summary>
        public void enterScene(SLGUIViewType _viewType, bool _hasEnter = false)
        {
            if(_viewType == SLGUIViewType.NONE)
            {
                _viewType = _m_eViewType;
            }

            if (_viewType == SLGUIViewType.NONE)
            {
                _viewType = SLGUIViewType.TUTORIAL;
            }

            hasEnter = _hasEnter;
            
            if (isEntered)
            {
                enterView(_viewType);
            }
            else
            {
                _m_eViewType = _viewType;
                enterScene();
            }
        }

        protected override void _onEnterView(SLGUIViewType _viewType)
        {
            // Repeating the current view returns early, so its window is not pushed again.
            if (_m_eViewType.Equals(_viewType))
            {
                return;
            }

            _m_eViewType = _viewType;

            _refreshView();
        }

        protected override void _onSceneCheckDone()
        {
        }
    }
    
    
    /// <summary>
    /// Addition scene that only shows the loading window on entry and hides it on quit; it never
    /// calls setSceneInited itself.
    /// </summary>
    public class WCGGUISceneLoading : _NORRADORBasicAdditionUIScene<WCGGUISceneLoading>
    {
        /// <summary>
        /// Value handed to the loading window's ShowWndInTime on every entry; nothing here changes
        /// it.
        /// </summary>
        private float _m_LoadingTime = 1.2f;
        
        protected override void _onEnterScene()
        {
            SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>.instance.ShowWndInTime(_m_LoadingTime);
        }

        protected override void _onQuitScene()
        {
            SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>.instance.hideWnd();
        }

        protected override void _onSceneInited()
        {
        }
    }
    
    public partial class WCGGUISceneMain : _NORRADORBasicUIScene<WCGGUISceneMain>
    {
        /// <summary>
        /// Starts as MAINCITY, so the first enterScene with NONE opens the main city.
        /// </summary>
        private SLGUIViewType _m_eViewType = SLGUIViewType.MAINCITY;
        /// <summary>
        /// View the roots were last switched for; reset to NONE on every entry, so the first
        /// _refreshView always runs the switch.
        /// </summary>
        private SLGUIViewType mainType;
        private bool hasEnter = false;

        /// <summary>
        /// Finds the object by name on first use and caches it; _onQuitScene destroys it and clears
        /// the cache, so the next access searches again.
        /// </summary>
        public GameObject MainCityRoot
        {
            get
            {
                if (mainCityRoot == null)
                {
                    mainCityRoot = ALCommon.GetObjectByName("MainCityRoot");
                }

                return mainCityRoot;
            }
        }
        public GameObject MapRoot
        {
            get
            {
                if (mapRoot == null)
                {
                    mapRoot = ALCommon.GetObjectByName("MapRoot");
                }

                return mapRoot;
            }
        }
        public SLGUIViewType MainType
        {
            get
            {
                return mainType;
            }
        }
        
        protected override void _onEnterScene()
        {
            Global.Runmark = true;
            mainType = SLGUIViewType.NONE;
            Singleton<ActorExhibitionMgr>.instance.InitLoadTexture(LoadTextureCallBack);
            
            SlgUIMgr.instance.AddInitUIObj(SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance);
            
            SlgUIMgr.instance.loadAllObj(setSceneInited);
        }

        private void LoadTextureCallBack()
        {
            Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.heroShowCamera.targetTexture = Singleton<ActorExhibitionMgr>.instance.LoadTex;
        }
        
        protected override void _onSceneInited()
        {
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd();
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showWnd();
            
            Singleton<ManekiMgr>.instance.InitPreLoadSfx();
            
            // Entering straight into MAINCITY sets hasEnter. _refreshView then pushes the tutorial
            // window only when the top window is a different NORMAL-layer window.
            if (_m_eViewType == SLGUIViewType.MAINCITY)
            {
                hasEnter = true;
            }
            
            _refreshView();
        }

        protected override void _onQuitScene()
        {
            SlgUIMgr.instance.discardAllObj();
            
            // Both roots are destroyed and their references cleared, so MainCityRoot and MapRoot
            // look them up by name again on the next entry.
            GameObject.Destroy(mainCityRoot);
            GameObject.Destroy(mapRoot);
            mapRoot = null;
            mainCityRoot = null;
        }

        protected void _refreshView()
        {
            // While the world map is entered, a MAINCITY request is turned into WORLDMAP.
            if (_m_eViewType == SLGUIViewType.MAINCITY && Singleton<WorldMapMgr>.instance.isEnter)
            {
                _m_eViewType = SLGUIViewType.WORLDMAP;
            }
            
            // Roots and windows are only switched when the view differs from mainType.
            if (mainType != _m_eViewType)
            {
                switch (_m_eViewType)
                {
                    case SLGUIViewType.MAINCITY:
                    {
                        MapRoot.SetActive(false);
                        MainCityRoot.SetActive(true);
                        ALUGUICommon.setGameObjEnable(BuildingBubbleMgr.buildingRoot, true);
                        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity(true, false, false, true);
                        // Each city map refreshes its unlock state first; maps in UnLock or Fog
                        // state are counted, and the unlock window opens if at least one is.
                        int count = 0;
                        foreach (var unlockMap in Singleton<CityMapModel>.instance.CityMapIdDict)
                        {
                            unlockMap.Value.CheackUnlockState();
                            if (unlockMap.Value.UnLockState == CityMapUnlockState.UnLock||unlockMap.Value.UnLockState == CityMapUnlockState.Fog)
                            {
                                count++;
                            }
                        }

                        if (count > 0)
                        {
                            SLGBasicUIWnd<GuiWndCityMapUnlock,GuiMonoCityMapUnlock>.instance.showWnd();
                        }
                    }
                    break;
                    case SLGUIViewType.WORLDMAP:
                    {
                        // Hides the building bubbles and function menu, activates the map root,
                        // then closes the city map unlock window if it is open.
                        ALUGUICommon.setGameObjEnable(BuildingBubbleMgr.buildingRoot, false);
                        SLGBasicUIWnd<CityBuildGuiWndBuildingFuncMenu, CityBuildGuiMonoBuildingFuncMenu>.instance.hideWnd();
                        MainCityRoot.SetActive(false);
                        MapRoot.SetActive(true);
                        Singleton<WorldMapMgr>.instance.OnEnter();
                        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity(false, false, false, true);
                        if (SLGBasicUIWnd<GuiWndCityMapUnlock, GuiMonoCityMapUnlock>.instance.isShow)
                        {
                            SLGBasicUIWnd<GuiWndCityMapUnlock,GuiMonoCityMapUnlock>.instance.hideWnd();
                        }
                    }
                        break;
                }
            }

            // The tutorial mapping key is the view's integer value, except that WORLDMAP always
            // uses key 2.
            int enumId = (int) _m_eViewType;
            if (_m_eViewType == SLGUIViewType.WORLDMAP)
            {
                enumId = 2;
            }
            // The top window of the UI context decides the push. With hasEnter false, the mapped
            // window is always pushed. Otherwise it is pushed only when the top window is not
            // already that window and is on the NORMAL layer, since && binds tighter than ||.
            string showUIName = SlgUIMgr.instance.UiContext.Peek();
            IUIController wndScript = SlgUIType.GetWnd(showUIName);
            if (Singleton<TutorialMgr>.instance.ViewTypeToUIName.ContainsKey(enumId))
            {
                if (hasEnter == false || showUIName.Equals(Singleton<TutorialMgr>.instance.ViewTypeToUIName[enumId]) == false && wndScript.wndLayer == EALUIWndLayer.NORMAL)
                {
                    string baseName = Singleton<TutorialMgr>.instance.ViewTypeToUIName[enumId];
                    SlgUIMgr.instance.PushWindow(baseName);
                }
            }

            // mainType is recorded only when the key is 2; for any other key it keeps its value,
            // so the root switch above runs again on the next refresh.
            if (enumId == 2)
            {
                mainType = _m_eViewType;
            }
        }

        /// <summary>
        /// Runs _refreshView first, so a MAINCITY view redirected to WORLDMAP reaches RefreshStage
        /// as false.
        /// </summary>
        public void AfterTDScene()
        {
            _refreshView();
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.RefreshStage(_m_eViewType == SLGUIViewType.MAINCITY);
            
        }
        
        public override SLGUISceneType sceneType
        {
            get { return SLGUISceneType.MAIN; }
        }

        public override SLGUIViewType viewType
        {
            get { return _m_eViewType; }
        }

        public override bool needCheckTutorial
        {
            get { return true; }
        }

        
        /// <summary>
        /// A NONE view falls back to the stored view and then to MAINCITY; otherwise it behaves
        /// like the tutorial scene's enterScene.
        /// </summary>
        public void enterScene(SLGUIViewType _viewType, bool _hasEnter = false)
        {
            if(_viewType == SLGUIViewType.NONE)
            {
                _viewType = _m_eViewType;
            }

            if (_viewType == SLGUIViewType.NONE)
            {
                _viewType = SLGUIViewType.MAINCITY;
            }

            hasEnter = _hasEnter;

            if (isEntered)
            {
                enterView(_viewType);
            }
            else
            {
                _m_eViewType = _viewType;
                
                enterScene();
            }
        }

        protected override void _onEnterView(SLGUIViewType _viewType)
        {
            // Repeating the current view returns early, leaving roots and windows untouched.
            if (_m_eViewType.Equals(_viewType))
            {
                return;
            }

            _m_eViewType = _viewType;

            _refreshView();
        }

        protected override void _onSceneCheckDone()
        {
        }
        
    }
    
    /// <summary>
    /// Battle scene whose initialisation waits on a one-step counter that the UI load completes.
    /// </summary>
    public class WCGGUISceneTestBattle : _NORRADORBasicUIScene<WCGGUISceneTestBattle>
    {
        //  External variable
        private SLGUIViewType _m_eViewType;
        /// <summary>
        /// Never assigned in this class, so it stays false and _refreshView pushes the mapped
        /// window whenever one exists.
        /// </summary>
        private bool hasEnter = false;

        protected override void _onEnterScene()
        {
            // One-step counter: loadAllObj's completion adds the single step, which fires
            // setSceneInited.
            ALStepCounter _stepCounter = new ALStepCounter();
            _stepCounter.resetStepInfo();
            _stepCounter.chgTotalStepCount(1);
            _stepCounter.regAllDoneDelegate(setSceneInited);
            
            //  临时处理
            if(SLGBasicUIWnd<GUIWndBattle, GUIMonoBattleNew>.instance.isLoaded == false)
            {
                // If the battle window is not loaded yet, the blood window is shown and four
                // windows are queued before loadAllObj. Otherwise nothing new is queued here.
                SLGBasicUIWnd<WCGGGUIWndBlood, WCGGGUIMonoBlood>.instance.showWnd();
                SlgUIMgr.instance.AddInitUIObj(SLGBasicUIWnd<GUIWndBattle, GUIMonoBattleNew>.instance);
                SlgUIMgr.instance.AddInitUIObj(SLGBasicUIWnd<DMGGUIWndBattleResult, DMGGUIMonoBattleResult>.instance);
                SlgUIMgr.instance.AddInitUIObj(SLGBasicUIWnd<WCGGGUIWndBlood, WCGGGUIMonoBlood>.instance);
                SlgUIMgr.instance.AddInitUIObj(SLGBasicUIWnd<GUIWndReplaySettlement, GUIMonoReplaySettlement>.instance);
            }
            SlgUIMgr.instance.loadAllObj(_stepCounter.addDoneStepCount);
        }
        
        protected override void _onQuitScene()
        {
        }


        protected override void _onSceneInited()
        {
            
        }
    
        public override SLGUISceneType sceneType
        {
            get
            {
                return SLGUISceneType.BATTLE;
            }
        }
        
        public override SLGUIViewType viewType
        {
            get
            {
                return _m_eViewType;
            }
        }
        
        public override bool needCheckTutorial
        {
            get
            {
                return true;
            }
        }

        protected override void _onSceneCheckDone()
        {
        }

        protected override void _onEnterView(SLGUIViewType _viewType)
        {
            if (_m_eViewType.Equals(_viewType))
            {
                return;
            }

            _m_eViewType = _viewType;
            // Logs each newly applied view as a warning.
            Debug.LogWarning(_m_eViewType);
            
            _refreshView();
        }
        
        protected void _refreshView()
        {
            if(Singleton<TutorialMgr>.instance.ViewTypeToUIName.ContainsKey((int) _m_eViewType) && hasEnter == false)
            {
                string baseName = Singleton<TutorialMgr>.instance.ViewTypeToUIName[(int)_m_eViewType];
                SlgUIMgr.instance.PushWindow(baseName);
            }
        }
    }
}
