/*
 * Keeps the player's city buildings keyed by uid and updates them from server notices: creation,
 * upgrade, position, end of recruiting or curing, wall and crystal values, tower unlocks and
 * timers. Most handlers change the model first and then broadcast a SlgMsgType message carrying
 * the changed building, so listeners read the new state; the position and tower notices send none.
 * upgradeQueue holds buildings with a running build or upgrade timer: SetTimer adds them and the
 * upgrade-success notice removes them. Lookups by type or table id scan buildingDic in enumeration
 * order.
 */
using System.Collections.Generic;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// The buildings of the player's city by uid, the building upgrade queue, and the server's
    /// building notices.
    /// </summary>
    public class CityBuildModel : Singleton<CityBuildModel>
    {
        /// <summary>
        /// Keyed by the server's building uid. The create notice writes through the indexer, so a
        /// repeated notice for one uid replaces the entry instead of adding a second.
        /// </summary>
        public Dictionary<long, BaseBuildingModel> buildingDic = new Dictionary<long, BaseBuildingModel>();
        /// <summary>
        /// Buildings with a build or upgrade timer running, in the order their first timer notice
        /// arrived.
        /// </summary>
        public List<BaseBuildingModel> upgradeQueue = new List<BaseBuildingModel>();
        /// <summary>
        /// Tower ids from unlock notices, each kept only once.
        /// </summary>
        public List<int> unlockTowerList = new List<int>();

        /// <summary>Barracks and hospitals busy recruiting or curing.</summary>
        public int ArmsBuildingRuningCount
        {
            get
            {
                int count = 0;
                foreach (BaseBuildingModel b in buildingDic.Values)
                {
                    ArmyBuildingModel army = b as ArmyBuildingModel;
                    // Only army buildings count, and only with a state other than None and
                    // ManageTime above 0. Other models fail the cast and are skipped.
                    if (army != null && army.BuildingState != ArmyBuildingState.None && army.ManageTime > 0)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// Returns the first building of the type met while enumerating. If the player has several
        /// of one type, which one is returned follows dictionary order. Returns null when there are
        /// none.
        /// </summary>
        public BaseBuildingModel GetBuildingInfoByBuildingType(EnumBuildingType _type)
        {
            foreach (BaseBuildingModel b in buildingDic.Values)
            {
                if (b.RefData.BuildingType == _type)
                {
                    return b;
                }
            }
            return null;
        }

        /// <summary>The key of a building's level row in the building level tables.</summary>
        public int GetBuildingUpgradeId(int _buildingId, int _level)
        {
            // Example: building id 12 at level 5 gives 1205. A level of 100 or more would overlap
            // the next id's range: id 12 at level 100 gives 1300, the same as id 13 at level 0.
            return _buildingId * 100 + _level;
        }

        public List<BaseBuildingModel> GetSameTypeBuilding(int _buildingId)
        {
            // A new list is built on every call; it is empty when the player owns none with this
            // table id.
            List<BaseBuildingModel> list = new List<BaseBuildingModel>();
            foreach (BaseBuildingModel b in buildingDic.Values)
            {
                // Matches on the table id, not the building type, so this lists copies of one
                // building.
                if (b.RefData.Id == _buildingId)
                {
                    list.Add(b);
                }
            }
            return list;
        }

        /// <summary>The highest level among the player's buildings of this table id; 0 without one.</summary>
        public int GetBuildingLevelById(int _buildingId)
        {
            int level = 0;
            foreach (BaseBuildingModel b in GetSameTypeBuilding(_buildingId))
            {
                // Example: owned levels 3 and 7 give 7. With none owned, the result stays 0.
                level = System.Math.Max(level, b.Level);
            }
            return level;
        }

        public int GetMaxLevel(int _buildingId)
        {
            // Gives the highest level the player owns, the same as GetBuildingLevelById, with no
            // table data involved.
            return GetBuildingLevelById(_buildingId);
        }

        /// <summary>The table id of the building of this type; 0 when the table has none.</summary>
        public int GetBuildingId(EnumBuildingType _type)
        {
            for (int i = 0; i < BuildingInfoTable.Count; i++)
            {
                // Rows are checked in index order, and the first row with the type decides the id.
                if (BuildingInfoTable.BuildingInfos(i).BuildingType == _type)
                {
                    return BuildingInfoTable.BuildingInfos(i).Id;
                }
            }
            return 0;
        }

        public int GetBuildingLevel(EnumBuildingType _type)
        {
            BaseBuildingModel b = GetBuildingInfoByBuildingType(_type);
            // Gives 0 both when the player has no building of the type and when its level is 0.
            return b == null ? 0 : b.Level;
        }

        private BaseBuildingModel _get(long _uid)
        {
            BaseBuildingModel b;
            // On a miss, TryGetValue leaves b null, so every caller tests for null.
            buildingDic.TryGetValue(_uid, out b);
            return b;
        }

        /// <summary>A building timer from the server's timer notice.</summary>
        public void SetTimer(TimerTypeEnum _type, long _uid, long _endTime)
        {
            BaseBuildingModel b = _get(_uid);
            // A timer for a uid not in buildingDic is dropped, not stored for later.
            if (b == null)
            {
                return;
            }
            switch (_type)
            {
                case TimerTypeEnum.BLDG_UPGRADE:
                case TimerTypeEnum.BLDG_BUILD:
                    b.SetUpgradeEndTime(_endTime);
                    // The Contains check keeps a building in the queue only once when its timer
                    // notice repeats.
                    if (!upgradeQueue.Contains(b))
                    {
                        upgradeQueue.Add(b);
                    }
                    SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, b);
                    break;
                case TimerTypeEnum.BARRACKS_RECRUIT:
                case TimerTypeEnum.HOSPITAL_CURE:
                    ArmyBuildingModel army = b as ArmyBuildingModel;
                    if (army != null)
                    {
                        // For recruiting, the building's current recruiting batch is kept, or a
                        // zero batch is used when there is none. For curing, null is passed.
                        bool recruit = _type == TimerTypeEnum.BARRACKS_RECRUIT;
                        army.StartManage(recruit ? ArmyBuildingState.Recruit : ArmyBuildingState.Cure, recruit ? (army.recruiting ?? new ArmyBuildingModel.RecruitOrCureModel(0, 0)) : null, _endTime);
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ARMYQUEUE_CALLBACK, army);
                        // The building's work has begun: the window that asked for it takes it (its batch, then closes).
                        SlgMsgSend.SendMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, army);
                    }
                    break;
                case TimerTypeEnum.CityWall_WallMHPStore:
                    WallBuidlingModel wall = b as WallBuidlingModel;
                    if (wall != null)
                    {
                        wall.SetRecoverEndTime(_endTime);
                        SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_WALLINFO_CALLBACK, wall);
                    }
                    break;
            }
        }

        public void Recv_100_007_CreateSuccessNotify(GC2GS_100_007_CreateSuccessNotify _msg)
        {
            BaseBuildingModel b;
            // The building type from the table decides the model class. Every newly created
            // building starts at level 1.
            switch (BuildingInfoTable.BuildingInfosByKey(_msg.getBuildingId()).BuildingType)
            {
                case EnumBuildingType.Barracks:
                case EnumBuildingType.MagicBarracks:
                case EnumBuildingType.Hospital:
                    b = new ArmyBuildingModel(_msg.getBuildingUid(), _msg.getBuildingId(), 1);
                    break;
                case EnumBuildingType.CityWall:
                    b = new WallBuidlingModel(_msg.getBuildingUid(), _msg.getBuildingId(), 1);
                    break;
                default:
                    b = new BaseBuildingModel(_msg.getBuildingUid(), _msg.getBuildingId(), 1);
                    break;
            }
            // The position is set before the callback, so a listener can place the new building at
            // once.
            b.PosX = _msg.getPosX();
            b.PosY = _msg.getPosY();
            buildingDic[b.BuildingUid] = b;
            SlgMsgSend.SendMsg(SlgMsgType.CREATE_BUILDING_CALLBACK, b);
        }

        public void Recv_100_001_UpgradeSuccessNotify(GC2GS_100_001_UpgradeSuccessNotify _msg)
        {
            BaseBuildingModel b = _get(_msg.getBuildingUid());
            if (b == null)
            {
                return;
            }
            // The level is set, the end time is cleared and the building leaves the queue before
            // either message goes out. Remove does nothing if it was never queued.
            b.Level = _msg.getLevel();
            b.SetUpgradeEndTime(0);
            upgradeQueue.Remove(b);
            SlgMsgSend.SendMsg(SlgMsgType.BUILDING_LEVEL_CHANGE, b);
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, b);
        }

        public void Recv_100_003_RecruitSucNotice(GC2GS_100_003_RecruitSucNotice _msg)
        {
            // Recruiting and curing end the same way.
            _endManage(_msg.getBuildingUid());
        }

        public void Recv_100_004_CureSucNotice(GC2GS_100_004_CureSucNotice _msg)
        {
            _endManage(_msg.getBuildingUid());
        }

        private void _endManage(long _uid)
        {
            // An unknown uid, or a building that is not an army building, gives null and is
            // ignored.
            ArmyBuildingModel army = _get(_uid) as ArmyBuildingModel;
            if (army != null)
            {
                army.EndManage();
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ARMYQUEUE_CALLBACK, army);
            }
        }

        public void Recv_100_025_CrystalRestoreNoticeRes(GC2GS_100_025_CrystalRestoreNoticeRes _msg)
        {
            // Crystal and wall HP notices carry no uid, so they go to the first CityWall building
            // found. With no wall, the value is dropped.
            WallBuidlingModel wall = GetBuildingInfoByBuildingType(EnumBuildingType.CityWall) as WallBuidlingModel;
            if (wall != null)
            {
                wall.Crystal = _msg.getValue();
                SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_CRYSTALOUTPUT_CALLBACK, wall);
            }
        }

        public void Recv_100_026_CityWallRestoreNoticeRes(GC2GS_100_026_CityWallRestoreNoticeRes _msg)
        {
            WallBuidlingModel wall = GetBuildingInfoByBuildingType(EnumBuildingType.CityWall) as WallBuidlingModel;
            if (wall != null)
            {
                wall.WallHp = _msg.getValue();
                SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_WALLHPOUTPUT_CALLBACK, wall);
            }
        }

        public void Recv_100_033_BldgPositionNoticeRes(GC2GS_100_033_BldgPositionNoticeRes _msg)
        {
            BaseBuildingModel b = _get(_msg.getBuildingUid());
            if (b != null)
            {
                // Only the model changes here; no message is sent.
                b.PosX = _msg.getPosX();
                b.PosY = _msg.getPosY();
            }
        }

        public void Recv_100_043_UnlockTowerNoticeRes(GC2GS_100_043_UnlockTowerNoticeRes _msg)
        {
            // Repeated unlock notices for one tower add it only once.
            if (!unlockTowerList.Contains(_msg.getTowerId()))
            {
                unlockTowerList.Add(_msg.getTowerId());
            }
        }
    }
}
