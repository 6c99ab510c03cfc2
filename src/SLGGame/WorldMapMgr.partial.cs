/*
 * Keeps the world map view in step with the camera and with the map messages. Init reads the
 * canvas size, the object tables and my city's tile, then loads the ground asset; isShow is set
 * once it arrives, and entering can finish before or after that. While entered, each change of the
 * screen-centre tile runs _refreshGround, which takes pooled ground and top sprites for every tile
 * in the show window not yet in mapObjsRef. Tile data comes from grand map blocks loaded on
 * demand, and _onGrandMapLoaded redraws once a block arrives. SetTopObj draws a tile's object and
 * attaches one pooled tag by kind, PushBackWnd returns the tags, and GridCanPlace tests my city's
 * footprint against world city areas, server objects and unplaceable tiles.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// The world map's state: the tiles shown around the camera, their top objects and tags,
    /// the selection, and the handlers of the map messages.
    /// </summary>
    public partial class WorldMapMgr : Singleton<WorldMapMgr>
    {
        public static DelegateBridge __Hotfix0_OnEnterEx;
        public static DelegateBridge __Hotfix0_OnQuit;
        public static DelegateBridge __Hotfix0_clearCache;
        public static DelegateBridge __Hotfix0_OnDiscard;
        public static DelegateBridge __Hotfix0_InitRefObjDic;
        public static DelegateBridge __Hotfix0_GetArrayCoordinates;
        public static DelegateBridge __Hotfix0_GetArrayToScreenCoordinates;
        public static DelegateBridge __Hotfix0_SetClickPos;
        public static DelegateBridge __Hotfix0_OnClick;
        public static DelegateBridge __Hotfix0_ClickViewMarching;
        public static DelegateBridge __Hotfix0_SetSelectMarchingAndStart;
        public static DelegateBridge __Hotfix0_StarShowMarching;
        public static DelegateBridge __Hotfix0_GetOtherBaseInfoCallBack;
        public static DelegateBridge __Hotfix0_CleanShowMarching;
        public static DelegateBridge __Hotfix0_StopShowMarching;

        /// <summary>
        /// OnUpdate and _onGrandMapLoaded do nothing unless both isEnter and isShow are true.
        /// </summary>
        public bool isEnter;
        /// <summary>
        /// The ground-load callback in Init sets isShow only while isInit is true.
        /// </summary>
        public bool isInit;
        public bool isShow;
        public bool showCloud;
        public bool isMoving;
        public bool isOp;
        /// <summary>Whether my city may move to the chosen tile: 0 no, 1 yes, 2 yes but into a world city's danger area.</summary>
        public int canMove;
        public Action enterCallback;
        /// <summary>
        /// One-shot: DoneCamera clears it before invoking it, so a callback that sets a new one
        /// keeps it for the next camera stop.
        /// </summary>
        public Action afterMoveCamera;

        public bool ViewMarching { get; set; }
        public MarchingAirShipMono SelectMarchingShowMono { get; set; }

        private Camera camera;
        private float width;
        private float height;
        /// <summary>
        /// Half the full canvas size once Init reads a laid-out canvas; otherwise this default
        /// stays.
        /// </summary>
        private Vector2 canvasResolution = new Vector2(640f, 360f);
        private Vector2 resDeltaEx = new Vector2(60f, 60f);
        private GameObject detailMapRoot;
        /// <summary>
        /// Replaced in Init by the first table object whose element maps to PlayerCity; its occupy
        /// is the footprint side that GridCanPlace tests.
        /// </summary>
        private GroundMapObjectRef myCity = new GroundMapObjectRef { id = 0, occupy = 1 };
        private Vector2 myCityPos;
        private List<Vector2> fourPoint;

        private Vector2 clickPos = new Vector2(-1f, -1f);
        private Vector2 lastOpCoordinate = new Vector2(-1f, -1f);
        private Vector2 lastTipCoordinate = new Vector2(-1f, -1f);
        /// <summary>
        /// Screen-centre tile last processed; OnUpdate returns early while it is unchanged, and
        /// _onGrandMapLoaded redraws around it.
        /// </summary>
        private Vector2 lastCenterCoordinate;
        /// <summary>
        /// Centre at the last area reload; a later centre more than half of MapRefreshRadius away
        /// from it triggers another reload.
        /// </summary>
        private Vector2 lastRefreshCoordinate;
        private Vector2 enterCoorinate = new Vector2(-1f, -1f);
        private Vector2 opPosition;
        private Vector2 moveCityPosition;
        private bool enterContainOp;
        private bool enterMoveDelta = true;
        private bool isCertainType;
        private bool moveCamera;
        private bool isReEnter;
        private bool isLoadingData;
        private bool isDoneMoveCamera;
        private bool refreshTopObjVersion;
        /// <summary>
        /// Block index of the last refreshed centre; starting at -1 makes the first refresh count
        /// as a block change and call RefreshTopObj.
        /// </summary>
        private int lastIndex = -1;
        private long otherPlayerId;
        private WorldMapMenuType worldMapMenuType = WorldMapMenuType.None;

        private Dictionary<int, GroundMapObjectRef> refObjDic = new Dictionary<int, GroundMapObjectRef>();
        private Dictionary<int, int> resIDToObjID = new Dictionary<int, int>();
        /// <summary>
        /// Maps a tile to the anchor tile of the world city whose area covers it; FindGrandMap and
        /// GridCanPlace read it.
        /// </summary>
        private Dictionary<Vector2, Vector2> belongAreaDic = new Dictionary<Vector2, Vector2>(vector2Comparer);
        /// <summary>
        /// Tiles for which GridCanPlace answers 2 instead of 1.
        /// </summary>
        private HashSet<Vector2> dangerArea = new HashSet<Vector2>(vector2Comparer);
        /// <summary>
        /// Tile record of every tile already drawn; an entry here makes _refreshGround skip the
        /// tile and lets SetTopObj act on it.
        /// </summary>
        private Dictionary<Vector2, GroundMapRefObj> mapObjsRef = new Dictionary<Vector2, GroundMapRefObj>(vector2Comparer);
        private Dictionary<Vector2, GameObject> mapObjs = new Dictionary<Vector2, GameObject>(vector2Comparer);
        private Dictionary<Vector2, GameObject> mapTopObjs = new Dictionary<Vector2, GameObject>(vector2Comparer);
        /// <summary>
        /// Top object ids of None or Mountain element, recorded when a tile is first drawn.
        /// </summary>
        private Dictionary<Vector2, short> mapDec = new Dictionary<Vector2, short>(vector2Comparer);
        private Dictionary<GameObject, GuiWndAtlasSprite> mapSprites = new Dictionary<GameObject, GuiWndAtlasSprite>();
        private Dictionary<int, GameObject> subBottom = new Dictionary<int, GameObject>();
        private Dictionary<Vector2, GameObject> commonPrefDic = new Dictionary<Vector2, GameObject>(vector2Comparer);
        private Dictionary<Vector2, WorldMapMenuResType> curShowDic = new Dictionary<Vector2, WorldMapMenuResType>(vector2Comparer);
        private Dictionary<Vector2, WorldMapMenuResType> lastShowDic = new Dictionary<Vector2, WorldMapMenuResType>(vector2Comparer);
        private List<Vector2> vecList = new List<Vector2>();
        /// <summary>
        /// At most one pooled tag per tile in each of these tag dictionaries; PushBackWnd returns
        /// them to PointInfoCacheMgr.
        /// </summary>
        private Dictionary<Vector2, GUIWndMobPointInfo> mobPointInfoDic = new Dictionary<Vector2, GUIWndMobPointInfo>(vector2Comparer);
        private Dictionary<Vector2, GUIWndResourcePointInfo> resPointInfoDic = new Dictionary<Vector2, GUIWndResourcePointInfo>(vector2Comparer);
        private Dictionary<Vector2, GUIWndPlayerCityPointInfo> playerCityPointInfoDic = new Dictionary<Vector2, GUIWndPlayerCityPointInfo>(vector2Comparer);
        private Dictionary<Vector2, GUIWndWorldCityPointInfo> worldCityPointInfoDic = new Dictionary<Vector2, GUIWndWorldCityPointInfo>(vector2Comparer);
        private Dictionary<Vector2, GUIWndWorldMapGrid> worldCityGridPrefDic = new Dictionary<Vector2, GUIWndWorldMapGrid>(vector2Comparer);
        private List<MarchingPathMono> marchingPathMonoList = new List<MarchingPathMono>();

        private Action _m_GarrisonWallCallBack;
        private Action _m_WithdrawGarrisonWallCallBack;
        private Action _m_LoadedWorldMap;
        private bool _m_LoadWorldCityRefreshMarch;
        private Action<PlayerBaseInfo> _m_GetOtherBaseInfoCallBack;
        private Action<long> _m_TaskMonsterCallBack;

        /// <summary>
        /// Reads the tables and the camera, then loads the ground; the map shows (isShow) once it
        /// is in, entering at once when OnEnter already ran.
        /// </summary>
        private void Init()
        {
            camera = WCGCameraController.instance.controlCamera;
            width = 2.56f;
            height = 1.28f;
            Canvas canvas = Singleton<WCGGame>.instance.mainCamera.fullCanvas;
            RectTransform rect = null == canvas ? null : canvas.transform as RectTransform;
            // Only a canvas with a positive width overrides the default, so a missing or
            // not-yet-laid-out canvas keeps the default resolution.
            if (null != rect && rect.rect.width > 0f)
            {
                canvasResolution = new Vector2(rect.rect.width / 2f, rect.rect.height / 2f);
            }
            // Cleared before the tables are read again, so placement areas and pending block loads
            // from an earlier session do not carry over.
            belongAreaDic.Clear();
            dangerArea.Clear();
            _m_grandMapWaiting.Clear();
            mapObjsRef.Clear();
            InitRefObjDic();
            // The first match in dictionary enumeration order wins.
            foreach (GroundMapObjectRef objRef in refObjDic.Values)
            {
                if (BelongType(objRef.mapObjectElement) == WorldMapMenuResType.PlayerCity)
                {
                    myCity = objRef;
                    break;
                }
            }
            fourPoint = GetFourPoint();
            GameObject mapRoot = WCGGUISceneMain.instance.MapRoot;
            // A new root is made on each Init; without a MapRoot it stays at the scene root.
            detailMapRoot = new GameObject("DetailMapRoot");
            if (null != mapRoot)
            {
                detailMapRoot.transform.SetParent(mapRoot.transform, false);
            }
            // The centre starts at my city's tile, so OnUpdate only refreshes once the camera
            // centre moves off it.
            lastCenterCoordinate = Singleton<CharacterMgr>.instance.Pos;
            myCityPos = GetArrayToScreenCoordinates(lastCenterCoordinate);
            // _isSuc is not checked: any completion sets isShow, but only while isInit is true and
            // isShow is not already set; OnEnterEx runs here only if entering already happened.
            SLGGameResModule.instance.loadAsset(DmConstant.WorldMapGroundAssetBundlePath, delegate(bool _isSuc, ALAssetBundleObj _assetObj)
            {
                if (!isInit || isShow)
                {
                    return;
                }
                isShow = true;
                if (isEnter)
                {
                    OnEnterEx(true);
                }
            });
        }

        /// <summary>Each frame: follow the camera centre, show the tiles around it, reload the area when far.</summary>
        private void OnUpdate(object _obj)
        {
            if (!isEnter || !isShow || null == camera)
            {
                return;
            }
            // The tile under the middle of the screen.
            Vector2 center = GetArrayCoordinates(new Vector2(Screen.width / 2f, Screen.height / 2f));
            if (center == lastCenterCoordinate)
            {
                return;
            }
            lastCenterCoordinate = center;
            _refreshGround(center);
            RefreshPointAndFouceTip(false);
            // Reloads are held back while isMoving; for example, with a MapRefreshRadius of 20 the
            // area reloads after the centre drifts more than 10 tiles from the last reload point.
            if (!isMoving && Vector2.Distance(center, lastRefreshCoordinate) > DmConstant.MapRefreshRadius / 2f)
            {
                lastRefreshCoordinate = center;
                SendLoadWorldCity(-1, null, false);
            }
        }

        private void OnReconnect(object _obj)
        {
            // Reloads the current area only while the map is entered.
            if (isEnter)
            {
                SendLoadWorldCity(-1, null, true);
            }
        }

        private void DoneCamera(object _obj)
        {
            // Set before the camera check, so a stop is recorded even when no camera is available.
            isDoneMoveCamera = true;
            if (null == camera)
            {
                return;
            }
            lastCenterCoordinate = GetArrayCoordinates(new Vector2(Screen.width / 2f, Screen.height / 2f));
            _refreshGround(lastCenterCoordinate);
            // isReEnter forces one reload and is consumed here; otherwise the same half-radius
            // rule as OnUpdate applies.
            if (isReEnter || Vector2.Distance(lastCenterCoordinate, lastRefreshCoordinate) > DmConstant.MapRefreshRadius / 2f)
            {
                isReEnter = false;
                lastRefreshCoordinate = lastCenterCoordinate;
                SendLoadWorldCity(-1, null, true);
            }
            RefreshPointAndFouceTip(true);
            if (null != afterMoveCamera)
            {
                Action call = afterMoveCamera;
                afterMoveCamera = null;
                call();
            }
        }

        private void UpdateSimulateMonster(object _obj)
        {
            // Last top objects are refreshed before the current ones; the resource handler below
            // does the same.
            RefreshLastTopObj();
            RefreshTopObj();
        }

        private void UpdateSimulateResource(object _obj)
        {
            RefreshLastTopObj();
            RefreshTopObj();
        }

        private void RefreshCityPos(object _obj)
        {
            // Recomputes my city's screen position from the player's tile, then reloads the area.
            myCityPos = GetArrayToScreenCoordinates(Singleton<CharacterMgr>.instance.Pos);
            SendLoadWorldCity(-1, null, true);
        }

        private void UpdateWorldCityInfo(object _obj)
        {
            // Pushes the latest WorldCityInfo into each shown world city tag, matched through the
            // tile's object relateId; tags whose city is unknown keep their old info.
            foreach (KeyValuePair<Vector2, GUIWndWorldCityPointInfo> pair in worldCityPointInfoDic)
            {
                GroundMapObjectRef objRef = GetGroundMapObjectRef(pair.Key);
                WorldCityInfo info;
                if (null != objRef && Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(objRef.relateId, out info))
                {
                    pair.Value.SetPointInfo(info);
                }
            }
            RefreshWorldCityPointInfo(false);
        }

        private void UpdateWorldCityState(object _obj)
        {
            // Same refresh as UpdateWorldCityInfo; UpdateCityDurable below does the same.
            UpdateWorldCityInfo(_obj);
        }

        private void UpdateCityDurable(object _obj)
        {
            UpdateWorldCityInfo(_obj);
        }

        private void UpdateGridInfo(object _obj)
        {
            SlgMsgGrid msg = _obj as SlgMsgGrid;
            WorldCityInfo info;
            // Ignores a message that is not SlgMsgGrid or that names an unknown city.
            if (null == msg || !Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(msg.cityId, out info))
            {
                return;
            }
            foreach (KeyValuePair<Vector2, GUIWndWorldMapGrid> pair in worldCityGridPrefDic)
            {
                GroundMapObjectRef objRef = GetGroundMapObjectRef(pair.Key);
                // Only grid tags whose tile object has both the message's city id and grid id are
                // refreshed.
                if (null != objRef && objRef.relateId == msg.cityId && objRef.gridID == msg.gridId)
                {
                    pair.Value.RefreshGridInfo(info, msg.gridId);
                }
            }
        }

        /// <summary>Puts object _id (0: none) on a shown tile: its sprite and its tag.</summary>
        private void SetTopObj(Vector2 _coordinate, short _id)
        {
            GroundMapRefObj tile;
            // Only drawn tiles take an object; calls for tiles outside mapObjsRef change nothing.
            if (!mapObjsRef.TryGetValue(_coordinate, out tile))
            {
                return;
            }
            // Stored on the tile record so later redraws and RefreshTopObj read the new id.
            tile.topObj = _id;
            GameObject topObj;
            mapTopObjs.TryGetValue(_coordinate, out topObj);
            GroundMapObjectRef objRef = _id > 0 ? GetGroundMapObjectRef(_id, false) : null;
            // Id 0 or an id with no table entry clears the tile: its tags go back to the cache and
            // its sprite is hidden.
            if (null == objRef)
            {
                PushBackWnd(_coordinate);
                if (null != topObj)
                {
                    topObj.SetActive(false);
                }
                return;
            }
            if (null != topObj)
            {
                loadSprite(topObj, objRef.sptMainId, objRef.sptSubId);
                // Placed at the tile's screen position plus the object's table offset.
                topObj.transform.localPosition = (Vector3)(GetArrayToScreenCoordinates(_coordinate) + new Vector2(objRef.offset_X, objRef.offset_Y));
                topObj.SetActive(true);
            }
            Vector2 pos = _coordinate;
            // A kind gets a tag only when the tile has none of that kind yet, so an existing tag
            // is kept; an empty pool leaves the tile untagged.
            switch (BelongType(objRef.mapObjectElement))
            {
                case WorldMapMenuResType.Monster:
                    if (!mobPointInfoDic.ContainsKey(pos))
                    {
                        GUIWndMobPointInfo tag = Singleton<PointInfoCacheMgr>.instance.popMobPointInfo();
                        if (null != tag)
                        {
                            tag.SetPointInfo(objRef.level, objRef.name, pos);
                            mobPointInfoDic[pos] = tag;
                        }
                    }
                    break;
                case WorldMapMenuResType.Resource:
                    if (!resPointInfoDic.ContainsKey(pos))
                    {
                        GUIWndResourcePointInfo tag = Singleton<PointInfoCacheMgr>.instance.popResPointInfo();
                        if (null != tag)
                        {
                            tag.SetPointInfo(objRef.level, objRef.name, pos);
                            tag.StartInfo();
                            resPointInfoDic[pos] = tag;
                        }
                    }
                    break;
                case WorldMapMenuResType.PlayerCity:
                    // A player city tag also needs the server's user entry for this tile.
                    if (!playerCityPointInfoDic.ContainsKey(pos) && Singleton<WorldMapResource>.instance.UserDic.ContainsKey(pos))
                    {
                        GUIWndPlayerCityPointInfo tag = Singleton<PointInfoCacheMgr>.instance.popPlayerCityPointInfo();
                        if (null != tag)
                        {
                            tag.SetPointInfo(Singleton<WorldMapResource>.instance.UserDic[pos], pos);
                            playerCityPointInfoDic[pos] = tag;
                        }
                    }
                    break;
                case WorldMapMenuResType.WorldCity:
                    WorldCityInfo cityInfo;
                    // A world city needs its info in WorldCityDic; its grid tags are laid out only
                    // on this path.
                    if (!worldCityPointInfoDic.ContainsKey(pos) && Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(objRef.relateId, out cityInfo))
                    {
                        GUIWndWorldCityPointInfo tag = Singleton<PointInfoCacheMgr>.instance.popWorldCityPointInfo();
                        if (null != tag)
                        {
                            tag.SetPointInfo(cityInfo);
                            worldCityPointInfoDic[pos] = tag;
                        }
                        _showCityGrids(pos, objRef, cityInfo);
                    }
                    break;
            }
        }

        /// <summary>
        /// One grid tag per tile of an occupy × occupy square reaching toward lower x and higher y
        /// from the anchor. Grid ids run 1 to occupy² as occupy*i + j + 1; for occupy 2, offsets
        /// (0,0), (0,1), (-1,0) and (-1,1) get 1, 2, 3 and 4.
        /// </summary>
        private void _showCityGrids(Vector2 _anchor, GroundMapObjectRef _city, WorldCityInfo _info)
        {
            for (int i = 0; i < _city.occupy; i++)
            {
                for (int j = 0; j < _city.occupy; j++)
                {
                    Vector2 key = _anchor + new Vector2(-i, j);
                    if (worldCityGridPrefDic.ContainsKey(key))
                    {
                        continue;
                    }
                    GUIWndWorldMapGrid grid = Singleton<WorldMapGridCacheMgr>.instance.popItem();
                    // An empty pool ends the whole layout, so the remaining tiles stay untagged
                    // until a later call.
                    if (null == grid)
                    {
                        return;
                    }
                    grid.RefreshGridInfo(_info, _city.occupy * i + j + 1);
                    worldCityGridPrefDic[key] = grid;
                }
            }
        }

        /// <summary>Restores the decorations under an object that left (see RefreshDec above).</summary>
        private void RefreshDec(Vector2 _coordinate, int _occupy)
        {
            RefreshDec(_coordinate, _occupy, false);
        }

        /// <summary>Returns the tags of a tile to the cache.</summary>
        private void PushBackWnd(Vector2 _coordinate)
        {
            if (mobPointInfoDic.ContainsKey(_coordinate))
            {
                Singleton<PointInfoCacheMgr>.instance.pushGUIWndPointInfo(mobPointInfoDic[_coordinate]);
                mobPointInfoDic.Remove(_coordinate);
            }
            if (resPointInfoDic.ContainsKey(_coordinate))
            {
                // Resource tags are reset, and both city tag kinds have their shield turned off
                // before pooling, so a reused tag carries no old state.
                resPointInfoDic[_coordinate].ResetInfo();
                Singleton<PointInfoCacheMgr>.instance.pushGUIWndPointInfo(resPointInfoDic[_coordinate]);
                resPointInfoDic.Remove(_coordinate);
            }
            if (playerCityPointInfoDic.ContainsKey(_coordinate))
            {
                playerCityPointInfoDic[_coordinate].RefreshShield(false);
                Singleton<PointInfoCacheMgr>.instance.pushGUIWndPointInfo(playerCityPointInfoDic[_coordinate]);
                playerCityPointInfoDic.Remove(_coordinate);
            }
            if (worldCityPointInfoDic.ContainsKey(_coordinate))
            {
                worldCityPointInfoDic[_coordinate].RefreshShield(false);
                Singleton<PointInfoCacheMgr>.instance.pushGUIWndPointInfo(worldCityPointInfoDic[_coordinate]);
                worldCityPointInfoDic.Remove(_coordinate);
            }
        }

        /// <summary>The grand map block (1-based) a tile lies in: the map is MapDataNum x MapDataNum blocks.</summary>
        private int GetGrandMapIndex(Vector2 _coordinate)
        {
            // Max(1, …) keeps the block size positive when the map is smaller than MapDataNum. For
            // example, with a 1000 × 1000 map and MapDataNum 10, tile (250, 730) gives bx 2 and by
            // 7, so the index is 2*10 + 7 + 1 = 28.
            int blockW = Mathf.Max(1, DmConstant.MapWidth / DmConstant.MapDataNum);
            int blockH = Mathf.Max(1, DmConstant.MapHeight / DmConstant.MapDataNum);
            // Clamp sends off-map and negative coordinates to the edge blocks.
            int bx = Mathf.Clamp((int)_coordinate.x / blockW, 0, DmConstant.MapDataNum - 1);
            int by = Mathf.Clamp((int)_coordinate.y / blockH, 0, DmConstant.MapDataNum - 1);
            return bx * DmConstant.MapDataNum + by + 1;
        }

        /// <summary>
        /// The tile at a coordinate once its block is loaded (else null; _load starts the load). A
        /// tile the block does not list is plain ground; a world city anchor carries its city.
        /// </summary>
        private GroundMapRefObj FindGrandMap(int _index, Vector2 _coordinate, bool _load)
        {
            GroundMapRefObj tile;
            if (mapObjsRef.TryGetValue(_coordinate, out tile))
            {
                return tile;
            }
            // Off-map tiles give null even when _load is set, so they never start a load.
            if (_coordinate.x < 0 || _coordinate.y < 0 || _coordinate.x >= DmConstant.MapWidth || _coordinate.y >= DmConstant.MapHeight)
            {
                return null;
            }
            SOGrandMap so = Singleton<GrandMapLoadMgr>.instance.GetGrandMap(_index, 0);
            if (null == so)
            {
                // HashSet.Add returns false while a block is pending, so each block is requested
                // once; the callback clears the pending mark before redrawing.
                if (_load && _m_grandMapWaiting.Add(_index))
                {
                    Singleton<GrandMapLoadMgr>.instance.LoadGrandMap(_index, 0, delegate
                    {
                        _m_grandMapWaiting.Remove(_index);
                        _onGrandMapLoaded(_index);
                    });
                }
                return null;
            }
            if (null != so.pointList)
            {
                // Linear search of the block's listed points.
                tile = so.pointList.Find(p => p.posX == (int)_coordinate.x && p.posY == (int)_coordinate.y);
            }
            if (null == tile)
            {
                // A tile the block does not list is plain, placeable ground. If a world city's
                // area covers it, the tile belongs to that city and cannot be placed on, and only
                // the anchor tile carries the city object as its topObj.
                tile = new GroundMapRefObj { posX = (int)_coordinate.x, posY = (int)_coordinate.y, isPlace = true };
                Vector2 anchor;
                if (belongAreaDic.TryGetValue(_coordinate, out anchor))
                {
                    GroundMapObjectRef city = _worldCityAt(anchor);
                    if (null != city)
                    {
                        tile.belong = city.relateId;
                        tile.isPlace = false;
                        if (anchor == _coordinate)
                        {
                            tile.topObj = (short)city.id;
                        }
                    }
                }
            }
            return tile;
        }

        /// <summary>Blocks asked of GrandMapLoadMgr whose data has not come in yet.</summary>
        private HashSet<int> _m_grandMapWaiting = new HashSet<int>();

        /// <summary>A block of the grand map came in: the tiles around the centre are shown again, with their objects.</summary>
        private void _onGrandMapLoaded(int _index)
        {
            // A late load is ignored once the map is left or hidden, or if the block still cannot
            // be fetched.
            if (!isEnter || !isShow || null == Singleton<GrandMapLoadMgr>.instance.GetGrandMap(_index, 0))
            {
                return;
            }
            _refreshGround(lastCenterCoordinate);
            RefreshTopObj();
        }

        private GroundMapObjectRef _worldCityAt(Vector2 _anchor)
        {
            // Linear scan of the GrandMapCity table for the city anchored at this tile; its object
            // ref is looked up by the city's Id plus 1000, and the result is null when no city
            // matches.
            for (int i = 0; i < GrandMapCityTable.Count; i++)
            {
                GrandMapCity city = GrandMapCityTable.GrandMapCitys(i);
                if (city.PosX == (int)_anchor.x && city.PosY == (int)_anchor.y)
                {
                    return GetGroundMapObjectRef(city.Id + 1000, false);
                }
            }
            return null;
        }

        /// <summary>Shows the tiles around a centre tile: ground, top object and remembered decoration.</summary>
        private void _refreshGround(Vector2 _center)
        {
            // The main window's centre display updates even when there is no root to draw into.
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.RefreshCenterPos(_center);
            if (null == detailMapRoot)
            {
                return;
            }
            // The window is (2*half+1) tiles on each side; for example, MapShowWidth 9 gives x
            // from -4 to 4, and an even 10 gives 11 columns.
            int halfW = DmConstant.MapShowWidth / 2;
            int halfH = DmConstant.MapShowHeight / 2;
            for (int x = -halfW; x <= halfW; x++)
            {
                for (int y = -halfH; y <= halfH; y++)
                {
                    Vector2 pos = _center + new Vector2(x, y);
                    // Tiles already drawn are skipped, so a move only fills the newly exposed
                    // tiles.
                    if (mapObjsRef.ContainsKey(pos))
                    {
                        continue;
                    }
                    GroundMapRefObj tile = FindGrandMap(GetGrandMapIndex(pos), pos, true);
                    // Tiles whose block is not loaded yet are left out here and filled by
                    // _onGrandMapLoaded.
                    if (null == tile)
                    {
                        continue;
                    }
                    // Registered before SetTopObj runs, since SetTopObj returns early for tiles
                    // not in mapObjsRef.
                    mapObjsRef[pos] = tile;
                    GameObject ground = GrandMapSpriteCacheMgr.instance.popItem();
                    ground.name = "Tile_" + pos.x + "_" + pos.y;
                    ground.transform.SetParent(detailMapRoot.transform, false);
                    ground.transform.localPosition = (Vector3)GetArrayToScreenCoordinates(pos);
                    mapObjs[pos] = ground;
                    GameObject top = GrandMapSpriteCacheMgr.instance.popItem();
                    top.name = "Top_" + pos.x + "_" + pos.y;
                    top.transform.SetParent(detailMapRoot.transform, false);
                    // The top sprite starts hidden; SetTopObj shows it when the tile has an
                    // object.
                    top.SetActive(false);
                    mapTopObjs[pos] = top;
                    if (tile.topObj > 0)
                    {
                        GroundMapObjectRef objRef = GetGroundMapObjectRef(tile.topObj, false);
                        if (null != objRef && (objRef.mapObjectElement == MapObjectElement.None || objRef.mapObjectElement == MapObjectElement.Mountain))
                        {
                            mapDec[pos] = tile.topObj;
                        }
                        SetTopObj(pos, tile.topObj);
                        if (null != objRef && objRef.mapObjectElement == MapObjectElement.WorldCity)
                        {
                            // A world city also marks its footprint as not placeable.
                            RefreshIsPlace(pos, false, objRef.occupy, WorldMapMenuResType.WorldCity);
                        }
                    }
                }
            }
            // RefreshTopObj runs again only when the centre enters a different block.
            int index = GetGrandMapIndex(_center);
            if (index != lastIndex)
            {
                lastIndex = index;
                RefreshTopObj();
            }
        }

        /// <summary>
        /// Whether my city fits at a tile (_type 1): 0 no, 1 yes, 2 yes but inside a world city's danger area.
        /// Other types (0 clearing, -1 keeping the placement mark) answer 0.
        /// </summary>
        private int GridCanPlace(Vector2 _coordinate, int _type)
        {
            if (_type <= 0)
            {
                return 0;
            }
            bool danger = false;
            // Tests the same square shape as _showCityGrids, at least 1 × 1; for occupy 2 at
            // (10,10), it checks (10,10), (10,11), (9,10) and (9,11).
            int occupy = Mathf.Max(1, myCity.occupy);
            for (int i = 0; i < occupy; i++)
            {
                for (int j = 0; j < occupy; j++)
                {
                    Vector2 key = _coordinate + new Vector2(-i, j);
                    if (key.x < 0 || key.y < 0 || key.x >= DmConstant.MapWidth || key.y >= DmConstant.MapHeight)
                    {
                        return 0;
                    }
                    // Uses the WorldMapResource singleton's curShowDic of server objects, not this
                    // class's field of the same name.
                    if (belongAreaDic.ContainsKey(key) || Singleton<WorldMapResource>.instance.curShowDic.ContainsKey(key))
                    {
                        return 0;
                    }
                    GroundMapRefObj tile;
                    // Tiles not yet drawn pass this check; only a drawn tile marked not placeable
                    // rejects.
                    if (mapObjsRef.TryGetValue(key, out tile) && !tile.isPlace)
                    {
                        return 0;
                    }
                    // One danger tile anywhere in the footprint is enough to answer 2.
                    danger |= dangerArea.Contains(key);
                }
            }
            return danger ? 2 : 1;
        }
    }
}
