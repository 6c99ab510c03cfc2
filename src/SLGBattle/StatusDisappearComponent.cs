/*
 * Event component pairing a hero instance id with Buff data, the same shape as
 * AddHeroStatusComponent but for removal.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using TrueSync;
using SLGGame.RefData;

namespace SLGBattle
{
    // 状态移除
    [Event(false)]
    [LogicAttribute]
    public class StatusDisappearComponent : IComponent
    {
        public uint HeroInstanceId;

        //buff信息
        public Buff BuffInfo;
    }
}
