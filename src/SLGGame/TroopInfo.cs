/*
 * Converts garrison data from server messages into client objects. GarrisonUserInfo copies the
 * player's uid, name and power, then wraps each entry of getGarrisonTeam in a GarrisonActorInfo in
 * the same order. GarrisonActorInfo copies one general's item id, star level, level, grade,
 * soldier count and formation slot.
 */
using System.Collections.Generic;
using UnityEngine;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    public class GarrisonUserInfo
    {
        /// 玩家id
        public long uid;
        /// 玩家名称
        public string name;
        /// 玩家战力
        public long power;

        private List<GarrisonActorInfo> garrisonTeam;

        public GarrisonUserInfo(GC2GS_GarrisonUserInfo _info)
        {
            uid = _info.getUid();
            name = _info.getName();
            power = _info.getPower();
            garrisonTeam = new List<GarrisonActorInfo>();
            // getGarrisonTeam() is called again for the bound on each pass and for the element, so
            // it must keep returning the same list during the loop.
            for (int i = 0;i<_info.getGarrisonTeam().Count; i++)
            {
                GarrisonActorInfo tempInfo = new GarrisonActorInfo(_info.getGarrisonTeam()[i]);
                garrisonTeam.Add(tempInfo);
            }
        }
    }

    public class GarrisonActorInfo
    {
        /// 武将的唯一id
        public int actorItemId;

        /// 武将星级
        public int starLevel;

        /// 武将等级
        public int level;

        /// 武将品阶
        public int grade;

        /// 佣兵数量
        public int soldiers;

        /// 阵位
        public int pos;

        public GarrisonActorInfo(GC2GS_GarrisonActorInfo _info)
        {
            actorItemId = _info.getActorItemId();
            starLevel = _info.getStarLevel();
            level = _info.getLevel();
            grade = _info.getGrade();
            soldiers = _info.getSoldiers();
            pos = _info.getPos();
        }
    }
}
