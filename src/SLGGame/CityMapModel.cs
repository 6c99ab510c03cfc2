using System;
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>The grounds of the main city (CityMap table) and whether each is unlocked.</summary>
    public class CityMapModel : Singleton<CityMapModel>
    {
        public Dictionary<int, BaseMapModel> CityMapIdDict = new Dictionary<int, BaseMapModel>();

        /// <summary>Reads the grounds of the table (ids from 1 on), then runs _callBack.</summary>
        public void LoadMap(Action _callBack)
        {
            for (int id = 1; ; id++)
            {
                CityMap map = CityMapTable.CityMapsByKey(id);
                if (null == map.ByteBuffer)
                {
                    break;
                }
                BaseMapModel model;
                if (!CityMapIdDict.TryGetValue(id, out model))
                {
                    model = new BaseMapModel(id, map);
                    CityMapIdDict[id] = model;
                }
                model.CheackUnlockState();
            }
            if (null != _callBack)
            {
                _callBack();
            }
        }

        public BaseMapModel GetMapInfoByMapId(int _mapId)
        {
            BaseMapModel model;
            return CityMapIdDict.TryGetValue(_mapId, out model) ? model : null;
        }

        /// <summary>Opens the unlock window when a ground waits for its boss; true when it opened.</summary>
        public bool ShowMapUnLock()
        {
            foreach (BaseMapModel model in CityMapIdDict.Values)
            {
                model.CheackUnlockState();
                if (model.UnLockState == CityMapUnlockState.Boss)
                {
                    SLGBasicUIWnd<GuiWndCityMapUnlock, GuiMonoCityMapUnlock>.instance.showWnd();
                    return true;
                }
            }
            return false;
        }
    }
}
