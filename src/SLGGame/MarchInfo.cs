/*
 * Holds a client-side copy of one army's march, filled from either of two server messages. The
 * stage speed is converted through TransitionUtil.MarchingSToC. GetNeetTime derives a travel time
 * from the stored coordinates and speed alone. ShowMarch builds a march locally with fixed values,
 * marks it as simulated and hands it to a pooled path object from MarchingPathCacheMgr.
 */
using UnityEngine;
using GarvaFen;
using GC2GS;
using SLGGame.RefData;


namespace SLGGame
{
    /// <summary>
    /// 部队移动阶段信息
    /// </summary>
    public class MarchInfo
    {
        /// <summary>
        /// 部队行军id
        /// </summary>
        public long uid;

        /// <summary>
        /// 部队组id
        /// </summary>
        public int teamId;

        /// <summary>
        /// 部队起点坐标-X
        /// </summary>
        public int cityX;

        /// <summary>
        /// 部队起点坐标-Y
        /// </summary>
        public int cityY;

        /// <summary>
        /// 部队终点坐标-X
        /// </summary>
        public int targetX;

        /// <summary>
        /// 部队终点坐标-Y
        /// </summary>
        public int targetY;

        /// <summary>
        /// 部队当前行军阶段
        /// </summary>
        public int stageType;

        /// <summary>
        /// 部队移动速度
        /// </summary>
        public float stageSpeed;

        /// <summary>
        /// 部队本段路程开始时间
        /// </summary>
        public int stageStartTm;

        /// <summary>
        /// 部队本段路程开始点-X
        /// </summary>
        public int stageStartX;

        /// <summary>
        /// 部队本段路程开始点-Y
        /// </summary>
        public int stageStartY;

        /// <summary>
        /// 部队行军类型(EMarchType枚举定义) 攻击 回城
        /// </summary>
        public int marchType;

        /// <summary>
        /// 当前行军路程是否是加速状态(且加速次数)
        /// </summary>
        public int acceleCount;

        public long guildID;

        /// <summary>
        /// 是否指引模拟行军
        /// </summary>
        public bool isSimulate;

        /// <summary>
        /// This overload also copies guildID; the GC2GS_MyWorldMarchInfo overload below leaves it
        /// at 0.
        /// </summary>
        public MarchInfo(GC2GS_WorldCityMarchInfo _info)
        {
            uid = _info.getUid();
            teamId = _info.getTeamId();
            cityX = _info.getCityX();
            cityY = _info.getCityY();
            targetX = _info.getTargetX();
            targetY = _info.getTargetY();
            stageType = _info.getStageType();
            stageSpeed = TransitionUtil.MarchingSToC(_info.getStageSpeed());
            stageStartTm = _info.getStageStartTm();
            stageStartX = _info.getStageStartX();
            stageStartY = _info.getStageStartY();
            marchType = _info.getMarchType();
            acceleCount = _info.getAcceleCount();
            guildID= _info.getGuildId();
            isSimulate = false;
        }

        public MarchInfo(GC2GS_MyWorldMarchInfo _info)
        {
            uid = _info.getUid();
            teamId = _info.getTeamId();
            cityX = _info.getCityX();
            cityY = _info.getCityY();
            targetX = _info.getTargetX();
            targetY = _info.getTargetY();
            stageType = _info.getStageType();
            stageSpeed = TransitionUtil.MarchingSToC(_info.getStageSpeed());
            stageStartTm = _info.getStageStartTm();
            stageStartX = _info.getStageStartX();
            stageStartY = _info.getStageStartY();
            marchType = _info.getMarchType();
            acceleCount = _info.getAcceleCount();
            isSimulate = false;
        }

        public MarchInfo()
        {

        }
        //剩余行军时间
        public int GetNeetTime()
        {
            Vector2 startPos = new Vector2(cityX, cityY);
            Vector2 endPos = new Vector2(targetX, targetY);
            // Stage type 1 measures from the current stage's start point to the target; every
            // other stage type measures the full distance between the target and the city.
            Vector2 tarPos = stageType != 1 ? startPos : endPos;
            Vector2 srcPos = stageType != 1 ? endPos : new Vector2(stageStartX, stageStartY);
            Vector2 offset = tarPos- srcPos;
            // The distance is divided by the speed and rounded up. For example, with type 1, stage
            // start (0,0), target (3,4) and speed 0.5, the distance is 5 and the result is 10. No
            // clock or stageStartTm is used, so the result is the whole segment's time, not the
            // time left from now.
            int timeCost = Mathf.CeilToInt(offset.magnitude / stageSpeed );
            return timeCost;
        }

        //初始化模拟行军
        public static MarchInfo ShowMarch(Vector2 _start, Vector2 _end,bool _isTutorial=false)
        {
            MarchInfo marchInfo = new MarchInfo();
            // Fixed uid 123, which is also the key passed to the path pool below.
            marchInfo.uid = 123;
            // The city coordinates take _end while target and stage start take _start, so the
            // simulated march runs from _start toward _end as a return leg.
            marchInfo.cityX = (int)_end.x;
            marchInfo.cityY = (int)_end.y;

            marchInfo.targetX = (int)_start.x;
            marchInfo.targetY = (int)_start.y;

            marchInfo.stageStartX = (int)_start.x;
            marchInfo.stageStartY = (int)_start.y;

            // Stage type 4 is not 1, so GetNeetTime on this march measures the full city-to-target
            // distance at speed 0.35.
            marchInfo.stageType = 4;
            marchInfo.marchType = 4;
            marchInfo.stageSpeed = 0.35f;
            marchInfo.stageStartTm = 0;
            marchInfo.isSimulate = true;
            GameObject pathObj = MarchingPathCacheMgr.instance.popItem(marchInfo.uid,0);
            // If the pool has no object, only the data object is returned and nothing is shown.
            if (pathObj != null)
            {
                MarchingPathMono marchingPathMono = pathObj.GetComponent<MarchingPathMono>();
                // The tutorial flag chooses between InitSimulateInfo and SimulateMarch on the path
                // component; both receive the same info.
                if (_isTutorial)
                    marchingPathMono.InitSimulateInfo(marchInfo);
                else
                    marchingPathMono.SimulateMarch(marchInfo);
                // The path is placed under the scene object named "MarchRoot" before it is
                // activated.
                pathObj.transform.parent = ALCommon.GetObjectByName("MarchRoot").transform;
                pathObj.SetActive(true);
            }
            return marchInfo;

        }
    }
}
