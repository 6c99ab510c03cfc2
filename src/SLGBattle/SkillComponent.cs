/*
 * Event component describing one skill cast: level data, fixed-point timing, a hit flag, owner and
 * target ids, an optional bullet id, the hurt tip type, the kind of cast and the bullet direction.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    [Event(false)]
    [LogicAttribute]
    public class SkillComponent : IComponent
    {
        public SkillLevelData SkillLevelRef;// 施法技能数据
        public FP CastTime;// 施放时间
        public FP Duration;// 动作时间
        public FP HitDelay;// 伤害滞后时间
        public bool IsHited;//最终伤害是否已经产生
        /// <summary>
        /// Non-unique entity index, so one owner can have several skill entities and a lookup
        /// returns a set.
        /// </summary>
        [EntityIndex]
        public uint OwerInstanceId;
        public uint TargetInstanceId;
        public int BulletId;//要起一个子弹

        public EWCGSpecialHurtTipType HurtTipType;//着其它属性

        public bool IsCastSkill;         //true-战斗技能，false-随机技能反击
        public TSVector Towards;         //发射子弹方向
    }
}
