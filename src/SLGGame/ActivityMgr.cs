/*
 * Keeps the client's activity state from server pushes. A full summary replaces every
 * ActivityGroup, and later messages add, delete or mark one activity read. Separate handlers store
 * score, reward id and rank for three activity modes. Activities live in a list and in a map keyed
 * by activity type. Most handlers then broadcast an SlgMsgType event with a null payload; the full
 * summary handler sends none.
 */
using GC2GS.p028_ActivityOp;
using SLGGame.RefData;
using System.Collections.Generic;

namespace SLGGame
{
    public class ActivityMgr : Singleton<ActivityMgr>
    {
        /// <summary>
        /// Holds every received activity, including several of one type; the read-state check and
        /// the id lookups scan this list.
        /// </summary>
        public List<ActivityGroup> activityList = new List<ActivityGroup>();

        /// <summary>
        /// The key is the int value of the activity type, and only the first activity of each type
        /// is stored; later ones of that type are kept only in the list.
        /// </summary>
        public Dictionary<int, ActivityGroup> activityDic = new Dictionary<int, ActivityGroup>();

        public int infernalIntegral;
        public int infernalRewardId;

        public int singleIntegral;
        public int singleRewardId;

        public int huntingIntegral;
        public int huntingRewardId;
        public int huntingRank;

        /// <summary>
        /// Comparison for List.Sort that orders by the reference row's SortWeight, ascending:
        /// weights 3 and 5 give -1, so the 3 comes first.
        /// </summary>
        public static int SortActivity(ActivityGroup _a, ActivityGroup _b)
        {
            int num = 0;
            if (num == 0)
            {
                int sortWeight = _a.refActivity.SortWeight;
                num = sortWeight.CompareTo(_b.refActivity.SortWeight);
            }
            return num;
        }

        public bool IsHaveNewActivity()
        {
            // Returns true as soon as any activity is unread; an empty list gives false.
            for (int i = 0; i < activityList.Count; i++)
            {
                if (!activityList[i].isClicked)
                {
                    return true;
                }
            }

            return false;
        }

        //活动概要信息通知
        public void Recv_028_001_ActivitySummaryInfoRes(GC2GS_028_001_ActivitySummaryInfoRes _msg)
        {
            // Both collections are cleared first, so this message replaces the whole set instead
            // of merging into it.
            activityList.Clear();
            activityDic.Clear();
            for (int i = 0; i < _msg.getInfos().Count; i++)
            {
                ActivityGroup activity = new ActivityGroup();
                activity.SetData(_msg.getInfos()[i]);
                activityList.Add(activity);
                if (!activityDic.ContainsKey((int)activity.activityType))
                {
                    activityDic.Add((int)activity.activityType, activity);
                }
            }
        }

        //添加活动
        public void Recv_028_004_ActicitySummaryInfoAddRes(GC2GS_028_004_ActicitySummaryInfoAddRes _msg)
        {
            ActivityGroup activity = new ActivityGroup();
            activity.SetData(_msg.getInfo());
            activityList.Add(activity);
            if (!activityDic.ContainsKey((int)activity.activityType))
            {
                activityDic.Add((int)activity.activityType, activity);
            }

            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_ADD, null);
        }

        //删除活动
        public void Recv_028_005_ActicitySummaryInfoDelRes(GC2GS_028_005_ActicitySummaryInfoDelRes _msg)
        {
            // Find returns the first activity with this id, or null; on null nothing is removed,
            // but the delete event still fires.
            ActivityGroup activity = activityList.Find(x => x.refActivityId == _msg.getActivityId());
            if (activity != null)
            {
                activityList.Remove(activity);
                ActivityGroup typeEntry;
                // Removes the type entry only when it is this very instance, so deleting a second
                // activity of a type leaves the first one's entry in place.
                if (activityDic.TryGetValue((int)activity.activityType, out typeEntry) && typeEntry == activity)
                {
                    activityDic.Remove((int)activity.activityType);
                }
            }

            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_DEL, null);
        }

        //玩家确定活动已读通知
        public void Recv_028_006_ActicityClickRes(GC2GS_028_006_ActicityClickRes _msg)
        {
            ActivityGroup activity = activityList.Find(x => x.refActivityId == _msg.getActivityId());
            if (activity != null)
            {
                activity.SetClicked();
                ActivityGroup typeEntry;
                // The map's entry for this type can be a different activity from the one found,
                // and it is marked read too.
                if (activityDic.TryGetValue((int)activity.activityType, out typeEntry))
                {
                    typeEntry.SetClicked();
                }
            }
        }

        //炼狱塔信息通知
        public void Recv_028_002_ActicityInfernalInfoRes(GC2GS_028_002_ActicityInfernalInfoRes _msg)
        {
            infernalIntegral = _msg.getScore();
            infernalRewardId = _msg.getRefId();
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_INFERNAL, null);
        }

        //单机问答信息通知
        public void Recv_028_003_ActicitySingleInfoRes(GC2GS_028_003_ActicitySingleInfoRes _msg)
        {
            singleIntegral = _msg.getScore();
            singleRewardId = _msg.getRefId();

            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_SINGLE, null);
        }

        //狩猎活动
        public void Recv_028_007_ActicityHuntInfoRes(GC2GS_028_007_ActicityHuntInfoRes _msg)
        {
            huntingIntegral = _msg.getScore();
            huntingRewardId = _msg.getRefId();
            huntingRank = _msg.getRank();

            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_HUNT, null);
        }
    }

}
