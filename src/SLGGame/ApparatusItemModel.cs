/*
 * Tracks one apparatus entry: its table row, a lock flag and a running upgrade countdown.
 * SetUpgradeTime and SetUpgradeTotalTime supply the remaining and total upgrade time. A per-frame
 * _update then counts the remaining time down and posts a building-bubble message for the Ordnance
 * building twice: once when the time falls within the player's free-finish window, and again on
 * completion. IsAchieveRequireLevel and IsAchieveRequireItem check prerequisites and costs against
 * the table row. ClearApparatusItemInfo may advance the row to the next id, and it removes the
 * entry from the upgrade list held by ApparatusModel.
 */
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame   
{
    public class ApparatusItemModel
    {
        /// <summary>
        /// Only SetUpgradeTime sets this to true; _update, SetUpgradeTime and
        /// ClearApparatusItemInfo clear it.
        /// </summary>
        private bool isUpgrade = false;
        public bool IsUpgrade
        {
            get { return isUpgrade; }
        }

        private bool isLock;
        public bool IsLock {
            get
            {
                return isLock;
            }
            set
            {
                isLock = value;
            }
        }

        /// <summary>
        /// Keeps the free-finish bubble message to one send per countdown; it is reset when the
        /// countdown ends or is set to zero.
        /// </summary>
        private bool sendFreeMsg;

        private bool canAskForHelp;
        public bool CanAskForHelp
        {
            get
            {
                return canAskForHelp;
            }
            set
            {
                canAskForHelp = value;
            }
        }

        /// <summary>
        /// Seconds left, counted down by _update in steps of more than one second of accumulated
        /// frame time.
        /// </summary>
        private float upgradeTime;
        public float UpgradeTime
        {
            get
            {
                return upgradeTime;
            }
        }

        private int upgradeTotalTime;
        public int UpgradeTotalTime
        {
            get
            {
                return upgradeTotalTime;
            }
        }

        private ArmyApparatus refata;
        public ArmyApparatus RefData
        {
            get
            {
                return refata;
            }
            set
            {
                refata = value;
            }
        }

        /// <summary>
        /// Loads the table row for the id; IsLock is true when that row's AppLv is above zero.
        /// </summary>
        public ApparatusItemModel(int id)
        {
            refata = ArmyApparatusTable.ArmyApparatussByKey(id);
            isLock = refata.AppLv > 0;
            canAskForHelp = true;
            sendFreeMsg = false;
        }

        /// <summary>
        /// Frame time gathered since the last deduction from upgradeTime.
        /// </summary>
        float incrementalTime = 0;
        public virtual void _update(object _objs)
        {
            if(upgradeTime <= 0)
            {
                return;
            }
            incrementalTime += Time.deltaTime;
            // Time is deducted in batches: with 0.4 s frames, the third frame brings the total to
            // 1.2, which exceeds 1.0, so 1.2 is taken from upgradeTime at once.
            if (incrementalTime > 1.0f)
            {
                upgradeTime -= incrementalTime;
                incrementalTime = 0;
            }
            // sendFreeMsg limits this to one send while the countdown keeps running.
            if(upgradeTime <= CharacterMgr.instance.FreeTime && !sendFreeMsg)
            {
                BaseBuildingModel buildingBase = CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Ordnance);
                SlgMsgSend.SendMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE, buildingBase);
                sendFreeMsg = true;
            }
            // Clamps any overshoot to zero, ends the upgrade and resets the free-message flag so
            // the next countdown can send it again.
            if (upgradeTime <= 0)
            {
                upgradeTime = 0;
                isUpgrade = false;
                sendFreeMsg = false;
                BaseBuildingModel buildingBase = CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Ordnance);
                SlgMsgSend.SendMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE, buildingBase);
            }
        }

        public void ClearApparatusItemInfo()
        {
            // When the building check passes, the row is replaced by the table row whose id is one
            // higher.
            var haslow = GetApparatusIsLowApparatusBuilding();
            if(haslow)
            {
                var info = RefData;
                RefData = ArmyApparatusTable.ArmyApparatussByKey(info.Id + 1);
            }        
            isUpgrade = false;
            ApparatusModel.instance.RemoveUpgradeInfo(this);
        }

        public bool IsAchieveRequireLevel()
        {
            bool isCanLevelUp = false;
            // Zero entries are skipped; each other required apparatus must sit exactly one level
            // below this row's AppLv (AppLv 4 needs level 3), or the check fails at once. With no
            // such entries, the result is that of the building check.
            for (int index = 0; index < RefData.RequireAppLength; index++)
            {
                int requireAperatus = RefData.RequireApp(index);
                if (requireAperatus != 0)
                {
                    ArmyApparatus requireAppData = ArmyApparatusTable.ArmyApparatussByKey(requireAperatus);
                    if (RefData.AppLv - 1 != requireAppData.AppLv)
                    {
                        return false;
                    }
                }
            }

            isCanLevelUp = GetApparatusIsLowApparatusBuilding();
            return isCanLevelUp;
        }

        private bool GetApparatusIsLowApparatusBuilding()
        {
            // Fails when a required building's reported level exceeds the max level for its id, or
            // when this row's AppLv has reached that max; with no required buildings it returns
            // true.
            for (int requireIndex = 0; requireIndex < RefData.RequireBuildingLength; requireIndex++)
            {
                var buildingid = CityBuildModel.instance.GetBuildingId(RefData.RequireBuilding(requireIndex));
                var maxlv = CityBuildModel.instance.GetMaxLevel(buildingid);

                var blv = CityBuildModel.instance.GetBuildingLevel(RefData.RequireBuilding(requireIndex));
                if (maxlv < blv)
                {
                    return false;
                }


                if (RefData.AppLv >= maxlv)
                {
                    return false;
                }
            }
            return true;
        }


        public bool IsAchieveRequireItem()
        {
            // Compares each cost against the player's total of that item type and fails on the
            // first shortage; a row with no costs passes.
            for (int index = 0; index < RefData.CostTypeLength; index++)
            {
                Item item = ItemTable.ItemsByKey(RefData.CostType(index).Value.CostType);
                int requireItemNum = RefData.CostType(index).Value.CostNum;
                int itemNum = CurrencyMgr.instance.GetItemAllValue(item.ItemType);
                if (itemNum < requireItemNum)
                {
                    return false;
                }
            }
            return true;
        }

        public void SetUpgradeTotalTime(int _time)
        {
            upgradeTotalTime = _time;
        }

        public float GetUpgradeProgress()
        {
            if (upgradeTotalTime == 0)
            {
                return 0;
            }
            // upgradeTime is a float, so the division is not truncated: a total of 100 with 25
            // left gives 0.75.
            return 1 - upgradeTime / upgradeTotalTime;
        }
        /// <summary>
        /// 专门给服务器调用的，不要调用
        /// </summary>
        public void SetUpgradeTime(float _upgradeTime)
        {
            upgradeTime = _upgradeTime;
            // A value approximately zero ends the upgrade; any other value, including a negative
            // one, marks it as running.
            if (Mathf.Approximately(upgradeTime, (0)))
            {
                isUpgrade = false;
                sendFreeMsg = false;
            }
            else
            {
                isUpgrade = true;
            }
        }
    }

}
