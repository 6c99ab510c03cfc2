/*
 * Holds one hero's buffs keyed by buff id. The primary entity index on the hero instance id allows
 * at most one such entity per id.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [LogicAttribute]
    [Event(false)]
    public class BuffManageComponent : IComponent
    {
        [PrimaryEntityIndex]
        public uint HeroInstanceId;
        public Dictionary<long, BuffInfo> BuffDic;
    }
}
