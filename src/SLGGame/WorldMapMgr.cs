/*
 * Part of the world-map manager singleton: it works out what a map tile holds, places floating
 * info tags over map objects and moves the camera to a tile. Most methods resolve a tile through
 * mapObjsRef and GetGroundMapObjectRef to find the top object's element and its occupy (footprint
 * size), and use belongAreaDic to map any tile of a multi-tile city to its anchor coordinate. The
 * tag refresh methods project a world position through the map camera and the UI camera into the
 * full-screen canvas, then show, hide, move or scale the tag. They share isEnter, worldMapMenuType
 * and lastOpCoordinate: no tag is refreshed before OnEnter has set isEnter, and the tag at the
 * tile whose menu is open is hidden.
 */
namespace SLGGame
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using GarvaFen;

public partial class WorldMapMgr : Singleton<WorldMapMgr>
{
    /// <summary>
    /// Maps a map object element to the menu category used when a tile is opened. City, Capital,
    /// Town and Village all count as a player city, and the four production buildings count as a
    /// resource. Mountain gives None, while None and any unlisted element give Space, so callers
    /// can treat both as having no object.
    /// </summary>
    WorldMapMenuResType BelongType(MapObjectElement _element)
    {
        switch (_element)
        {
            case MapObjectElement.None:
                return WorldMapMenuResType.Space;                
            case MapObjectElement.Mountain:
                return WorldMapMenuResType.None;
            case MapObjectElement.City:
            case MapObjectElement.Capital:
            case MapObjectElement.Town:
            case MapObjectElement.Village:
                return WorldMapMenuResType.PlayerCity;
            case MapObjectElement.Farmland:
            case MapObjectElement.Sawmill:
            case MapObjectElement.Quarry:
            case MapObjectElement.Smelters:
                return WorldMapMenuResType.Resource;            
            case MapObjectElement.Monster:
                return WorldMapMenuResType.Monster;
            case MapObjectElement.WorldCity:
                return WorldMapMenuResType.WorldCity;
            default:
                return WorldMapMenuResType.Space;
        }
    }

    /// <summary>
    /// Gets the menu category for a tile. It first reads the top object on the tile from
    /// mapObjsRef; a tile with no entry, or a top object with no ground-map ref, stays Space. If
    /// that gives None or Space, WorldMapResource.curShowDic can supply a category for the tile. A
    /// tile found in neither place returns Space.
    /// </summary>
    private WorldMapMenuResType GetMenuType(Vector2 _coordinate)
    {        
        WorldMapMenuResType type = WorldMapMenuResType.Space;
		GroundMapRefObj obj = mapObjsRef.ContainsKey(_coordinate)?mapObjsRef[_coordinate]:null;
        if (obj != null)
        {
            GroundMapObjectRef ref2 = GetGroundMapObjectRef(obj.topObj, false);
            if (ref2 != null)
            {
                type = BelongType(ref2.mapObjectElement);
            }
        }
        if (type == WorldMapMenuResType.None || type == WorldMapMenuResType.Space)
        {
            if (Singleton<WorldMapResource>.instance.curShowDic.ContainsKey(_coordinate))
            {
                type = Singleton<WorldMapResource>.instance.curShowDic[_coordinate];
            }
        }
        return type;
    }

    /// <summary>
    /// Marks the occupy x occupy footprint of an object anchored at _coordinate as placed or not.
    /// The footprint goes down in x and up in y from the anchor: occupy 2 at (10,5) covers (10,5),
    /// (9,5), (10,6) and (9,6). For player cities it also keeps belongAreaDic in step, so any
    /// footprint tile can be resolved back to the anchor.
    /// </summary>
    private void RefreshIsPlace(Vector2 _coordinate, bool _isPlace, int _occupy, WorldMapMenuResType _resType)
    {
        for (int i = 0; i < _occupy; i++)
        {
            for (int j = 0; j < _occupy; j++)
            {
                Vector2 key = new Vector2((float) (-i), (float) j) + _coordinate;
                GroundMapRefObj obj3 = mapObjsRef.ContainsKey(key)?mapObjsRef[key]:null;
                if (obj3 != null)
                {
                    obj3.isPlace = _isPlace;
                }
                // Only player-city footprints are recorded in belongAreaDic. Placing removes the
                // tiles from it, and un-placing maps each tile, the anchor included, to the anchor
                // coordinate.
                if (_resType == WorldMapMenuResType.PlayerCity)
                {
                    if (_isPlace)
                    {
                        belongAreaDic.Remove(key);
                    }
                    else
                    {
                        belongAreaDic[key] = _coordinate;
                    }
                }                
                // i + j is 0 only at the anchor tile (i = j = 0). When _isPlace is false, the
                // anchor keeps its top object visible while the other footprint tiles have theirs
                // hidden. When placing, the anchor is handled like every other tile.
                if (((i + j) == 0) && (_isPlace == false)) { continue; }    //圆心点忽略
                // Top objects are toggled only on tiles that have a spawned GameObject in
                // mapTopObjs and a top object id above 0.
                if (mapTopObjs.ContainsKey(key) && mapObjsRef.ContainsKey(key) && (mapObjsRef[key].topObj > 0))
                {
                    mapTopObjs[key].SetActive(_isPlace);
                }
            }
        }
    }

    /// <summary>
    /// Sets a sprite from atlas ids (_mainId, _subId) on a map GameObject. A GuiWndAtlasSprite
    /// wrapper around the object's SpriteRenderer is made once per GameObject and kept in
    /// mapSprites, so later calls reuse it. Any exception is logged with both ids and is not
    /// rethrown, so a bad id leaves the object's sprite as it was.
    /// </summary>
    private void loadSprite(GameObject _obj, int _mainId, int _subId)
    {
        try
        {
            GuiWndAtlasSprite sprite;
            if (!mapSprites.TryGetValue(_obj, out sprite))
            {
                sprite = new GuiWndAtlasSprite(_obj.GetComponent<SpriteRenderer>());
                mapSprites[_obj] = sprite;
            }
            sprite.setTexture(_mainId, _subId);
            return;            
        }
        catch (Exception exception)
        {
			Debug.LogError (string.Format ("加载{0} : {1}的Sprite时出错，{2}",_mainId, _subId,exception.Message));
            return;
        }
    }

    /// <summary>
    /// Feeds the main window's "focus on my city" indicator with three values. The first is the
    /// distance between the character position and lastCenterCoordinate. The second is the angle
    /// from the world point under the screen centre to myCityPos. The third is a flag telling
    /// whether the city marker is within the canvas, inset by the resDeltaEx margins.
    /// </summary>
    private void RefreshFocusOn()
    {
        Vector2 pos = Singleton<CharacterMgr>.instance.Pos;
        float f = pos.x - this.lastCenterCoordinate.x;
        float num2 = Singleton<CharacterMgr>.instance.Pos.y - this.lastCenterCoordinate.y;
        bool flag = true;
        float num3 = Mathf.Sqrt((f * f) + (num2 * num2));
        Vector2 vector2 = new Vector3((float) (Screen.width / 2), (float) (Screen.height / 2));
        Vector2 position = this.camera.ScreenToWorldPoint((Vector3) vector2);
        f = this.myCityPos.x - position.x;
        num2 = this.myCityPos.y - position.y;
        float angle = 0f;
        // Atan cannot take a zero dx, so a vertical direction gets a fixed -90 or 90 degrees.
        if (f == 0f)
        {
            if (num2 > 0f)
            {
                angle = -90f;
            }
            else
            {
                angle = 90f;
            }
        }
        else
        {
            // Atan only returns -90..90 degrees, so left-pointing directions get 180 added below.
            // Example: dx = -1, dy = 1 gives atan(-1) = -45 degrees, and adding 180 gives 135.
            angle = (float) ((Mathf.Atan(num2 / f) / 3.1415926535897931) * 180.0);
        }
        if (f < 0f)
        {
            angle += 180f;
        }
        // The marker is measured 0.3 world units above the city position, the same lift the tags
        // below use.
        Vector2 vector3 = this.myCityPos + new Vector2(0f, 0.3f);
        Vector2 vector4 = this.resDeltaEx;
        Vector2 vector5 = new Vector2();
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(Singleton<WCGGame>.instance.mainCamera.fullCanvas.transform as RectTransform, (Vector2) this.camera.WorldToScreenPoint((Vector3) vector3), Singleton<WCGGame>.instance.mainCamera.uiCamera, out vector5))
        {
            vector5 = new Vector3(vector5.x, vector5.y, 4f);
            // canvasResolution is used as a half-extent around the canvas centre, and resDeltaEx
            // shrinks it on each side. If the screen-to-canvas conversion fails, the flag stays
            // true.
            flag = ((((vector5.x >= (-this.canvasResolution.x + vector4.x)) && (vector5.x <= (this.canvasResolution.x - vector4.x))) && (vector5.y >= (-this.canvasResolution.y + vector4.y))) && (vector5.y <= (this.canvasResolution.y - vector4.y)));
        }
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.RefreshFocusOn(angle, num3, flag);
    }

    /// <summary>
    /// Shows or hides the tags on one tile. A footprint tile is first resolved to its city's anchor
    /// through belongAreaDic. Before the map is entered, _show is forced to false. Mob, player-city
    /// and world-city tags are hidden while any world-map menu is open unless _show is true;
    /// otherwise they are shown. A resource tag is only shown here, and only while a menu is open.
    /// When any tag was hidden, the anchor is saved in lastTipCoordinate.
    /// </summary>
    private void RefreshMapTip(Vector2 _coordinate, bool _show = false)
    {
        if (belongAreaDic.ContainsKey(_coordinate))
        {
            _coordinate = belongAreaDic[_coordinate];
        }
        if (isEnter == false)
        {
            _show = false;
        }
        bool flag = false;
        if (mobPointInfoDic.ContainsKey(_coordinate))
        {
            if ((this.worldMapMenuType != WorldMapMenuType.None) && !_show)
            {
                flag = true;
                mobPointInfoDic[_coordinate].hideWnd();
            }
            else
            {
                mobPointInfoDic[_coordinate].showWnd();
            }
        }
        if (resPointInfoDic.ContainsKey(_coordinate))
        {
            if (this.worldMapMenuType != WorldMapMenuType.None)
            {
                resPointInfoDic[_coordinate].showWnd();
            }
        }
        if (playerCityPointInfoDic.ContainsKey(_coordinate))
        {
            if ((this.worldMapMenuType != WorldMapMenuType.None) && !_show)
            {
                flag = true;
                playerCityPointInfoDic[_coordinate].hideWnd();
            }
            else
            {
                playerCityPointInfoDic[_coordinate].showWnd();
            }
        }
        if (worldCityPointInfoDic.ContainsKey(_coordinate))
        {
            if ((this.worldMapMenuType != WorldMapMenuType.None) && !_show)
            {
                flag = true;
                worldCityPointInfoDic[_coordinate].hideWnd();
            }
            else
            {
                worldCityPointInfoDic[_coordinate].showWnd();
            }
        }
        if (flag)
        {
            this.lastTipCoordinate = _coordinate;
        }
    }

    /// <summary>
    /// Refreshes every tag type in a fixed order: resources, mobs, player cities, world cities,
    /// then grid labels. With _setScale true, each tag is also rescaled by the camera's
    /// inverseProportion.
    /// </summary>
    private void RefreshMapTip(bool _setScale = true)
    {
        RefreshResourcePointInfo(_setScale);
        RefreshMobPointInfo(_setScale);
        RefreshPlayerCityPointInfo(_setScale);
        RefreshWorldCityPointInfo(_setScale);
        RefreshWorldMapGridInfo(_setScale);        
    }

    private void RefreshMobPointInfo(bool _setScale)
    {
        // Walks a copy of mobPointInfoDic because RefreshMobPoint can remove the entry it is
        // given.
        foreach (KeyValuePair<Vector2, GUIWndMobPointInfo> pair in new Dictionary<Vector2, GUIWndMobPointInfo>(mobPointInfoDic))
        {
            RefreshMobPoint(pair.Key, _setScale);
        }
    }

    /// <summary>
    /// Updates one monster tag. It does nothing before the map is entered or when the tile has no
    /// tag. The tag is removed, or hidden under an open menu, or placed above the object's
    /// footprint and shown only while it projects inside the canvas.
    /// </summary>
    private void RefreshMobPoint(Vector2 _coordinate, bool _setScale = false)
    {
        if (!mobPointInfoDic.ContainsKey(_coordinate) || (isEnter == false))
        {
            return;
        }
        if (!Singleton<WorldMapResource>.instance.MonsterDic.ContainsKey(_coordinate) && (Singleton<WorldMapResource>.instance.showSimulateMonster() && (_coordinate != Singleton<WorldMapResource>.instance.simulateMonsterVec)))
        {
            // RefreshMobPointInfo enumerates a copy of mobPointInfoDic, so removing from it here
            // during that loop does not disturb the enumeration.
            Singleton<PointInfoCacheMgr>.instance.pushGUIWndPointInfo(mobPointInfoDic[_coordinate]);
            mobPointInfoDic.Remove(_coordinate);
        }
        else if ((_coordinate == lastOpCoordinate) && (this.worldMapMenuType != WorldMapMenuType.None))
        {
            mobPointInfoDic[_coordinate].hideWnd();
        }
        else
        {
            // The tag's height above the anchor grows with the footprint: the offset is (occupy -
            // 1) * height + 0.3. With occupy 3 and height 1.28 that is 2 * 1.28 + 0.3 = 2.86 world
            // units. A tile with no ref uses occupy 1, which gives 0.3.
            int num = 1;
			GroundMapRefObj obj = mapObjsRef.ContainsKey(_coordinate)?mapObjsRef[_coordinate]:null;
			if (obj != null)
            {
                GroundMapObjectRef ref2 = GetGroundMapObjectRef(obj.topObj, false);
                if (ref2 != null)
                {
                    num = ref2.occupy;
                }
            }
            Vector2 vector = this.GetArrayToScreenCoordinates(_coordinate) + new Vector2(0f, ((num - 1) * this.height) + 0.3f);
            Vector2 vector2 = new Vector2();
            // If the conversion into canvas space fails, the tag keeps its last position and
            // visibility.
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(Singleton<WCGGame>.instance.mainCamera.fullCanvas.transform as RectTransform, (Vector2) this.camera.WorldToScreenPoint((Vector3) vector), Singleton<WCGGame>.instance.mainCamera.uiCamera, out vector2))
            {
                vector2 = new Vector3(vector2.x, vector2.y, 4f);
                // The tag is hidden once its point leaves the rectangle from -canvasResolution to
                // +canvasResolution on either axis.
                if ((((vector2.x < -this.canvasResolution.x) || (vector2.x > this.canvasResolution.x)) || (vector2.y < -this.canvasResolution.y)) || (vector2.y > this.canvasResolution.y))
                {
                    mobPointInfoDic[_coordinate].hideWnd();
                }
                else
                {
                    ALUGUICommon.setUIPos(mobPointInfoDic[_coordinate].wnd.gameObject, vector2);
                    mobPointInfoDic[_coordinate].showWnd();
                    if (_setScale)
                    {
                        ALUGUICommon.setUIObjScale(mobPointInfoDic[_coordinate].wnd, WCGCameraController.instance.inverseProportion);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Iterates over a copy, since RefreshResPoint may remove and recycle an entry.
    /// </summary>
    private void RefreshResourcePointInfo(bool _setScale)
    {
        using (Dictionary<Vector2, GUIWndResourcePointInfo>.Enumerator enumerator = new Dictionary<Vector2, GUIWndResourcePointInfo>(resPointInfoDic).GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<Vector2, GUIWndResourcePointInfo> current = enumerator.Current;
                this.RefreshResPoint(current.Key, _setScale);
            }
        }
    }

    /// <summary>
    /// Same placement as RefreshMobPoint but for resource tags, with no hiding for the tile whose
    /// menu is open.
    /// </summary>
    private void RefreshResPoint(Vector2 _coordinate, bool _setScale = false)
    {
        if (!resPointInfoDic.ContainsKey(_coordinate) || (isEnter == false))
        {
            return;
        }

        // The tag goes back to PointInfoCacheMgr only when three things hold: the tile has no
        // resource, a simulated resource is being shown, and the tile is not the simulated
        // resource's tile.
        if (!Singleton<WorldMapResource>.instance.ResourceDic.ContainsKey(_coordinate) && (Singleton<WorldMapResource>.instance.showSimulateResource() && (_coordinate != Singleton<WorldMapResource>.instance.simulateResourceVec)))
        {
            Singleton<PointInfoCacheMgr>.instance.pushGUIWndPointInfo(resPointInfoDic[_coordinate]);
            resPointInfoDic.Remove(_coordinate);
        }
        else
        {
            int num = 1;
			GroundMapRefObj obj = mapObjsRef.ContainsKey(_coordinate)?mapObjsRef[_coordinate]:null;
			if (obj != null)
            {
                GroundMapObjectRef ref2 = GetGroundMapObjectRef(obj.topObj, false);
                if (ref2 != null)
                {
                    num = ref2.occupy;
                }
            }
            Vector2 vector = this.GetArrayToScreenCoordinates(_coordinate) + new Vector2(0f, ((num - 1) * this.height) + 0.3f);
            Vector2 vector2 = new Vector2();
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(Singleton<WCGGame>.instance.mainCamera.fullCanvas.transform as RectTransform, (Vector2) this.camera.WorldToScreenPoint((Vector3) vector), Singleton<WCGGame>.instance.mainCamera.uiCamera, out vector2))
            {
                vector2 = new Vector3(vector2.x, vector2.y, 4f);
                if ((((vector2.x < -this.canvasResolution.x) || (vector2.x > this.canvasResolution.x)) || (vector2.y < -this.canvasResolution.y)) || (vector2.y > this.canvasResolution.y))
                {
                    resPointInfoDic[_coordinate].hideWnd();
                }
                else
                {
                    ALUGUICommon.setUIPos(resPointInfoDic[_coordinate].wnd.gameObject, vector2);
                    resPointInfoDic[_coordinate].showWnd();
                    if (_setScale)
                    {
                        ALUGUICommon.setUIObjScale(resPointInfoDic[_coordinate].wnd, WCGCameraController.instance.inverseProportion);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Iterates over a copy because RefreshPlayerCityPoint can remove and recycle entries.
    /// </summary>
    private void RefreshPlayerCityPointInfo(bool _setScale)
    {
        using (Dictionary<Vector2, GUIWndPlayerCityPointInfo>.Enumerator enumerator = new Dictionary<Vector2, GUIWndPlayerCityPointInfo>(playerCityPointInfoDic).GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<Vector2, GUIWndPlayerCityPointInfo> current = enumerator.Current;
                this.RefreshPlayerCityPoint(current.Key, _setScale);
            }
        }
    }

    /// <summary>
    /// Updates one player-city tag: it is removed when the city is gone, or hidden or placed much
    /// like the mob tags. The city's shield display is also switched off whenever the tag is hidden
    /// for being off-canvas, and switched on whenever the tag is shown.
    /// </summary>
    private void RefreshPlayerCityPoint(Vector2 _coordinate, bool _setScale = false)
    {
        if (!playerCityPointInfoDic.ContainsKey(_coordinate) || (isEnter == false))
        {
            return;
        }
        // The player-city tag is recycled as soon as the city is gone from UserDic.
        // RefreshPlayerCityPointInfo enumerates a copy, so removing it here is safe.
        if (!Singleton<WorldMapResource>.instance.UserDic.ContainsKey(_coordinate))
        {
            Singleton<PointInfoCacheMgr>.instance.pushGUIWndPointInfo(playerCityPointInfoDic[_coordinate]);
            playerCityPointInfoDic.Remove(_coordinate);
        }
        else if (belongAreaDic.ContainsKey(lastOpCoordinate) && (_coordinate == belongAreaDic[lastOpCoordinate]) && (worldMapMenuType != WorldMapMenuType.None))
        {
            playerCityPointInfoDic[_coordinate].hideWnd();
        }
        else
        {
            int num = 1;
			GroundMapRefObj  obj = mapObjsRef.ContainsKey(_coordinate)?mapObjsRef[_coordinate]:null;
			if (obj != null)
            {
                GroundMapObjectRef  ref2 = GetGroundMapObjectRef(obj.topObj, false);
                if (ref2 != null)
                {
                    num = ref2.occupy;
                }
            }
            Vector2 vector = this.GetArrayToScreenCoordinates(_coordinate) + new Vector2(0f, ((num - 1) * this.height) + 0.3f);
            Vector2 vector2 = new Vector2();
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(Singleton<WCGGame>.instance.mainCamera.fullCanvas.transform as RectTransform, (Vector2) this.camera.WorldToScreenPoint((Vector3) vector), Singleton<WCGGame>.instance.mainCamera.uiCamera, out vector2))
            {
                vector2 = new Vector3(vector2.x, vector2.y, 4f);
                if (((((vector2.x < -this.canvasResolution.x) || (vector2.x > this.canvasResolution.x)) || (vector2.y < -this.canvasResolution.y)) || (vector2.y > this.canvasResolution.y)) || (isEnter == false))
                {
                    playerCityPointInfoDic[_coordinate].hideWnd();
                    playerCityPointInfoDic[_coordinate].RefreshShield(false);
                }
                else
                {
                    ALUGUICommon.setUIPos(playerCityPointInfoDic[_coordinate].wnd.gameObject, vector2);
                    playerCityPointInfoDic[_coordinate].showWnd();
                    // Scaling is applied twice: once to the window object and once through the
                    // tag's own RefreshScale.
                    if (_setScale)
                    {
                        ALUGUICommon.setUIObjScale(playerCityPointInfoDic[_coordinate].wnd, WCGCameraController.instance.inverseProportion);
                        playerCityPointInfoDic[_coordinate].RefreshScale(WCGCameraController.instance.inverseProportion);
                    }
                    playerCityPointInfoDic[_coordinate].RefreshShield(true);
                }
            }
        }
    }

    /// <summary>
    /// Enumerates worldCityPointInfoDic itself, not a copy; RefreshWorldMapPoint does not add or
    /// remove entries.
    /// </summary>
    private void RefreshWorldCityPointInfo(bool _setScale)
    {
        using (Dictionary<Vector2, GUIWndWorldCityPointInfo>.Enumerator enumerator = worldCityPointInfoDic.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<Vector2, GUIWndWorldCityPointInfo> current = enumerator.Current;
                this.RefreshWorldMapPoint(current.Key, _setScale);
            }
        }
    }

    /// <summary>
    /// Updates a world-city tag, which has two separately placed parts: a base-info panel and a
    /// battle marker. The window is always shown. The base-info panel is switched off through
    /// SetBaseInfo(false) while the menu is open on any tile of this city.
    /// </summary>
    private void RefreshWorldMapPoint(Vector2 _coordinate, bool _setScale = false)
    {
        if (!worldCityPointInfoDic.ContainsKey(_coordinate) || (isEnter == false))
        {
            return;
        }
        worldCityPointInfoDic[_coordinate].showWnd();
        if (belongAreaDic.ContainsKey(lastOpCoordinate) && (_coordinate == belongAreaDic[lastOpCoordinate])   && (worldMapMenuType != WorldMapMenuType.None))
        {
            worldCityPointInfoDic[_coordinate].SetBaseInfo(false);
        }
        else
        {
            worldCityPointInfoDic[_coordinate].SetBaseInfo(true);
        }

        int num = 1;
		GroundMapRefObj obj = mapObjsRef.ContainsKey(_coordinate)?mapObjsRef[_coordinate]:null;
        if (obj != null)
        {
            GroundMapObjectRef ref2 = GetGroundMapObjectRef(obj.topObj, false);
            if (ref2 != null)
            {
                num = ref2.occupy;
            }
        }
        // The base-info panel sits (occupy - 1) * height + 0.3 above the anchor. With occupy 2 and
        // height 1.28 that is 1.58 world units.
        Vector2 arrayToScreenCoordinates = GetArrayToScreenCoordinates(_coordinate);
        Vector2 vector = arrayToScreenCoordinates + new Vector2(0f, ((num - 1) * this.height) + 0.3f);
        Vector2 v = new Vector2();
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(
			Singleton<WCGGame>.instance.mainCamera.fullCanvas.transform as RectTransform, 
			(Vector2)this.camera.WorldToScreenPoint(vector), Singleton<WCGGame>.instance.mainCamera.uiCamera, out v))
        {
            v = new Vector3(v.x, v.y, 4f);
            // The base panel uses a wider limit of 1.7 times canvasResolution. It stays active
            // somewhat past the screen edge, while the battle marker below uses the plain limit.
            if ((((v.x < -1.7 * this.canvasResolution.x) || (v.x > (1.7 * this.canvasResolution.x))) || (v.y < -1.7 * this.canvasResolution.y)) || (v.y > 1.7 * this.canvasResolution.y))
            {
                ALUGUICommon.setGameObjDisable(worldCityPointInfoDic[_coordinate].wnd.goBaseInfo);
                worldCityPointInfoDic[_coordinate].RefreshShield(false);
            }
            else
            {
                ALUGUICommon.setUIPos(worldCityPointInfoDic[_coordinate].wnd.goBaseInfo, v);
                ALUGUICommon.setGameObjEnable(worldCityPointInfoDic[_coordinate].wnd.goBaseInfo);
                if (_setScale)
                {
                    ALUGUICommon.setUIObjScale(worldCityPointInfoDic[_coordinate].wnd.goBaseInfo, WCGCameraController.instance.inverseProportion);
                    worldCityPointInfoDic[_coordinate].RefreshScale(WCGCameraController.instance.inverseProportion);
                }
                worldCityPointInfoDic[_coordinate].RefreshShield(true);
            }
        }

        // The battle marker sits higher, at (2 * occupy - 1) * height. With occupy 2 and height
        // 1.28 that is 3 * 1.28 = 3.84 world units, above the base panel.
        vector = arrayToScreenCoordinates + new Vector2(0f, ((num * 2) - 1) * this.height);
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(Singleton<WCGGame>.instance.mainCamera.fullCanvas.transform as RectTransform, (Vector2) this.camera.WorldToScreenPoint((Vector3) vector), Singleton<WCGGame>.instance.mainCamera.uiCamera, out v))
        {
            v = new Vector3(v.x, v.y, 4f);
            if ((((v.x < -this.canvasResolution.x) || (v.x > this.canvasResolution.x)) || (v.y < -this.canvasResolution.y)) || (v.y > this.canvasResolution.y))
            {
                // Off-canvas, the battle marker is disabled here. On-canvas it is positioned and
                // shown through ShowGoWar, not enabled directly.
                ALUGUICommon.setGameObjDisable(worldCityPointInfoDic[_coordinate].wnd.goBattle);
            }
            else
            {
                ALUGUICommon.setUIPos(worldCityPointInfoDic[_coordinate].wnd.goBattle, v);
                worldCityPointInfoDic[_coordinate].ShowGoWar();
                if (_setScale)
                {
                    ALUGUICommon.setUIObjScale(worldCityPointInfoDic[_coordinate].wnd.goBattle, WCGCameraController.instance.inverseProportion);
                }
            }
        }
    }

    /// <summary>
    /// Shows and repositions the world-city grid labels at the world position of each key. If the
    /// map has not been entered, the loop breaks on its first entry, so no label is touched.
    /// </summary>
    private void RefreshWorldMapGridInfo(bool _setScale = false)
    {
        using (Dictionary<Vector2, GUIWndWorldMapGrid>.Enumerator enumerator = worldCityGridPrefDic.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<Vector2, GUIWndWorldMapGrid> current = enumerator.Current;
                GUIWndWorldMapGrid wnd = worldCityGridPrefDic[current.Key];
                if (isEnter == false)
                {
                    break;
                }
                wnd.showWnd();
                if (_setScale)
                {
                    ALUGUICommon.setUIObjScale(wnd.wnd, WCGCameraController.instance.inverseProportion);
                }
                Vector2 arrayToScreenCoordinates = this.GetArrayToScreenCoordinates(current.Key);
                wnd.SetPosition(arrayToScreenCoordinates);
            }
        }
    }

	/// <summary>
	/// Sets the top objects over an occupy x occupy footprint, using the same layout as
	/// RefreshIsPlace (x down, y up from the anchor). With _show false, each tile gets back its
	/// decoration id from mapDec, or 0 if it has none. With _show true, every footprint tile's top
	/// object is cleared to 0.
	/// </summary>
	private void RefreshDec(Vector2 _coordinate, int _occupy, bool _show)
	{
		Vector2 key;
		for(int i = 0; i < _occupy; i++)
		{
			for(int j = 0; j < _occupy; j++)
			{
				key = new Vector2(_coordinate.x - i, _coordinate.y + j);
				if((_show == false) && mapDec.ContainsKey(key))
				{
					SetTopObj(key, mapDec[key]);
				}
				else
				{				
					SetTopObj(key, 0);				
				}				
			}
		}
	}

    /// <summary>
    /// Moves the map camera onto a tile and, when asked, opens the tile's menu. With _moveDelta,
    /// the footprint size comes from the ground map found by FindGrandMap, so _occupy only matters
    /// when _moveDelta is false or no ref is found. The camera target is raised by (occupy - 1) *
    /// height so a large object is centred. isDoneMoveCamera is reset so other code can wait for
    /// the move to finish.
    /// </summary>
    private void GoToPos(Vector2 _coordinate, bool _containOp = false, bool _moveDelta = true, int _occupy = 1)
    {
        int num = _occupy;
        if (_moveDelta == true)
        {
            int grandMapIndex = GetGrandMapIndex(_coordinate);
            GroundMapRefObj  obj = FindGrandMap(grandMapIndex, _coordinate, false);
            if (obj != null)
            {
                GroundMapObjectRef  ref2 = GetGroundMapObjectRef(obj.topObj, false);
                if (ref2 != null)
                {
                    num = ref2.occupy;
                }
            }
        }
        Vector2 arrayToScreenCoordinates = this.GetArrayToScreenCoordinates(_coordinate);
        this.isDoneMoveCamera = false;
        Singleton<WorldMapCameraControl>.instance.setPos(new Vector3(arrayToScreenCoordinates.x, arrayToScreenCoordinates.y + ((num - 1) * this.height), 0f));

        if (_containOp)
        {
            // The menu work runs on the next frame, after the camera position has been set. The
            // bounds check reads clickPos as it stands when the task runs, before _coordinate is
            // written into it.
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(delegate
            {
                if ((clickPos.x >= 0) && (clickPos.y >= 0) && (clickPos.x < DmConstant.MapWidth) && (clickPos.y < DmConstant.MapHeight))
                {
                    clickPos = _coordinate;
                    // A tile with a monster, real or simulated, opens the mob info window instead
                    // of the tile menu. This does not happen on the tile of a shown simulated
                    // resource.
                    if (!Singleton<WorldMapResource>.instance.showSimulateResource() || Singleton<WorldMapResource>.instance.simulateResourceVec != clickPos)
                    {
                        if (Singleton<WorldMapResource>.instance.MonsterDic.ContainsKey(clickPos) || (Singleton<WorldMapResource>.instance.showSimulateMonster() && (Singleton<WorldMapResource>.instance.simulateMonsterVec == clickPos)))
                        {
                            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero);
                            SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance.showWnd(null);
                            SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance.RefreshMobInfo(clickPos);
                            return;
                        }
                        
                    }

                    // The menu is reopened only for a new tile, or when no menu is open on the
                    // current one.
                    if ((lastOpCoordinate != clickPos) || !isOp)
                    {
                        Vector2 objRefCoordinate = clickPos;
                        lastOpCoordinate = clickPos;
                        // For a footprint tile of a player city, the menu is keyed to the city's
                        // anchor. For other anchored objects, lastOpCoordinate moves to the anchor
                        // only when the ref is found and is not a WorldCity; for a world city it
                        // stays on the clicked tile. objRefCoordinate always holds the anchor for
                        // the menu-type lookup.
                        if (belongAreaDic.ContainsKey(clickPos))
                        {
                            objRefCoordinate = belongAreaDic[clickPos];
                            if (Singleton<WorldMapResource>.instance.UserDic.ContainsKey(objRefCoordinate))
                            {
                                lastOpCoordinate = objRefCoordinate;
                            }
                            else
                            {
                                GroundMapObjectRef ref2 = GetGroundMapObjectRef(objRefCoordinate);
                                if ((ref2 != null) && (ref2.mapObjectElement != MapObjectElement.WorldCity))
                                {
                                    lastOpCoordinate = belongAreaDic[clickPos];
                                }
                            }
                        }
                        // The menu is opened one more frame later. isOp and worldMapMenuType are
                        // set in the same step, so the tag refresh methods see the menu as open
                        // only once it has actually been requested.
                        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(delegate
                        {
                            isOp = true;
                            worldMapMenuType = WorldMapMenuType.Menu;
                            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.Menu, lastOpCoordinate, GetMenuType(objRefCoordinate));
                        }));
                    }
                    
                }
            }));
        }
        else
        {
            // A plain move without an operation closes any open world-map menu.
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero);
        }
    }

    /// <summary>
    /// Returns the world positions of the four map corner tiles. The order is (0,0),
    /// (MapWidth-1,0), (MapWidth-1,MapHeight-1), (0,MapHeight-1), which walks around the edge of
    /// the map so the list can be used as a polygon outline. If the tile size is still 0, it is
    /// first set to 2.56 x 1.28 so the corners are not collapsed to one point.
    /// </summary>
    public List<Vector2> GetFourPoint()
    {
        if (width == 0 || height == 0) {
            width = 2.56f;
            height = 1.28f;
        }
        Vector2 v1 = GetArrayToScreenCoordinates(new Vector2(0, 0));
        Vector2 v2 = GetArrayToScreenCoordinates(new Vector2(DmConstant.MapWidth - 1, 0));
        Vector2 v3 = GetArrayToScreenCoordinates(new Vector2(0, DmConstant.MapHeight - 1));
        Vector2 v4 = GetArrayToScreenCoordinates(new Vector2(DmConstant.MapWidth - 1, DmConstant.MapHeight - 1));

        List<Vector2> list = new List<Vector2>();
        list.Add(v1);
        list.Add(v2);
        list.Add(v4);
        list.Add(v3);
        return list;
    }

    /// <summary>
    /// Runs Init at most once; isInit is also set by OnEnter, so whichever runs first does the
    /// initialisation.
    /// </summary>
    public void OnInit()
    {
        if (!isInit)
        {
            isInit = true;
            Init();
        }
    }

    /// <summary>
    /// Marks the world map as entered. A repeat call after both enter and init have happened does
    /// nothing. The cloud transition plays only when going from not entered to entered and
    /// showCloud is set. While isShow is false, the call only makes sure Init has run and skips
    /// OnEnterEx. Because isEnter is already true by then, a later call repeats neither the cloud
    /// effect nor Init.
    /// </summary>
    public void OnEnter()
    {
        if (isEnter == true && isInit == true)
            return;
        if (isEnter == false && showCloud)
        {            
            TransitionUtil.PlayerCloudSfx(true);
        }
        isEnter = true;
        if (isShow == false)
        {
            if (!isInit)
            {
                isInit = true;
                Init();
            }
            return;
        }
        OnEnterEx(false);
    }
}
}
