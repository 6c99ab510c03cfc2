/*
 * Event component reporting, for a hero instance id, whether that hero has a shield after a
 * change.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    // 护盾改变组件
    [Event(false)]
    [LogicAttribute]
    public class ShieldChgComponent : IComponent
    {
        public uint HeroInstanceId;
        public bool HasShield;//false表示有盾消失
    }
}
