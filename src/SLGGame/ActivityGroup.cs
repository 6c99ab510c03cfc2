/*
 * Holds one activity's summary on the client. SetData copies the ids, the read flag and three
 * server timestamps, converted to DateTime, from a summary message. It then looks up the
 * activity's reference row to get its type, and SetClicked marks the activity read locally.
 */
using GC2GS;
using GC2GS.p028_ActivityOp;
using SLGGame.RefData;
using System;
using UnityEngine;

namespace SLGGame
{
    public class ActivityGroup
    {

        public int refActivityId;

        public int refDefiniteId;

        public EnumActivityType activityType;

        public ActivityTypeDoc refActivity;

        public DateTime noticeTime;

        public DateTime beginTime;

        public DateTime endTime;

        public bool isClicked;

        public ActivityGroup()
        {
        }

        public void SetData(GC2GS_ActivitySummary _data)
        {
            refActivityId = _data.getActivityId();
            refDefiniteId = _data.getRefId();
            refActivity = ActivityTypeDocTable.ActivityTypeDocsByKey(refActivityId);
            // The type comes from the reference row found by activity id, not from the message
            // itself.
            activityType = refActivity.ActivityType;
            noticeTime = TimeUtil.GetDataTime(_data.getNoticeBeginTime());
            beginTime = TimeUtil.GetDataTime(_data.getActivityBeginTime());
            endTime = TimeUtil.GetDataTime(_data.getActivityEndTime());
            isClicked = _data.getIsClicked();
        }

        public void SetClicked()
        {
            this.isClicked = true;
        }
    }
}
