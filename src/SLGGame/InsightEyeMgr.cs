using System;
using System.Collections.Generic;
using GC2GS;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Scouting: the player's scouts on their way (by target uid), who scouts the player, and the
    /// level of the insight eye that allows scouting at all.
    /// </summary>
    public class InsightEyeMgr : Singleton<InsightEyeMgr>
    {
        /// <summary>A scout on its way: when it set out and when it arrives.</summary>
        public class SpyInfo
        {
            public DateTime startTime;
            public DateTime endTime;

            public int GetRemainTime()
            {
                return Mathf.Max(0, (int)TimeUtil.GetDeltaTimeInSeconds(endTime, TimeUtil.GetCurrentTimeByClient()));
            }

            public float GetProgress()
            {
                double total = TimeUtil.GetDeltaTimeInSeconds(endTime, startTime);
                return total <= 0 ? 1f : Mathf.Clamp01(1f - (float)(GetRemainTime() / total));
            }
        }

        public Dictionary<long, SpyInfo> SpyInfoList = new Dictionary<long, SpyInfo>();
        /// <summary>Uids of the players scouting this player.</summary>
        public List<long> SpiedInfoList = new List<long>();
        public int InsightEyeLevel;

        /// <summary>Sends a scout to the player city at this map position.</summary>
        public void ReqSpyTarget(Vector2 _pos)
        {
            GC2GS_WorldCityUserInfo user;
            if (!Singleton<WorldMapResource>.instance.UserDic.TryGetValue(_pos, out user))
            {
                return;
            }
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_019_MarchDetection(user.getUid()));
        }
    }
}
