/*
 * Keeps the world map's top-layer objects (player cities, monsters, resources) in step with what
 * WorldMapResource says is visible, and also handles move-mode cursor and camera math, ground-cell
 * lookups and other-player info requests. RefreshLastTopObj snapshots curShowDic into lastShowDic
 * and clears cells that are no longer shown. RefreshTopObj then rebuilds curShowDic a few cells
 * per frame, reusing any cell whose type did not change. opPosition and lastOpCoordinate are
 * shared by the menu and move-mode methods. Ground lookups read loaded grand-map chunks first and
 * otherwise load the chunk and answer through a callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using GarvaFen;
using SLGGame.RefData;
using GC2GS;
using GS2GC;
namespace SLGGame{
	public partial class WorldMapMgr : Singleton<WorldMapMgr> {
        /// <summary>
        /// Undoes a placed top object at a cell. Only cells whose object maps to PlayerCity,
        /// Monster or Resource are cleared; any other type, or a cell missing from mapObjsRef, is
        /// left untouched.
        /// </summary>
        public void ClearTopObj(Vector2 _coordinate)
        {
            if (mapObjsRef.ContainsKey(_coordinate))
            {
                var refObj = GetGroundMapObjectRef((int)mapObjsRef[_coordinate].topObj);
                if (refObj != null)
                {
                    var menuType = BelongType(refObj.mapObjectElement);

                    switch (menuType)
                    {
                        case WorldMapMenuResType.PlayerCity:
                        case WorldMapMenuResType.Monster:
                        case WorldMapMenuResType.Resource:
                            {
                                // Passing true with the object's occupy size releases the cells it
                                // blocked, and RefreshDec restores the decoration over the same
                                // footprint; PushBackWnd handles the cell's window.
                                RefreshIsPlace(_coordinate, true, refObj.occupy, menuType);
                                RefreshDec(_coordinate, refObj.occupy);
                                PushBackWnd(_coordinate);

                                // The cell's prefab goes back to the 2D cache under its name
                                // before the dictionary entry is dropped, so the instance can be
                                // reused rather than leaked.
                                if (commonPrefDic.ContainsKey(_coordinate))
                                {
                                    PrefabCacheMgr.instance.pushBack2DCacheItem(commonPrefDic[_coordinate].name, commonPrefDic[_coordinate]);
                                    commonPrefDic.Remove(_coordinate);
                                }

								// If the player's open menu points at this cell, the menu is
								// closed so it does not refer to an object that is gone.
								if(lastOpCoordinate == _coordinate){
									GUIWndMain.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero);
								}

                                // Removing the cell from both show dictionaries lets a later
                                // refresh treat it as new and build it again.
                                if (lastShowDic.ContainsKey(_coordinate))
                                {
                                    lastShowDic.Remove(_coordinate);
                                }
                                if (curShowDic.ContainsKey(_coordinate))
                                {
                                    curShowDic.Remove(_coordinate);
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// First half of a refresh: moves the current visible set into lastShowDic and empties
        /// curShowDic, so RefreshTopObjTask can tell cells it may reuse from cells it must build.
        /// </summary>
        public void RefreshLastTopObj()
        {
            if (isShow && isEnter)
            {
                // The copy keeps vector2Comparer, so key lookups in lastShowDic compare the same
                // way as in curShowDic.
                lastShowDic = new Dictionary<Vector2, WorldMapMenuResType>(curShowDic,vector2Comparer);
                curShowDic.Clear();

                // The keys are copied to a list because ClearTopObj removes entries from
                // lastShowDic, and removing from a dictionary while enumerating it would throw.
                List<Vector2> vecs = new List<Vector2>(lastShowDic.Keys);

                for (int j= 0;j<vecs.Count;j++) 
                {
                    // A cell is cleared when WorldMapResource no longer shows it, or when it is
                    // the simulated monster or resource cell; those two are always rebuilt by
                    // RefreshTopObjTask itself.
                    if(!WorldMapResource.instance.curShowDic.ContainsKey(vecs[j])){
                        ClearTopObj(vecs[j]);
                    }else if(WorldMapResource.instance.simulateMonsterVec == vecs[j]){
                        ClearTopObj(vecs[j]);
                    }else if(WorldMapResource.instance.simulateResourceVec == vecs[j]){
                        ClearTopObj(vecs[j]);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the top objects for up to six cells of vecList per frame, starting at index, then
        /// schedules itself for the next frame. _version is the value of refreshTopObjVersion when
        /// the chain was started.
        /// </summary>
        private void RefreshTopObjTask(int index, bool _version)
        {
            // RefreshTopObj flips refreshTopObjVersion on each call, so a queued task whose value
            // no longer matches stops here and does not mix with the newer pass.
            if(_version != this.refreshTopObjVersion){
                return;
            }
            // The simulated monster is placed ahead of each batch when it is shown, the map is
            // entered and its cell has a top-object slot; the curShowDic check stops later batches
            // from placing it twice.
            if (WorldMapResource.instance.showSimulateMonster() && isEnter && mapTopObjs.ContainsKey(WorldMapResource.instance.simulateMonsterVec))
            {
                if (!curShowDic.ContainsKey(WorldMapResource.instance.simulateMonsterVec))
                {
                    MonsterInfo tmp = WorldMapResource.instance.simulateMonster;
                    RefreshIsPlace(WorldMapResource.instance.simulateMonsterVec, false, 1, WorldMapMenuResType.Monster);
                    RefreshDec(WorldMapResource.instance.simulateMonsterVec, 1, true);
                    // The monster's RefId plus 2000 is the top-object id used for monsters; the
                    // same offset is used in every monster branch of this file.
                    SetTopObj(WorldMapResource.instance.simulateMonsterVec, (short)(tmp.RefId + 2000));
                    RefreshMobPoint(WorldMapResource.instance.simulateMonsterVec, false);
                    curShowDic[WorldMapResource.instance.simulateMonsterVec] = WorldMapMenuResType.Monster;
                }
            }

            if (WorldMapResource.instance.showSimulateResource() && isEnter && mapTopObjs.ContainsKey(WorldMapResource.instance.simulateResourceVec))
            {
                if (!curShowDic.ContainsKey(WorldMapResource.instance.simulateResourceVec))
                {
                    ResourceInfo tmpRes = WorldMapResource.instance.simulateResource;
                    // A simulated resource whose RefId has no entry in resIDToObjID has no object
                    // to show, so it is skipped.
                    if (resIDToObjID.ContainsKey(tmpRes.RefId))
                    {
                        RefreshIsPlace(WorldMapResource.instance.simulateResourceVec, false, 1, WorldMapMenuResType.Resource);
                        RefreshDec(WorldMapResource.instance.simulateResourceVec, 1, true);
                        SetTopObj(WorldMapResource.instance.simulateResourceVec, (short)resIDToObjID[tmpRes.RefId]);
                        RefreshResPoint(WorldMapResource.instance.simulateResourceVec, false);
                        curShowDic[WorldMapResource.instance.simulateResourceVec] = WorldMapMenuResType.Resource;
                    }
                }
            }
            
            int i = index;
            // i carries on from index and j counts this frame's cells, so the loop ends after six
            // cells or at the end of the list. Because continue also advances both, skipped cells
            // count toward the six.
            for (int j = 0; i < this.vecList.Count && j < 6; i++, j++)
            {
                // Leaving the map, or reaching a cell WorldMapResource no longer shows, ends this
                // frame's batch early. i is not advanced by the break, so the next task starts
                // again at that cell.
                if(!isEnter || !WorldMapResource.instance.curShowDic.ContainsKey(vecList[i])){
                    break;
                }
                
                var pos = vecList[i];
                
                // The simulated monster and resource cells were already handled above the loop.
                if (WorldMapResource.instance.showSimulateMonster() && pos == WorldMapResource.instance.simulateMonsterVec)
                {
                    continue;
                }

                if (WorldMapResource.instance.showSimulateResource() && pos == WorldMapResource.instance.simulateResourceVec)
                {
                    continue;
                }
                
                // When the cell held the same type before this refresh, its object is kept as is.
                // A player city only has its point info refreshed from UserDic, so its owner data
                // stays current.
                if (lastShowDic.ContainsKey(pos) && lastShowDic[pos] == WorldMapResource.instance.curShowDic[pos])
                {
                    curShowDic[pos] = lastShowDic[pos];
                    if(WorldMapResource.instance.curShowDic[pos] == WorldMapMenuResType.PlayerCity && playerCityPointInfoDic.ContainsKey(pos)){
						playerCityPointInfoDic[pos].SetPointInfo(WorldMapResource.instance.UserDic[pos],pos);
					}
                    continue;
                }
                // Cells without a top-object slot in mapTopObjs cannot hold an object.
                if (!mapTopObjs.ContainsKey(pos))
                {
                    continue;
                }

                switch (WorldMapResource.instance.curShowDic[pos])
                {
                    case WorldMapMenuResType.Monster:
                        // MonsterDic, ResourceDic and UserDic are indexed directly, so the entry
                        // for the shown type must exist at this cell.
                        MonsterInfo mInfo = WorldMapResource.instance.MonsterDic[pos];
                        RefreshIsPlace(pos, false, 1, WorldMapMenuResType.Monster);
                        RefreshDec(pos, 1, true);
                        SetTopObj(pos, (short)(mInfo.RefId + 2000));
                        RefreshMobPoint(pos, false);
                        break;
                    case WorldMapMenuResType.Resource:
                        ResourceInfo rInfo = WorldMapResource.instance.ResourceDic[pos];
                        // A resource with no mapped object id is skipped, and the cell is not
                        // recorded in curShowDic.
                        if (!resIDToObjID.ContainsKey(rInfo.RefId))
                        {
                            continue;
                        }
                        RefreshIsPlace(pos, false, 1, WorldMapMenuResType.Resource);
                        RefreshDec(pos, 1, true);
                        SetTopObj(pos, (short)resIDToObjID[rInfo.RefId]);
                        RefreshResPoint(pos, false);
                        break;
                    case WorldMapMenuResType.PlayerCity:
                        GC2GS_WorldCityUserInfo cityUserInfo = WorldMapResource.instance.UserDic[pos];
                        // Every player city is placed with myCity's occupy size and id, whichever
                        // player owns the cell.
                        RefreshIsPlace(pos, false, myCity.occupy, WorldMapMenuResType.PlayerCity);
                        RefreshDec(pos, myCity.occupy, true);
                        SetTopObj(pos, (short)myCity.id);
                        RefreshPlayerCityPoint(pos, false);
                        break;
                }
                // The cell is recorded with its new type, so the next RefreshLastTopObj can
                // compare it for reuse.
                curShowDic[pos] = WorldMapResource.instance.curShowDic[pos];
            }
            // If cells remain and no newer pass has started, the next task resumes at i. For
            // example, with 14 cells the batches cover indices 0–5, 6–11 and 12–13 over three
            // frames.
            if(_version == this.refreshTopObjVersion && i < vecList.Count){
                ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => {
                    this.RefreshTopObjTask(i, _version);
                }));
            }
        }
        /// <summary>
        /// Single-cell form of the batch body, for refreshing one position right away. It applies
        /// the same reuse check, slot check and per-type build, but does not write the new type
        /// into curShowDic.
        /// </summary>
        public void RefreshTopObjTask(Vector2 vec)
        {
            // The lookup into WorldMapResource.instance.curShowDic uses the indexer, so vec must
            // be one of its keys.
            if (lastShowDic.ContainsKey(vec) && lastShowDic[vec] == WorldMapResource.instance.curShowDic[vec])
            {
                curShowDic[vec] = lastShowDic[vec];
                if(WorldMapResource.instance.curShowDic[vec] == WorldMapMenuResType.PlayerCity && playerCityPointInfoDic.ContainsKey(vec)){
                    playerCityPointInfoDic[vec].SetPointInfo(WorldMapResource.instance.UserDic[vec],vec);
                }
                return;
            }
            if (!mapTopObjs.ContainsKey(vec))
            {
                return;
            }
            
            // The simulated monster and resource cells are left to RefreshTopObjTask's batch path.
            if (WorldMapResource.instance.showSimulateMonster() && vec == WorldMapResource.instance.simulateMonsterVec)
            {
                return;
            }
            
            if (WorldMapResource.instance.showSimulateResource() && vec == WorldMapResource.instance.simulateResourceVec)
            {
                return;
            }
                
            switch (WorldMapResource.instance.curShowDic[vec])
            {
                case WorldMapMenuResType.Monster:
                    MonsterInfo mInfo = WorldMapResource.instance.MonsterDic[vec];
                    RefreshIsPlace(vec, false, 1, WorldMapMenuResType.Monster);
                    RefreshDec(vec, 1, true);
                    SetTopObj(vec, (short)(mInfo.RefId + 2000));
                    RefreshMobPoint(vec, false);
                    break;
                case WorldMapMenuResType.Resource:
                    ResourceInfo rInfo = WorldMapResource.instance.ResourceDic[vec];
                    if (!resIDToObjID.ContainsKey(rInfo.RefId))
                    {
                        return;
                    }
                    RefreshIsPlace(vec, false, 1, WorldMapMenuResType.Resource);
                    RefreshDec(vec, 1, true);
                    SetTopObj(vec, (short)resIDToObjID[rInfo.RefId]);
                    RefreshResPoint(vec, false);
                    break;
                case WorldMapMenuResType.PlayerCity:
                    GC2GS_WorldCityUserInfo cityUserInfo = WorldMapResource.instance.UserDic[vec];
                    RefreshIsPlace(vec, false, myCity.occupy, WorldMapMenuResType.PlayerCity);
                    RefreshDec(vec, myCity.occupy, true);
                    SetTopObj(vec, (short)myCity.id);
                    RefreshPlayerCityPoint(vec, false);
                    break;
            }
        }

        /// <summary>
        /// Second half of a refresh. It captures the currently shown cells into vecList and starts
        /// the batched build one frame later, only while the map is shown and entered.
        /// </summary>
        public void RefreshTopObj()
        {
            if (isShow && isEnter)
            {
                // Flipping the version makes any chain still queued from an earlier call drop out
                // at its version check.
                refreshTopObjVersion = !refreshTopObjVersion;
                vecList.Clear();
                vecList.AddRange(WorldMapResource.instance.curShowDic.Keys);
                ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => {
                    RefreshTopObjTask(0, refreshTopObjVersion);
                }));
            }
        }

        /// <summary>
        /// Moves the view to a map coordinate. Any marching display is stopped first. Outside the
        /// world map view, the target and its flags are only stored in the enter fields and the
        /// main-city transition is started instead of moving.
        /// </summary>
        public void GoToCoordinate(Vector2 _coordinate, bool _containOp = false,bool _moveDelta = true,bool _showCloud = false,int _occupy = 1)
        {
            StopShowMarching();
            if (WCGGUISceneMain.instance.viewType != SLGUIViewType.WORLDMAP)
            {
                enterCoorinate = _coordinate;
                enterContainOp = _containOp;
                enterMoveDelta = _moveDelta;

                GUIWndMain.instance.GoToMainCity(false,_showCloud);
            }
            else
            {
                GoToPos(_coordinate, _containOp,_moveDelta,_occupy);
            }
        }

        public void GoToWorldMap()
        {
            // Goes to the character's position with the cloud effect enabled through
            // GoToCoordinate's last flag.
            WorldMapMgr.instance.GoToCoordinate(CharacterMgr.instance.Pos,false,true,true);
        }

		/// <summary>
		/// Switches the world-map menu mode. Ground input, drag timing and the camera-move flag are
		/// reset to their defaults first, so only MoveCertain has to change them.
		/// </summary>
		public void ChgMapMenuType(WorldMapMenuType _type){
			worldMapMenuType = _type;
            WCGInputListener.instance.onGround = true;
            WorldMapCameraControl.instance.SetDragCalTime = 0.2f;

            moveCamera = false;

            // An x of -1 marks that no tip is open. Otherwise the last tip is refreshed with true
            // before the mark is reset.
            if(lastTipCoordinate.x != -1){
                RefreshMapTip(lastTipCoordinate, true);
                lastTipCoordinate.x = -1;
            }

            switch(_type){
                case WorldMapMenuType.None:
                    isOp = false;
                    // GridCanPlace receives 0 for None, -1 for Menu and 1 for MoveCertain at the
                    // operated coordinate; only the MoveCertain result is kept, in canMove.
                    GridCanPlace(lastOpCoordinate,0);
                    break;
                case WorldMapMenuType.Menu:
                    GridCanPlace(lastOpCoordinate,-1);
                    if(isOp){
                        Vector2 windowScreenPosition;
                        // Projects opPosition to screen space with the map camera, then into the
                        // full canvas's local space through the UI camera. The menu is only moved
                        // when the point lands inside the canvas rect, and it is placed at z 5.
                        if (UnityEngine.RectTransformUtility.ScreenPointToLocalPointInRectangle(WCGGame.instance.mainCamera.fullCanvas.transform as RectTransform, camera.WorldToScreenPoint(opPosition), WCGGame.instance.mainCamera.uiCamera, out windowScreenPosition))
                        {
                            GUIWndMain.instance.RefreshWorldMapMenuPosition(new Vector3(windowScreenPosition.x, windowScreenPosition.y, 5));
                        }
                        RefreshMapTip(lastOpCoordinate);
                    }
                    break;
                case WorldMapMenuType.MoveCertain:
                    // In move mode the ground stops taking input and the drag time is zeroed.
                    // opPosition is reset to the screen position of the operated cell, so later
                    // deltas start from that cell.
                    WCGInputListener.instance.onGround = false;
                    WorldMapCameraControl.instance.SetDragCalTime = 0f;

                    canMove = GridCanPlace(lastOpCoordinate,1);
                    opPosition = GetArrayToScreenCoordinates(lastOpCoordinate);
                    break;
            }
        }

        /// <summary>
        /// Lets the camera control clamp the moved position and returns the distance actually
        /// allowed, so the caller never moves past what CalculateDeltaPos permits.
        /// </summary>
        public Vector2 GetFinialDelta(Vector2 _delta)
        {
            return WorldMapCameraControl.instance.CalculateDeltaPos(opPosition + _delta) - opPosition;
        }

        /// <summary>
        /// Returns the part of a drag delta by which the camera should scroll. An axis is passed
        /// through only when the moved point is moving toward a screen edge and lies within 150 px
        /// horizontally or 120 px vertically of it.
        /// </summary>
        public Vector2 GetCameraMoveDelta(Vector2 _delta)
        {
            Vector2 retValue = Vector2.zero;
            Vector2 tmpPos = opPosition + _delta;
            tmpPos = camera.WorldToScreenPoint(tmpPos);

            // && binds tighter than ||, so each side pairs a direction with its own edge. For
            // example, delta.x = -10 with the moved point at screen x 100 gives retValue.x = -10,
            // while screen x 400 gives 0.
            if (_delta.x < 0 && tmpPos.x < 150 || (_delta.x > 0 && tmpPos.x - Screen.width > -150))
            {
                retValue.x = _delta.x;
            }
            if (_delta.y < 0 && tmpPos.y < 120 || (_delta.y > 0 && tmpPos.y - Screen.height > -120))
            {
                retValue.y = _delta.y;
            }
			// moveCamera records whether any scrolling was asked for this call.
			moveCamera = (retValue != Vector2.zero);
            return retValue;
        }


        /// <summary>
        /// Only acts in MoveCertain mode. It advances opPosition by the delta and maps it to a grid
        /// coordinate; placement is checked again only when that coordinate changes, not on every
        /// small move.
        /// </summary>
        public void UpdateMoveCertainPos(Vector2 _delta)
        {
            if (worldMapMenuType == WorldMapMenuType.MoveCertain)
            {
                Vector2 screenPos = opPosition + _delta;
                Vector2 tmp0 = GetArrayCoordinates(screenPos, true);

                opPosition = screenPos;
                if (tmp0 != lastOpCoordinate)
                {

                    lastOpCoordinate = tmp0;
                    canMove = GridCanPlace(lastOpCoordinate,1);
                }
            }
        }

        /// <summary>
        /// Shows a marching path only while the map is shown and entered. The object comes from the
        /// path cache by uid and team id, is initialised, tracked in marchingPathMonoList, parented
        /// under detailMapRoot and then activated.
        /// </summary>
        public void CreateMarchingPath(MarchInfo _info)
        {
            if (!isShow || !isEnter)
            {
                return;
            }
            GameObject pathObj = MarchingPathCacheMgr.instance.popItem(_info.uid,_info.teamId);
            if (pathObj != null)
            {
                var tmpCom = pathObj.GetComponent<MarchingPathMono>();
                tmpCom.InitInfo(_info);
                marchingPathMonoList.Add(tmpCom);
                pathObj.transform.parent = detailMapRoot.transform;
                pathObj.SetActive(true);
            }
        }


        public Vector2 GetMyCityCentrePos(bool _isToScreen = false)
        {
            // false returns the stored myCityPos; true returns the character manager's current
            // position.
            return !_isToScreen ? myCityPos : CharacterMgr.instance.Pos;
        }

        public Vector2 GetLastOpCoordinate(bool _isToScreen = false)
        {
            // true converts the operated grid coordinate to screen coordinates; false returns it
            // unchanged.
            return !_isToScreen ? lastOpCoordinate : GetArrayToScreenCoordinates(lastOpCoordinate);
        }

        public bool IsDangerArea(Vector2 _coordinate)
        {
            return dangerArea.Contains(_coordinate);
        }

        /// <summary>
        /// Hands the raw ground point for a coordinate to _call. It is synchronous when its chunk
        /// is already loaded; otherwise the call comes after chunk index, sub-chunk 0 loads. A null
        /// _call returns at once without loading.
        /// </summary>
        public void GetGroundMapRefObj(Vector2 _coordinate, Action<GroundMapRefObj> _call)
        {
            if(_call == null)
            {
                return;
            }
            
            int index = GetGrandMapIndex(_coordinate);

            GroundMapRefObj refObj = FindGrandMap(index, _coordinate, false);
            if(refObj != null)
            {
                _call(refObj);
                return;
            }

            SLGGame.Singleton<GrandMapLoadMgr>.instance.LoadGrandMap(index, 0, () =>
            {
                LoadCall(_coordinate, index, 0, _call);
            });
        }

        /// <summary>
        /// Scans the loaded chunk for the point matching the coordinate exactly, invokes the
        /// callback, then clears the chunk through ClearGrandMap. If no point matches, the callback
        /// is never invoked and ClearGrandMap is not called.
        /// </summary>
        void LoadCall(Vector2 _coordinate, int _mainId, int _subId, Action<GroundMapRefObj> _call)
        {
            SOGrandMap sO = SLGGame.Singleton<GrandMapLoadMgr>.instance.GetGrandMap(_mainId, _subId);
            List<GroundMapRefObj> refObjs = sO.pointList;
            for (int i = 0; i < refObjs.Count; i++)
            {
                GroundMapRefObj temp = refObjs[i];
                if (temp.posX == _coordinate.x && temp.posY == _coordinate.y)
                {
                    _call(temp);
                    SLGGame.Singleton<GrandMapLoadMgr>.instance.ClearGrandMap(_mainId, _subId);
                    break;
                }
            }
        }

        /// <summary>
        /// Looks up the object table entry for a coordinate. A cell listed in belongAreaDic is
        /// first redirected to the coordinate it maps to, remembering the offset in dircet.
        /// mapObjsRef is checked first, then the loaded grand map.
        /// </summary>
        public GroundMapObjectRef GetGroundMapObjectRef(Vector2 _coordinate)
        {
            var dircet = Vector2.zero;
            if (belongAreaDic.ContainsKey(_coordinate))
            {
                dircet = _coordinate - belongAreaDic[_coordinate];
                _coordinate = belongAreaDic[_coordinate];
            }

            GroundMapRefObj refObj = null;

            if (mapObjsRef.ContainsKey(_coordinate))
            {
                refObj = mapObjsRef[_coordinate];
            }
            else
            {
                var index = GetGrandMapIndex(_coordinate);
                refObj = FindGrandMap(index, _coordinate, false);
            }

            GroundMapObjectRef result = null;

            if (refObj != null)
            {
                if (refObjDic.ContainsKey((int)refObj.topObj))
                {
                    result = refObjDic[(int)refObj.topObj];
                }
            }

            // The grid index is recomputed from the offset when the redirected coordinate is
            // itself a key of belongAreaDic. For example, occupy 2 and offset (-1, 1) give 2·1 + 1
            // + 1 = 4. The entry comes from refObjDic, so the value written here stays on it for
            // later callers.
            if (belongAreaDic.ContainsKey(_coordinate) && result != null)
            {
                //阻挡点，选择格子id不准确，用方向加点坐标计算
                result.gridID = (int)(result.occupy * -dircet.x + dircet.y + 1);
            }

            return result;
        }

        /// <summary>
        /// Callback form of the coordinate lookup, following the same load-then-scan path as
        /// GetGroundMapRefObj. It does not apply the belongAreaDic redirect.
        /// </summary>
        public void GetGroundMapObjectRef(Vector2 _coordinate, Action<GroundMapObjectRef> _call)
        {
            if (_call == null)
            {
                return;
            }

            int index = GetGrandMapIndex(_coordinate);

            GroundMapRefObj refObj = FindGrandMap(index, _coordinate, false);
            if (refObj != null)
            {
                GroundMapObjectRef r = GetGroundMapObjectRef((int)refObj.topObj);
                _call(r);
                return;
            }

            SLGGame.Singleton<GrandMapLoadMgr>.instance.LoadGrandMap(index, 0, () =>
            {
                LoadCall(_coordinate, index, 0, _call);
            });
        }

        /// <summary>
        /// Same scan as the other LoadCall overloads, but resolves the matched point's top object
        /// to its table entry before calling back; that entry may be null.
        /// </summary>
        void LoadCall(Vector2 _coordinate, int _mainId, int _subId, Action<GroundMapObjectRef> _call)
        {
            SOGrandMap sO = SLGGame.Singleton<GrandMapLoadMgr>.instance.GetGrandMap(_mainId, _subId);
            List<GroundMapRefObj> refObjs = sO.pointList;
            for (int i = 0; i < refObjs.Count; i++)
            {
                GroundMapRefObj temp = refObjs[i];
                if (temp.posX == _coordinate.x && temp.posY == _coordinate.y)
                {
                    GroundMapObjectRef r = GetGroundMapObjectRef((int)temp.topObj);
                    _call(r);
                    SLGGame.Singleton<GrandMapLoadMgr>.instance.ClearGrandMap(_mainId, _subId);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the object table entry for an id, or null. With _belongRes the id is first
        /// treated as a resource ref id and mapped through resIDToObjID; an unmapped resource id
        /// returns null.
        /// </summary>
        public GroundMapObjectRef GetGroundMapObjectRef(int _id,bool _belongRes = false)
        {
            if (_belongRes)
            {
                if (!resIDToObjID.ContainsKey(_id))
                {
                    return null;
                }
                _id = resIDToObjID[_id];
            }

            GroundMapObjectRef result = null;
            if (refObjDic.ContainsKey(_id))
            {
                result = refObjDic[_id];
            }

            return result;
        }

        /// <summary>
        /// Resolves a coordinate, after any belongAreaDic redirect, to its ground surface row
        /// through the point's bottomRefObj. If the chunk is not loaded or the key is absent, an
        /// error is logged and default(GrandMapSurface) is returned.
        /// </summary>
        public GrandMapSurface GetGroundMapSurface(Vector2 _coordinate)
        {
            if (belongAreaDic.ContainsKey(_coordinate))
            {
                _coordinate = belongAreaDic[_coordinate];
            }
            int index = GetGrandMapIndex(_coordinate);
            GroundMapRefObj refObj = FindGrandMap(index, _coordinate, false);
            GrandMapSurface result = default(GrandMapSurface);
            if (refObj != null && GrandMapSurfaceTable.ContainsKey(refObj.bottomRefObj))
            {
                result = GrandMapSurfaceTable.GrandMapSurfacesByKey(refObj.bottomRefObj);
            }
            else
            {
                Debug.LogError("找不到地块数据，应该是所属数据尚未加载，或者坐标" + _coordinate + "有误");
            }

            return result;
        }

        /// <summary>
        /// Returns the point's belong value, or 0 when the point is not found in the loaded data;
        /// unlike the callback form, it never loads a chunk.
        /// </summary>
        public int GetGroundMapBelong(Vector2 _coordinate)
        {
            if (belongAreaDic.ContainsKey(_coordinate))
            {
                _coordinate = belongAreaDic[_coordinate];
            }
            int index = GetGrandMapIndex(_coordinate);
            GroundMapRefObj refObj = FindGrandMap(index, _coordinate, false);
            if (refObj != null)
            {
                return refObj.belong;
            }

            return 0;
        }

        /// <summary>
        /// Callback form of the belong lookup; it loads the chunk when needed, through the int
        /// LoadCall overload.
        /// </summary>
        public void GetGroundMapBelong(Vector2 _coordinate, Action<int> _call)
        {
            if (_call == null)
            {
                return;
            }
            if (belongAreaDic.ContainsKey(_coordinate))
            {
                _coordinate = belongAreaDic[_coordinate];
            }

            int index = GetGrandMapIndex(_coordinate);

            GroundMapRefObj refObj = FindGrandMap(index, _coordinate, false);
            if (refObj != null)
            {
                _call((int)refObj.belong);
                return;
            }


            SLGGame.Singleton<GrandMapLoadMgr>.instance.LoadGrandMap(index, 0, () =>
            {
                LoadCall(_coordinate, index, 0, _call);
            });
        }

        void LoadCall(Vector2 _coordinate, int _mainId, int _subId, Action<int> _call)
        {
            SOGrandMap sO = SLGGame.Singleton<GrandMapLoadMgr>.instance.GetGrandMap(_mainId, _subId);
            List<GroundMapRefObj> refObjs = sO.pointList;
            for (int i = 0; i < refObjs.Count; i++)
            {
                GroundMapRefObj temp = refObjs[i];
                if (temp.posX == _coordinate.x && temp.posY == _coordinate.y)
                {
                    _call((int)temp.belong);
                    SLGGame.Singleton<GrandMapLoadMgr>.instance.ClearGrandMap(_mainId, _subId);
                    break;
                }
            }
        }
        
        /// <summary>
        /// Prefers the top object's name and falls back to the ground surface name. The chosen
        /// value is used as a key for the language lookup.
        /// </summary>
        public string GetGroundMapName(Vector2 _coordinate)
        {
            string name = string.Empty;
            GroundMapObjectRef refObj = GetGroundMapObjectRef(_coordinate);
            if (refObj != null)
            {
                name = refObj.name;
            }
            else
            {
                GrandMapSurface ground = GetGroundMapSurface(_coordinate);
                name = ground.Name;
            }

            return SLGLanguageSqlite.instance.getLanguage(name);
        }

        /// <summary>
        /// The handler is registered before the request is sent, so the reply cannot arrive
        /// unhandled. otherPlayerId is stored so the handler can match the reply.
        /// </summary>
        public void RequestGetOtherBaseInfo(long _playerID)
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
            otherPlayerId = _playerID;
            WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_006_GetOtherBaseInfo(_playerID));
        }

        public PlayerBaseInfo ViewOtherBaseInfo
        {
            get;
            private set;
        }

        /// <summary>
        /// A reply whose uid differs from the last requested player is ignored, and the handler
        /// stays registered for the matching one. On a match the info is stored, the player info
        /// window is opened and filled, and the handler unregisters itself.
        /// </summary>
        public void OnRecvGetOtherBaseInfo(object _obj)
        {
            PlayerBaseInfo playerBaseInfo = (PlayerBaseInfo)_obj;
            if (otherPlayerId != playerBaseInfo.uid)
            {
                return;
            }
            ViewOtherBaseInfo = playerBaseInfo;

            GUIWndPlayerInfoView.instance.showWnd(null);
            GUIWndPlayerInfoView.instance.InitInfo(ViewOtherBaseInfo);

            SlgMsgSend.UnregisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
        }

        public void RefreshPointAndFouceTip(bool _setScale)
        {
            RefreshMapTip(_setScale);
            RefreshFocusOn();
        }

        /// <summary>
        /// Shields on both player and world city points are shown when the map is not entered and
        /// hidden when it is.
        /// </summary>
        public void RefreshMiniMap(bool _isEnter){
            foreach(var info in playerCityPointInfoDic.Values){
                info.RefreshShield(!_isEnter);
            }
            foreach(var info in worldCityPointInfoDic.Values){
                info.RefreshShield(!_isEnter);
            }
        }

        /// <summary>
        /// Accepts only text that int.TryParse reads as a whole number from 0 to 999. For example,
        /// "42" passes, while "1000", "-5", "abc" and an empty or null string fail.
        /// </summary>
        public bool ValidateCoordinate(string _value)
        {
            if (string.IsNullOrEmpty(_value))
            {
                return false;
            }
            int num = 0;
            bool isValidate = int.TryParse(_value, out num);
            if (isValidate)//是数
            {
                if (num < 0 || num > 999)
                {
                    isValidate = false;
                }
            }
            return isValidate;
        }
    }
}
