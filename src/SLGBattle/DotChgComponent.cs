/*
 * Event component that tells listeners which hero instance a SfxID applies to and whether that
 * effect is shown.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using SLGGame.RefData;

namespace SLGBattle
{
    // 特效顶替组件
    [Event(false)]
    [LogicAttribute]
    public class DotChgComponent : IComponent
    {
        public uint HeroInstanceId;
        public long SfxID;//特效ID
        public bool IsSfxShow;//true表示特效改变，false表示特效消失
    }
}
