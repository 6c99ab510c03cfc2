/*
 * Switches the game between the world map and the home-city view, tears down pooled map objects,
 * loads map reference tables into lookup dictionaries, converts between diamond-tile array
 * coordinates and world positions, and handles map clicks, including viewing a march. OnEnterEx
 * points the shared camera and input listener at the world map and registers message handlers;
 * OnQuit undoes that and returns to the city view; OnDiscard runs clearCache and then a fuller
 * reset. SetClickPos must run before OnClick, which reads the clickPos and isCertainType it sets.
 * Every method first checks its XLua hotfix delegate and, when one is set, runs it in place of the
 * body.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using XLua;

namespace SLGGame
{
	public partial class WorldMapMgr : Singleton<WorldMapMgr>
	{
		public void OnEnterEx(bool _isInit = false)
		{
			// A non-null hotfix delegate replaces the whole method body, so none of the state
			// below changes on that path.
			if (__Hotfix0_OnEnterEx != null)
			{
				__Hotfix0_OnEnterEx.__Gen_Delegate_Imp358(this, _isInit);
				return;
			}
			// An x below zero is the "no pending target" sentinel, so the map opens on the
			// player's position with fixed flags; otherwise the stored target is used once and
			// reset to (-1,-1), and enterContainOp and enterMoveDelta keep whatever values they
			// already had.
			if (enterCoorinate.x < 0f)
			{
				lastRefreshCoordinate = Singleton<CharacterMgr>.instance.Pos;
				enterContainOp = false;
				enterMoveDelta = true;
			}
			else
			{
				lastRefreshCoordinate = enterCoorinate;
				enterCoorinate = new Vector2(-1f, -1f);
			}
			isReEnter = true;
			// The four corner points are computed only on the first entry and reused afterwards.
			if (fourPoint == null)
			{
				fourPoint = GetFourPoint();
			}
			// The input listener is nulled before the camera is reconfigured and replaced with a
			// world-map listener only after the camera has its map info.
			Singleton<WCGInputListener>.instance.currentInput = null;
			Singleton<CityBuildCameraControl>.instance.Clear();
			Singleton<WorldMapCameraControl>.instance.Init(3.5f, 6f);
			WCGCameraController.instance.setCamera(SLGGameCommonInfo.instance.obj.worldMapCameraSettingInfo);
			Singleton<WorldMapCameraControl>.instance.setCameraMapInfo(SLGGameCommonInfo.instance.obj.worldMapCameraSettingInfo.cameraFocusPosition, fourPoint);
			Singleton<WCGInputListener>.instance.currentInput = new WorldMapInputListener();
			isDoneMoveCamera = false;
			// Caches the world position of the player's city, using the same array-to-world
			// mapping as the map tiles.
			myCityPos = GetArrayToScreenCoordinates(Singleton<CharacterMgr>.instance.Pos);
			GoToCoordinate(lastRefreshCoordinate, enterContainOp, enterMoveDelta, false, 1);
			// OnQuit unregisters exactly this set of handlers, so the two lists must stay in step.
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, OnUpdate);
			SlgMsgSend.RegisterMsg(SlgMsgType.RECONNECTED, OnReconnect);
			SlgMsgSend.RegisterMsg(SlgMsgType.DONE_MOVE_WORLDMAPCAMERA, DoneCamera);
			SlgMsgSend.RegisterMsg(SlgMsgType.DONE_SIMULATE_MONSTER, UpdateSimulateMonster);
			SlgMsgSend.RegisterMsg(SlgMsgType.DONE_SIMULATE_RESOURCE, UpdateSimulateResource);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_CITYPOS, RefreshCityPos);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_CITYINFO, UpdateWorldCityInfo);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, UpdateGridInfo);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_WALLDURABLE, UpdateCityDurable);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_STATE, UpdateWorldCityState);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_FIGHTSFX, NoticePlayFightSfx);
			// The enter callback is one-shot: it is invoked once and then cleared.
			if (enterCallback != null)
			{
				enterCallback();
				enterCallback = null;
			}
			// The cloud transition is closed on the next frame, not during this call.
			ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(delegate
			{
				if (showCloud)
				{
					TransitionUtil.PlayerCloudSfx(false);
					showCloud = false;
				}
			}));
		}

		public void OnQuit()
		{
			if (__Hotfix0_OnQuit != null)
			{
				__Hotfix0_OnQuit.__Gen_Delegate_Imp6(this);
			}
			else
			{
				// Quitting when isEnter is already false does nothing, so repeated calls are
				// harmless.
				if (!isEnter)
				{
					return;
				}
				isEnter = false;
				isLoadingData = false;
				if (showCloud)
				{
					TransitionUtil.PlayerCloudSfx(false);
					showCloud = false;
				}
				Singleton<WCGInputListener>.instance.currentInput = null;
				Singleton<WorldMapCameraControl>.instance.Clear();
				Singleton<CityBuildCameraControl>.instance.Init(6, 10);
				WCGCameraController.instance.setCamera(SLGGameCommonInfo.instance.obj.mainCameraSettingInfo);
				Singleton<CityBuildCameraControl>.instance.setCameraMapInfo(SLGGameCommonInfo.instance.obj.mainCameraSettingInfo.cameraFocusPosition);
				Singleton<WCGInputListener>.instance.currentInput = new CityBuildInputListener();
				// Walks the list from the end so the lower indexes stay valid if DeleteMarchInfo
				// removes the entry from MarchInfoList.
				for (int i = Singleton<WorldMapResource>.instance.MarchInfoList.Count - 1; i >= 0; i--)
				{
					Singleton<WorldMapResource>.instance.DeleteMarchInfo(Singleton<WorldMapResource>.instance.MarchInfoList[i]);
				}
				StopShowMarching();
				SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, OnUpdate);
				SlgMsgSend.UnregisterMsg(SlgMsgType.RECONNECTED, OnReconnect);
				SlgMsgSend.UnregisterMsg(SlgMsgType.DONE_MOVE_WORLDMAPCAMERA, DoneCamera);
				SlgMsgSend.UnregisterMsg(SlgMsgType.DONE_SIMULATE_MONSTER, UpdateSimulateMonster);
				SlgMsgSend.UnregisterMsg(SlgMsgType.DONE_SIMULATE_RESOURCE, UpdateSimulateResource);
				SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_CITYPOS, RefreshCityPos);
				SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_CITYINFO, UpdateWorldCityInfo);
				SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, UpdateGridInfo);
				SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_WALLDURABLE, UpdateCityDurable);
				SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_STATE, UpdateWorldCityState);
				SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_FIGHTSFX, NoticePlayFightSfx);
				// Point-info windows are only hidden here and stay in their dictionaries;
				// clearCache is what returns them to their pool.
				foreach (KeyValuePair<Vector2, GUIWndResourcePointInfo> resPointInfo in resPointInfoDic)
				{
					resPointInfo.Value.hideWnd();
				}
				foreach (KeyValuePair<Vector2, GUIWndMobPointInfo> mobPointInfo in mobPointInfoDic)
				{
					mobPointInfo.Value.hideWnd();
				}
				foreach (KeyValuePair<Vector2, GUIWndPlayerCityPointInfo> playerCityPointInfo in playerCityPointInfoDic)
				{
					// Shields are switched off before hiding so a later reuse of the window does
					// not start with one showing.
					playerCityPointInfo.Value.RefreshShield(false);
					playerCityPointInfo.Value.hideWnd();
				}
				foreach (KeyValuePair<Vector2, GUIWndWorldCityPointInfo> worldCityPointInfo in worldCityPointInfoDic)
				{
					worldCityPointInfo.Value.RefreshShield(false);
					worldCityPointInfo.Value.hideWnd();
				}
				foreach (KeyValuePair<Vector2, GUIWndWorldMapGrid> worldCityGridPref in worldCityGridPrefDic)
				{
					if (worldCityGridPref.Value != null)
					{
						worldCityGridPref.Value.hideWnd();
					}
				}
				// Each common prefab goes back to the prefab cache under its GameObject name; the
				// dictionary is cleared afterwards because it cannot be modified while being
				// enumerated.
				foreach (KeyValuePair<Vector2, GameObject> commonPref in commonPrefDic)
				{
					PrefabCacheMgr.instance.pushBack2DCacheItem(commonPref.Value.name, commonPref.Value);
				}
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_DELETEALL, null);
				commonPrefDic.Clear();
				lastShowDic.Clear();
				curShowDic.Clear();
				// Resets the tip and enter coordinates to their -1 sentinels so the next entry
				// uses the player's position.
				lastTipCoordinate.x = -1f;
				enterCoorinate = new Vector2(-1f, -1f);
				worldMapMenuType = WorldMapMenuType.None;
				SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, lastCenterCoordinate, WorldMapMenuResType.None);
				SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity(true, false, true, false);
			}
		}

		/// <summary>
		/// Returns pooled map sprites, point-info windows and common prefabs to their cache
		/// managers before discarding each cache, so the discard also covers objects that were on
		/// screen.
		/// </summary>
		private void clearCache()
		{
			if (__Hotfix0_clearCache != null)
			{
				__Hotfix0_clearCache.__Gen_Delegate_Imp6(this);
				return;
			}
			foreach (KeyValuePair<Vector2, GameObject> mapObj in mapObjs)
			{
				GrandMapSpriteCacheMgr.instance.pushBack2DCacheItem(mapObj.Value);
			}
			GrandMapSpriteCacheMgr.instance.discard();
			MarchingPathCacheMgr.instance.discard();
			foreach (KeyValuePair<Vector2, GUIWndResourcePointInfo> resPointInfo in resPointInfoDic)
			{
				Singleton<PointInfoCacheMgr>.instance.pushGUIWndPointInfo(resPointInfo.Value);
			}
			resPointInfoDic.Clear();
			foreach (KeyValuePair<Vector2, GUIWndMobPointInfo> mobPointInfo in mobPointInfoDic)
			{
				Singleton<PointInfoCacheMgr>.instance.pushGUIWndPointInfo(mobPointInfo.Value);
			}
			mobPointInfoDic.Clear();
			foreach (KeyValuePair<Vector2, GUIWndPlayerCityPointInfo> playerCityPointInfo in playerCityPointInfoDic)
			{
				(playerCityPointInfo.Value as GUIWndPlayerCityPointInfo).RefreshShield(false);
				Singleton<PointInfoCacheMgr>.instance.pushGUIWndPointInfo(playerCityPointInfo.Value);
			}
			playerCityPointInfoDic.Clear();
			foreach (KeyValuePair<Vector2, GUIWndWorldCityPointInfo> worldCityPointInfo in worldCityPointInfoDic)
			{
				(worldCityPointInfo.Value as GUIWndWorldCityPointInfo).RefreshShield(false);
				Singleton<PointInfoCacheMgr>.instance.pushGUIWndPointInfo(worldCityPointInfo.Value);
			}
			worldCityPointInfoDic.Clear();
			Singleton<PointInfoCacheMgr>.instance.discard();
			foreach (KeyValuePair<Vector2, GameObject> commonPref in commonPrefDic)
			{
				PrefabCacheMgr.instance.pushBack2DCacheItem(commonPref.Value.name, commonPref.Value);
			}
			commonPrefDic.Clear();
			// Grid entries may be null, so only non-null ones are discarded.
			foreach (KeyValuePair<Vector2, GUIWndWorldMapGrid> worldCityGridPref in worldCityGridPrefDic)
			{
				if (worldCityGridPref.Value != null)
				{
					worldCityGridPref.Value.discard();
				}
			}
			worldCityGridPrefDic.Clear();
			Singleton<WorldMapResource>.instance.Discard();
			Singleton<GrandMapLoadMgr>.instance.ClearCache();
		}

		public void OnDiscard()
		{
			if (__Hotfix0_OnDiscard != null)
			{
				__Hotfix0_OnDiscard.__Gen_Delegate_Imp6(this);
				return;
			}
			// clearCache runs even if the map was never initialised; the rest of the teardown
			// below runs only when isInit is true.
			clearCache();
			if (!isInit)
			{
				return;
			}
			Singleton<WorldMapCameraControl>.instance.Clear();
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, OnUpdate);
			SlgMsgSend.UnregisterMsg(SlgMsgType.RECONNECTED, OnReconnect);
			SlgMsgSend.UnregisterMsg(SlgMsgType.DONE_MOVE_WORLDMAPCAMERA, DoneCamera);
			SlgMsgSend.UnregisterMsg(SlgMsgType.DONE_SIMULATE_MONSTER, UpdateSimulateMonster);
			SlgMsgSend.UnregisterMsg(SlgMsgType.DONE_SIMULATE_RESOURCE, UpdateSimulateResource);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_CITYPOS, RefreshCityPos);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_CITYINFO, UpdateWorldCityInfo);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_GRIDINFO, UpdateGridInfo);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_WALLDURABLE, UpdateCityDurable);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_STATE, UpdateWorldCityState);
			for (int i = Singleton<WorldMapResource>.instance.MarchInfoList.Count - 1; i >= 0; i--)
			{
				Singleton<WorldMapResource>.instance.DeleteMarchInfo(Singleton<WorldMapResource>.instance.MarchInfoList[i]);
			}
			StopShowMarching();
			// Releases every child object under the detail map root.
			foreach (Transform child in detailMapRoot.transform)
			{
				ALCommon.releaseGameObj(child.gameObject);
			}
			foreach (KeyValuePair<GameObject, GuiWndAtlasSprite> mapSprite in mapSprites)
			{
				mapSprite.Value.discard();
			}
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_DELETEALL, null);
			enterCoorinate = new Vector2(-1f, -1f);
			worldMapMenuType = WorldMapMenuType.None;
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, lastCenterCoordinate, WorldMapMenuResType.None);
			lastShowDic.Clear();
			curShowDic.Clear();
			mapObjs.Clear();
			mapTopObjs.Clear();
			subBottom.Clear();
			mapSprites.Clear();
			// After this reset, lastIndex -1 and isInit false leave the manager in its
			// pre-initialisation state.
			isInit = false;
			isShow = false;
			lastIndex = -1;
			lastTipCoordinate.x = -1f;
		}

		/// <summary>
		/// Builds refObjDic from three reference tables in one id space: map objects keep their
		/// table id, cities are stored at id + 1000 and monsters at id + 2000. An id from one table
		/// that lands on another table's shifted id overwrites the earlier entry, because the
		/// indexer assignment replaces it. The same pass also fills belongAreaDic, dangerArea and
		/// the resource-to-object map.
		/// </summary>
		public void InitRefObjDic()
		{
			if (__Hotfix0_InitRefObjDic != null)
			{
				__Hotfix0_InitRefObjDic.__Gen_Delegate_Imp6(this);
				return;
			}
			refObjDic = new Dictionary<int, GroundMapObjectRef>();
			resIDToObjID = new Dictionary<int, int>();
			for (int i = 0; i < RefData.GrandMapObjectTable.Count; i++)
			{
				RefData.GrandMapObject grandMapObject = RefData.GrandMapObjectTable.GrandMapObjects(i);
				GroundMapObjectRef objectRef = new GroundMapObjectRef();
				objectRef.id = grandMapObject.Id;
				objectRef.sptMainId = grandMapObject.SpriteName(0).Value.MainId;
				objectRef.sptSubId = grandMapObject.SpriteName(0).Value.SubId;
				objectRef.name = grandMapObject.Name;
				objectRef.occupy = grandMapObject.Occupy;
				objectRef.isPlace = grandMapObject.IsPlace;
				// Converts between two enum types by name; Enum.Parse throws if the table's
				// element name has no member in MapObjectElement.
				objectRef.mapObjectElement = (MapObjectElement)Enum.Parse(typeof(MapObjectElement), grandMapObject.MapObjectElement.ToString());
				objectRef.offset_X = grandMapObject.OffsetX;
				objectRef.offset_Y = grandMapObject.OffsetY;
				objectRef.mapElement = grandMapObject.MapElement;
				objectRef.level = grandMapObject.Level;
				objectRef.relateId = grandMapObject.RelateId;
				refObjDic[objectRef.id] = objectRef;
				// Resource objects are also indexed by their related id, so a resource id can be
				// turned into a map-object id.
				WorldMapMenuResType worldMapMenuResType = BelongType(objectRef.mapObjectElement);
				if (worldMapMenuResType == WorldMapMenuResType.Resource)
				{
					resIDToObjID[objectRef.relateId] = objectRef.id;
				}
				// For resources and player cities, the sprite ids taken from SpriteName(0) above
				// are replaced with those from Sprite(0).
				if (worldMapMenuResType == WorldMapMenuResType.Resource || worldMapMenuResType == WorldMapMenuResType.PlayerCity)
				{
					refObjDic[objectRef.id].sptMainId = grandMapObject.Sprite(0).Value.MainId;
					refObjDic[objectRef.id].sptSubId = grandMapObject.Sprite(0).Value.SubId;
				}
			}
			for (int j = 0; j < RefData.GrandMapCityTable.Count; j++)
			{
				RefData.GrandMapCity grandMapCity = RefData.GrandMapCityTable.GrandMapCitys(j);
				GroundMapObjectRef cityRef = new GroundMapObjectRef();
				cityRef.id = grandMapCity.Id + 1000;
				cityRef.sptMainId = grandMapCity.SpriteName(0).Value.MainId;
				cityRef.sptSubId = grandMapCity.SpriteName(0).Value.SubId;
				cityRef.name = grandMapCity.Name;
				cityRef.occupy = grandMapCity.Occupy;
				cityRef.isPlace = false;
				cityRef.mapObjectElement = MapObjectElement.WorldCity;
				cityRef.offset_X = grandMapCity.OffsetX;
				cityRef.offset_Y = grandMapCity.OffsetY;
				cityRef.mapElement = RefData.EnumMapElement.None;
				cityRef.level = grandMapCity.DefaultLevel;
				cityRef.relateId = grandMapCity.Id;
				refObjDic[cityRef.id] = cityRef;
				Vector2 cityPos = new Vector2(grandMapCity.PosX, grandMapCity.PosY);
				// Marks an occupy × occupy footprint that runs from the city anchor toward lower x
				// and higher y, with every tile pointing back to the anchor. Example: occupy 2 at
				// (10,20) maps (10,20), (10,21), (9,20) and (9,21) to (10,20).
				for (int k = 0; k < cityRef.occupy; k++)
				{
					for (int l = 0; l < cityRef.occupy; l++)
					{
						Vector2 areaPos = new Vector2(-k, l) + cityPos;
						belongAreaDic[areaPos] = cityPos;
					}
				}
				// Marks a square danger zone whose side is MapDangerRange + occupy, starting at
				// cityPos + (-occupy-3, -4); for occupy 2 at (10,20) it starts at (5,16).
				Vector2 dangerStart = cityPos + new Vector2(-cityRef.occupy - 3, -4f);
				for (int m = 0; m < DmConstant.MapDangerRange + cityRef.occupy; m++)
				{
					for (int n = 0; n < DmConstant.MapDangerRange + cityRef.occupy; n++)
					{
						dangerArea.Add(dangerStart + new Vector2(m, n));
					}
				}
				Singleton<WorldMapCityMgr>.instance.SetData(grandMapCity);
			}
			for (int index = 0; index < RefData.GrandMapMonsterTable.Count; index++)
			{
				RefData.GrandMapMonster grandMapMonster = RefData.GrandMapMonsterTable.GrandMapMonsters(index);
				GroundMapObjectRef monsterRef = new GroundMapObjectRef();
				monsterRef.id = grandMapMonster.Id + 2000;
				monsterRef.sptMainId = grandMapMonster.Sprite(0).Value.MainId;
				monsterRef.sptSubId = grandMapMonster.Sprite(0).Value.SubId;
				monsterRef.name = grandMapMonster.NameKey;
				monsterRef.occupy = 1;
				monsterRef.isPlace = false;
				monsterRef.mapObjectElement = MapObjectElement.Monster;
				monsterRef.offset_X = 0f;
				monsterRef.offset_Y = 0f;
				monsterRef.mapElement = RefData.EnumMapElement.None;
				monsterRef.level = grandMapMonster.Level;
				monsterRef.relateId = grandMapMonster.Id;
				refObjDic[monsterRef.id] = monsterRef;
			}
		}

		/// <summary>
		/// Maps a screen point, or a world point when _isWorldPoint is true, to diamond-tile array
		/// coordinates. It is the inverse of GetArrayToScreenCoordinates: the point is snapped to
		/// the nearest lattice corner whose index sum (i + j) is even, then solved for the array
		/// position.
		/// </summary>
		public Vector2 GetArrayCoordinates(Vector2 _pos, bool _isWorldPoint = false)
		{
			if (__Hotfix0_GetArrayCoordinates != null)
			{
				return __Hotfix0_GetArrayCoordinates.__Gen_Delegate_Imp1373(this, _pos, _isWorldPoint);
			}
			Vector2 worldPos = Vector2.zero;
			// ScreenToWorldPoint returns a Vector3, and the cast drops z.
			worldPos = ((!_isWorldPoint) ? ((Vector2)camera.ScreenToWorldPoint(_pos)) : _pos);
			// Pushes the point slightly away from zero so a point lying exactly on a cell edge
			// falls on a fixed side.
			float epsilon = 1E-06f;
			if (worldPos.x < 0f)
			{
				worldPos.x -= epsilon;
			}
			else
			{
				worldPos.x += epsilon;
			}
			if (worldPos.y < 0f)
			{
				worldPos.y -= epsilon;
			}
			else
			{
				worldPos.y += epsilon;
			}
			// The int cast truncates toward zero, so negative values are moved down one cell to
			// give a floor: x = -0.3 with width 1 gives 0, then -1.
			float cellX = (int)(worldPos.x / width) * width;
			if (worldPos.x < 0f)
			{
				cellX -= width;
			}
			float cellY = (int)(worldPos.y / height) * height;
			if (worldPos.y < 0f)
			{
				cellY -= height;
			}
			// The parity of the cell indices decides which diagonal splits the rectangle. For even
			// cells, a point above the descending diagonal moves to the opposite corner (+width,
			// +height); for odd cells, the point moves to the corner on its side of the ascending
			// diagonal. In both cases the chosen corner has an even i + j.
			if ((int)(Mathf.Round(Mathf.Abs(cellX) / width) % 2f + Mathf.Round(Mathf.Abs(cellY) / height) % 2f) % 2 == 0)
			{
				float offsetX = cellX + width - worldPos.x;
				float edgeY = offsetX * height / width + cellY;
				if (edgeY < worldPos.y)
				{
					cellX += width;
					cellY += height;
				}
			}
			else
			{
				float offsetX = worldPos.x - cellX;
				float edgeY = offsetX * height / width + cellY;
				if (edgeY < worldPos.y)
				{
					cellY += height;
				}
				else
				{
					cellX += width;
				}
			}
			// Because i + j is even, (i - j) / 2 is exact. Example: array (2,3) maps to world
			// (5·width, 1·height); going back, i = 5 and j = 1 give arrayX 2 and arrayY 1 + 2 = 3.
			int arrayX = (int)((Mathf.Round(cellX / width) - Mathf.Round(cellY / height)) / 2f);
			int arrayY = (int)(Mathf.Round(cellY / height) + arrayX);
			return new Vector2(arrayX, arrayY);
		}

		public Vector2 GetArrayToScreenCoordinates(Vector2 _vec)
		{
			if (__Hotfix0_GetArrayToScreenCoordinates != null)
			{
				return __Hotfix0_GetArrayToScreenCoordinates.__Gen_Delegate_Imp459(this, _vec);
			}
			// Array x and y run along the two diagonals: x + y sets the horizontal position and y
			// - x the vertical one.
			float screenX = (_vec.x + _vec.y) * width;
			float screenY = (_vec.y - _vec.x) * height;
			return new Vector2(screenX, screenY);
		}

		public void SetClickPos(Vector2 _pos)
		{
			if (__Hotfix0_SetClickPos != null)
			{
				__Hotfix0_SetClickPos.__Gen_Delegate_Imp359(this, _pos);
				return;
			}
			// Click positions arrive as world points. isCertainType is true only when the tile is
			// on the map and the MoveCertain menu is open.
			clickPos = GetArrayCoordinates(_pos, true);
			isCertainType = false;
			if (clickPos.x >= 0f && clickPos.y >= 0f && clickPos.x < DmConstant.MapWidth && clickPos.y < DmConstant.MapHeight && worldMapMenuType == WorldMapMenuType.MoveCertain)
			{
				Vector2 delta = lastOpCoordinate - clickPos;
				isCertainType = true;
				// In MoveCertain mode the menu stays open only for lastOpCoordinate and three of
				// its neighbours (delta x 0..1, delta y -1..0). Example: with the last tile at
				// (10,10), (9,11) keeps the menu, while (11,10) gives delta (-1,0) and closes it.
				// isCertainType stays true either way.
				if (delta.x < 0f || delta.x > 1f || delta.y < -1f || delta.y > 0f)
				{
					SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, lastCenterCoordinate, WorldMapMenuResType.None);
				}
			}
		}

		public void OnClick()
		{
			if (__Hotfix0_OnClick != null)
			{
				__Hotfix0_OnClick.__Gen_Delegate_Imp6(this);
				return;
			}
			// Opens the monster info window when the clicked tile holds a monster, or the shown
			// simulated monster, unless the shown simulated resource sits on the same tile. The
			// `!(a != b)` form means the simulated monster's position equals clickPos.
			if ((!Singleton<WorldMapResource>.instance.showSimulateResource() || !(Singleton<WorldMapResource>.instance.simulateResourceVec == clickPos)) && (Singleton<WorldMapResource>.instance.MonsterDic.ContainsKey(clickPos) || (Singleton<WorldMapResource>.instance.showSimulateMonster() && !(Singleton<WorldMapResource>.instance.simulateMonsterVec != clickPos))))
			{
				SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
				SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance.showWnd(null);
				SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance.RefreshMobInfo(clickPos);
				return;
			}
			bool isCitySelect = false;
			// With the City advanced-select setting, a tile inside a city footprint that has a
			// reference object takes the menu path regardless of the camera's click mode.
			if (Singleton<SettingMgr>.instance.advanceSelect == AdvanceSelect.City && belongAreaDic.ContainsKey(clickPos) && GetGroundMapObjectRef(clickPos) != null)
			{
				isCitySelect = true;
			}
			if (Singleton<WorldMapCameraControl>.instance.OnMapClickType == OnWorldMapClickType.Normal || isCitySelect)
			{
				// Clicking the tile whose menu is already open (isOp true) leaves the menu
				// unchanged, as do clicks off the map and clicks made in MoveCertain mode.
				if (!isCertainType && clickPos.x >= 0f && clickPos.y >= 0f && clickPos.x < DmConstant.MapWidth && clickPos.y < DmConstant.MapHeight && (lastOpCoordinate != clickPos || !isOp))
				{
					Vector2 targetPos = clickPos;
					lastOpCoordinate = clickPos;
					// Tiles inside a footprint resolve to the anchor, which decides the menu type.
					// lastOpCoordinate moves to the anchor for player cities and for
					// non-world-city objects, but stays on the clicked tile for world cities.
					if (belongAreaDic.ContainsKey(clickPos))
					{
						targetPos = belongAreaDic[clickPos];
						if (Singleton<WorldMapResource>.instance.UserDic.ContainsKey(targetPos))
						{
							lastOpCoordinate = targetPos;
						}
						else
						{
							GroundMapObjectRef objectRef = GetGroundMapObjectRef(targetPos);
							if (objectRef != null && objectRef.mapObjectElement != MapObjectElement.WorldCity)
							{
								lastOpCoordinate = belongAreaDic[clickPos];
							}
						}
					}
					isOp = true;
					worldMapMenuType = WorldMapMenuType.Menu;
					SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.Menu, lastOpCoordinate, GetMenuType(targetPos));
				}
				// Any march view open at the time is closed after a normal-mode click, whether or
				// not the menu changed.
				if (ViewMarching)
				{
					StopShowMarching();
				}
			}
			else
			{
				ClickViewMarching();
			}
		}

		/// <summary>
		/// Toggles between showing and hiding the march view.
		/// </summary>
		public void ClickViewMarching()
		{
			if (__Hotfix0_ClickViewMarching != null)
			{
				__Hotfix0_ClickViewMarching.__Gen_Delegate_Imp6(this);
			}
			else if (!ViewMarching)
			{
				StarShowMarching();
			}
			else
			{
				StopShowMarching();
			}
		}

		public void SetSelectMarchingAndStart(MarchingAirShipMono _info)
		{
			if (__Hotfix0_SetSelectMarchingAndStart != null)
			{
				__Hotfix0_SetSelectMarchingAndStart.__Gen_Delegate_Imp275(this, _info);
				return;
			}
			// The selection must be stored first, because StarShowMarching does nothing when
			// SelectMarchingShowMono is null.
			SelectMarchingShowMono = _info;
			StarShowMarching();
		}

		public void StarShowMarching()
		{
			if (__Hotfix0_StarShowMarching != null)
			{
				__Hotfix0_StarShowMarching.__Gen_Delegate_Imp6(this);
				return;
			}
			if (SelectMarchingShowMono != null)
			{
				MarchingPathMono marchingPathMono = SelectMarchingShowMono.GetMarchingPathMono();
				// The player's own march opens the window at once using local character data. For
				// another player's march, ViewMarching is set only in the callback, after that
				// player's base info arrives.
				if (marchingPathMono.MarchPathInfo.uid == Singleton<CharacterMgr>.instance.PlayerId)
				{
					ViewMarching = true;
					SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance.OpenWnd(marchingPathMono.MarchPathInfo, Singleton<CharacterMgr>.instance.PlayerName, Singleton<CharacterMgr>.instance.HeadId, Singleton<CharacterMgr>.instance.GuildCode);
					SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_SHOWSTART, null);
				}
				else
				{
					GetOtherBaseInfo(marchingPathMono.MarchPathInfo.uid, GetOtherBaseInfoCallBack);
				}
			}
		}

		private void GetOtherBaseInfoCallBack(PlayerBaseInfo _playerinfo)
		{
			if (__Hotfix0_GetOtherBaseInfoCallBack != null)
			{
				__Hotfix0_GetOtherBaseInfoCallBack.__Gen_Delegate_Imp275(this, _playerinfo);
				return;
			}
			// Re-checks the selection, so if CleanShowMarching cleared it before the info arrived,
			// no window opens.
			if (SelectMarchingShowMono != null)
			{
				MarchingPathMono marchingPathMono = SelectMarchingShowMono.GetMarchingPathMono();
				ViewMarching = true;
				SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance.OpenWnd(marchingPathMono.MarchPathInfo, _playerinfo.name, _playerinfo.icon, _playerinfo.guildCode);
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_SHOWSTART, null);
			}
		}

		public void CleanShowMarching()
		{
			if (__Hotfix0_CleanShowMarching != null)
			{
				__Hotfix0_CleanShowMarching.__Gen_Delegate_Imp6(this);
				return;
			}
			// Resets only the march-view state; StopShowMarching also hides the window.
			ViewMarching = false;
			SelectMarchingShowMono = null;
		}

		public void StopShowMarching()
		{
			if (__Hotfix0_StopShowMarching != null)
			{
				__Hotfix0_StopShowMarching.__Gen_Delegate_Imp6(this);
				return;
			}
			CleanShowMarching();
			// The information window is hidden only if it is currently shown.
			if (SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance.isShow)
			{
				SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance.hideWnd(null);
			}
		}
	}
}
