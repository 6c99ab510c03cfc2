/*
 * Event component holding one hero id; its listeners fire on add, at priority 1.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    // 抵抗过通知组件
    [LogicAttribute]
    [Event(false, EventType.Added, 1)]
    public class ImmuneNoticeComponent : IComponent
    {
        public uint ImmunityHeroID;

    }
}
