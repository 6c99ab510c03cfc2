/*
 * Unique battle setup component holding the battle ids, round limits, the view flag, the actors
 * still to load and both sides' player info.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;

namespace SLGBattle
{
    // 战斗组件
    [LogicAttribute]
    [Unique]
    public class BattleComponent : IComponent
    {
        /// <summary>
        /// Primary entity index, so a lookup by Index returns at most one entity.
        /// </summary>
        [PrimaryEntityIndex]
        public int Index;//战斗类型
        public int AdditionInfo;//备用参数类型，如果是普通的战斗，则为最大回合数，如果是竞技场的话，则主要是播报者id
        public bool HasView;//是否有界面
        public int LevleId;//当前所在关卡id
        public int TeamId;//阵营Id1
        public int  MaxBattleNum;//最大回合数
        public int BattleType;//战斗类型0普通战斗，1排行榜，2工会战，3井字棋
        public List<ActorCreateInfo> ActorCreateInfoList;// 待加载的角色列表
        public PlayrerBattleInfo AttackInfo;          // 战斗发起方，阵营1
        public PlayrerBattleInfo DefenceInfo;         // 防守方，阵营2
    }
}
