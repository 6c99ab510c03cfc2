/*
 * Describes one bullet: its table data, and the caster and injured actor with their static data,
 * radii and instance ids. It also holds the creation time and the start and end positions, all in
 * TrueSync fixed-point types.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    [Logic]
    public class BulletInstanceComponent : IComponent
    {
        /// <summary>
        /// Primary entity index, so each bullet InstanceId resolves to a single entity.
        /// </summary>
        [PrimaryEntityIndex]
        public int InstanceId;
        public Bullet BulletRef;   //子弹表静态数据
        public int SkillRefId; //表现技能ID

        public FP BulletRadius;         //子弹的大小
        public ActorData CasterActorRef;    //释放子弹角色的静态数据
        public FP CasterRadius;         //释放角色的大小
        public uint CasterInstanceId;
        public ActorData InjuredActorRef;   //被击角色的静态数据
        public FP InjuredRadius;        //被击角色的大小
        public uint InjuredInstanceId;

        public FP CreateTime;
        public TSVector BeginPos;
        public TSVector EndPos;

        public bool IsCastSkill;
    }
}
